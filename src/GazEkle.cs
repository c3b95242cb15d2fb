/*
 * Provides a dialog for adding, editing, viewing or deriving a gas recipe (GAZTYPE), with its
 * header fields and a grid of ingredient lines. On Load, the editors are filled from main, or else
 * from mainCopy, and copies of that recipe's lines go into gAZMAINSTOCKBindingSource, which the
 * grid shows and the add and remove buttons change. Saving, by button or F2, checks the stock
 * card, shows an overlay and starts backgroundWorkerSave. The worker copies the editors into a
 * recipe on the UI thread and calls garleniaRepository to update or insert it. On completion the
 * dialog closes with OK and the saved recipe in main, or shows an error.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using RalreMex.Common;
using RalreMex.Data.Model.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalreMex.Forms.Definitions
{
    /// <summary>
    /// The recipe dialog: adds a recipe, edits main, shows main read-only (look) or derives a new
    /// recipe from mainCopy.
    /// </summary>
    public class GazEkle : XtraForm
    {
        /// <summary>
        /// Created in Load; the catch blocks here and in the save handlers write through it.
        /// </summary>
        private logOperator logop;
        /// <summary>
        /// The recipe to edit; after a successful save it holds the object the repository returned,
        /// with its ID set, for the caller to read once the dialog gives OK.
        /// </summary>
        public GAZTYPE main;
        /// <summary>
        /// Read only in Load, as the template for a new recipe when main is null; its own lines are
        /// not changed because Load adds copies.
        /// </summary>
        public GAZTYPE mainCopy;
        private GroupControl groupControl1;
        private LookUpEdit lookMAINSTOCK;
        private LookUpEdit lookPRODUCTION_AREA;
        private TextEdit txtNAME;
        private TextEdit txtFNC;
        private LookUpEdit lookDANGERCODES;
        private SimpleButton btnDangerAdd;
        private SimpleButton btnDangerShow;
        private CheckEdit chkACTIVE;
        private TextEdit txtTTSGUID;
        private GroupControl groupControl2;
        private LookUpEdit lookLineMAINSTOCK;
        private TextEdit txtPERCENTAGE;
        private SimpleButton btnLineAdd;
        private SimpleButton btnLineRemove;
        private GridControl gridControlLines;
        private GridView gridViewLines;
        private SimpleButton btnKaydet;
        private BackgroundWorker backgroundWorkerSave;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        /// <summary>
        /// Feeds both lookMAINSTOCK and lookLineMAINSTOCK; like the other lookup sources it starts
        /// with only a type as its data source, so the lookups list no rows until a list is
        /// assigned to it.
        /// </summary>
        public BindingSource mAINSTOCKBindingSource;
        public BindingSource pRICEPRODUCTSBindingSource;
        public BindingSource dANGERCODESBindingSource;
        public BindingSource pRODUCTION_AREABindingSource;
        public BindingSource uNITSBindingSource;
        /// <summary>
        /// The working ingredient lines, shown by gridViewLines; Fill hands these same objects to
        /// the saved recipe.
        /// </summary>
        private BindingSource gAZMAINSTOCKBindingSource;
        /// <summary>
        /// Shared between btnKaydet_Click, which opens the overlay, and the worker handlers, which
        /// close it on failure.
        /// </summary>
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
        /// <summary>
        /// Read-only mode; it must be set before the form loads, because Load reads it, and it is
        /// passed on to the danger-code dialog.
        /// </summary>
        public bool look = false;
        private IContainer components = null;

        public GazEkle()
        {
            InitializeComponent();
        }

        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle ShowProgressPanel()
        {
            return DevExpress.XtraSplashScreen.SplashScreenManager.ShowOverlayForm(this);
        }

        /// <summary>
        /// The null check lets the failure paths call this even when no overlay was opened.
        /// </summary>
        private void CloseProgressPanel(DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle)
        {
            if (handle != null)
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm(handle);
        }

        /// <summary>
        /// Runs once when the form is shown, so main, mainCopy and look have to be set before
        /// ShowDialog.
        /// </summary>
        private void GazEkle_Load(object sender, EventArgs e)
        {
            logop = new logOperator();

            try
            {
                // A recipe to edit and a recipe to derive from both fill the inputs and the lines;
                // the lines are copies, so the source keeps its own.
                var source = this.main ?? this.mainCopy;
                if (source != null)
                {
                    lookMAINSTOCK.EditValue = source.MAINSTOKID;
                    lookPRODUCTION_AREA.EditValue = source.AREAID;
                    txtNAME.EditValue = source.NAME;
                    txtFNC.EditValue = source.FNC;
                    lookDANGERCODES.EditValue = source.DANGERCODEID;
                    // ACTIVE is int?, and a lifted null != 0 is true, so a recipe with ACTIVE null
                    // shows as active; 0 is the only value that unchecks the box.
                    chkACTIVE.Checked = source.ACTIVE != 0;
                    // Each copy keeps MAINSTOCK1 because the grid columns read MAINSTOCK1.CODE and
                    // MAINSTOCK1.PRODUCT; the copies' ID and GAZTYPE stay 0, which does no harm
                    // because saving deletes and reinserts every line.
                    foreach (var line in source.GAZMAINSTOCK)
                        gAZMAINSTOCKBindingSource.Add(new GAZMAINSTOCK
                        {
                            MAINSTOCK = line.MAINSTOCK,
                            MAINSTOCK1 = line.MAINSTOCK1,
                            PERCENTAGE = line.PERCENTAGE
                        });
                }

                // Only an edited recipe shows its GUID; a derived one is a new recipe.
                if (this.main != null)
                {
                    // Shown read-only; Fill never writes GUID, so an update keeps it and an
                    // inserted recipe is saved with GUID null.
                    txtTTSGUID.EditValue = this.main.GUID;
                    btnKaydet.Text = "Güncelle";
                }

                // btnDangerAdd and btnDangerShow are added to the form itself rather than to
                // groupControl1, so disabling the group does not reach them; the add button is
                // hidden, and the show button stays usable and opens the code in look mode.
                if (look)
                {
                    btnKaydet.Visible = false;
                    btnDangerAdd.Visible = false;
                    groupControl1.Enabled = false;
                    groupControl2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "GazEkle_Load", "object", this.Name);
            }
        }

        /// <summary>A recipe needs its stock card.</summary>
        bool control()
        {
            // The stock card is the only check; the error mark stays until the next ClearErrors at
            // the start of a save or a line add.
            if (lookMAINSTOCK.EditValue == null)
            {
                dxErrorProvider1.SetError(lookMAINSTOCK, "Boş Olamaz");
                return false;
            }
            return true;
        }

        private void GazEkle_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so these keys reach the form even while an editor has focus; F2
            // is ignored in look mode because the save button is hidden.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2 && btnKaydet.Visible)
                btnKaydet_Click(null, null);
        }

        private void btnDangerAdd_Click(object sender, EventArgs e)
        {
            // TehlikeliEkle hands the saved code back in main.
            var form = new TehlikeliEkle();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The new code is added to the lookup's list first, so selecting its ID can find
                // the row to display.
                dANGERCODESBindingSource.Add(form.main);
                lookDANGERCODES.EditValue = form.main.ID;
            }
        }

        private void btnDangerShow_Click(object sender, EventArgs e)
        {
            // Does nothing when no danger code is selected.
            if (!(lookDANGERCODES.GetSelectedDataRow() is DANGERCODES danger))
                return;
            // The code is changed in place, so the lookup only has to show it again.
            var form = new TehlikeliEkle { main = danger, look = look };
            if (form.ShowDialog() == DialogResult.OK)
                dANGERCODESBindingSource.ResetBindings(false);
        }

        private void btnLineAdd_Click(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            // The amount is parsed with the current culture, so the decimal separator follows the
            // system settings. Nothing rejects a stock card that is already listed, or an amount
            // of zero or below: adding the same card twice gives two lines.
            if (!(lookLineMAINSTOCK.GetSelectedDataRow() is MAINSTOCK stock))
                dxErrorProvider1.SetError(lookLineMAINSTOCK, "Boş Olamaz");
            else if (!decimal.TryParse(txtPERCENTAGE.Text, out var amount))
                dxErrorProvider1.SetError(txtPERCENTAGE, "Sayı Giriniz");
            else
                gAZMAINSTOCKBindingSource.Add(new GAZMAINSTOCK { MAINSTOCK = stock.ID, MAINSTOCK1 = stock, PERCENTAGE = amount });
        }

        private void btnLineRemove_Click(object sender, EventArgs e)
        {
            // Does nothing when the grid has no focused row.
            if (gridViewLines.GetFocusedRow() is GAZMAINSTOCK line)
                gAZMAINSTOCKBindingSource.Remove(line);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            try
            {
                // A second F2 while a save is still running starts nothing.
                if (!backgroundWorkerSave.IsBusy && control())
                {
                    handle = ShowProgressPanel();
                    backgroundWorkerSave.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "btnKaydet_Click", "object", this.Name);
            }
        }

        /// <summary>
        /// Copies the editors into gaz and must run on the UI thread. The lookups' EditValue is the
        /// boxed int ID or null, so the int? casts keep null. A null text gives "" because null +
        /// string.Empty is "". The line list is replaced with a new list holding the binding
        /// source's objects.
        /// </summary>
        private void Fill(GAZTYPE gaz)
        {
            gaz.MAINSTOKID = (int?)lookMAINSTOCK.EditValue;
            gaz.AREAID = (int?)lookPRODUCTION_AREA.EditValue;
            gaz.NAME = txtNAME.EditValue?.ToString() + string.Empty;
            gaz.FNC = txtFNC.EditValue?.ToString() + string.Empty;
            gaz.DANGERCODEID = (int?)lookDANGERCODES.EditValue;
            gaz.ACTIVE = chkACTIVE.Checked ? 1 : 0;
            gaz.GAZMAINSTOCK = gAZMAINSTOCKBindingSource.Cast<GAZMAINSTOCK>().ToList();
        }

        /// <summary>
        /// Runs on a worker thread, and Invoke blocks until Fill has run on the UI thread. A main
        /// with ID 0 is replaced by a fresh object, so the caller's instance is not filled. Any
        /// exception is logged and leaves e.Result null, which the completion handler treats as
        /// failure.
        /// </summary>
        private void backgroundWorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                garleniaRepository repo = new garleniaRepository();
                // Updates only a recipe passed in as main with a nonzero ID, keeping its GUID;
                // anything else, a derived recipe included, is inserted as a new one. Fill reads
                // the editors, so it runs on the UI thread that owns them.
                if (this.main != null && this.main.ID != 0)
                {
                    Invoke((MethodInvoker)(() => Fill(main)));
                    main = repo.updateGAZTYPE(main);
                }
                else
                {
                    main = new GAZTYPE();
                    Invoke((MethodInvoker)(() => Fill(main)));
                    main = repo.InsertGAZTYPE(main);
                }
                e.Result = "ok";
            }
            catch (Exception ex)
            {
                CloseProgressPanel(handle);
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerSave_DoWork", "object", this.Name);
            }
        }

        private void backgroundWorkerSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null Result gives "" here, which is not "ok", so a failed save takes the error
                // branch.
                if (e.Result?.ToString() + string.Empty == "ok")
                {
                    // Setting DialogResult tells the caller, which gets OK from ShowDialog, that
                    // main now holds the saved recipe.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    CloseProgressPanel(handle);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Hata");
                }
            }
            catch (Exception ex)
            {
                CloseProgressPanel(handle);
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "backgroundWorkerSave_RunWorkerCompleted", "object", this.Name);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ValueMember is ID, so each lookup's EditValue is the selected row's int ID; Load and
        /// Fill depend on that.
        /// </summary>
        private LookUpEdit LookUp(BindingSource source, string displayMember, int x, int y, int width)
        {
            var edit = new LookUpEdit { Location = new Point(x, y), Width = width };
            edit.Properties.DataSource = source;
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.ValueMember = "ID";
            return edit;
        }

        /// <summary>
        /// Builds the controls in code. The line source is given a List, so the add and remove
        /// buttons change that list. chkACTIVE starts checked, so a new recipe is active unless it
        /// is unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mAINSTOCKBindingSource = new BindingSource(this.components) { DataSource = typeof(MAINSTOCK) };
            this.pRICEPRODUCTSBindingSource = new BindingSource(this.components) { DataSource = typeof(PRICEPRODUCTS) };
            this.dANGERCODESBindingSource = new BindingSource(this.components) { DataSource = typeof(DANGERCODES) };
            this.pRODUCTION_AREABindingSource = new BindingSource(this.components) { DataSource = typeof(PRODUCTION_AREA) };
            this.uNITSBindingSource = new BindingSource(this.components) { DataSource = typeof(UNITS) };
            this.gAZMAINSTOCKBindingSource = new BindingSource(this.components) { DataSource = new List<GAZMAINSTOCK>() };
            this.lookMAINSTOCK = LookUp(this.mAINSTOCKBindingSource, "PRODUCT", 130, 30, 450);
            this.lookPRODUCTION_AREA = LookUp(this.pRODUCTION_AREABindingSource, "AREANAME", 130, 58, 450);
            this.txtNAME = new TextEdit { Location = new Point(130, 86), Width = 450 };
            this.txtFNC = new TextEdit { Location = new Point(130, 114), Width = 450 };
            this.lookDANGERCODES = LookUp(this.dANGERCODESBindingSource, "DANGERCODE", 130, 142, 380);
            this.btnDangerAdd = new SimpleButton { Location = new Point(522, 149), Size = new Size(40, 24), Text = "+" };
            this.btnDangerAdd.Click += new EventHandler(this.btnDangerAdd_Click);
            this.btnDangerShow = new SimpleButton { Location = new Point(566, 149), Size = new Size(40, 24), Text = "..." };
            this.btnDangerShow.Click += new EventHandler(this.btnDangerShow_Click);
            this.chkACTIVE = new CheckEdit { Location = new Point(130, 170), Text = "Aktif", Checked = true };
            this.txtTTSGUID = new TextEdit { Location = new Point(130, 198), Width = 450 };
            this.txtTTSGUID.Properties.ReadOnly = true;
            this.groupControl1 = new GroupControl { Location = new Point(8, 8), Size = new Size(600, 235), Text = "Reçete Bilgileri" };
            this.groupControl1.Controls.AddRange(new Control[] {
                new LabelControl { Location = new Point(15, 33), Text = "Ana Stok Kartı" },
                new LabelControl { Location = new Point(15, 61), Text = "Bant" },
                new LabelControl { Location = new Point(15, 89), Text = "Özel Adı" },
                new LabelControl { Location = new Point(15, 117), Text = "Formül" },
                new LabelControl { Location = new Point(15, 145), Text = "Tehlike Kodu" },
                new LabelControl { Location = new Point(15, 201), Text = "TTS GUID" },
                this.lookMAINSTOCK, this.lookPRODUCTION_AREA, this.txtNAME, this.txtFNC, this.lookDANGERCODES,
                this.chkACTIVE, this.txtTTSGUID });
            this.lookLineMAINSTOCK = LookUp(this.mAINSTOCKBindingSource, "PRODUCT", 15, 28, 260);
            this.txtPERCENTAGE = new TextEdit { Location = new Point(285, 28), Width = 100 };
            this.btnLineAdd = new SimpleButton { Location = new Point(395, 26), Size = new Size(90, 26), Text = "Ekle" };
            this.btnLineAdd.Click += new EventHandler(this.btnLineAdd_Click);
            this.btnLineRemove = new SimpleButton { Location = new Point(495, 26), Size = new Size(90, 26), Text = "Çıkar" };
            this.btnLineRemove.Click += new EventHandler(this.btnLineRemove_Click);
            this.gridControlLines = new GridControl { Location = new Point(15, 60), Size = new Size(570, 185) };
            this.gridViewLines = new GridView { GridControl = this.gridControlLines };
            this.gridViewLines.OptionsBehavior.Editable = false;
            this.gridViewLines.Columns.AddRange(new[] {
                new GridColumn { Caption = "Kullanılan Kod", FieldName = "MAINSTOCK1.CODE", Visible = true, VisibleIndex = 0, Width = 150 },
                new GridColumn { Caption = "Kullanılan Ürün", FieldName = "MAINSTOCK1.PRODUCT", Visible = true, VisibleIndex = 1, Width = 280 },
                new GridColumn { Caption = "Miktar", FieldName = "PERCENTAGE", Visible = true, VisibleIndex = 2, Width = 120 } });
            this.gridControlLines.MainView = this.gridViewLines;
            this.gridControlLines.DataSource = this.gAZMAINSTOCKBindingSource;
            this.groupControl2 = new GroupControl { Location = new Point(8, 250), Size = new Size(600, 260), Text = "Kullanılan Ürünler" };
            this.groupControl2.Controls.AddRange(new Control[] {
                this.lookLineMAINSTOCK, this.txtPERCENTAGE, this.btnLineAdd, this.btnLineRemove, this.gridControlLines });
            this.btnKaydet = new SimpleButton { Location = new Point(8, 518), Size = new Size(600, 32), Text = "Kaydet - F2" };
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            this.backgroundWorkerSave = new BackgroundWorker();
            this.backgroundWorkerSave.DoWork += new DoWorkEventHandler(this.backgroundWorkerSave_DoWork);
            this.backgroundWorkerSave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerSave_RunWorkerCompleted);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components) { ContainerControl = this };
            this.ClientSize = new Size(616, 558);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.btnDangerAdd);
            this.Controls.Add(this.btnDangerShow);
            this.Controls.Add(this.groupControl1);
            this.KeyPreview = true;
            this.Name = "GazEkle";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reçete";
            this.Load += new EventHandler(this.GazEkle_Load);
            this.KeyDown += new KeyEventHandler(this.GazEkle_KeyDown);
        }
    }
}
