/*
 * A dialog that creates or edits one DANGERCODES record. On load, a record passed in through main
 * fills the editors and relabels the button, and look switches the form to view-only. Saving, by
 * button or F2, validates the two required fields, shows an overlay and starts a BackgroundWorker.
 * The worker copies the editor values into main on the UI thread and then updates or inserts
 * through the repository. On completion the form closes with DialogResult.OK if the worker
 * reported "ok"; otherwise it closes the overlay and shows an error box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using RalreMex.Common;
using RalreMex.Common.Shared;
using RalreMex.Data.Model.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalreMex.Forms.Definitions
{

    public class TehlikeliEkle : XtraForm
    {
        /// <summary>
        /// Created in the Load handler and used by every catch block to record failures.
        /// </summary>
        private logOperator logop;
        /// <summary>
        /// Null means a new record; a record with a nonzero ID is updated. After a save it holds
        /// the object the repository returned.
        /// </summary>
        public DANGERCODES main;
        private GroupControl groupControl1;
        private TextEdit txtTTSGUID;
        private LabelControl labelControl6;
        private MemoEdit txtExplanation;
        private TextEdit txtDANGERKODE;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private SimpleButton btnKaydet;
        private BackgroundWorker backgroundWorkerSave;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        public BindingSource mAINSTOCKBindingSource;
        public BindingSource dANGERCODESBindingSource;
        /// <summary>
        /// Overlay handle from the most recent save, kept so the failure paths can close it.
        /// </summary>
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
        /// <summary>
        /// When set before the form is shown, the Load handler hides the save button and disables
        /// the editors.
        /// </summary>
        public bool look = false;
        private IContainer components = null;
        public TehlikeliEkle()
        {
            InitializeComponent();
        }

        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle ShowProgressPanel()
        {
            return DevExpress.XtraSplashScreen.SplashScreenManager.ShowOverlayForm(this);
        }

        private void CloseProgressPanel(DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle)
        {
            if (handle != null)
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm(handle);
        }

        private void TehlikeliEkle_Load(object sender, EventArgs e)
        {
            logop = new logOperator();

            try
            {
                if (this.main != null)
                {
                    txtDANGERKODE.EditValue = this.main.DANGERCODE;
                    txtExplanation.EditValue = this.main.EXPLAIN;
                    txtTTSGUID.EditValue = this.main.GUID;
                    btnKaydet.Text = "Güncelle";

                }

                if (look)
                {
                    btnKaydet.Visible = false;
                    groupControl1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.AddLog(ex);
                logop.DataErors(ex.Message + "\n" + ex.StackTrace, "StokKartEkle_Load", "object", this.Name);

            }
        }

        /// <summary>
        /// Checks the code before the explanation and stops at the first empty one, so only one
        /// error marker appears at a time. For example, if both are blank, only the code field is
        /// marked. Because of Trim, whitespace-only text counts as empty.
        /// </summary>
        bool control()
        {
            if (txtDANGERKODE.Text.Trim() == string.Empty)
            {
                dxErrorProvider1.SetError(txtDANGERKODE, "Boş Olamaz");
                return false;
            }
            else
            {
                if (txtExplanation.Text.Trim() == string.Empty)
                {
                    dxErrorProvider1.SetError(txtExplanation, "Boş Olamaz");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while an editor has focus. F2 is
        /// ignored while the button is hidden, so view-only mode cannot save.
        /// </summary>
        private void TehlikeliEkle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2 && btnKaydet.Visible)
                btnKaydet_Click(null, null);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Clears markers left by an earlier attempt, so only the current validation result is
            // shown.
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

        private void backgroundWorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                garleniaRepository repo = new garleniaRepository();
                // A record that exists but has ID 0 takes the insert path and is replaced by a new
                // object. Only the editor values carry over from it.
                if (this.main != null && this.main.ID != 0)
                {
                    // The editors are read and written on the UI thread that owns them; only the
                    // repository call runs on this worker thread.
                    Invoke((MethodInvoker)delegate
                    {
                        // The null-conditional call followed by concatenation turns a null
                        // EditValue into "" rather than null.
                        main.DANGERCODE = txtDANGERKODE.EditValue?.ToString() + string.Empty;
                        main.EXPLAIN = txtExplanation.EditValue?.ToString() + string.Empty;
                        txtTTSGUID.EditValue = this.main.GUID;
                        main.GUID = (Guid?)txtTTSGUID.EditValue;
                    });
                    main = repo.updateDANGERCODES(main);
                }
                else
                {
                    main = new DANGERCODES();
                    Invoke((MethodInvoker)delegate
                    {
                        main.DANGERCODE = txtDANGERKODE.EditValue?.ToString() + string.Empty;
                        main.EXPLAIN = txtExplanation.EditValue?.ToString() + string.Empty;
                        txtTTSGUID.EditValue = this.main.GUID;
                        main.GUID = (Guid?)txtTTSGUID.EditValue;
                    });
                    // The branch comes from the signed-in user and is set only on insert.
                    main.BRANCHID = SingleSharedComplex.usrr.BRANCHID;
                    main = repo.InsertDANGERCODES(main);
                }
                // Set only when the repository call returns without throwing. On an exception the
                // catch leaves Result null, and the completion handler treats that as failure.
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
                // The same null-to-empty idiom turns a null Result into "", which is not "ok", so
                // it falls to the error branch.
                if (e.Result?.ToString() + string.Empty == "ok")
                {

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

        /// <summary>
        /// Components holds the binding sources and the error provider created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires Load, KeyDown, the button click and both worker events. It
        /// also turns on KeyPreview, which the key shortcuts depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TehlikeliEkle));
            this.groupControl1 = new GroupControl();
            this.txtTTSGUID = new TextEdit();
            this.labelControl6 = new LabelControl();
            this.txtExplanation = new MemoEdit();
            this.txtDANGERKODE = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.dANGERCODESBindingSource = new BindingSource(this.components);
            this.mAINSTOCKBindingSource = new BindingSource(this.components);
            this.btnKaydet = new SimpleButton();
            this.backgroundWorkerSave = new BackgroundWorker();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.txtTTSGUID.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtExplanation.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDANGERKODE.Properties)).BeginInit();
            ((ISupportInitialize)(this.dANGERCODESBindingSource)).BeginInit();
            ((ISupportInitialize)(this.mAINSTOCKBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtTTSGUID);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.txtExplanation);
            this.groupControl1.Controls.Add(this.txtDANGERKODE);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(400, 159);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Stok Bilgileri";
            // 
            // txtTTSGUID
            // 
            this.txtTTSGUID.Location = new Point(111, 124);
            this.txtTTSGUID.Name = "txtTTSGUID";
            this.txtTTSGUID.Properties.Appearance.BackColor = Color.FromArgb(192, 255, 192);
            this.txtTTSGUID.Properties.Appearance.Font = new Font("Segoe UI", 12F);
            this.txtTTSGUID.Properties.Appearance.Options.UseBackColor = true;
            this.txtTTSGUID.Properties.Appearance.Options.UseFont = true;
            this.txtTTSGUID.Properties.AppearanceFocused.BackColor = Color.Black;
            this.txtTTSGUID.Properties.AppearanceFocused.ForeColor = Color.White;
            this.txtTTSGUID.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtTTSGUID.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtTTSGUID.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtTTSGUID.Size = new Size(275, 28);
            this.txtTTSGUID.TabIndex = 2;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new Point(15, 127);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(66, 21);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "TTS GUID";
            // 
            // txtExplanation
            // 
            this.txtExplanation.Location = new Point(111, 70);
            this.txtExplanation.Name = "txtExplanation";
            this.txtExplanation.Properties.AppearanceFocused.BackColor = Color.Black;
            this.txtExplanation.Properties.AppearanceFocused.ForeColor = Color.White;
            this.txtExplanation.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtExplanation.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtExplanation.Size = new Size(275, 48);
            this.txtExplanation.TabIndex = 1;
            // 
            // txtDANGERKODE
            // 
            this.txtDANGERKODE.Location = new Point(111, 34);
            this.txtDANGERKODE.Name = "txtDANGERKODE";
            this.txtDANGERKODE.Properties.Appearance.BackColor = Color.FromArgb(255, 224, 192);
            this.txtDANGERKODE.Properties.Appearance.Font = new Font("Segoe UI", 12F);
            this.txtDANGERKODE.Properties.Appearance.Options.UseBackColor = true;
            this.txtDANGERKODE.Properties.Appearance.Options.UseFont = true;
            this.txtDANGERKODE.Properties.AppearanceFocused.BackColor = Color.Black;
            this.txtDANGERKODE.Properties.AppearanceFocused.ForeColor = Color.White;
            this.txtDANGERKODE.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtDANGERKODE.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtDANGERKODE.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtDANGERKODE.Size = new Size(275, 28);
            this.txtDANGERKODE.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new Point(15, 71);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(63, 21);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "Açıklama";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new Point(15, 37);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(89, 21);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Tehlike Kodu";
            // 
            // dANGERCODESBindingSource
            // 
            this.dANGERCODESBindingSource.DataSource = typeof(DANGERCODES);
            // 
            // mAINSTOCKBindingSource
            // 
            this.mAINSTOCKBindingSource.DataSource = typeof(MAINSTOCK);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Appearance.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Appearance.Options.UseFont = true;
            this.btnKaydet.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnKaydet.ImageOptions.SvgImage")));
            this.btnKaydet.Location = new Point(8, 173);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new Size(400, 32);
            this.btnKaydet.TabIndex = 1;
            this.btnKaydet.Text = "Kaydet - F2";
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            // 
            // backgroundWorkerSave
            // 
            this.backgroundWorkerSave.DoWork += new DoWorkEventHandler(this.backgroundWorkerSave_DoWork);
            this.backgroundWorkerSave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerSave_RunWorkerCompleted);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // TehlikeliEkle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(416, 210);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.groupControl1);
            this.KeyPreview = true;
            this.Name = "TehlikeliEkle";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tehlikeli Madde Ekle";
            this.Load += new EventHandler(this.TehlikeliEkle_Load);
            this.KeyDown += new KeyEventHandler(this.TehlikeliEkle_KeyDown);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.txtTTSGUID.Properties)).EndInit();
            ((ISupportInitialize)(this.txtExplanation.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDANGERKODE.Properties)).EndInit();
            ((ISupportInitialize)(this.dANGERCODESBindingSource)).EndInit();
            ((ISupportInitialize)(this.mAINSTOCKBindingSource)).EndInit();
            ((ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
