/*
 * End-to-end tests of the danger-code dialog (TehlikeliEkle) as it is reached from the recipe
 * dialog (GazEkle). Each test clicks a list button that opens GazEkle and registers handlers that
 * run on each dialog as it appears. The handlers drive named fields and buttons, copy what they
 * see into locals, and close the dialogs. Assertions run only after the dialogs are gone, on those
 * locals and on rows read back with SQL.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalreMex.Forms.Definitions;
using Xunit;

public class DangerCodeTests : UiTest
{
    /// <summary>Opens the recipe dialog from the list, runs act in it and closes it.</summary>
    void InRecipeDialog(string button, System.Action<GazEkle> act)
    {
        // The GazEkle handler is registered before the button is clicked, so it is waiting when
        // the form opens. It closes the form itself after act.
        OnForm<GazEkle>(f =>
        {
            act(f);
            f.Close();
        });
        Click(button);
    }

    static void Fill(TehlikeliEkle form, string code, string explanation)
    {
        // Setting EditValue also sets the editors' Text, which is the value the dialog reads.
        Field<TextEdit>(form, "txtDANGERKODE").EditValue = code;
        Field<MemoEdit>(form, "txtExplanation").EditValue = explanation;
    }

    [Fact]
    public void Plus_adds_a_code_with_the_users_branch_and_selects_it()
    {
        object selected = null;
        InRecipeDialog("Reçete Ekle", g =>
        {
            OnForm<TehlikeliEkle>(t =>
            {
                Fill(t, "H220", "Alev alan gaz");
                // F2 goes through the form's key handler to save the code, instead of clicking the
                // save button.
                Key(t, "TehlikeliEkle_KeyDown", Keys.F2);
            });
            Field<SimpleButton>(g, "btnDangerAdd").PerformClick();
            selected = Field<LookUpEdit>(g, "lookDANGERCODES").Text;
        });
        Assert.Equal("H220", selected);
        // 7 is the current user's branch, which the insert stores beside the explanation.
        Assert.Equal("Alev alan gaz|7", Sql("SELECT EXPLAIN || '|' || BRANCHID FROM DANGERCODES WHERE DANGERCODE = 'H220'"));
    }

    [Fact]
    public void Dots_edit_the_selected_code()
    {
        string button = null, code = null, shown = null;
        InRecipeDialog("Reçete Ekle", g =>
        {
            // Selecting code 1 (seeded as H280) makes the dots button open that row for editing,
            // so the save button reads Güncelle.
            Field<LookUpEdit>(g, "lookDANGERCODES").EditValue = 1;
            OnForm<TehlikeliEkle>(t =>
            {
                button = Field<SimpleButton>(t, "btnKaydet").Text;
                code = Field<TextEdit>(t, "txtDANGERKODE").Text;
                Fill(t, "H281", "Yeni açıklama");
                Field<SimpleButton>(t, "btnKaydet").PerformClick();
            });
            Field<SimpleButton>(g, "btnDangerShow").PerformClick();
            shown = Field<LookUpEdit>(g, "lookDANGERCODES").Text;
        });
        Assert.Equal(new[] { "Güncelle", "H280", "H281" }, new[] { button, code, shown });
        // COUNT(*) OVER () is 1 only if the save updated H280 in place. An insert would leave two
        // rows.
        Assert.Equal("H281|Yeni açıklama|1", Sql("SELECT DANGERCODE || '|' || EXPLAIN || '|' || COUNT(*) OVER () FROM DANGERCODES"));
    }

    [Fact]
    public void In_view_mode_plus_is_hidden_and_dots_show_the_code_read_only()
    {
        bool plusVisible = true, saveVisible = true, inputsEnabled = true;
        string code = null;
        InRecipeDialog("Reçete İncele", g =>
        {
            plusVisible = Field<SimpleButton>(g, "btnDangerAdd").Visible;
            OnForm<TehlikeliEkle>(t =>
            {
                code = Field<TextEdit>(t, "txtDANGERKODE").Text;
                saveVisible = Field<SimpleButton>(t, "btnKaydet").Visible;
                inputsEnabled = Field<GroupControl>(t, "groupControl1").Enabled;
                t.Close();
            });
            Field<SimpleButton>(g, "btnDangerShow").PerformClick();
        });
        Assert.Equal("H280", code);
        Assert.False(plusVisible || saveVisible || inputsEnabled);
    }

    [Fact]
    public void Code_and_explanation_are_required_one_at_a_time()
    {
        string emptyCode = null, emptyExplanation = null, codeAfterFix = null;
        InRecipeDialog("Reçete Ekle", g =>
        {
            OnForm<TehlikeliEkle>(t =>
            {
                var errors = Field<ErrorProvider>(t, "dxErrorProvider1");
                var save = Field<SimpleButton>(t, "btnKaydet");
                // A code of spaces counts as empty. After the code is fixed, a lone space in the
                // explanation still fails, and the code's error is cleared to "".
                Fill(t, "   ", "");
                save.PerformClick();
                emptyCode = errors.GetError(Field<TextEdit>(t, "txtDANGERKODE"));
                Fill(t, "H200", " ");
                save.PerformClick();
                emptyExplanation = errors.GetError(Field<MemoEdit>(t, "txtExplanation"));
                codeAfterFix = errors.GetError(Field<TextEdit>(t, "txtDANGERKODE"));
                t.Close();
            });
            Field<SimpleButton>(g, "btnDangerAdd").PerformClick();
        });
        Assert.Equal(new[] { "Boş Olamaz", "Boş Olamaz", "" }, new[] { emptyCode, emptyExplanation, codeAfterFix });
        // The table still holds only its one seeded row, so neither rejected click inserted
        // anything.
        Assert.Equal(1L, Sql("SELECT COUNT(*) FROM DANGERCODES"));
    }

    [Fact]
    public void A_failed_save_shows_Hata_and_stays_open_until_escape()
    {
        string error = null;
        bool openAfterError = false;
        InRecipeDialog("Reçete Ekle", g =>
        {
            Field<LookUpEdit>(g, "lookDANGERCODES").EditValue = 1;
            // Code 1 is selected while it exists, then every code is deleted. The dialog opened by
            // the dots button then has no row behind it, so its save is expected to fail.
            Sql("UPDATE GAZTYPE SET DANGERCODEID = NULL; DELETE FROM DANGERCODES");
            OnForm<TehlikeliEkle>(t =>
            {
                // The message-box handler records the text and then checks that the dialog is
                // still open. Escape is what finally closes it.
                Answer("OK", m =>
                {
                    error = m;
                    OnForm<TehlikeliEkle>(still =>
                    {
                        openAfterError = true;
                        Key(still, "TehlikeliEkle_KeyDown", Keys.Escape);
                    });
                });
                Field<SimpleButton>(t, "btnKaydet").PerformClick();
            });
            Field<SimpleButton>(g, "btnDangerShow").PerformClick();
        });
        Assert.Equal("Hata", error);
        Assert.True(openAfterError);
        Assert.Empty(Application.OpenForms.OfType<TehlikeliEkle>());
    }
}
