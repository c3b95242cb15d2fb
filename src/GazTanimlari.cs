/*
 * Shows GAZTYPE records in a header grid and all of their GAZMAINSTOCK lines, flattened, in a
 * detail grid on a second tab. backgroundWorkerLoad fills the shared lists off the UI thread, and
 * its completion rebinds both grids. The add, edit, view and copy buttons hand those lists to a
 * GazEkle dialog, and delete goes through backgroundWorkerDelete. Add, edit and copy rerun the
 * load after the dialog returns OK, and delete reruns it after a successful delete. The overlay
 * handle field is shared between the handler that opens the overlay and the completion handler
 * that closes it.
 */
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using RalreMex.Common;
using RalreMex.Common.Shared;
using RalreMex.Data.Model.Model;

namespace RalreMex.Forms.Definitions
{
    public partial class GazTanimlari : RibbonForm
    {  
        /// <summary>
        /// Danger codes from the last load, given to each GazEkle dialog as its danger code list.
        /// </summary>
        private List<DANGERCODES> dangers;
        bool firststart;
        /// <summary>
        /// Header rows from the last load; the completion handler also flattens their GAZMAINSTOCK
        /// lines into the detail grid.
        /// </summary>
        List<GAZTYPE> gazlar;
        /// <summary>
        /// Created in the Load handler; the catch blocks below call it, so it has to exist before
        /// any of them runs.
        /// </summary>
        logOperator logop;
        /// <summary>
        /// Stock and price lists from the last load; when PROGRAMTYPE is 1 they are filtered by
        /// KIND before they reach a dialog.
        /// </summary>
        List<MAINSTOCK> mainstok;
        List<PRICEPRODUCTS> pModel;
        /// <summary>
        /// Units and production areas from the last load, passed unchanged to every dialog.
        /// </summary>
        List<UNITS> units;
        List<PRODUCTION_AREA> areaList;

        /// <summary>
        /// Only builds the designer controls; data arrives when the Load handler starts the load
        /// worker.
        /// </summary>
        public GazTanimlari()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows an overlay over the whole form and returns its handle; callers store it in the
        /// shared handle field so that a completion handler can close it later.
        /// </summary>
        private IOverlaySplashScreenHandle ShowProgressPanel()
        {
            return SplashScreenManager.ShowOverlayForm(this);
        }
        /// <summary>
        /// The null check lets completion handlers call this even when no overlay was opened, as on
        /// the first load.
        /// </summary>
        private void CloseProgressPanel(IOverlaySplashScreenHandle handle)
        {
            if (handle != null)
                SplashScreenManager.CloseOverlayForm(handle);
        }
        /// <summary>
        /// The first load shows the embedded progressPanel1 instead of the overlay, so the handle
        /// stays null and the completion handler hides the panel itself.
        /// </summary>
        private void GazTanimlari_Load(object sender, EventArgs e)
        {
            logop = new logOperator();
            try
            {
                progressPanel1.Visible = true;
                // RunWorkerAsync throws if the worker is already busy; the catch below only logs
                // that.
                backgroundWorkerLoad.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "GazTanimlari_Load", "object",Name);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Exceptions are caught here, so e.Error stays null and the
        /// failure reaches the completion handler only through e.Result.
        /// </summary>
        private void backgroundWorkerLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var repo = new garleniaRepository();
                // These lists are assigned on the worker thread and read on the UI thread only
                // after completion; if one call throws, the later ones are skipped and keep their
                // previous values, so the grids may show data from an earlier load, and the
                // completion tells the user that the load failed.
                gazlar = repo.GetGazTypes();
               
                dangers = repo.GetDANGERCODES();
                mainstok = repo.GetMainStok(null);
                units = repo.GetUnits();
                pModel = repo.GetPRICEPRODUCTS();
                areaList = repo.GetPRODUCTION_AREA(-1);
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerLoad_DoWork", "object", Name);
                // The completion handler checks for this exception type to decide whether to show
                // the error box.
                e.Result = ex;
            }
        }

