/*
 * Tests the recipe list window, driving it through the base class's helpers. Each test clicks
 * ribbon buttons by caption, waits for the list's background workers, then checks the grids and
 * the database with SQL. The seeded data holds Gaz A (active, lines of 82 and 18) and Gaz B
 * (inactive, one line of 100). Callbacks for dialogs and message boxes must be registered before
 * the click that opens them, because the dialog runs modally inside that click. Those callbacks
 * then run from a timer within the dialog's message loop.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using RalreMex.Common.Shared;
using RalreMex.Data.Model.Model;
using RalreMex.Forms.Definitions;
using Xunit;

public class RecipeListTests : UiTest
{
    /// <summary>
    /// DoEvents lets the tab switch take effect before a row of the lines grid is focused. With the
    /// seeded data, line row 2 is Gaz B's only line, so callers passing 2 act on Gaz B.
    /// </summary>
    void ShowDetailTab(int focusedLine)
    {
        Field<TabPane>(List, "tabPane1").SelectedPage = Field<TabNavigationPage>(List, "tabDetay");
        Application.DoEvents();
        Field<GridView>(List, "gridViewLines").FocusedRowHandle = focusedLine;
    }

    [Fact]
    public void Start_lists_the_recipes_and_their_lines()
    {
        // Header cells run code, product, area, name, FNC and active text; Gaz B shows Pasif
        // because its ACTIVE is 0.
        Assert.Equal(new[] { "KRS-01", "Karışım A", "Bant 1", "Gaz A", "ArCO2", "Aktif" }, Rows("gridControlHeader")[0]);
        Assert.Equal("Pasif", Rows("gridControlHeader")[1][5]);
        // Three seeded lines: two for Gaz A and one for Gaz B.
        Assert.Equal(3, Rows("gridControlLine").Count);
        Assert.Equal(new[] { "Bant 1", "Karışım A", "ARG-01", "Argon" }, Rows("gridControlLine")[0].Take(4));
    }

    [Fact]
    public void Refresh_reloads_the_lists()
    {
        // The recipe is inserted straight into the database, so only the reload can bring it into
        // the grids, raising the line count from 3 to 4.
        Sql("INSERT INTO GAZTYPE (MAINSTOKID, NAME, ACTIVE) VALUES (3, 'Gaz C', 1); INSERT INTO GAZMAINSTOCK (GAZTYPE, MAINSTOCK, PERCENTAGE) VALUES (3, 2, 5)");
        Click("Yenile");
        WaitIdle();
        Assert.Equal("Gaz C", Rows("gridControlHeader")[2][3]);
        Assert.Equal(4, Rows("gridControlLine").Count);
    }

    [Fact]
    public void Add_saves_a_new_recipe_with_its_lines()
    {
        OnForm<GazEkle>(f =>
        {
            // Stock card 4 is KRS-02, Karışım B, which the new header row is expected to show.
            Field<LookUpEdit>(f, "lookMAINSTOCK").EditValue = 4;
            Field<TextEdit>(f, "txtNAME").EditValue = "Gaz C";
            Field<LookUpEdit>(f, "lookLineMAINSTOCK").EditValue = 2;
            Field<TextEdit>(f, "txtPERCENTAGE").Text = "40";
            Field<SimpleButton>(f, "btnLineAdd").PerformClick();
            Field<SimpleButton>(f, "btnKaydet").PerformClick();
        });
        Click("Reçete Ekle");
        WaitIdle();
        Assert.Empty(Application.OpenForms.OfType<GazEkle>());
        Assert.Equal(new[] { "KRS-02", "Karışım B", "", "Gaz C", "", "Aktif" }, Rows("gridControlHeader")[2]);
        // Identity was restarted with two seeded recipes, so the new one gets ID 3; its single
        // line is stock 2 at 40, read back with four decimals.
        Assert.Equal("2:40.0000", Sql("SELECT string_agg(MAINSTOCK || ':' || PERCENTAGE, ',') FROM GAZMAINSTOCK WHERE GAZTYPE = 3"));
    }

    [Fact]
    public void Edit_on_the_detail_tab_saves_the_focused_lines_recipe()
    {
        // The value is captured inside the callback and asserted after the click, once the dialog
        // has closed.
        string shown = null;
        // The focused line belongs to Gaz B, so the dialog should open Gaz B even though the
        // header grid is not on it.
        ShowDetailTab(2);
        OnForm<GazEkle>(f =>
        {
            shown = Field<TextEdit>(f, "txtNAME").Text;
            Field<TextEdit>(f, "txtNAME").EditValue = "Gaz B2";
            Field<CheckEdit>(f, "chkACTIVE").Checked = true;
            // The final check expects only the new 2:7 line, so Gaz B's seeded line must be gone.
            Field<SimpleButton>(f, "btnLineRemove").PerformClick();
            Field<LookUpEdit>(f, "lookLineMAINSTOCK").EditValue = 2;
            Field<TextEdit>(f, "txtPERCENTAGE").Text = "7";
            Field<SimpleButton>(f, "btnLineAdd").PerformClick();
            Field<SimpleButton>(f, "btnKaydet").PerformClick();
        });
        Click("Reçete Düzenle");
        WaitIdle();
        Assert.Equal("Gaz B", shown);
        // The recipe count staying at 2 shows the edit updated ID 2 rather than inserting a copy.
        Assert.Equal("Gaz B2|1|2", Sql("SELECT NAME || '|' || ACTIVE || '|' || (SELECT COUNT(*) FROM GAZTYPE) FROM GAZTYPE WHERE ID = 2"));
        Assert.Equal("2:7.0000", Sql("SELECT string_agg(MAINSTOCK || ':' || PERCENTAGE, ',') FROM GAZMAINSTOCK WHERE GAZTYPE = 2"));
    }

    [Fact]
    public void View_opens_the_recipe_read_only()
    {
        // The flags start true, so the assertion fails if the callback never ran.
        bool saveVisible = true, inputsEnabled = true, linesEnabled = true;
        string name = null;
        OnForm<GazEkle>(f =>
        {
            name = Field<TextEdit>(f, "txtNAME").Text;
            saveVisible = Field<SimpleButton>(f, "btnKaydet").Visible;
            inputsEnabled = Field<GroupControl>(f, "groupControl1").Enabled;
            linesEnabled = Field<GroupControl>(f, "groupControl2").Enabled;
            // F2 is sent in read-only mode; the unchanged recipe count shows neither it nor
            // closing saved anything.
            Key(f, "GazEkle_KeyDown", Keys.F2);
            f.Close();
        });
        Click("Reçete İncele");
        WaitIdle();
        Assert.Equal("Gaz A", name);
        Assert.False(saveVisible || inputsEnabled || linesEnabled);
        Assert.Equal(2L, Sql("SELECT COUNT(*) FROM GAZTYPE"));
    }

    [Fact]
    public void Derive_saves_a_copy_as_a_new_recipe_and_keeps_the_source()
    {
        // Only the name changes, so the copy should keep Gaz A's stock card 3 and both of its
        // lines under the new ID 3.
        OnForm<GazEkle>(f =>
        {
            Field<TextEdit>(f, "txtNAME").EditValue = "Gaz A2";
            Field<SimpleButton>(f, "btnKaydet").PerformClick();
        });
        Click("Türet");
        WaitIdle();
        Assert.Equal("Gaz A2|3|1:82.0000,2:18.0000", Sql(
            "SELECT NAME || '|' || MAINSTOKID || '|' || string_agg(MAINSTOCK || ':' || PERCENTAGE, ',' ORDER BY MAINSTOCK) FROM GAZTYPE JOIN GAZMAINSTOCK ON GAZTYPE = GAZTYPE.ID WHERE GAZTYPE.ID = 3 GROUP BY NAME, MAINSTOKID"));
        // The source keeps its name and its two lines.
        Assert.Equal("Gaz A|2", Sql("SELECT NAME || '|' || (SELECT COUNT(*) FROM GAZMAINSTOCK WHERE GAZTYPE = 1) FROM GAZTYPE WHERE ID = 1"));
        Assert.Equal(3, Rows("gridControlHeader").Count);
    }

    [Fact]
    public void Escape_closes_the_window()
    {
        // The key handler is invoked directly by reflection with a null sender.
        Key(List, "GazTanimlari_KeyDown", Keys.Escape);
        Assert.False(List.Visible);
    }

    [Fact]
    public void Recipe_dialog_requires_a_stock_card_and_a_stock_and_number_for_a_line()
    {
        // Sentinel values make a callback that never ran show up as a failed assertion.
        string card = null, lineStock = null, amount = null;
        int lines = -1;
        OnForm<GazEkle>(f =>
        {
            var errors = Field<ErrorProvider>(f, "dxErrorProvider1");
            Field<SimpleButton>(f, "btnKaydet").PerformClick();
            card = errors.GetError(Field<LookUpEdit>(f, "lookMAINSTOCK"));
            // A percentage without a stock should flag the stock lookup; "beş" is text, not a
            // number, so it flags the percentage; neither attempt adds a line.
            Field<TextEdit>(f, "txtPERCENTAGE").Text = "5";
            Field<SimpleButton>(f, "btnLineAdd").PerformClick();
            lineStock = errors.GetError(Field<LookUpEdit>(f, "lookLineMAINSTOCK"));
            Field<LookUpEdit>(f, "lookLineMAINSTOCK").EditValue = 1;
            Field<TextEdit>(f, "txtPERCENTAGE").Text = "beş";
            Field<SimpleButton>(f, "btnLineAdd").PerformClick();
            amount = errors.GetError(Field<TextEdit>(f, "txtPERCENTAGE"));
            lines = Field<BindingSource>(f, "gAZMAINSTOCKBindingSource").Count;
            f.Close();
        });
        Click("Reçete Ekle");
        Assert.Equal(new[] { "Boş Olamaz", "Boş Olamaz", "Sayı Giriniz" }, new[] { card, lineStock, amount });
        Assert.Equal(0, lines);
        Assert.Equal(2L, Sql("SELECT COUNT(*) FROM GAZTYPE"));
    }

    [Fact]
    public void Active_shows_Pasif_only_for_zero_and_leaves_empty_and_other_columns_alone()
    {
        // Runs the header grid's display text handler directly and returns whatever it leaves in
        // DisplayText.
        string Shown(string field, object value, string text)
        {
            var e = new CustomColumnDisplayTextEventArgs(new GridColumn { FieldName = field }, value, text);
            Call(List, "gridViewHeader_CustomColumnDisplayText", null, e);
            return e.DisplayText;
        }
        Assert.Equal("Pasif", Shown("ACTIVE", 0, "0"));
        Assert.Equal("Aktif", Shown("ACTIVE", 2, "2"));
        Assert.Equal("", Shown("ACTIVE", null, ""));
        Assert.Equal("0", Shown("NAME", 0, "0"));
    }

    [Fact]
    public void Program_type_1_offers_only_the_profiles_kind()
    {
        // The seed has two stock cards and one price product of each kind 1 and 2; with program
        // type 1, only kind 2 entries are expected in the dialog's sources.
        SingleSharedComplex.config.PROGRAMTYPE = 1;
        int?[] stocks = null, prices = null;
        OnForm<GazEkle>(f =>
        {
            stocks = f.mAINSTOCKBindingSource.Cast<MAINSTOCK>().Select(x => x.KIND).ToArray();
            prices = f.pRICEPRODUCTSBindingSource.Cast<PRICEPRODUCTS>().Select(x => x.KIND).ToArray();
            f.Close();
        });
        Click("Reçete Ekle");
        Assert.Equal(new int?[] { 2, 2 }, stocks);
        Assert.Equal(new int?[] { 2 }, prices);
    }

    [Fact]
    public void Delete_asks_and_on_yes_removes_the_focused_lines_recipe()
    {
        ShowDetailTab(2);
        string asked = null;
        // The callback records the confirmation text so its wording can be checked.
        Answer("Yes", m => asked = m);
        Click("Reçete Sil");
        WaitIdle();
        Assert.Contains("Silme işlemini onaylıyor musunuz?", asked);
        // Only Gaz A remains, and recipe 2's line is removed with it.
        Assert.Equal("Gaz A", Rows("gridControlHeader").Single()[3]);
        Assert.Equal("1|0", Sql("SELECT (SELECT COUNT(*) FROM GAZTYPE) || '|' || (SELECT COUNT(*) FROM GAZMAINSTOCK WHERE GAZTYPE = 2)"));
    }

    [Fact]
    public void Delete_answered_no_keeps_everything()
    {
        Answer("No");
        Click("Reçete Sil");
        WaitIdle();
        Assert.Equal(2, Rows("gridControlHeader").Count);
        Assert.Equal(2L, Sql("SELECT COUNT(*) FROM GAZTYPE"));
    }

    [Fact]
    public void Delete_of_a_recipe_gone_from_the_database_shows_an_error_and_keeps_the_list()
    {
        // The row is removed from the database directly, so the list still shows a recipe that no
        // longer exists.
        Sql("DELETE FROM GAZTYPE WHERE ID = 1");
        string error = null;
        // The Yes callback registers the OK handler, since the error box only appears after the
        // confirmation has been answered.
        Answer("Yes", _ => Answer("OK", m => error = m));
        Click("Reçete Sil");
        // Waits until the error box has been answered, keeping messages flowing meanwhile.
        Pump(() => error != null);
        WaitIdle();
        Assert.Equal("Hata Slinemedi !", error);
        Assert.Equal(2, Rows("gridControlHeader").Count);
    }

    [Fact]
    public void Report_shows_a_preview_of_the_open_tabs_grid()
    {
        Click("Raporla");
        // The preview is found by its window title.
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Baskı Önizleme" && f.Visible);
    }

    [Fact]
    public void Excel_export_writes_the_open_tabs_grid_to_the_desktop()
    {
        // en-US formats dates with the Gregorian calendar, so the expected file name does not
        // depend on the machine's culture.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
            "Receteler_" + DateTime.Now.ToString("yyyy-MM-dd") + "_Reçeteler.xlsx");
        // Removing any earlier file ensures the workbook read below is the one this click wrote.
        File.Delete(file);
        Click("Excel e Aktar");
        using (var book = new XLWorkbook(file))
        {
            var sheet = book.Worksheet(1);
            // Row 1 holds captions; row 2 is Gaz A and row 3 is Gaz B, whose active cell carries
            // the display text rather than 0.
            Assert.Equal("Kod", sheet.Cell(1, 1).GetString());
            Assert.Equal("Gaz A", sheet.Cell(2, 4).GetString());
            Assert.Equal("Pasif", sheet.Cell(3, 6).GetString());
        }
    }
}
