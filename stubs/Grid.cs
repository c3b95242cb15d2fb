// Stand-in for DevExpress (not served by any registry here): the grid, shown through a read-only
// DataGridView. Its print preview is a plain window that draws the page itself (DevExpress's
// printing is not rebuilt), and its .xlsx export writes a real workbook through ClosedXML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The table is always read-only: this stub never consults OptionsBehavior.Editable, unlike
        /// DevExpress, whose grid edits cells in place when it is true.
        /// </summary>
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            MultiSelect = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        internal readonly Label LoadingPanel = new Label
        {
            Text = "Loading...",
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter,
            Visible = false
        };

        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            Controls.Add(LoadingPanel);
            Controls.Add(Table);
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                if (value is IBindingList list)
                    list.ListChanged += (s, e) => RefreshDataSource();
                RefreshDataSource();
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                RefreshDataSource();
            }
        }

        public object MenuManager { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public void RefreshDataSource()
        {
            (mainView as GridView)?.Fill(ListBindingHelper.GetList(dataSource) as IEnumerable);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class GridSummaryItem
    {
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// The arguments are dropped, so this stub never computes or shows a footer summary, unlike
        /// DevExpress, which shows one when OptionsView.ShowFooter is set.
        /// </summary>
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, int tag)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool AutoExpandAllGroups { get; set; }
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// None of these options, nor AutoExpandAllGroups, changes what this stub shows: it has no
    /// filter row, filter panel, footer or grouping.
    /// </summary>
    public class GridOptionsView
    {
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
    }

    /// <summary>Shows the bound rows with the visible columns in VisibleIndex order; each cell's text passes through CustomColumnDisplayText.</summary>
    public class GridView : BaseView
    {
        List<object> rows = new List<object>();
        int focusedRowHandle = -1;
        bool filling;
        GridControl gridControl;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public string GroupPanelText { get; set; }
        public string Name { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        /// <summary>
        /// This stub never raises ShownEditor, since it never opens an in-place editor.
        /// </summary>
        public event EventHandler ShownEditor;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                value.Table.CurrentCellChanged += (s, e) =>
                {
                    if (!filling && value.Table.CurrentRow != null)
                        focusedRowHandle = value.Table.CurrentRow.Index;
                };
            }
        }

        /// <summary>The focused row's index in the bound list; negative with no row.</summary>
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                focusedRowHandle = value;
                if (value >= 0 && value < gridControl.Table.RowCount && gridControl.Table.ColumnCount > 0)
                    gridControl.Table.CurrentCell = gridControl.Table.Rows[value].Cells[0];
            }
        }

        List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        internal void Fill(IEnumerable list)
        {
            if (gridControl == null)
                return;
            filling = true;
            rows = list?.Cast<object>().ToList() ?? new List<object>();
            var table = gridControl.Table;
            table.Rows.Clear();
            table.Columns.Clear();
            var columns = VisibleColumns;
            foreach (var column in columns)
                table.Columns[table.Columns.Add(column.Name, column.Caption)].FillWeight = column.Width;
            foreach (var row in rows)
                table.Rows.Add(columns.Select(c => GetDisplayText(row, c)).ToArray());
            focusedRowHandle = rows.Count > 0 ? 0 : -1;
            filling = false;
        }

        string GetDisplayText(object row, GridColumn column)
        {
            var value = FieldPath.Get(row, column.FieldName);
            var e = new CustomColumnDisplayTextEventArgs(column, value, value?.ToString() ?? string.Empty);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        public object GetFocusedRow()
        {
            return focusedRowHandle >= 0 && focusedRowHandle < rows.Count ? rows[focusedRowHandle] : null;
        }

        /// <summary>The stand-in's grid is never edited in place, so there is no open editor to post.</summary>
        public void PostEditor()
        {
        }

        public void SetFocusedRowCellValue(string fieldName, object value)
        {
            var row = GetFocusedRow();
            if (row != null)
                TypeDescriptor.GetProperties(row)[fieldName]?.SetValue(row, value);
        }

        public void ShowLoadingPanel()
        {
            gridControl.LoadingPanel.Visible = true;
            gridControl.LoadingPanel.BringToFront();
        }

        public void HideLoadingPanel()
        {
            gridControl.LoadingPanel.Visible = false;
        }

        /// <summary>The captions of the visible columns, then each row's display texts.</summary>
        List<string[]> Page()
        {
            var columns = VisibleColumns;
            var page = new List<string[]> { columns.Select(c => c.Caption).ToArray() };
            page.AddRange(rows.Select(r => columns.Select(c => GetDisplayText(r, c)).ToArray()));
            return page;
        }

        public void ShowRibbonPrintPreview()
        {
            var page = Page();
            var sheet = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            var captionFont = new Font(sheet.Font, FontStyle.Bold);
            sheet.Disposed += (s, e) => captionFont.Dispose();
            // All rows go on one unpaged sheet at fixed steps of 160 pixels per column and 20 per
            // row, with none of the paging or printing of DevExpress's preview. For example, the
            // second data row's second cell (i 2, j 1) lands at (180, 60).
            sheet.Paint += (s, e) =>
            {
                for (int i = 0; i < page.Count; i++)
                    for (int j = 0; j < page[i].Length; j++)
                        e.Graphics.DrawString(page[i][j], i == 0 ? captionFont : sheet.Font,
                            Brushes.Black, 20 + j * 160, 20 + i * 20);
            };
            var preview = new Form { Text = "Baskı Önizleme", Size = new Size(1000, 700) };
            preview.Controls.Add(sheet);
            preview.Show();
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            var columns = VisibleColumns;
            using (var book = new XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Sheet1");
                for (int j = 0; j < columns.Count; j++)
                    sheet.Cell(1, j + 1).Value = columns[j].Caption;
                for (int i = 0; i < rows.Count; i++)
                    for (int j = 0; j < columns.Count; j++)
                        sheet.Cell(i + 2, j + 1).Value = options.TextExportMode == TextExportMode.Text
                            ? GetDisplayText(rows[i], columns[j])
                            : FieldPath.Get(rows[i], columns[j].FieldName);
                book.SaveAs(filePath);
            }
        }
    }
}
