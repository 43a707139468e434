namespace QuaveTro.Main
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;
    using QuaveTro.ApiClient;
    using Common;
    using DevExpress.XtraEditors.Controls;
    using QuaveTro.DAL;
    using System.Collections.Generic;
    using System.Data.Entity;

    public partial class FromShopGoods : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Designer-built layout; the stock and online grids each pair with their own BarManager
        /// docked in their split panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabShopGoods = new DevExpress.XtraTab.XtraTabControl();
            this.downPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupDown = new DevExpress.XtraEditors.GroupControl();
            this.btnUpLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.ckl_package = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.stockPage = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeListStock = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridControlStock = new DevExpress.XtraGrid.GridControl();
            this.gridViewStock = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stock_selcted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEditStock = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.stock_outerid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_member_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_profit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_seller_names = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_good_status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_list_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.stock_postage_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ComboBoxStock = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.stock_postage_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_seller_cids = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.onlinePage = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeListOnLine = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridItems = new DevExpress.XtraGrid.GridControl();
            this.gridViewOnLine = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tao_check_flag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_chk_flag = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tao_outid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_cost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_profits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_sellercids = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_sellercidnames = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_approverstatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_delisttime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_postageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_postageList = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tao_postageid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_show_case = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_list_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_delist_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_is_timing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_edit_flag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_numIid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_approve_status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tao_edited_field = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Check_Col = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.otherInfoSetPage = new DevExpress.XtraTab.XtraTabPage();
            this.txtEMS = new DevExpress.XtraEditors.SpinEdit();
            this.barManagerStock = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubBatchEditStock = new DevExpress.XtraBars.BarSubItem();
            this.barEditGoodNameStock = new DevExpress.XtraBars.BarButtonItem();
            this.barEditPriceStock = new DevExpress.XtraBars.BarButtonItem();
            this.barEditCatStock = new DevExpress.XtraBars.BarButtonItem();
            this.barEditPostStock = new DevExpress.XtraBars.BarButtonItem();
            this.barEditInOutStock = new DevExpress.XtraBars.BarButtonItem();
            this.barEditFreightStock = new DevExpress.XtraBars.BarButtonItem();
            this.barDownLoadStock = new DevExpress.XtraBars.BarButtonItem();
            this.barUploadStock = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteStock = new DevExpress.XtraBars.BarButtonItem();
            this.barRestoreStock = new DevExpress.XtraBars.BarButtonItem();
            this.barUpdateCostStock = new DevExpress.XtraBars.BarButtonItem();
            this.barSearchStock = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barSubBatchEditStock1 = new DevExpress.XtraBars.BarSubItem();
            this.barEditGoodNameStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditPriceStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditCatStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditPostStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditInOutStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditFreightStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barDownLoadStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barUploadStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barRestoreStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barUpdateCostStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSearchStock1 = new DevExpress.XtraBars.BarButtonItem();
            this.txtExpress = new DevExpress.XtraEditors.SpinEdit();
            this.txtPost = new DevExpress.XtraEditors.SpinEdit();
            this.btnSaveSet = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditArea = new DevExpress.XtraEditors.ButtonEdit();
            this.cmbValidity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbNewOrOld = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSaleType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblEMS = new DevExpress.XtraEditors.LabelControl();
            this.lblExpress = new DevExpress.XtraEditors.LabelControl();
            this.lblPost = new DevExpress.XtraEditors.LabelControl();
            this.lblArea = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblNewOrOld = new DevExpress.XtraEditors.LabelControl();
            this.lblSaleType = new DevExpress.XtraEditors.LabelControl();
            this.inspectionPage = new DevExpress.XtraTab.XtraTabPage();
            this.unDetecthours = new DevExpress.XtraEditors.SpinEdit();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.lbl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnView = new DevExpress.XtraEditors.SimpleButton();
            this.btnInspection = new DevExpress.XtraEditors.SimpleButton();
            this.lbl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl1 = new DevExpress.XtraEditors.LabelControl();
            this.barManagerOnLine = new DevExpress.XtraBars.BarManager(this.components);
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.barDownOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barUploadOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubBatchEditOnLine = new DevExpress.XtraBars.BarSubItem();
            this.barGoodsNameOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barPriceOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barShopCatOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barPostFeeTempOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barEditInOutOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barFreightOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.bar_btn_del = new DevExpress.XtraBars.BarButtonItem();
            this.barShowCaseOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barHideShowCaseOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barListTimeOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barDeListTimeOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barUpdateCostOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSeachGoodsOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.bar6 = new DevExpress.XtraBars.Bar();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabShopGoods)).BeginInit();
            this.xtraTabShopGoods.SuspendLayout();
            this.downPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDown)).BeginInit();
            this.groupDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckl_package)).BeginInit();
            this.stockPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            this.onlinePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListOnLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOnLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tao_chk_flag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tao_postageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Col)).BeginInit();
            this.otherInfoSetPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNewOrOld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSaleType.Properties)).BeginInit();
            this.inspectionPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unDetecthours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerOnLine)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabShopGoods
            // 
            this.xtraTabShopGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabShopGoods.Location = new System.Drawing.Point(0, 0);
            this.xtraTabShopGoods.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabShopGoods.Name = "xtraTabShopGoods";
            this.xtraTabShopGoods.SelectedTabPage = this.downPage;
            this.xtraTabShopGoods.Size = new System.Drawing.Size(785, 463);
            this.xtraTabShopGoods.TabIndex = 0;
            this.xtraTabShopGoods.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.downPage,
            this.stockPage,
            this.onlinePage,
            this.otherInfoSetPage,
            this.inspectionPage});
            // 
            // downPage
            // 
            this.downPage.Controls.Add(this.groupDown);
            this.downPage.Name = "downPage";
            this.downPage.Size = new System.Drawing.Size(779, 436);
            this.downPage.Text = "下载数据包";
            // 
            // groupDown
            // 
            this.groupDown.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.groupDown.AppearanceCaption.Options.UseForeColor = true;
            this.groupDown.AppearanceCaption.Options.UseTextOptions = true;
            this.groupDown.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupDown.Controls.Add(this.btnUpLoad);
            this.groupDown.Controls.Add(this.btnDown);
            this.groupDown.Controls.Add(this.ckl_package);
            this.groupDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDown.Location = new System.Drawing.Point(0, 0);
            this.groupDown.Margin = new System.Windows.Forms.Padding(0);
            this.groupDown.Name = "groupDown";
            this.groupDown.Size = new System.Drawing.Size(779, 436);
            this.groupDown.TabIndex = 0;
            this.groupDown.Text = "没有数据包可供下载";
            // 
            // btnUpLoad
            // 
            this.btnUpLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpLoad.Location = new System.Drawing.Point(645, 400);
            this.btnUpLoad.Name = "btnUpLoad";
            this.btnUpLoad.Size = new System.Drawing.Size(100, 30);
            this.btnUpLoad.TabIndex = 1;
            this.btnUpLoad.Text = "上传到淘宝店铺";
            this.btnUpLoad.Click += new System.EventHandler(this.btnUpLoad_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(514, 400);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(100, 30);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "下载后编辑";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // ckl_package
            // 
            this.ckl_package.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ckl_package.Location = new System.Drawing.Point(5, 26);
            this.ckl_package.Name = "ckl_package";
            this.ckl_package.Size = new System.Drawing.Size(771, 370);
            this.ckl_package.TabIndex = 0;
            this.ckl_package.SelectedIndexChanged += new System.EventHandler(this.ckl_package_SelectedIndexChanged);
            // 
            // stockPage
            // 
            this.stockPage.Controls.Add(this.splitContainerControl1);
            this.stockPage.Name = "stockPage";
            this.stockPage.Size = new System.Drawing.Size(779, 436);
            this.stockPage.Text = "抓抓仓库";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.treeListStock);
            this.splitContainerControl1.Panel1.MinSize = 200;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControlStock);
            this.splitContainerControl1.Panel2.Controls.Add(this.barDockControlLeft);
            this.splitContainerControl1.Panel2.Controls.Add(this.barDockControlRight);
            this.splitContainerControl1.Panel2.Controls.Add(this.barDockControlBottom);
            this.splitContainerControl1.Panel2.Controls.Add(this.barDockControlTop);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(779, 436);
            this.splitContainerControl1.SplitterPosition = 120;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // treeListStock
            // 
            this.treeListStock.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeListStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListStock.Location = new System.Drawing.Point(0, 0);
            this.treeListStock.Name = "treeListStock";
            this.treeListStock.BeginUnboundLoad();
            this.treeListStock.AppendNode(new object[] {
            "未上传至店铺的宝贝"}, -1);
            this.treeListStock.AppendNode(new object[] {
            "名称重复的宝贝"}, -1);
            this.treeListStock.AppendNode(new object[] {
            "回收站"}, -1);
            this.treeListStock.EndUnboundLoad();
            this.treeListStock.OptionsBehavior.AutoChangeParent = false;
            this.treeListStock.OptionsBehavior.AutoNodeHeight = false;
            this.treeListStock.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeListStock.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treeListStock.OptionsBehavior.Editable = false;
            this.treeListStock.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeListStock.OptionsBehavior.SmartMouseHover = false;
            this.treeListStock.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListStock.OptionsView.ShowColumns = false;
            this.treeListStock.OptionsView.ShowHorzLines = false;
            this.treeListStock.OptionsView.ShowIndicator = false;
            this.treeListStock.OptionsView.ShowVertLines = false;
            this.treeListStock.Size = new System.Drawing.Size(200, 436);
            this.treeListStock.TabIndex = 1;
            this.treeListStock.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListStock_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.MinWidth = 34;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // gridControlStock
            // 
            this.gridControlStock.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gridControlStock.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControlStock.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControlStock.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControlStock.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControlStock.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControlStock.Location = new System.Drawing.Point(0, 53);
            this.gridControlStock.MainView = this.gridViewStock;
            this.gridControlStock.Name = "gridControlStock";
            this.gridControlStock.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ComboBoxStock,
            this.repositoryItemDateEdit1,
            this.repositoryItemTimeEdit1,
            this.CheckEditStock});
            this.gridControlStock.Size = new System.Drawing.Size(574, 360);
            this.gridControlStock.TabIndex = 5;
            this.gridControlStock.TabStop = false;
            this.gridControlStock.UseEmbeddedNavigator = true;
            this.gridControlStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStock});
            this.gridControlStock.Click += new System.EventHandler(this.gridItems_Click);
            // 
            // gridViewStock
            // 
            this.gridViewStock.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.stock_selcted,
            this.stock_outerid,
            this.stock_title,
            this.stock_price,
            this.stock_member_price,
            this.stock_profit,
            this.stock_num,
            this.stock_seller_names,
            this.stock_good_status,
            this.stock_list_time,
            this.stock_postage_name,
            this.stock_postage_id,
            this.stock_seller_cids});
            this.gridViewStock.GridControl = this.gridControlStock;
            this.gridViewStock.IndicatorWidth = 30;
            this.gridViewStock.Name = "gridViewStock";
            this.gridViewStock.OptionsView.ColumnAutoWidth = false;
            this.gridViewStock.OptionsView.ShowDetailButtons = false;
            this.gridViewStock.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewStock.OptionsView.ShowGroupPanel = false;
            this.gridViewStock.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
            this.gridViewStock.Tag = "stock";
            this.gridViewStock.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridViewStock.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewStock_RowCellClick);
            this.gridViewStock.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewStock_CustomDrawColumnHeader);
            this.gridViewStock.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewOnLine_CustomDrawRowIndicator);
            this.gridViewStock.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewOnLine_RowStyle);
            this.gridViewStock.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewStock_CellValueChanged);
            // 
            // stock_selcted
            // 
            this.stock_selcted.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_selcted.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_selcted.Caption = "选择";
            this.stock_selcted.ColumnEdit = this.CheckEditStock;
            this.stock_selcted.FieldName = "SelectFlag";
            this.stock_selcted.MaxWidth = 60;
            this.stock_selcted.MinWidth = 60;
            this.stock_selcted.Name = "stock_selcted";
            this.stock_selcted.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.stock_selcted.Visible = true;
            this.stock_selcted.VisibleIndex = 0;
            this.stock_selcted.Width = 60;
            // 
            // CheckEditStock
            // 
            this.CheckEditStock.AutoHeight = false;
            this.CheckEditStock.Name = "CheckEditStock";
            this.CheckEditStock.Tag = "stock";
            // 
            // stock_outerid
            // 
            this.stock_outerid.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_outerid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_outerid.Caption = "商品编码";
            this.stock_outerid.FieldName = "outer_id";
            this.stock_outerid.MinWidth = 100;
            this.stock_outerid.Name = "stock_outerid";
            this.stock_outerid.OptionsColumn.AllowEdit = false;
            this.stock_outerid.OptionsColumn.AllowFocus = false;
            this.stock_outerid.ToolTip = "该列只读";
            this.stock_outerid.Visible = true;
            this.stock_outerid.VisibleIndex = 1;
            this.stock_outerid.Width = 130;
            // 
            // stock_title
            // 
            this.stock_title.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_title.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_title.Caption = "宝贝名称";
            this.stock_title.FieldName = "title";
            this.stock_title.MinWidth = 100;
            this.stock_title.Name = "stock_title";
            this.stock_title.Visible = true;
            this.stock_title.VisibleIndex = 2;
            this.stock_title.Width = 150;
            // 
            // stock_price
            // 
            this.stock_price.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_price.Caption = "一口价";
            this.stock_price.DisplayFormat.FormatString = "{0:f2}";
            this.stock_price.FieldName = "price";
            this.stock_price.MaxWidth = 60;
            this.stock_price.MinWidth = 60;
            this.stock_price.Name = "stock_price";
            this.stock_price.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.stock_price.Visible = true;
            this.stock_price.VisibleIndex = 3;
            this.stock_price.Width = 60;
            // 
            // stock_member_price
            // 
            this.stock_member_price.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_member_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_member_price.Caption = "进货价";
            this.stock_member_price.DisplayFormat.FormatString = "{0:f2}";
            this.stock_member_price.FieldName = "member_price";
            this.stock_member_price.MaxWidth = 60;
            this.stock_member_price.MinWidth = 60;
            this.stock_member_price.Name = "stock_member_price";
            this.stock_member_price.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.stock_member_price.Visible = true;
            this.stock_member_price.VisibleIndex = 4;
            this.stock_member_price.Width = 60;
            // 
            // stock_profit
            // 
            this.stock_profit.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_profit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_profit.Caption = "利润";
            this.stock_profit.DisplayFormat.FormatString = "{0:f2}";
            this.stock_profit.FieldName = "profit";
            this.stock_profit.MaxWidth = 60;
            this.stock_profit.MinWidth = 60;
            this.stock_profit.Name = "stock_profit";
            this.stock_profit.OptionsColumn.AllowEdit = false;
            this.stock_profit.OptionsColumn.AllowFocus = false;
            this.stock_profit.ToolTip = "该列只读";
            this.stock_profit.UnboundExpression = "[price] - [member_price]";
            this.stock_profit.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.stock_profit.Visible = true;
            this.stock_profit.VisibleIndex = 5;
            this.stock_profit.Width = 60;
            // 
            // stock_num
            // 
            this.stock_num.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_num.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_num.Caption = "库存";
            this.stock_num.FieldName = "num";
            this.stock_num.MaxWidth = 60;
            this.stock_num.MinWidth = 60;
            this.stock_num.Name = "stock_num";
            this.stock_num.OptionsColumn.AllowEdit = false;
            this.stock_num.OptionsColumn.AllowFocus = false;
            this.stock_num.ToolTip = "该列只读";
            this.stock_num.Visible = true;
            this.stock_num.VisibleIndex = 6;
            this.stock_num.Width = 60;
            // 
            // stock_seller_names
            // 
            this.stock_seller_names.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_seller_names.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_seller_names.Caption = "店铺类目";
            this.stock_seller_names.FieldName = "seller_names";
            this.stock_seller_names.MinWidth = 100;
            this.stock_seller_names.Name = "stock_seller_names";
            this.stock_seller_names.OptionsColumn.AllowEdit = false;
            this.stock_seller_names.Visible = true;
            this.stock_seller_names.VisibleIndex = 7;
            this.stock_seller_names.Width = 120;
            // 
            // stock_good_status
            // 
            this.stock_good_status.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_good_status.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_good_status.Caption = "状态";
            this.stock_good_status.FieldName = "good_status";
            this.stock_good_status.MinWidth = 100;
            this.stock_good_status.Name = "stock_good_status";
            this.stock_good_status.OptionsColumn.AllowEdit = false;
            this.stock_good_status.OptionsColumn.AllowFocus = false;
            this.stock_good_status.ToolTip = "该列只读";
            this.stock_good_status.Visible = true;
            this.stock_good_status.VisibleIndex = 8;
            this.stock_good_status.Width = 100;
            // 
            // stock_list_time
            // 
            this.stock_list_time.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_list_time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_list_time.Caption = "下架时间";
            this.stock_list_time.ColumnEdit = this.repositoryItemDateEdit1;
            this.stock_list_time.DisplayFormat.FormatString = "G";
            this.stock_list_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.stock_list_time.FieldName = "list_time";
            this.stock_list_time.MaxWidth = 150;
            this.stock_list_time.MinWidth = 150;
            this.stock_list_time.Name = "stock_list_time";
            this.stock_list_time.Visible = true;
            this.stock_list_time.VisibleIndex = 9;
            this.stock_list_time.Width = 150;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "G";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "G";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "G";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // 
            // 
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // stock_postage_name
            // 
            this.stock_postage_name.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_postage_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_postage_name.Caption = "运费模板";
            this.stock_postage_name.ColumnEdit = this.ComboBoxStock;
            this.stock_postage_name.FieldName = "postage_name";
            this.stock_postage_name.MinWidth = 100;
            this.stock_postage_name.Name = "stock_postage_name";
            this.stock_postage_name.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.stock_postage_name.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.stock_postage_name.Visible = true;
            this.stock_postage_name.VisibleIndex = 10;
            this.stock_postage_name.Width = 120;
            // 
            // ComboBoxStock
            // 
            this.ComboBoxStock.AutoHeight = false;
            this.ComboBoxStock.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboBoxStock.Name = "ComboBoxStock";
            this.ComboBoxStock.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // stock_postage_id
            // 
            this.stock_postage_id.Caption = "运费模板id";
            this.stock_postage_id.FieldName = "postage_id";
            this.stock_postage_id.Name = "stock_postage_id";
            // 
            // stock_seller_cids
            // 
            this.stock_seller_cids.Caption = "店铺类目名称";
            this.stock_seller_cids.FieldName = "seller_cids";
            this.stock_seller_cids.Name = "stock_seller_cids";
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 53);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 360);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(574, 53);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 360);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 413);
            this.barDockControlBottom.Size = new System.Drawing.Size(574, 23);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(574, 53);
            // 
            // onlinePage
            // 
            this.onlinePage.Controls.Add(this.splitContainerControl2);
            this.onlinePage.Name = "onlinePage";
            this.onlinePage.Size = new System.Drawing.Size(779, 436);
            this.onlinePage.Text = "线上宝贝";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.treeListOnLine);
            this.splitContainerControl2.Panel1.MinSize = 200;
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.gridItems);
            this.splitContainerControl2.Panel2.Controls.Add(this.barDockControl3);
            this.splitContainerControl2.Panel2.Controls.Add(this.barDockControl4);
            this.splitContainerControl2.Panel2.Controls.Add(this.barDockControl2);
            this.splitContainerControl2.Panel2.Controls.Add(this.barDockControl1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(779, 436);
            this.splitContainerControl2.SplitterPosition = 200;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // treeListOnLine
            // 
            this.treeListOnLine.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            this.treeListOnLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListOnLine.Location = new System.Drawing.Point(0, 0);
            this.treeListOnLine.Name = "treeListOnLine";
            this.treeListOnLine.BeginUnboundLoad();
            this.treeListOnLine.AppendNode(new object[] {
            "出售中的宝贝"}, -1);
            this.treeListOnLine.AppendNode(new object[] {
            "线上仓库中的宝贝"}, -1);
            this.treeListOnLine.AppendNode(new object[] {
            "所有等待上架的宝贝"}, 1);
            this.treeListOnLine.AppendNode(new object[] {
            "我下架的宝贝"}, 1);
            this.treeListOnLine.AppendNode(new object[] {
            "定时上架的宝贝"}, 1);
            this.treeListOnLine.AppendNode(new object[] {
            "从未上架的宝贝"}, 1);
            this.treeListOnLine.AppendNode(new object[] {
            "全部卖完的宝贝"}, 1);
            this.treeListOnLine.AppendNode(new object[] {
            "违规的宝贝"}, 1);
            this.treeListOnLine.AppendNode(new object[] {
            "名称重复的宝贝"}, -1);
            this.treeListOnLine.EndUnboundLoad();
            this.treeListOnLine.OptionsBehavior.AutoChangeParent = false;
            this.treeListOnLine.OptionsBehavior.AutoNodeHeight = false;
            this.treeListOnLine.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeListOnLine.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treeListOnLine.OptionsBehavior.Editable = false;
            this.treeListOnLine.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeListOnLine.OptionsBehavior.SmartMouseHover = false;
            this.treeListOnLine.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListOnLine.OptionsView.ShowColumns = false;
            this.treeListOnLine.OptionsView.ShowHorzLines = false;
            this.treeListOnLine.OptionsView.ShowIndicator = false;
            this.treeListOnLine.OptionsView.ShowVertLines = false;
            this.treeListOnLine.Size = new System.Drawing.Size(200, 436);
            this.treeListOnLine.TabIndex = 1;
            this.treeListOnLine.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListOnLine_FocusedNodeChanged);
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "treeListColumn1";
            this.treeListColumn2.FieldName = "treeListColumn1";
            this.treeListColumn2.MinWidth = 52;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            // 
            // gridItems
            // 
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gridItems.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridItems.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridItems.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridItems.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridItems.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridItems.Location = new System.Drawing.Point(0, 86);
            this.gridItems.MainView = this.gridViewOnLine;
            this.gridItems.Name = "gridItems";
            this.gridItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.Check_Col,
            this.tao_postageList,
            this.tao_chk_flag});
            this.gridItems.Size = new System.Drawing.Size(574, 327);
            this.gridItems.TabIndex = 0;
            this.gridItems.Tag = "onLine";
            this.gridItems.UseEmbeddedNavigator = true;
            this.gridItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOnLine});
            this.gridItems.Click += new System.EventHandler(this.gridItems_Click);
            // 
            // gridViewOnLine
            // 
            this.gridViewOnLine.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tao_check_flag,
            this.tao_outid,
            this.tao_title,
            this.tao_price,
            this.tao_cost,
            this.tao_profits,
            this.tao_num,
            this.tao_sellercids,
            this.tao_sellercidnames,
            this.tao_approverstatus,
            this.tao_delisttime,
            this.tao_postageName,
            this.tao_postageid,
            this.tao_show_case,
            this.tao_list_time,
            this.tao_delist_time,
            this.tao_is_timing,
            this.tao_edit_flag,
            this.tao_numIid,
            this.tao_approve_status,
            this.tao_edited_field});
            this.gridViewOnLine.GridControl = this.gridItems;
            this.gridViewOnLine.IndicatorWidth = 35;
            this.gridViewOnLine.Name = "gridViewOnLine";
            this.gridViewOnLine.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewOnLine.OptionsCustomization.AllowFilter = false;
            this.gridViewOnLine.OptionsCustomization.AllowGroup = false;
            this.gridViewOnLine.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewOnLine.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewOnLine.OptionsSelection.MultiSelect = true;
            this.gridViewOnLine.OptionsView.ColumnAutoWidth = false;
            this.gridViewOnLine.OptionsView.ShowDetailButtons = false;
            this.gridViewOnLine.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewOnLine.OptionsView.ShowGroupPanel = false;
            this.gridViewOnLine.Tag = "onLine";
            this.gridViewOnLine.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewOnLine_RowCellClick);
            this.gridViewOnLine.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewStock_CustomDrawColumnHeader);
            this.gridViewOnLine.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewOnLine_CustomDrawRowIndicator);
            this.gridViewOnLine.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewOnLine_RowStyle);
            this.gridViewOnLine.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewOnLine_CellValueChanged);
            // 
            // tao_check_flag
            // 
            this.tao_check_flag.AppearanceHeader.Options.UseTextOptions = true;
            this.tao_check_flag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tao_check_flag.Caption = "选择";
            this.tao_check_flag.ColumnEdit = this.tao_chk_flag;
            this.tao_check_flag.FieldName = "CheckFlag";
            this.tao_check_flag.MaxWidth = 60;
            this.tao_check_flag.MinWidth = 60;
            this.tao_check_flag.Name = "tao_check_flag";
            this.tao_check_flag.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.tao_check_flag.Visible = true;
            this.tao_check_flag.VisibleIndex = 0;
            this.tao_check_flag.Width = 60;
            // 
            // tao_chk_flag
            // 
            this.tao_chk_flag.AutoHeight = false;
            this.tao_chk_flag.Name = "tao_chk_flag";
            this.tao_chk_flag.Tag = "onLine";
            // 
            // tao_outid
            // 
            this.tao_outid.Caption = "商品编码";
            this.tao_outid.FieldName = "OuterId";
            this.tao_outid.MinWidth = 100;
            this.tao_outid.Name = "tao_outid";
            this.tao_outid.OptionsColumn.AllowEdit = false;
            this.tao_outid.Visible = true;
            this.tao_outid.VisibleIndex = 1;
            this.tao_outid.Width = 100;
            // 
            // tao_title
            // 
            this.tao_title.Caption = "宝贝名称";
            this.tao_title.FieldName = "Title";
            this.tao_title.MinWidth = 140;
            this.tao_title.Name = "tao_title";
            this.tao_title.Visible = true;
            this.tao_title.VisibleIndex = 2;
            this.tao_title.Width = 140;
            // 
            // tao_price
            // 
            this.tao_price.Caption = "一口价";
            this.tao_price.DisplayFormat.FormatString = "{0:f2}";
            this.tao_price.FieldName = "PriceDec";
            this.tao_price.MaxWidth = 70;
            this.tao_price.MinWidth = 70;
            this.tao_price.Name = "tao_price";
            this.tao_price.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.tao_price.Visible = true;
            this.tao_price.VisibleIndex = 3;
            this.tao_price.Width = 70;
            // 
            // tao_cost
            // 
            this.tao_cost.Caption = "进货价";
            this.tao_cost.DisplayFormat.FormatString = "{0:f2}";
            this.tao_cost.FieldName = "MemberPrice";
            this.tao_cost.MaxWidth = 70;
            this.tao_cost.MinWidth = 70;
            this.tao_cost.Name = "tao_cost";
            this.tao_cost.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.tao_cost.Visible = true;
            this.tao_cost.VisibleIndex = 4;
            this.tao_cost.Width = 70;
            // 
            // tao_profits
            // 
            this.tao_profits.AppearanceHeader.Options.UseTextOptions = true;
            this.tao_profits.Caption = "利润";
            this.tao_profits.DisplayFormat.FormatString = "{0:f2}";
            this.tao_profits.FieldName = "Profile";
            this.tao_profits.MaxWidth = 70;
            this.tao_profits.MinWidth = 70;
            this.tao_profits.Name = "tao_profits";
            this.tao_profits.OptionsColumn.AllowEdit = false;
            this.tao_profits.UnboundExpression = "[PriceDec] - [MemberPrice]";
            this.tao_profits.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.tao_profits.Visible = true;
            this.tao_profits.VisibleIndex = 5;
            this.tao_profits.Width = 70;
            // 
            // tao_num
            // 
            this.tao_num.Caption = "库存";
            this.tao_num.FieldName = "Num";
            this.tao_num.MaxWidth = 80;
            this.tao_num.MinWidth = 80;
            this.tao_num.Name = "tao_num";
            this.tao_num.OptionsColumn.AllowEdit = false;
            this.tao_num.Visible = true;
            this.tao_num.VisibleIndex = 6;
            this.tao_num.Width = 80;
            // 
            // tao_sellercids
            // 
            this.tao_sellercids.Caption = "店铺分类Id";
            this.tao_sellercids.FieldName = "SellerCids";
            this.tao_sellercids.Name = "tao_sellercids";
            this.tao_sellercids.OptionsColumn.AllowEdit = false;
            // 
            // tao_sellercidnames
            // 
            this.tao_sellercidnames.Caption = "店铺分类";
            this.tao_sellercidnames.FieldName = "SellerCidNames";
            this.tao_sellercidnames.MinWidth = 100;
            this.tao_sellercidnames.Name = "tao_sellercidnames";
            this.tao_sellercidnames.OptionsColumn.AllowEdit = false;
            this.tao_sellercidnames.Visible = true;
            this.tao_sellercidnames.VisibleIndex = 7;
            this.tao_sellercidnames.Width = 100;
            // 
            // tao_approverstatus
            // 
            this.tao_approverstatus.Caption = "状态";
            this.tao_approverstatus.FieldName = "ApproveStatusStr";
            this.tao_approverstatus.MaxWidth = 120;
            this.tao_approverstatus.MinWidth = 60;
            this.tao_approverstatus.Name = "tao_approverstatus";
            this.tao_approverstatus.OptionsColumn.AllowEdit = false;
            this.tao_approverstatus.Visible = true;
            this.tao_approverstatus.VisibleIndex = 8;
            this.tao_approverstatus.Width = 100;
            // 
            // tao_delisttime
            // 
            this.tao_delisttime.Caption = "下架时间";
            this.tao_delisttime.FieldName = "DelistTime";
            this.tao_delisttime.MaxWidth = 140;
            this.tao_delisttime.MinWidth = 140;
            this.tao_delisttime.Name = "tao_delisttime";
            this.tao_delisttime.OptionsColumn.AllowEdit = false;
            this.tao_delisttime.Visible = true;
            this.tao_delisttime.VisibleIndex = 9;
            this.tao_delisttime.Width = 140;
            // 
            // tao_postageName
            // 
            this.tao_postageName.Caption = "运费模板";
            this.tao_postageName.ColumnEdit = this.tao_postageList;
            this.tao_postageName.FieldName = "PostageName";
            this.tao_postageName.MaxWidth = 120;
            this.tao_postageName.MinWidth = 60;
            this.tao_postageName.Name = "tao_postageName";
            this.tao_postageName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.tao_postageName.Visible = true;
            this.tao_postageName.VisibleIndex = 10;
            this.tao_postageName.Width = 60;
            // 
            // tao_postageList
            // 
            this.tao_postageList.AutoHeight = false;
            this.tao_postageList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tao_postageList.Name = "tao_postageList";
            // 
            // tao_postageid
            // 
            this.tao_postageid.Caption = "运费模块Id";
            this.tao_postageid.FieldName = "PostageId";
            this.tao_postageid.Name = "tao_postageid";
            // 
            // tao_show_case
            // 
            this.tao_show_case.Caption = "橱窗推荐";
            this.tao_show_case.FieldName = "HasShowcase";
            this.tao_show_case.Name = "tao_show_case";
            // 
            // tao_list_time
            // 
            this.tao_list_time.Caption = "上架时间";
            this.tao_list_time.FieldName = "ListTime";
            this.tao_list_time.Name = "tao_list_time";
            // 
            // tao_delist_time
            // 
            this.tao_delist_time.Caption = "下架时间";
            this.tao_delist_time.FieldName = "DelistTime";
            this.tao_delist_time.Name = "tao_delist_time";
            // 
            // tao_is_timing
            // 
            this.tao_is_timing.Caption = "定时";
            this.tao_is_timing.FieldName = "IsTiming";
            this.tao_is_timing.Name = "tao_is_timing";
            // 
            // tao_edit_flag
            // 
            this.tao_edit_flag.Caption = "修改标记";
            this.tao_edit_flag.FieldName = "EditFlag";
            this.tao_edit_flag.Name = "tao_edit_flag";
            // 
            // tao_numIid
            // 
            this.tao_numIid.Caption = "商品Id";
            this.tao_numIid.FieldName = "NumIid";
            this.tao_numIid.Name = "tao_numIid";
            // 
            // tao_approve_status
            // 
            this.tao_approve_status.Caption = "状态";
            this.tao_approve_status.FieldName = "ApproveStatus";
            this.tao_approve_status.Name = "tao_approve_status";
            // 
            // tao_edited_field
            // 
            this.tao_edited_field.Caption = "修改值的列名";
            this.tao_edited_field.FieldName = "EditedField";
            this.tao_edited_field.Name = "tao_edited_field";
            // 
            // Check_Col
            // 
            this.Check_Col.AutoHeight = false;
            this.Check_Col.Name = "Check_Col";
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 86);
            this.barDockControl3.Size = new System.Drawing.Size(0, 327);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(574, 86);
            this.barDockControl4.Size = new System.Drawing.Size(0, 327);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 413);
            this.barDockControl2.Size = new System.Drawing.Size(574, 23);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(574, 86);
            // 
            // otherInfoSetPage
            // 
            this.otherInfoSetPage.Controls.Add(this.txtEMS);
            this.otherInfoSetPage.Controls.Add(this.txtExpress);
            this.otherInfoSetPage.Controls.Add(this.txtPost);
            this.otherInfoSetPage.Controls.Add(this.btnSaveSet);
            this.otherInfoSetPage.Controls.Add(this.btnEditArea);
            this.otherInfoSetPage.Controls.Add(this.cmbValidity);
            this.otherInfoSetPage.Controls.Add(this.cmbNewOrOld);
            this.otherInfoSetPage.Controls.Add(this.cmbSaleType);
            this.otherInfoSetPage.Controls.Add(this.lblEMS);
            this.otherInfoSetPage.Controls.Add(this.lblExpress);
            this.otherInfoSetPage.Controls.Add(this.lblPost);
            this.otherInfoSetPage.Controls.Add(this.lblArea);
            this.otherInfoSetPage.Controls.Add(this.labelControl3);
            this.otherInfoSetPage.Controls.Add(this.lblNewOrOld);
            this.otherInfoSetPage.Controls.Add(this.lblSaleType);
            this.otherInfoSetPage.Name = "otherInfoSetPage";
            this.otherInfoSetPage.Size = new System.Drawing.Size(779, 436);
            this.otherInfoSetPage.Text = "宝贝其他信息设置";
            // 
            // txtEMS
            // 
            this.txtEMS.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEMS.Location = new System.Drawing.Point(410, 104);
            this.txtEMS.MenuManager = this.barManagerStock;
            this.txtEMS.Name = "txtEMS";
            this.txtEMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEMS.Size = new System.Drawing.Size(121, 21);
            this.txtEMS.TabIndex = 10;
            // 
            // barManagerStock
            // 
            this.barManagerStock.AllowCustomization = false;
            this.barManagerStock.AllowMoveBarOnToolbar = false;
            this.barManagerStock.AllowQuickCustomization = false;
            this.barManagerStock.AllowShowToolbarsPopup = false;
            this.barManagerStock.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManagerStock.CloseButtonAffectAllTabs = false;
            this.barManagerStock.DockControls.Add(this.barDockControlTop);
            this.barManagerStock.DockControls.Add(this.barDockControlBottom);
            this.barManagerStock.DockControls.Add(this.barDockControlLeft);
            this.barManagerStock.DockControls.Add(this.barDockControlRight);
            this.barManagerStock.Form = this.splitContainerControl1.Panel2;
            this.barManagerStock.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubBatchEditStock1,
            this.barEditGoodNameStock1,
            this.barCheckItem1,
            this.barEditPriceStock1,
            this.barEditCatStock1,
            this.barEditPostStock1,
            this.barEditInOutStock1,
            this.barEditFreightStock1,
            this.barDownLoadStock1,
            this.barUploadStock1,
            this.barDeleteStock1,
            this.barRestoreStock1,
            this.barUpdateCostStock1,
            this.barSearchStock1,
            this.barSubBatchEditStock,
            this.barDownLoadStock,
            this.barUploadStock,
            this.barDeleteStock,
            this.barRestoreStock,
            this.barUpdateCostStock,
            this.barSearchStock,
            this.barEditGoodNameStock,
            this.barEditPriceStock,
            this.barEditCatStock,
            this.barEditPostStock,
            this.barEditInOutStock,
            this.barEditFreightStock});
            this.barManagerStock.MainMenu = this.bar2;
            this.barManagerStock.MaxItemId = 27;
            this.barManagerStock.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            this.bar1.Visible = false;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubBatchEditStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDownLoadStock, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUploadStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeleteStock, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRestoreStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUpdateCostStock, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSearchStock)});
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubBatchEditStock
            // 
            this.barSubBatchEditStock.Caption = "批量编辑宝贝";
            this.barSubBatchEditStock.Id = 14;
            this.barSubBatchEditStock.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditGoodNameStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditPriceStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditCatStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditPostStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditInOutStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditFreightStock)});
            this.barSubBatchEditStock.Name = "barSubBatchEditStock";
            // 
            // barEditGoodNameStock
            // 
            this.barEditGoodNameStock.Caption = "商品名称";
            this.barEditGoodNameStock.Id = 21;
            this.barEditGoodNameStock.Name = "barEditGoodNameStock";
            this.barEditGoodNameStock.Tag = "stock_name";
            this.barEditGoodNameStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barEditPriceStock
            // 
            this.barEditPriceStock.Caption = "一口价";
            this.barEditPriceStock.Id = 22;
            this.barEditPriceStock.Name = "barEditPriceStock";
            this.barEditPriceStock.Tag = "stock_price";
            this.barEditPriceStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barEditCatStock
            // 
            this.barEditCatStock.Caption = "店铺类目";
            this.barEditCatStock.Id = 23;
            this.barEditCatStock.Name = "barEditCatStock";
            this.barEditCatStock.Tag = "stock_shopcat";
            this.barEditCatStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barEditPostStock
            // 
            this.barEditPostStock.Caption = "邮费模板";
            this.barEditPostStock.Id = 24;
            this.barEditPostStock.Name = "barEditPostStock";
            this.barEditPostStock.Tag = "stock_Postage";
            this.barEditPostStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barEditInOutStock
            // 
            this.barEditInOutStock.Caption = "定时/立即/进仓库";
            this.barEditInOutStock.Id = 25;
            this.barEditInOutStock.Name = "barEditInOutStock";
            this.barEditInOutStock.Tag = "stock_inorout";
            this.barEditInOutStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barEditFreightStock
            // 
            this.barEditFreightStock.Caption = "运费承担方式";
            this.barEditFreightStock.Id = 26;
            this.barEditFreightStock.Name = "barEditFreightStock";
            this.barEditFreightStock.Tag = "stock_freight";
            this.barEditFreightStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barDownLoadStock
            // 
            this.barDownLoadStock.Caption = "下载数据包";
            this.barDownLoadStock.Id = 15;
            this.barDownLoadStock.Name = "barDownLoadStock";
            this.barDownLoadStock.Tag = "stock";
            this.barDownLoadStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDownLoadStock_ItemClick);
            // 
            // barUploadStock
            // 
            this.barUploadStock.Caption = "上传宝贝";
            this.barUploadStock.Id = 16;
            this.barUploadStock.Name = "barUploadStock";
            this.barUploadStock.Tag = "stock";
            this.barUploadStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUploadStock_ItemClick);
            // 
            // barDeleteStock
            // 
            this.barDeleteStock.Caption = "删除宝贝";
            this.barDeleteStock.Id = 17;
            this.barDeleteStock.Name = "barDeleteStock";
            this.barDeleteStock.Tag = "";
            this.barDeleteStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteStock_ItemClick);
            // 
            // barRestoreStock
            // 
            this.barRestoreStock.Caption = "还原宝贝";
            this.barRestoreStock.Id = 18;
            this.barRestoreStock.Name = "barRestoreStock";
            this.barRestoreStock.Tag = "";
            this.barRestoreStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRestoreStock_ItemClick);
            // 
            // barUpdateCostStock
            // 
            this.barUpdateCostStock.Caption = "更新进货价";
            this.barUpdateCostStock.Id = 19;
            this.barUpdateCostStock.Name = "barUpdateCostStock";
            this.barUpdateCostStock.Tag = "stock_memberprice";
            this.barUpdateCostStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barSearchStock
            // 
            this.barSearchStock.Caption = "查询宝贝";
            this.barSearchStock.Id = 20;
            this.barSearchStock.Name = "barSearchStock";
            this.barSearchStock.Tag = "stock";
            this.barSearchStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSearchStock_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.bar3.Visible = false;
            // 
            // barSubBatchEditStock1
            // 
            this.barSubBatchEditStock1.Caption = "批量编辑宝贝";
            this.barSubBatchEditStock1.Id = 0;
            this.barSubBatchEditStock1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditGoodNameStock1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditPriceStock1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditCatStock1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditPostStock1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditInOutStock1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditFreightStock1)});
            this.barSubBatchEditStock1.Name = "barSubBatchEditStock1";
            // 
            // barEditGoodNameStock1
            // 
            this.barEditGoodNameStock1.Caption = "商品名称";
            this.barEditGoodNameStock1.Id = 1;
            this.barEditGoodNameStock1.Name = "barEditGoodNameStock1";
            // 
            // barEditPriceStock1
            // 
            this.barEditPriceStock1.Caption = "一口价";
            this.barEditPriceStock1.Id = 3;
            this.barEditPriceStock1.Name = "barEditPriceStock1";
            // 
            // barEditCatStock1
            // 
            this.barEditCatStock1.Caption = "店铺类目";
            this.barEditCatStock1.Id = 4;
            this.barEditCatStock1.Name = "barEditCatStock1";
            // 
            // barEditPostStock1
            // 
            this.barEditPostStock1.Caption = "邮费模块";
            this.barEditPostStock1.Id = 5;
            this.barEditPostStock1.Name = "barEditPostStock1";
            // 
            // barEditInOutStock1
            // 
            this.barEditInOutStock1.Caption = "定时/立即/进仓库";
            this.barEditInOutStock1.Id = 6;
            this.barEditInOutStock1.Name = "barEditInOutStock1";
            // 
            // barEditFreightStock1
            // 
            this.barEditFreightStock1.Caption = "运费承担方式";
            this.barEditFreightStock1.Id = 7;
            this.barEditFreightStock1.Name = "barEditFreightStock1";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 2;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barDownLoadStock1
            // 
            this.barDownLoadStock1.Caption = "下载数据包";
            this.barDownLoadStock1.Id = 8;
            this.barDownLoadStock1.Name = "barDownLoadStock1";
            // 
            // barUploadStock1
            // 
            this.barUploadStock1.Caption = "上传宝贝";
            this.barUploadStock1.Id = 9;
            this.barUploadStock1.Name = "barUploadStock1";
            // 
            // barDeleteStock1
            // 
            this.barDeleteStock1.Caption = "删除宝贝";
            this.barDeleteStock1.Id = 10;
            this.barDeleteStock1.Name = "barDeleteStock1";
            // 
            // barRestoreStock1
            // 
            this.barRestoreStock1.Caption = "还原宝贝";
            this.barRestoreStock1.Id = 11;
            this.barRestoreStock1.Name = "barRestoreStock1";
            // 
            // barUpdateCostStock1
            // 
            this.barUpdateCostStock1.Caption = "更新进货价";
            this.barUpdateCostStock1.Id = 12;
            this.barUpdateCostStock1.Name = "barUpdateCostStock1";
            // 
            // barSearchStock1
            // 
            this.barSearchStock1.Caption = "查询宝贝";
            this.barSearchStock1.Id = 13;
            this.barSearchStock1.Name = "barSearchStock1";
            // 
            // txtExpress
            // 
            this.txtExpress.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExpress.Location = new System.Drawing.Point(410, 64);
            this.txtExpress.MenuManager = this.barManagerStock;
            this.txtExpress.Name = "txtExpress";
            this.txtExpress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtExpress.Size = new System.Drawing.Size(121, 21);
            this.txtExpress.TabIndex = 9;
            // 
            // txtPost
            // 
            this.txtPost.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPost.Location = new System.Drawing.Point(410, 28);
            this.txtPost.MenuManager = this.barManagerStock;
            this.txtPost.Name = "txtPost";
            this.txtPost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPost.Size = new System.Drawing.Size(121, 21);
            this.txtPost.TabIndex = 8;
            // 
            // btnSaveSet
            // 
            this.btnSaveSet.Location = new System.Drawing.Point(456, 146);
            this.btnSaveSet.Name = "btnSaveSet";
            this.btnSaveSet.Size = new System.Drawing.Size(75, 23);
            this.btnSaveSet.TabIndex = 7;
            this.btnSaveSet.Text = "保  存";
            this.btnSaveSet.Click += new System.EventHandler(this.btnSaveSet_Click);
            // 
            // btnEditArea
            // 
            this.btnEditArea.EditValue = "";
            this.btnEditArea.Location = new System.Drawing.Point(107, 148);
            this.btnEditArea.MenuManager = this.barManagerStock;
            this.btnEditArea.Name = "btnEditArea";
            this.btnEditArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditArea.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditArea_Properties_ButtonPressed);
            this.btnEditArea.Size = new System.Drawing.Size(160, 21);
            this.btnEditArea.TabIndex = 3;
            // 
            // cmbValidity
            // 
            this.cmbValidity.Location = new System.Drawing.Point(107, 104);
            this.cmbValidity.MenuManager = this.barManagerStock;
            this.cmbValidity.Name = "cmbValidity";
            this.cmbValidity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbValidity.Properties.Items.AddRange(new object[] {
            "7天",
            "14天"});
            this.cmbValidity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbValidity.Size = new System.Drawing.Size(160, 21);
            this.cmbValidity.TabIndex = 2;
            // 
            // cmbNewOrOld
            // 
            this.cmbNewOrOld.Location = new System.Drawing.Point(107, 64);
            this.cmbNewOrOld.MenuManager = this.barManagerStock;
            this.cmbNewOrOld.Name = "cmbNewOrOld";
            this.cmbNewOrOld.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNewOrOld.Properties.Items.AddRange(new object[] {
            "全新",
            "闲置",
            "二手"});
            this.cmbNewOrOld.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbNewOrOld.Size = new System.Drawing.Size(160, 21);
            this.cmbNewOrOld.TabIndex = 1;
            // 
            // cmbSaleType
            // 
            this.cmbSaleType.Location = new System.Drawing.Point(107, 28);
            this.cmbSaleType.MenuManager = this.barManagerStock;
            this.cmbSaleType.Name = "cmbSaleType";
            this.cmbSaleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSaleType.Properties.Items.AddRange(new object[] {
            "一口价"});
            this.cmbSaleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSaleType.Size = new System.Drawing.Size(160, 21);
            this.cmbSaleType.TabIndex = 0;
            // 
            // lblEMS
            // 
            this.lblEMS.Location = new System.Drawing.Point(360, 107);
            this.lblEMS.Name = "lblEMS";
            this.lblEMS.Size = new System.Drawing.Size(27, 14);
            this.lblEMS.TabIndex = 6;
            this.lblEMS.Text = "EMS:";
            // 
            // lblExpress
            // 
            this.lblExpress.Location = new System.Drawing.Point(360, 67);
            this.lblExpress.Name = "lblExpress";
            this.lblExpress.Size = new System.Drawing.Size(28, 14);
            this.lblExpress.TabIndex = 5;
            this.lblExpress.Text = "快递:";
            // 
            // lblPost
            // 
            this.lblPost.Location = new System.Drawing.Point(360, 31);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(28, 14);
            this.lblPost.TabIndex = 4;
            this.lblPost.Text = "平邮:";
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(58, 151);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(28, 14);
            this.lblArea.TabIndex = 3;
            this.lblArea.Text = "地区:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(46, 107);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(40, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "有效期:";
            // 
            // lblNewOrOld
            // 
            this.lblNewOrOld.Location = new System.Drawing.Point(34, 67);
            this.lblNewOrOld.Name = "lblNewOrOld";
            this.lblNewOrOld.Size = new System.Drawing.Size(52, 14);
            this.lblNewOrOld.TabIndex = 1;
            this.lblNewOrOld.Text = "新旧程度:";
            // 
            // lblSaleType
            // 
            this.lblSaleType.Location = new System.Drawing.Point(34, 31);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Size = new System.Drawing.Size(52, 14);
            this.lblSaleType.TabIndex = 0;
            this.lblSaleType.Text = "出售方式:";
            // 
            // inspectionPage
            // 
            this.inspectionPage.Controls.Add(this.unDetecthours);
            this.inspectionPage.Controls.Add(this.progressBarControl1);
            this.inspectionPage.Controls.Add(this.lblContent);
            this.inspectionPage.Controls.Add(this.lbl4);
            this.inspectionPage.Controls.Add(this.btnView);
            this.inspectionPage.Controls.Add(this.btnInspection);
            this.inspectionPage.Controls.Add(this.lbl3);
            this.inspectionPage.Controls.Add(this.lbl2);
            this.inspectionPage.Controls.Add(this.lbl1);
            this.inspectionPage.Name = "inspectionPage";
            this.inspectionPage.Size = new System.Drawing.Size(779, 436);
            this.inspectionPage.Text = "宝贝检测";
            // 
            // unDetecthours
            // 
            this.unDetecthours.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.unDetecthours.Location = new System.Drawing.Point(81, 37);
            this.unDetecthours.MenuManager = this.barManagerStock;
            this.unDetecthours.Name = "unDetecthours";
            this.unDetecthours.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.unDetecthours.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.unDetecthours.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.unDetecthours.Size = new System.Drawing.Size(54, 21);
            this.unDetecthours.TabIndex = 9;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(27, 208);
            this.progressBarControl1.MenuManager = this.barManagerStock;
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(285, 18);
            this.progressBarControl1.TabIndex = 8;
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(141, 112);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(0, 14);
            this.lblContent.TabIndex = 7;
            this.lblContent.Visible = false;
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(27, 112);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(100, 14);
            this.lbl4.TabIndex = 6;
            this.lbl4.Text = "最后一次检测结果:";
            this.lbl4.Visible = false;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(27, 135);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(70, 23);
            this.btnView.TabIndex = 5;
            this.btnView.Text = "查 看";
            this.btnView.Visible = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnInspection
            // 
            this.btnInspection.Location = new System.Drawing.Point(27, 74);
            this.btnInspection.Name = "btnInspection";
            this.btnInspection.Size = new System.Drawing.Size(70, 23);
            this.btnInspection.TabIndex = 4;
            this.btnInspection.Text = "开始检测";
            this.btnInspection.Click += new System.EventHandler(this.btnInspection_Click);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(141, 40);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(100, 14);
            this.lbl3.TabIndex = 3;
            this.lbl3.Text = "小时内,我不想检测";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(27, 40);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(48, 14);
            this.lbl2.TabIndex = 1;
            this.lbl2.Text = "新上架的";
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(27, 17);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(216, 14);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "检测您的宝贝是否能再店铺内被正常搜索";
            // 
            // barManagerOnLine
            // 
            this.barManagerOnLine.AllowCustomization = false;
            this.barManagerOnLine.AllowMoveBarOnToolbar = false;
            this.barManagerOnLine.AllowQuickCustomization = false;
            this.barManagerOnLine.AllowShowToolbarsPopup = false;
            this.barManagerOnLine.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar4,
            this.bar5,
            this.bar6});
            this.barManagerOnLine.CloseButtonAffectAllTabs = false;
            this.barManagerOnLine.DockControls.Add(this.barDockControl1);
            this.barManagerOnLine.DockControls.Add(this.barDockControl2);
            this.barManagerOnLine.DockControls.Add(this.barDockControl3);
            this.barManagerOnLine.DockControls.Add(this.barDockControl4);
            this.barManagerOnLine.Form = this.splitContainerControl2.Panel2;
            this.barManagerOnLine.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barDownOnLine,
            this.barUploadOnLine,
            this.barButtonItem3,
            this.barSubBatchEditOnLine,
            this.barGoodsNameOnLine,
            this.barPriceOnLine,
            this.barShopCatOnLine,
            this.barPostFeeTempOnLine,
            this.barEditInOutOnLine,
            this.barFreightOnLine,
            this.barShowCaseOnLine,
            this.barHideShowCaseOnLine,
            this.barListTimeOnLine,
            this.barDeListTimeOnLine,
            this.barUpdateCostOnLine,
            this.barSeachGoodsOnLine,
            this.barButtonItem1,
            this.bar_btn_del});
            this.barManagerOnLine.MainMenu = this.bar5;
            this.barManagerOnLine.MaxItemId = 18;
            this.barManagerOnLine.StatusBar = this.bar6;
            // 
            // bar4
            // 
            this.bar4.BarName = "Tools";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 1;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.bar4.Text = "Tools";
            this.bar4.Visible = false;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 16;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // bar5
            // 
            this.bar5.BarName = "Main menu";
            this.bar5.DockCol = 0;
            this.bar5.DockRow = 0;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barDownOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUploadOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubBatchEditOnLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bar_btn_del),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowCaseOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barHideShowCaseOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barListTimeOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeListTimeOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUpdateCostOnLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSeachGoodsOnLine)});
            this.bar5.OptionsBar.DrawDragBorder = false;
            this.bar5.OptionsBar.MultiLine = true;
            this.bar5.OptionsBar.UseWholeRow = true;
            this.bar5.Text = "Main menu";
            // 
            // barDownOnLine
            // 
            this.barDownOnLine.Caption = "下载更新";
            this.barDownOnLine.Id = 0;
            this.barDownOnLine.Name = "barDownOnLine";
            this.barDownOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDownOnLine_ItemClick);
            // 
            // barUploadOnLine
            // 
            this.barUploadOnLine.Caption = "上传更新";
            this.barUploadOnLine.Id = 1;
            this.barUploadOnLine.Name = "barUploadOnLine";
            this.barUploadOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUploadOnLine_ItemClick);
            // 
            // barSubBatchEditOnLine
            // 
            this.barSubBatchEditOnLine.Caption = "批量编辑宝贝";
            this.barSubBatchEditOnLine.Id = 3;
            this.barSubBatchEditOnLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barGoodsNameOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPriceOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShopCatOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPostFeeTempOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditInOutOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barFreightOnLine)});
            this.barSubBatchEditOnLine.Name = "barSubBatchEditOnLine";
            // 
            // barGoodsNameOnLine
            // 
            this.barGoodsNameOnLine.Caption = "商品名称";
            this.barGoodsNameOnLine.Id = 4;
            this.barGoodsNameOnLine.Name = "barGoodsNameOnLine";
            this.barGoodsNameOnLine.Tag = "online_title";
            this.barGoodsNameOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barPriceOnLine
            // 
            this.barPriceOnLine.Caption = "一口价";
            this.barPriceOnLine.Id = 5;
            this.barPriceOnLine.Name = "barPriceOnLine";
            this.barPriceOnLine.Tag = "online_price";
            this.barPriceOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barShopCatOnLine
            // 
            this.barShopCatOnLine.Caption = "店铺类目";
            this.barShopCatOnLine.Id = 6;
            this.barShopCatOnLine.Name = "barShopCatOnLine";
            this.barShopCatOnLine.Tag = "online_category";
            this.barShopCatOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barPostFeeTempOnLine
            // 
            this.barPostFeeTempOnLine.Caption = "邮费模板";
            this.barPostFeeTempOnLine.Id = 7;
            this.barPostFeeTempOnLine.Name = "barPostFeeTempOnLine";
            this.barPostFeeTempOnLine.Tag = "online_postage";
            this.barPostFeeTempOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barEditInOutOnLine
            // 
            this.barEditInOutOnLine.Caption = "定时";
            this.barEditInOutOnLine.Id = 8;
            this.barEditInOutOnLine.Name = "barEditInOutOnLine";
            this.barEditInOutOnLine.Tag = "online_timing";
            this.barEditInOutOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // barFreightOnLine
            // 
            this.barFreightOnLine.Caption = "运费承担方式";
            this.barFreightOnLine.Id = 9;
            this.barFreightOnLine.Name = "barFreightOnLine";
            this.barFreightOnLine.Tag = "online_freight_payer";
            this.barFreightOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchEdit_ItemClick);
            // 
            // bar_btn_del
            // 
            this.bar_btn_del.Caption = "删除";
            this.bar_btn_del.Id = 17;
            this.bar_btn_del.Name = "bar_btn_del";
            this.bar_btn_del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_btn_del_ItemClick);
            // 
            // barShowCaseOnLine
            // 
            this.barShowCaseOnLine.Caption = "橱窗推荐";
            this.barShowCaseOnLine.Id = 10;
            this.barShowCaseOnLine.Name = "barShowCaseOnLine";
            this.barShowCaseOnLine.Tag = "Showcase";
            this.barShowCaseOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOnLineFunEvent);
            // 
            // barHideShowCaseOnLine
            // 
            this.barHideShowCaseOnLine.Caption = "取消橱窗推荐";
            this.barHideShowCaseOnLine.Id = 11;
            this.barHideShowCaseOnLine.Name = "barHideShowCaseOnLine";
            this.barHideShowCaseOnLine.Tag = "UnShowcase";
            this.barHideShowCaseOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOnLineFunEvent);
            // 
            // barListTimeOnLine
            // 
            this.barListTimeOnLine.Caption = "立即上架";
            this.barListTimeOnLine.Id = 12;
            this.barListTimeOnLine.Name = "barListTimeOnLine";
            this.barListTimeOnLine.Tag = "ListTime";
            this.barListTimeOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOnLineFunEvent);
            // 
            // barDeListTimeOnLine
            // 
            this.barDeListTimeOnLine.Caption = "立即下架";
            this.barDeListTimeOnLine.Id = 13;
            this.barDeListTimeOnLine.Name = "barDeListTimeOnLine";
            this.barDeListTimeOnLine.Tag = "DeListTime";
            this.barDeListTimeOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOnLineFunEvent);
            // 
            // barUpdateCostOnLine
            // 
            this.barUpdateCostOnLine.Caption = "更新进货价";
            this.barUpdateCostOnLine.Id = 14;
            this.barUpdateCostOnLine.Name = "barUpdateCostOnLine";
            this.barUpdateCostOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUpdateCostOnLine_ItemClick);
            // 
            // barSeachGoodsOnLine
            // 
            this.barSeachGoodsOnLine.Caption = "查询宝贝";
            this.barSeachGoodsOnLine.Id = 15;
            this.barSeachGoodsOnLine.Name = "barSeachGoodsOnLine";
            this.barSeachGoodsOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSeachGoodsOnLine_ItemClick);
            // 
            // bar6
            // 
            this.bar6.BarName = "Status bar";
            this.bar6.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar6.DockCol = 0;
            this.bar6.DockRow = 0;
            this.bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar6.OptionsBar.AllowQuickCustomization = false;
            this.bar6.OptionsBar.DrawDragBorder = false;
            this.bar6.OptionsBar.UseWholeRow = true;
            this.bar6.Text = "Status bar";
            this.bar6.Visible = false;
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // FromShopGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabShopGoods);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FromShopGoods";
            this.Size = new System.Drawing.Size(785, 463);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabShopGoods)).EndInit();
            this.xtraTabShopGoods.ResumeLayout(false);
            this.downPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDown)).EndInit();
            this.groupDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckl_package)).EndInit();
            this.stockPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            this.onlinePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListOnLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOnLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tao_chk_flag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tao_postageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Col)).EndInit();
            this.otherInfoSetPage.ResumeLayout(false);
            this.otherInfoSetPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNewOrOld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSaleType.Properties)).EndInit();
            this.inspectionPage.ResumeLayout(false);
            this.inspectionPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unDetecthours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerOnLine)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