        /// <summary>
        /// Runs on the UI thread. The detail source is every header's lines in one list; for
        /// example, two headers with 3 and 2 lines give 5 detail rows. The ?. keeps a null gazlar
        /// from throwing and leaves the detail grid without data.
        /// </summary>
        private void backgroundWorkerLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                gAZTYPEBindingSource.DataSource = gazlar;
                gAZMAINSTOCKBindingSource.DataSource = gazlar?.SelectMany(y => y.GAZMAINSTOCK).ToList();
                gridControlHeader.RefreshDataSource();
                // Closes the overlay opened by whichever action started this load; on the first
                // load the handle is null and nothing happens.
                CloseProgressPanel(handle);
                // The error is shown only after binding, so the grids still show whatever lists
                // the worker managed to fill.
                if (e.Result is Exception)
                    XtraMessageBox.Show("Hata");

            }
            catch (Exception ex)
            {
                CloseProgressPanel(handle);
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerLoad_DoWork", "object", Name);
            }

            // These two lines sit outside the try, so they run on success and failure alike. They
            // hide the loading panel that copy opens and the panel that the first load shows.
            gridViewHeader.HideLoadingPanel();
            progressPanel1.Visible = false;
        }

        /// <summary>
        /// Opens GazEkle with no record set. If the dialog returns OK, the overlay is shown and the
        /// lists are reloaded.
        /// </summary>
        private void btnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                GazEkle form = new GazEkle();
                
                // With PROGRAMTYPE 1, stock and price rows are narrowed to the profile's
                // ikincilStokID; if that value were 4, only rows with KIND 4 would be offered. Any
                // other program type passes the full lists.
                if (SingleSharedComplex.config.PROGRAMTYPE == 1)
                {
                    form.mAINSTOCKBindingSource.DataSource =
                        mainstok.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                    form.pRICEPRODUCTSBindingSource.DataSource =
                        pModel.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                }
                else
                {
                    form.mAINSTOCKBindingSource.DataSource = mainstok;
                    form.pRICEPRODUCTSBindingSource.DataSource = pModel;
                }

                form.dANGERCODESBindingSource.DataSource = dangers;
                form.pRODUCTION_AREABindingSource.DataSource = areaList;
                form.uNITSBindingSource.DataSource = units;

                // ShowDialog blocks until the dialog closes, so the reload below starts only after
                // the dialog has finished its work.
                form.ShowDialog();

                if (form.DialogResult == DialogResult.OK)
                {
                    handle = ShowProgressPanel();
                    backgroundWorkerLoad.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnAdd_ItemClick", "object", Name);
            }
        }



        private void radioKinds_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "radioKinds_EditValueChanged", "object", Name);
            }
        }

        private void repositoryItemRadioGroup1_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void backgroundWorkerGEt_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerGEt_DoWork", "object", Name);
            }
        }

        private void backgroundWorkerGEt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                CloseProgressPanel(handle);

            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerGEt_RunWorkerCompleted", "object",
                    Name);
            }
        }

        private void gridViewHeader_ShownEditor(object sender, EventArgs e)
        {
            try
            {
             
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "gridViewHeader_ShownEditor", "object", Name);
            }
        }

        /// <summary>
        /// PostEditor writes the chosen value into the focused row first; only after that is the
        /// row's SPEC cell cleared, so each change of this lookup empties SPEC.
        /// </summary>
        private void repositoryItemLookKIND_EditValueChanged(object sender, EventArgs e)
        {
            gridViewHeader.PostEditor();
            gridViewHeader.SetFocusedRowCellValue("SPEC", null);
        }

        /// <summary>
        /// Opens GazEkle on an existing record passed through main and reloads the lists when the
        /// dialog returns OK.
        /// </summary>
        private void btnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, as in an empty grid or on the
                // auto-filter row. The check looks at the header grid even when the detail tab is
                // shown.
                if (gridViewHeader.FocusedRowHandle < 0)
                    return;
                var form = new GazEkle();
               
                var gz = (GAZTYPE)gridViewHeader.GetFocusedRow();
                // On the detail tab, the record is the owning GAZTYPE of the focused line rather
                // than the header row.
                if (tabPane1.SelectedPage == tabDetay)
                {
                    // The ?. yields null when no detail line is focused, and the dialog then
                    // receives a null record.
                    gz = ((GAZMAINSTOCK)gridViewLines.GetFocusedRow())?.GAZTYPE1;
                }
                form.dANGERCODESBindingSource.DataSource = dangers;
                form.main = gz;
                form.uNITSBindingSource.DataSource = units;
                form.pRODUCTION_AREABindingSource.DataSource = areaList;
                if (SingleSharedComplex.config.PROGRAMTYPE == 1)
                {
                    form.mAINSTOCKBindingSource.DataSource =
                        mainstok.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                    form.pRICEPRODUCTSBindingSource.DataSource =
                        pModel.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                }
                else
                {
                    form.mAINSTOCKBindingSource.DataSource = mainstok;
                    form.pRICEPRODUCTSBindingSource.DataSource = pModel;
                }
                form.ShowDialog();

                if (form.DialogResult == DialogResult.OK)
                {
                    handle = ShowProgressPanel();
                    backgroundWorkerLoad.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnEdit_ItemClick", "object", Name);
            }
        }

        /// <summary>
        /// Asks for confirmation with Yes as the default button, then deletes on the background
        /// worker.
        /// </summary>
        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gridViewHeader.FocusedRowHandle < 0)
                {
                    return;
                }

                if (DialogResult.Yes == MessageBox.Show(" Silme işlemini onaylıyor musunuz?", "Silme Uyarısı",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    // The overlay opens before the record is resolved; one of the two completion
                    // handlers closes it.
                    handle = ShowProgressPanel();

                    var gz = (GAZTYPE)gridViewHeader.GetFocusedRow();
                    if (tabPane1.SelectedPage == tabDetay)
                    {
                        gz = ((GAZMAINSTOCK)gridViewLines.GetFocusedRow())?.GAZTYPE1;
                    }
                    // The record travels as the worker argument, so the worker never reads the
                    // grid from its own thread.
                    backgroundWorkerDelete.RunWorkerAsync(gz);
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnEdit_ItemClick", "object", Name);
            }
        }

        /// <summary>
        /// Only a GAZTYPE argument reaches the repository. Result is set to "ok" only when
        /// deleteGAZTYPE returns true, so a null argument, a false return or an exception all leave
        /// Result null.
        /// </summary>
        private void backgroundWorkerDelete_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument != null)
                    if (e.Argument is GAZTYPE z)
                    {
                        var repo = new garleniaRepository();
                        if (repo.deleteGAZTYPE(z)) e.Result = "ok";
                    }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerDelete_DoWork", "object", Name);
            }
        }

        /// <summary>
        /// Concatenating with string.Empty turns a null Result into "", which counts as failure.
        /// </summary>
        private void backgroundWorkerDelete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result?.ToString() + string.Empty == "ok")
                {
                    // The overlay stays open on this path; the load completion closes it after the
                    // grids have been rebound.
                    backgroundWorkerLoad.RunWorkerAsync();
                }
                else
                {
                    CloseProgressPanel(handle);

                    XtraMessageBox.Show("Hata Slinemedi !");
                }
            }
            catch (Exception ex)
            {
                CloseProgressPanel(handle);

                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerDelete_RunWorkerCompleted",
                    "object", Name);
            }
        }

        /// <summary>
        /// Previews the grid on the visible tab, so the report matches what the user sees.
        /// </summary>
        private void btnReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (tabPane1.SelectedPage == tabDetay)
                {
                    gridViewLines.ShowRibbonPrintPreview();
                }
                else
                {
                    gridViewHeader.ShowRibbonPrintPreview();
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnReport_ItemClick", "object", Name);
            }
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A click during a running load is ignored here instead of reaching RunWorkerAsync
            // while the worker is busy.
            if (backgroundWorkerLoad.IsBusy == false)
            {
                try
                {
                    handle = ShowProgressPanel();
                    backgroundWorkerLoad.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    Logger.AddLog(ex);
                    logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnRefresh_ItemClick", "object", Name);
                }
            }
        }

        /// <summary>
        /// Applies only to the header view; the detail grid's GAZTYPE1.ACTIVE column has a
        /// different field name and keeps its raw values.
        /// </summary>
        private void gridViewHeader_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Empty display text, for example a null ACTIVE value, stays blank instead of becoming
            // "Aktif".
            if(e.DisplayText == string.Empty)
            {
                return;
            }

            if(e.Column.FieldName == "ACTIVE")
            {
                // "0" shows as "Pasif", and any other non-empty value, such as "1" or "2", shows
                // as "Aktif".
                if(e.Value?.ToString() + string.Empty == "0")
                    e.DisplayText = "Pasif";
                else
                    e.DisplayText = "Aktif";

            }
        }

        /// <summary>
        /// Sets the dialog's look flag and ignores its result, so no reload follows.
        /// </summary>
        private void btnGor_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gridViewHeader.FocusedRowHandle < 0)
                    return;
                var gz = (GAZTYPE)gridViewHeader.GetFocusedRow();

                if (tabPane1.SelectedPage == tabDetay)
                {
                    gz = ((GAZMAINSTOCK)gridViewLines.GetFocusedRow())?.GAZTYPE1;
                }
                var form = new GazEkle();
                form.dANGERCODESBindingSource.DataSource = dangers;
                form.main = gz;
                form.uNITSBindingSource.DataSource = units;
                form.pRODUCTION_AREABindingSource.DataSource = areaList;
                if (SingleSharedComplex.config.PROGRAMTYPE == 1)
                {
                    form.mAINSTOCKBindingSource.DataSource =
                        mainstok.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                    form.pRICEPRODUCTSBindingSource.DataSource =
                        pModel.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                }
                else
                {
                    form.mAINSTOCKBindingSource.DataSource = mainstok;
                    form.pRICEPRODUCTSBindingSource.DataSource = pModel;
                }
                form.look = true;
               form.ShowDialog();
                
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnEdit_ItemClick", "object", Name);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form receives Escape even while a child control has focus.
        /// </summary>
        private void GazTanimlari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Hands the record to the dialog as mainCopy instead of main. On OK it shows the grid's
        /// loading panel instead of the overlay, and the load completion hides that panel.
        /// </summary>
        private void btnCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gridViewHeader.FocusedRowHandle < 0)
                    return;
               
                var gz = (GAZTYPE)gridViewHeader.GetFocusedRow();
                if (tabPane1.SelectedPage == tabDetay)
                {
                    gz = ((GAZMAINSTOCK)gridViewLines.GetFocusedRow())?.GAZTYPE1;
                }
                var form = new GazEkle();
               
                form.dANGERCODESBindingSource.DataSource = dangers;
                form.uNITSBindingSource.DataSource = units;
                form.pRODUCTION_AREABindingSource.DataSource = areaList;
                if (SingleSharedComplex.config.PROGRAMTYPE == 1)
                {
                    form.mAINSTOCKBindingSource.DataSource =
                        mainstok.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                    form.pRICEPRODUCTSBindingSource.DataSource =
                        pModel.Where(x => x.KIND == KiviProfileManager.SelectedProfileConfig.ikincilStokID).ToList();
                }
                else
                {
                    form.mAINSTOCKBindingSource.DataSource = mainstok;
                    form.pRICEPRODUCTSBindingSource.DataSource = pModel;
                }

                form.mainCopy = gz;

                form.ShowDialog();

                if (form.DialogResult == DialogResult.OK)
                {
                    gridViewHeader.ShowLoadingPanel();
                    backgroundWorkerLoad.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnCopy_ItemClick", "object", Name);
            }
        }

        /// <summary>
        /// Exports the grid on the selected tab to an xlsx file on the desktop and opens that file.
        /// Text mode writes display text, so header ACTIVE cells appear as Aktif or Pasif in the
        /// file. Errors go only to logop, and nothing is shown to the user.
        /// </summary>
        private void btnExcel_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (tabPane1.SelectedPage == tabGenel)
            {
                try
                {
                    // The file name contains the date, in a form without path characters, and the
                    // form text; a second export on the same day overwrites the first file.
                    string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/Receteler_" +
                                           DateTime.Now.ToString("yyyy-MM-dd") + "_" + Text + ".xlsx";
                    gridViewHeader.ExportToXlsx(filePath, new DevExpress.XtraPrinting.XlsxExportOptions()
                    {
                        TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text
                    });
                    // Starting a file path opens it through the shell's file association.
                    System.Diagnostics.Process.Start(filePath);
                }
                catch (Exception ex)
                {
                    logop.DataErors(ex.Message + "\n" + ex.StackTrace, "exporttoexcel", "object", Name);
                }
            }
            else if (tabPane1.SelectedPage == tabDetay)
            {
                try
                {
                    // Uses the same naming as the header export with a different prefix, so both
                    // files of one day can exist side by side.
                    string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/ReceteDetay_" +
                                           DateTime.Now.ToString("yyyy-MM-dd") + "_" + Text + ".xlsx";
                    gridViewLines.ExportToXlsx(filePath, new DevExpress.XtraPrinting.XlsxExportOptions()
                    {
                        TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text
                    });
                    System.Diagnostics.Process.Start(filePath);
                }
                catch (Exception ex)
                {
                    logop.DataErors(ex.Message + "\n" + ex.StackTrace, "exporttoexcel", "object", Name);
                }
            }

        }
    }
}
