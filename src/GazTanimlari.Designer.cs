using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace RalreMex.Forms.Definitions
{
    partial class GazTanimlari
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GazTanimlari));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnGor = new DevExpress.XtraBars.BarButtonItem();
            this.radioKinds = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnExcel = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.gridControlHeader = new DevExpress.XtraGrid.GridControl();
            this.gAZTYPEBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewHeader = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFNC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAINSTOCK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDANGERCODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colACTIVE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAINSTOKID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPRODUCTION_AREA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookKIND = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mAINSTOCK_KINDBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mAINSTOCK_SPECBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.backgroundWorkerLoad = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerGEt = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerDelete = new System.ComponentModel.BackgroundWorker();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabGenel = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabDetay = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gridControlLine = new DevExpress.XtraGrid.GridControl();
            this.gAZMAINSTOCKBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAINSTOCK1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAZTYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookKIND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAINSTOCK_KINDBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAINSTOCK_SPECBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tabGenel.SuspendLayout();
            this.tabDetay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAZMAINSTOCKBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnReport,
            this.btnGor,
            this.radioKinds,
            this.btnRefresh,
            this.btnCopy,
            this.btnExcel});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 11;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsPageCategories.ShowCaptions = false;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRadioGroup1});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1333, 132);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Caption = "Reçete Ekle";
            this.btnAdd.Id = 1;
            this.btnAdd.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAdd.ImageOptions.SvgImage")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAdd_ItemClick);
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "Reçete Düzenle";
            this.btnEdit.Id = 2;
            this.btnEdit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEdit.ImageOptions.SvgImage")));
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Reçete Sil";
            this.btnDelete.Id = 3;
            this.btnDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDelete.ImageOptions.SvgImage")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnReport
            // 
            this.btnReport.Caption = "Raporla";
            this.btnReport.Id = 4;
            this.btnReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReport.ImageOptions.Image")));
            this.btnReport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReport.ImageOptions.SvgImage")));
            this.btnReport.Name = "btnReport";
            this.btnReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReport_ItemClick);
            // 
            // btnGor
            // 
            this.btnGor.Caption = "Reçete İncele";
            this.btnGor.Id = 5;
            this.btnGor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGor.ImageOptions.SvgImage")));
            this.btnGor.Name = "btnGor";
            this.btnGor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGor_ItemClick);
            // 
            // radioKinds
            // 
            this.radioKinds.Edit = this.repositoryItemRadioGroup1;
            this.radioKinds.EditHeight = 80;
            this.radioKinds.EditValue = 0;
            this.radioKinds.EditWidth = 400;
            this.radioKinds.Id = 7;
            this.radioKinds.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("radioKinds.ImageOptions.SvgImage")));
            this.radioKinds.Name = "radioKinds";
            this.radioKinds.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.radioKinds.EditValueChanged += new System.EventHandler(this.radioKinds_EditValueChanged);
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Appearance.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.repositoryItemRadioGroup1.Appearance.Options.UseFont = true;
            this.repositoryItemRadioGroup1.Columns = 2;
            this.repositoryItemRadioGroup1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            this.repositoryItemRadioGroup1.EditValueChanged += new System.EventHandler(this.repositoryItemRadioGroup1_EditValueChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "Yenile";
            this.btnRefresh.Id = 8;
            this.btnRefresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRefresh.ImageOptions.SvgImage")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Türet";
            this.btnCopy.Id = 9;
            this.btnCopy.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCopy.ImageOptions.SvgImage")));
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // btnExcel
            // 
            this.btnExcel.Caption = "Excel e Aktar";
            this.btnExcel.Id = 10;
            this.btnExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExcel.ImageOptions.SvgImage")));
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExcel_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonPageGroup1.ImageOptions.SvgImage")));
            this.ribbonPageGroup1.ItemLinks.Add(this.btnGor);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnAdd);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnEdit);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnDelete);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnRefresh);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnCopy);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "İşlemler";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup2.ItemLinks.Add(this.btnReport);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnExcel);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Detaylar";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup3.ItemLinks.Add(this.radioKinds);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Stok Türleri";
            this.ribbonPageGroup3.Visible = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 732);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1333, 24);
            // 
            // gridControlHeader
            // 
            this.gridControlHeader.DataSource = this.gAZTYPEBindingSource;
            this.gridControlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlHeader.Location = new System.Drawing.Point(0, 0);
            this.gridControlHeader.MainView = this.gridViewHeader;
            this.gridControlHeader.MenuManager = this.ribbon;
            this.gridControlHeader.Name = "gridControlHeader";
            this.gridControlHeader.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookKIND});
            this.gridControlHeader.Size = new System.Drawing.Size(1333, 571);
            this.gridControlHeader.TabIndex = 2;
            this.gridControlHeader.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHeader});
            // 
            // gAZTYPEBindingSource
            // 
            this.gAZTYPEBindingSource.DataSource = typeof(RalreMex.Data.Model.Model.GAZTYPE);
            // 
            // gridViewHeader
            // 
            this.gridViewHeader.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNAME,
            this.colFNC,
            this.colMAINSTOCK,
            this.colGUID,
            this.colDANGERCODE,
            this.colACTIVE,
            this.colMAINSTOKID,
            this.colPRODUCTION_AREA,
            this.gridColumn1});
            this.gridViewHeader.GridControl = this.gridControlHeader;
            this.gridViewHeader.GroupPanelText = "Gruplama İçin Sütünü Buraya Sürükleyiniz";
            this.gridViewHeader.Name = "gridViewHeader";
            this.gridViewHeader.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewHeader.OptionsBehavior.Editable = false;
            this.gridViewHeader.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gridViewHeader.OptionsView.ShowAutoFilterRow = true;
            this.gridViewHeader.OptionsView.ShowChildrenInGroupPanel = true;
            this.gridViewHeader.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gridViewHeader.OptionsView.ShowFooter = true;
            this.gridViewHeader.OptionsView.ShowGroupedColumns = true;
            this.gridViewHeader.ShownEditor += new System.EventHandler(this.gridViewHeader_ShownEditor);
            this.gridViewHeader.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewHeader_CustomColumnDisplayText);
            // 
            // colNAME
            // 
            this.colNAME.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colNAME.AppearanceCell.Options.UseBackColor = true;
            this.colNAME.Caption = "Özel ADI";
            this.colNAME.FieldName = "NAME";
            this.colNAME.Name = "colNAME";
            this.colNAME.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "NAME", "Adet : {0}", 0)});
            this.colNAME.Visible = true;
            this.colNAME.VisibleIndex = 3;
            // 
            // colFNC
            // 
            this.colFNC.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colFNC.AppearanceCell.Options.UseBackColor = true;
            this.colFNC.Caption = "Formül";
            this.colFNC.FieldName = "FNC";
            this.colFNC.Name = "colFNC";
            this.colFNC.Visible = true;
            this.colFNC.VisibleIndex = 4;
            // 
            // colMAINSTOCK
            // 
            this.colMAINSTOCK.Caption = "Ana Stok Karşılığı";
            this.colMAINSTOCK.FieldName = "MAINSTOCK.RNAME";
            this.colMAINSTOCK.Name = "colMAINSTOCK";
            // 
            // colGUID
            // 
            this.colGUID.Caption = "TTS GUID";
            this.colGUID.FieldName = "GUID";
            this.colGUID.Name = "colGUID";
            // 
            // colDANGERCODE
            // 
            this.colDANGERCODE.AppearanceCell.BackColor = System.Drawing.Color.Red;
            this.colDANGERCODE.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.colDANGERCODE.AppearanceCell.Options.UseBackColor = true;
            this.colDANGERCODE.AppearanceCell.Options.UseForeColor = true;
            this.colDANGERCODE.Caption = "Tehlike Kodu";
            this.colDANGERCODE.FieldName = "DANGERCODES.DANGERCODE";
            this.colDANGERCODE.Name = "colDANGERCODE";
            // 
            // colACTIVE
            // 
            this.colACTIVE.Caption = "Aktif";
            this.colACTIVE.FieldName = "ACTIVE";
            this.colACTIVE.Name = "colACTIVE";
            this.colACTIVE.Visible = true;
            this.colACTIVE.VisibleIndex = 5;
            // 
            // colMAINSTOKID
            // 
            this.colMAINSTOKID.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colMAINSTOKID.AppearanceCell.Options.UseBackColor = true;
            this.colMAINSTOKID.AppearanceCell.Options.UseTextOptions = true;
            this.colMAINSTOKID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colMAINSTOKID.Caption = "Ana Stok Kartı";
            this.colMAINSTOKID.FieldName = "MAINSTOCK.PRODUCT";
            this.colMAINSTOKID.Name = "colMAINSTOKID";
            this.colMAINSTOKID.Visible = true;
            this.colMAINSTOKID.VisibleIndex = 1;
            // 
            // colPRODUCTION_AREA
            // 
            this.colPRODUCTION_AREA.Caption = "Bant";
            this.colPRODUCTION_AREA.FieldName = "PRODUCTION_AREA.AREANAME";
            this.colPRODUCTION_AREA.Name = "colPRODUCTION_AREA";
            this.colPRODUCTION_AREA.Visible = true;
            this.colPRODUCTION_AREA.VisibleIndex = 2;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Kod";
            this.gridColumn1.FieldName = "MAINSTOCK.CODE";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // repositoryItemLookKIND
            // 
            this.repositoryItemLookKIND.AutoHeight = false;
            this.repositoryItemLookKIND.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookKIND.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("KIND", "TÜR")});
            this.repositoryItemLookKIND.DataSource = this.mAINSTOCK_KINDBindingSource;
            this.repositoryItemLookKIND.DisplayMember = "KIND";
            this.repositoryItemLookKIND.KeyMember = "ID";
            this.repositoryItemLookKIND.Name = "repositoryItemLookKIND";
            this.repositoryItemLookKIND.NullText = "Tür Seçiniz";
            this.repositoryItemLookKIND.ValueMember = "ID";
            this.repositoryItemLookKIND.EditValueChanged += new System.EventHandler(this.repositoryItemLookKIND_EditValueChanged);
            // 
            // mAINSTOCK_KINDBindingSource
            // 
            this.mAINSTOCK_KINDBindingSource.DataSource = typeof(RalreMex.Data.Model.Model.MAINSTOCK_KIND);
            // 
            // mAINSTOCK_SPECBindingSource
            // 
            this.mAINSTOCK_SPECBindingSource.DataSource = typeof(RalreMex.Data.Model.Model.MAINSTOCK_SPEC);
            // 
            // backgroundWorkerLoad
            // 
            this.backgroundWorkerLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoad_DoWork);
            this.backgroundWorkerLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoad_RunWorkerCompleted);
            // 
            // backgroundWorkerGEt
            // 
            this.backgroundWorkerGEt.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGEt_DoWork);
            this.backgroundWorkerGEt.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGEt_RunWorkerCompleted);
            // 
            // backgroundWorkerDelete
            // 
            this.backgroundWorkerDelete.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDelete_DoWork);
            this.backgroundWorkerDelete.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDelete_RunWorkerCompleted);
            // 
            // progressPanel1
            // 
            this.progressPanel1.AnimationSpeed = 6F;
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.ForeColor = System.Drawing.Color.Gray;
            this.progressPanel1.AppearanceDescription.Options.UseForeColor = true;
            this.progressPanel1.Caption = "Yükleniyor";
            this.progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel1.Description = "Lütfen Bekleyin...";
            this.progressPanel1.LineAnimationElementHeight = 8;
            this.progressPanel1.Location = new System.Drawing.Point(359, 244);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(246, 101);
            this.progressPanel1.TabIndex = 5;
            this.progressPanel1.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // tabPane1
            // 
            this.tabPane1.Controls.Add(this.tabGenel);
            this.tabPane1.Controls.Add(this.tabDetay);
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Location = new System.Drawing.Point(0, 132);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabGenel,
            this.tabDetay});
            this.tabPane1.RegularSize = new System.Drawing.Size(1333, 600);
            this.tabPane1.SelectedPage = this.tabGenel;
            this.tabPane1.Size = new System.Drawing.Size(1333, 600);
            this.tabPane1.TabIndex = 8;
            this.tabPane1.Text = "tabPane1";
            // 
            // tabGenel
            // 
            this.tabGenel.Caption = "Genel";
            this.tabGenel.Controls.Add(this.gridControlHeader);
            this.tabGenel.Name = "tabGenel";
            this.tabGenel.Size = new System.Drawing.Size(1333, 571);
            // 
            // tabDetay
            // 
            this.tabDetay.Caption = "Detay";
            this.tabDetay.Controls.Add(this.gridControlLine);
            this.tabDetay.Name = "tabDetay";
            this.tabDetay.Size = new System.Drawing.Size(1333, 571);
            // 
            // gridControlLine
            // 
            this.gridControlLine.DataSource = this.gAZMAINSTOCKBindingSource;
            this.gridControlLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlLine.Location = new System.Drawing.Point(0, 0);
            this.gridControlLine.MainView = this.gridViewLines;
            this.gridControlLine.MenuManager = this.ribbon;
            this.gridControlLine.Name = "gridControlLine";
            this.gridControlLine.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.gridControlLine.Size = new System.Drawing.Size(1333, 571);
            this.gridControlLine.TabIndex = 3;
            this.gridControlLine.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLines});
            // 
            // gAZMAINSTOCKBindingSource
            // 
            this.gAZMAINSTOCKBindingSource.DataSource = typeof(RalreMex.Data.Model.Model.GAZMAINSTOCK);
            // 
            // gridViewLines
            // 
            this.gridViewLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn7,
            this.gridColumn10,
            this.colMAINSTOCK1,
            this.gridColumn2});
            this.gridViewLines.GridControl = this.gridControlLine;
            this.gridViewLines.GroupPanelText = "Gruplama İçin Sütünü Buraya Sürükleyiniz";
            this.gridViewLines.Name = "gridViewLines";
            this.gridViewLines.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewLines.OptionsBehavior.Editable = false;
            this.gridViewLines.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gridViewLines.OptionsView.ShowAutoFilterRow = true;
            this.gridViewLines.OptionsView.ShowChildrenInGroupPanel = true;
            this.gridViewLines.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gridViewLines.OptionsView.ShowFooter = true;
            this.gridViewLines.OptionsView.ShowGroupedColumns = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Ana Stok Kod";
            this.gridColumn4.FieldName = "GAZTYPE1.MAINSTOCK.CODE";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridColumn8.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn8.Caption = "Ana Stok Kartı";
            this.gridColumn8.FieldName = "GAZTYPE1.MAINSTOCK.PRODUCT";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 227;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Bant";
            this.gridColumn9.FieldName = "GAZTYPE1.PRODUCTION_AREA.AREANAME";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GAZTYPE1.PRODUCTION_AREA.AREANAME", "{0}", 0)});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 170;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Aktif";
            this.gridColumn7.FieldName = "GAZTYPE1.ACTIVE";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 82;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Kullanılan Kod";
            this.gridColumn10.FieldName = "MAINSTOCK1.CODE";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 227;
            // 
            // colMAINSTOCK1
            // 
            this.colMAINSTOCK1.Caption = "Kullanılan Ürün";
            this.colMAINSTOCK1.FieldName = "MAINSTOCK1.PRODUCT";
            this.colMAINSTOCK1.Name = "colMAINSTOCK1";
            this.colMAINSTOCK1.Visible = true;
            this.colMAINSTOCK1.VisibleIndex = 3;
            this.colMAINSTOCK1.Width = 227;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Miktar";
            this.gridColumn2.FieldName = "PERCENTAGE";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 4;
            this.gridColumn2.Width = 375;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("KIND", "TÜR")});
            this.repositoryItemLookUpEdit1.DataSource = this.mAINSTOCK_KINDBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "KIND";
            this.repositoryItemLookUpEdit1.KeyMember = "ID";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "Tür Seçiniz";
            this.repositoryItemLookUpEdit1.ValueMember = "ID";
            // 
            // GazTanimlari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 756);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.tabPane1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.Name = "GazTanimlari";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Reçeteler";
            this.Load += new System.EventHandler(this.GazTanimlari_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GazTanimlari_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAZTYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookKIND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAINSTOCK_KINDBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAINSTOCK_SPECBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tabGenel.ResumeLayout(false);
            this.tabDetay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAZMAINSTOCKBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RibbonControl ribbon;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private BarButtonItem btnAdd;
        private BarButtonItem btnEdit;
        private BarButtonItem btnDelete;
        private BarButtonItem btnReport;
        private RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.GridControl gridControlHeader;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHeader;
        private DevExpress.XtraGrid.Columns.GridColumn colNAME;
        private BarButtonItem btnGor;
        private DevExpress.XtraGrid.Columns.GridColumn colFNC;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoad;
        private DevExpress.XtraBars.BarEditItem radioKinds;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private RibbonPageGroup ribbonPageGroup3;
        private System.Windows.Forms.BindingSource mAINSTOCK_KINDBindingSource;
        private System.Windows.Forms.BindingSource mAINSTOCK_SPECBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colMAINSTOCK;
        private System.ComponentModel.BackgroundWorker backgroundWorkerGEt;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookKIND;
        private DevExpress.XtraGrid.Columns.GridColumn colGUID;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDelete;
        private BarButtonItem btnRefresh;
        private DevExpress.XtraGrid.Columns.GridColumn colDANGERCODE;
        private DevExpress.XtraGrid.Columns.GridColumn colACTIVE;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
        private DevExpress.XtraGrid.Columns.GridColumn colMAINSTOKID;
        private System.Windows.Forms.BindingSource gAZTYPEBindingSource;
        private BarButtonItem btnCopy;
        private DevExpress.XtraGrid.Columns.GridColumn colPRODUCTION_AREA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabGenel;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabDetay;
        private DevExpress.XtraGrid.GridControl gridControlLine;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLines;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource gAZMAINSTOCKBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colMAINSTOCK1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private BarButtonItem btnExcel;
    }
}
