/*
 * Applies one bulk change to a list of listings and shows each one's title, current value and
 * resulting value in a read-only grid. The constructor used decides the source: Good records for
 * offline editing, or Item objects for online editing, where the matching TaoBaoItem entity is
 * also fetched by NumIid and changed. On load, only the tab for the chosen BatchEditOption is
 * shown and its choices are filled, then BindData builds one BatchEditProxy per source element. On
 * OK, the matching Update method computes new values, writes them to the source element and to
 * proxyList at the same index, and DBProvider.Instance.SaveChanges is called. Grid rows and edits
 * stay aligned only because proxyList and the source list share indexes.
 */
namespace QuaveTro.Main
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QuaveTro.Common;
    using QuaveTro.DAL;
    using Top.Api.Domain;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;

    /// <summary>
    /// Only one of goodsList and itemList is filled, depending on the constructor used. The other
    /// stays an empty list, so loops over it run zero times.
    /// </summary>
    public class FormBatchEdit : FormBase
    {
        private IContainer components;
        /// <summary>
        /// Offline source. The list passed to the constructor replaces this initial list, and the
        /// Update*Stock methods change its elements in place, so the caller's own Good objects
        /// carry the edits.
        /// </summary>
        private List<Good> goodsList = new List<Good>();
        /// <summary>
        /// Online source. The Update methods change these Item objects in place and mirror each
        /// change onto the TaoBaoItem entity with the same NumIid.
        /// </summary>
        private List<Item> itemList = new List<Item>();
        /// <summary>
        /// Selects both the visible tab in FormBatchEdit_Load and the Update method that runs on
        /// save.
        /// </summary>
        private BatchEditOption editOption;
        /// <summary>
        /// Only EditType.在线编辑宝贝 takes the online save path in BatchEditSave. Any other value saves
        /// through UpdateStock and the goodsList branches.
        /// </summary>
        private EditType editType;
        /// <summary>
        /// Looks up the TaoBaoItem entity for each online item. The entity fields are changed
        /// before btnOk_Click calls SaveChanges.
        /// </summary>
        private TaoBaoItemProvider taobaoItemProvider = new TaoBaoItemProvider();
        /// <summary>
        /// One grid row per source element, in source order. Every Update method writes ModifyValue
        /// through proxyList[i], so BindData must run before any save. BindData appends rather than
        /// clears, and FormBatchEdit_Load calls it once.
        /// </summary>
        private List<BatchEditProxy> proxyList = new List<BatchEditProxy>();
        private XtraTabControl xtraTabControl1;
        private XtraTabPage tabPageGoodsName;
        private XtraTabPage tabPagePrice;
        private XtraTabPage tabPageShopCat;
        private XtraTabPage tabPagePostage;
        private XtraTabPage tabPageInOutStock;
        private XtraTabPage tabPageFreightPayer;
        private TextEdit txtAllReplace;
        private TextEdit txtReplace;
        private LabelControl labelControl1;
        private TextEdit txtSuffix;
        private TextEdit txtPrefix;
        private CheckEdit suffixCheck;
        private TextEdit txtSearch;
        private LabelControl lblSearch;
        private CheckEdit prefixCheck;
        private ComboBoxEdit cmbMemberPrice;
        private ComboBoxEdit cmbPrice;
        private SimpleButton btnShopCat;
        private LabelControl lblShopCat;
        private ComboBoxEdit cmbShopCat;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private LabelControl lblPostage;
        private ComboBoxEdit cmbPostage;
        private ComboBoxEdit cmbEvery;
        private LabelControl lblEvery;
        private LabelControl lblDay;
        private SpinEdit spinEditCalc;
        private ComboBoxEdit cmbCalc;
        private SpinEdit spinEditEvery;
        private CheckEdit checkEvery;
        private TimeEdit timeEditNew;
        private CheckEdit checkTime;
        private DateEdit dateEditNew;
        private LabelControl lblStartTime;
        private ComboBoxEdit cmbStartTime;
        private LabelControl lblFreightPayer;
        private ComboBoxEdit cmbFreightPayer;
        private RadioButton radioAdd;
        private RadioButton radioAllReplace;
        private RadioButton radioSearchAndReplace;
        private RadioButton radioMemberPrice;
        private RadioButton radioPrice;
        private RadioButton radioNewPrice;
        private RadioButton radioFormula;
        private RadioButton radioNewData;
        private SpinEdit spinPrice;
        private SpinEdit spinNewPrice;
        private SpinEdit spinMemberPrice;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        /// <summary>
        /// InitializeComponent runs first so that every control exists before the load handler and
        /// the radio and check handlers touch them.
        /// </summary>
        public FormBatchEdit(BatchEditOption batchEditOption, EditType editType)
        {
            this.InitializeComponent();
            this.editOption = batchEditOption;
            this.editType = editType;
        }

        /// <summary>
        /// Chains to the base constructor, so the controls are built before the item list is
        /// stored.
        /// </summary>
        public FormBatchEdit(List<Item> items, BatchEditOption batchEditOption, EditType editType) : this(batchEditOption, editType)
        {
            this.itemList = items;
        }

        /// <summary>
        /// The default edit type sends Good lists down the offline path. If a caller passes another
        /// EditType, BindData and the save iterate itemList instead, which is empty here, so no
        /// rows appear and nothing is changed.
        /// </summary>
        public FormBatchEdit(List<Good> goods, BatchEditOption batchEditOption, EditType editType = EditType.离线编辑宝贝) : this(batchEditOption, editType)
        {
            this.goodsList = goods;
        }

        /// <summary>
        /// Builds the grid rows. Title always comes from the element's title, and CurrentValue
        /// comes from the field that the chosen option edits. The offline branch has no 定时 case.
        /// 定时_立即_进仓库 has no case in either branch, so those rows leave CurrentValue unset.
        /// </summary>
        private void BindData()
        {
            if (this.editType == EditType.离线编辑宝贝)
            {
                foreach (Good good in this.goodsList)
                {
                    BatchEditProxy proxy = new BatchEditProxy();
                    proxy.Title = good.title;
                    switch (this.editOption)
                    {
                        case BatchEditOption.宝贝名称:
                            proxy.CurrentValue = good.title;
                            break;

                        case BatchEditOption.价格:
                            // Convert.ToString on the nullable price boxes it, so a null price
                            // gives an empty string instead of throwing.
                            proxy.CurrentValue = Convert.ToString(good.price);
                            break;

                        case BatchEditOption.店铺类目:
                            proxy.CurrentValue = good.seller_names;
                            break;

                        case BatchEditOption.邮费模板:
                            proxy.CurrentValue = good.postage_name;
                            break;

                        case BatchEditOption.运费承担方式:
                            proxy.CurrentValue = good.freight_payer;
                            break;
                    }
                    this.proxyList.Add(proxy);
                }
                // The grid reads the rows from this list. btnOk_Click refreshes the grid after
                // saving so the ModifyValue column is redrawn.
                this.gridControl1.DataSource = this.proxyList;
            }
            else
            {
                foreach (Item item in this.itemList)
                {
                    BatchEditProxy proxy = new BatchEditProxy();
                    proxy.Title = item.Title;
                    switch (this.editOption)
                    {
                        case BatchEditOption.宝贝名称:
                            proxy.CurrentValue = item.Title;
                            break;

                        case BatchEditOption.价格:
                            // Item.Price is a string and is shown as stored. UpdatePrice parses it
                            // with decimal.Parse.
                            proxy.CurrentValue = item.Price;
                            break;

                        case BatchEditOption.店铺类目:
                            proxy.CurrentValue = item.SellerCidNames;
                            break;

                        case BatchEditOption.邮费模板:
                            proxy.CurrentValue = item.PostageName;
                            break;

                        case BatchEditOption.定时:
                            // Uses the same "status(time)" layout that UpdateFixTime writes to
                            // ModifyValue, so the current and modified columns read alike.
                            proxy.CurrentValue = string.Format("{0}({1})", item.ApproveStatusStr, item.ListTime);
                            break;

                        case BatchEditOption.运费承担方式:
                            proxy.CurrentValue = item.FreightPayerStr;
                            break;
                    }
                    this.proxyList.Add(proxy);
                }
                this.gridControl1.DataSource = this.proxyList;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns Cancel to the caller. No
            // list element has been changed at this point.
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs the save for the current mode and closes with OK only when it reports success. Any
        /// exception is logged and shown, and the dialog stays open. Changes already applied to
        /// elements before the failing index remain in memory.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Both OnlineBatchEditSave and UpdateStock return true on every path, so reaching
                // the next line depends only on no exception being thrown.
                if (this.BatchEditSave())
                {
                    // For the offline path UpdateStock has already called SaveChanges. This call
                    // persists the online path's changes to TaoBaoItem entities.
                    DBProvider.Instance.SaveChanges();
                    // Redraws the grid so that the ModifyValue values written during the save
                    // become visible before the dialog closes.
                    this.gridControl1.Refresh();
                    base.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exception)
            {
                AppLog.WriteError(exception, "");
                XtraMessageBox.Show(exception.Message, "提示");
            }
        }

        /// <summary>
        /// Opens FormArea for shop categories. On OK it turns the collected id and name text into
        /// one combo entry and selects it, and UpdateShopCat and UpdateShopCatStock later read that
        /// entry. Each confirmed pick adds a new entry without checking for an earlier identical
        /// one.
        /// </summary>
        private void btnShopCat_Click(object sender, EventArgs e)
        {
            using (FormArea area = new FormArea("sellercids", ""))
            {
                if (area.ShowDialog() == DialogResult.OK)
                {
                    MyComBoxItem item = new MyComBoxItem(area.sbCids.ToString(), area.sbNames.ToString());
                    this.cmbShopCat.Properties.Items.Add(item);
                    this.cmbShopCat.SelectedIndex = this.cmbShopCat.Properties.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Chooses the save path from editType alone. editOption then picks the field inside the
        /// chosen path.
        /// </summary>
        private bool BatchEditSave()
        {
            if (this.editType == EditType.在线编辑宝贝)
            {
                return this.OnlineBatchEditSave();
            }
            return this.UpdateStock();
        }

        /// <summary>
        /// Index 2 is the third start-time choice, the one that takes a date. It sets radioNewData
        /// and then calls SetRadioButton directly, because a radio already checked raises no
        /// CheckedChanged and the date controls would stay disabled. The other choices disable and
        /// uncheck all date inputs. Unchecking checkTime and checkEvery also fires
        /// prefixCheck_CheckedChanged.
        /// </summary>
        private void cmbStartTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbStartTime.SelectedIndex == 2)
            {
                this.radioNewData.Checked = true;
                this.SetRadioButton(this.radioNewData);
            }
            else
            {
                this.radioNewData.Checked = false;
                this.radioFormula.Checked = false;
                this.cmbCalc.Enabled = false;
                this.spinEditCalc.Enabled = false;
                this.dateEditNew.Enabled = false;
                this.checkTime.Enabled = false;
                this.checkTime.CheckState = CheckState.Unchecked;
                this.timeEditNew.Enabled = false;
                this.checkEvery.Enabled = false;
                this.checkEvery.CheckState = CheckState.Unchecked;
                this.spinEditEvery.Enabled = false;
                this.cmbEvery.Enabled = false;
            }
        }

        /// <summary>
        /// Standard designer disposal: releases the component container, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides all six tabs and shows only the one for editOption, so the user can set only that
        /// field. Combo items are added here rather than in the designer because they depend on the
        /// option. BindData runs last, after the controls are configured.
        /// </summary>
        private void FormBatchEdit_Load(object sender, EventArgs e)
        {
            this.tabPageGoodsName.PageVisible = false;
            this.tabPagePrice.PageVisible = false;
            this.tabPageShopCat.PageVisible = false;
            this.tabPagePostage.PageVisible = false;
            this.tabPageInOutStock.PageVisible = false;
            this.tabPageFreightPayer.PageVisible = false;
            switch (this.editOption)
            {
                case BatchEditOption.宝贝名称:
                    this.tabPageGoodsName.PageVisible = true;
                    break;

                case BatchEditOption.价格:
                    this.tabPagePrice.PageVisible = true;
                    break;

                case BatchEditOption.店铺类目:
                    this.tabPageShopCat.PageVisible = true;
                    break;

                case BatchEditOption.邮费模板:
                    this.tabPagePostage.PageVisible = true;
                    // Reads the static FromShopGoods.postageList, which must be filled before this
                    // dialog opens. Each entry's Id is PostageId as text, which UpdatePostage and
                    // UpdatePostageStock parse back into a number.
                    foreach (Postage postage in FromShopGoods.postageList)
                    {
                        MyComBoxItem item = new MyComBoxItem(postage.PostageId.ToString(), postage.Name);
                        this.cmbPostage.Properties.Items.Add(item);
                    }
                    break;

                // Starts on choice 0. The SelectedIndexChanged handler then disables every date
                // input until choice 2 is picked.
                case BatchEditOption.定时_立即_进仓库:
                    this.tabPageInOutStock.PageVisible = true;
                    this.tabPageInOutStock.Text = "定时/立即/进仓库";
                    this.lblStartTime.Visible = true;
                    this.cmbStartTime.Visible = true;
                    this.cmbStartTime.SelectedIndex = 0;
                    break;

                case BatchEditOption.运费承担方式:
                {
                    this.tabPageFreightPayer.PageVisible = true;
                    // The Id strings "buyer" and "seller" are the values written to freight_payer
                    // and FreightPayer on save. The text after them is only what the combo shows.
                    MyComBoxItem item = new MyComBoxItem("buyer", "买家承担运费");
                    this.cmbFreightPayer.Properties.Items.Add(item);
                    item = new MyComBoxItem("seller", "卖家承担运费");
                    this.cmbFreightPayer.Properties.Items.Add(item);
                    this.cmbFreightPayer.SelectedIndex = 0;
                    break;
                }
                case BatchEditOption.定时:
                    this.tabPageInOutStock.PageVisible = true;
                    this.tabPageInOutStock.Text = "定时";
                    this.lblStartTime.Visible = false;
                    this.cmbStartTime.Visible = false;
                    // Reuses the start-time tab with its combo hidden. Selecting index 2 fires
                    // cmbStartTime_SelectedIndexChanged, which enables the new-date inputs,
                    // because the combo cannot be changed here.
                    this.cmbStartTime.SelectedIndex = 2;
                    break;
            }
            this.BindData();
        }

        /// <summary>
        /// Numbers the row indicators from 1. For example, RowHandle 0 shows "1". Negative handles
        /// are skipped because they do not belong to data rows. The designer sets IndicatorWidth to
        /// 40 to leave room for the numbers.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && (e.RowHandle > -1))
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString().Trim();
            }
        }

        /// <summary>
        /// Designer layout and event wiring. Every radio button is wired to
        /// radioButton_CheckedChanged and the four check edits to prefixCheck_CheckedChanged. Both
        /// handlers dispatch on the control's Tag string, so a Tag here must match a case label
        /// there. The grid columns bind to the BatchEditProxy properties Title, CurrentValue and
        /// ModifyValue by FieldName.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new XtraTabControl();
            this.tabPageGoodsName = new XtraTabPage();
            this.radioAllReplace = new RadioButton();
            this.radioSearchAndReplace = new RadioButton();
            this.radioAdd = new RadioButton();
            this.txtAllReplace = new TextEdit();
            this.txtReplace = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.txtSuffix = new TextEdit();
            this.txtPrefix = new TextEdit();
            this.suffixCheck = new CheckEdit();
            this.txtSearch = new TextEdit();
            this.lblSearch = new LabelControl();
            this.prefixCheck = new CheckEdit();
            this.tabPagePrice = new XtraTabPage();
            this.spinNewPrice = new SpinEdit();
            this.spinMemberPrice = new SpinEdit();
            this.spinPrice = new SpinEdit();
            this.radioMemberPrice = new RadioButton();
            this.radioPrice = new RadioButton();
            this.radioNewPrice = new RadioButton();
            this.cmbMemberPrice = new ComboBoxEdit();
            this.cmbPrice = new ComboBoxEdit();
            this.tabPageShopCat = new XtraTabPage();
            this.btnShopCat = new SimpleButton();
            this.lblShopCat = new LabelControl();
            this.cmbShopCat = new ComboBoxEdit();
            this.tabPagePostage = new XtraTabPage();
            this.lblPostage = new LabelControl();
            this.cmbPostage = new ComboBoxEdit();
            this.tabPageInOutStock = new XtraTabPage();
            this.radioFormula = new RadioButton();
            this.radioNewData = new RadioButton();
            this.cmbEvery = new ComboBoxEdit();
            this.lblEvery = new LabelControl();
            this.lblDay = new LabelControl();
            this.spinEditCalc = new SpinEdit();
            this.cmbCalc = new ComboBoxEdit();
            this.spinEditEvery = new SpinEdit();
            this.checkEvery = new CheckEdit();
            this.timeEditNew = new TimeEdit();
            this.checkTime = new CheckEdit();
            this.dateEditNew = new DateEdit();
            this.lblStartTime = new LabelControl();
            this.cmbStartTime = new ComboBoxEdit();
            this.tabPageFreightPayer = new XtraTabPage();
            this.lblFreightPayer = new LabelControl();
            this.cmbFreightPayer = new ComboBoxEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControl1.BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPageGoodsName.SuspendLayout();
            this.txtAllReplace.Properties.BeginInit();
            this.txtReplace.Properties.BeginInit();
            this.txtSuffix.Properties.BeginInit();
            this.txtPrefix.Properties.BeginInit();
            this.suffixCheck.Properties.BeginInit();
            this.txtSearch.Properties.BeginInit();
            this.prefixCheck.Properties.BeginInit();
            this.tabPagePrice.SuspendLayout();
            this.spinNewPrice.Properties.BeginInit();
            this.spinMemberPrice.Properties.BeginInit();
            this.spinPrice.Properties.BeginInit();
            this.cmbMemberPrice.Properties.BeginInit();
            this.cmbPrice.Properties.BeginInit();
            this.tabPageShopCat.SuspendLayout();
            this.cmbShopCat.Properties.BeginInit();
            this.tabPagePostage.SuspendLayout();
            this.cmbPostage.Properties.BeginInit();
            this.tabPageInOutStock.SuspendLayout();
            this.cmbEvery.Properties.BeginInit();
            this.spinEditCalc.Properties.BeginInit();
            this.cmbCalc.Properties.BeginInit();
            this.spinEditEvery.Properties.BeginInit();
            this.checkEvery.Properties.BeginInit();
            this.timeEditNew.Properties.BeginInit();
            this.checkTime.Properties.BeginInit();
            this.dateEditNew.Properties.VistaTimeProperties.BeginInit();
            this.dateEditNew.Properties.BeginInit();
            this.cmbStartTime.Properties.BeginInit();
            this.tabPageFreightPayer.SuspendLayout();
            this.cmbFreightPayer.Properties.BeginInit();
            this.gridControl1.BeginInit();
            this.gridView1.BeginInit();
            base.SuspendLayout();
            this.xtraTabControl1.Location = new Point(12, 246);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPageGoodsName;
            this.xtraTabControl1.Size = new Size(574, 175);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.tabPageGoodsName, this.tabPagePrice, this.tabPageShopCat, this.tabPagePostage, this.tabPageInOutStock, this.tabPageFreightPayer });
            this.tabPageGoodsName.Controls.Add(this.radioAllReplace);
            this.tabPageGoodsName.Controls.Add(this.radioSearchAndReplace);
            this.tabPageGoodsName.Controls.Add(this.radioAdd);
            this.tabPageGoodsName.Controls.Add(this.txtAllReplace);
            this.tabPageGoodsName.Controls.Add(this.txtReplace);
            this.tabPageGoodsName.Controls.Add(this.labelControl1);
            this.tabPageGoodsName.Controls.Add(this.txtSuffix);
            this.tabPageGoodsName.Controls.Add(this.txtPrefix);
            this.tabPageGoodsName.Controls.Add(this.suffixCheck);
            this.tabPageGoodsName.Controls.Add(this.txtSearch);
            this.tabPageGoodsName.Controls.Add(this.lblSearch);
            this.tabPageGoodsName.Controls.Add(this.prefixCheck);
            this.tabPageGoodsName.Name = "tabPageGoodsName";
            this.tabPageGoodsName.Size = new Size(568, 148);
            this.tabPageGoodsName.Text = "宝贝名称";
            this.radioAllReplace.AutoSize = true;
            this.radioAllReplace.Location = new Point(20, 104);
            this.radioAllReplace.Name = "radioAllReplace";
            this.radioAllReplace.Size = new Size(85, 18);
            this.radioAllReplace.TabIndex = 17;
            this.radioAllReplace.Tag = "allreplace";
            this.radioAllReplace.Text = "全部替换为";
            this.radioAllReplace.UseVisualStyleBackColor = true;
            this.radioAllReplace.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioSearchAndReplace.AutoSize = true;
            this.radioSearchAndReplace.Location = new Point(20, 65);
            this.radioSearchAndReplace.Name = "radioSearchAndReplace";
            this.radioSearchAndReplace.Size = new Size(85, 18);
            this.radioSearchAndReplace.TabIndex = 16;
            this.radioSearchAndReplace.Tag = "searchandreplace";
            this.radioSearchAndReplace.Text = "查找并替换";
            this.radioSearchAndReplace.UseVisualStyleBackColor = true;
            this.radioSearchAndReplace.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioAdd.AutoSize = true;
            this.radioAdd.Checked = true;
            this.radioAdd.Location = new Point(20, 27);
            this.radioAdd.Name = "radioAdd";
            this.radioAdd.Size = new Size(49, 18);
            this.radioAdd.TabIndex = 15;
            this.radioAdd.TabStop = true;
            this.radioAdd.Tag = "add";
            this.radioAdd.Text = "增加";
            this.radioAdd.UseVisualStyleBackColor = true;
            this.radioAdd.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.txtAllReplace.Enabled = false;
            this.txtAllReplace.Location = new Point(110, 102);
            this.txtAllReplace.Name = "txtAllReplace";
            this.txtAllReplace.Size = new Size(435, 21);
            this.txtAllReplace.TabIndex = 14;
            this.txtReplace.Enabled = false;
            this.txtReplace.Location = new Point(385, 63);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new Size(160, 21);
            this.txtReplace.TabIndex = 13;
            this.txtReplace.TabStop = false;
            this.labelControl1.Location = new Point(333, 66);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(48, 14);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "替换为：";
            this.txtSuffix.Enabled = false;
            this.txtSuffix.Location = new Point(385, 27);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new Size(160, 21);
            this.txtSuffix.TabIndex = 11;
            this.txtSuffix.TabStop = false;
            this.txtPrefix.Enabled = false;
            this.txtPrefix.Location = new Point(164, 27);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new Size(160, 21);
            this.txtPrefix.TabIndex = 10;
            this.txtPrefix.TabStop = false;
            this.suffixCheck.Location = new Point(329, 27);
            this.suffixCheck.Name = "suffixCheck";
            this.suffixCheck.Properties.Caption = "后缀";
            this.suffixCheck.Size = new Size(50, 19);
            this.suffixCheck.TabIndex = 6;
            this.suffixCheck.TabStop = false;
            this.suffixCheck.Tag = "suffix";
            this.suffixCheck.CheckedChanged += new EventHandler(this.prefixCheck_CheckedChanged);
            this.txtSearch.Enabled = false;
            this.txtSearch.Location = new Point(164, 63);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(160, 21);
            this.txtSearch.TabIndex = 5;
            this.txtSearch.TabStop = false;
            this.lblSearch.Location = new Point(125, 67);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new Size(36, 14);
            this.lblSearch.TabIndex = 4;
            this.lblSearch.Text = "查找：";
            this.prefixCheck.Location = new Point(108, 27);
            this.prefixCheck.Name = "prefixCheck";
            this.prefixCheck.Properties.Caption = "前缀";
            this.prefixCheck.Size = new Size(50, 19);
            this.prefixCheck.TabIndex = 3;
            this.prefixCheck.TabStop = false;
            this.prefixCheck.Tag = "prefix";
            this.prefixCheck.CheckedChanged += new EventHandler(this.prefixCheck_CheckedChanged);
            this.tabPagePrice.Controls.Add(this.spinNewPrice);
            this.tabPagePrice.Controls.Add(this.spinMemberPrice);
            this.tabPagePrice.Controls.Add(this.spinPrice);
            this.tabPagePrice.Controls.Add(this.radioMemberPrice);
            this.tabPagePrice.Controls.Add(this.radioPrice);
            this.tabPagePrice.Controls.Add(this.radioNewPrice);
            this.tabPagePrice.Controls.Add(this.cmbMemberPrice);
            this.tabPagePrice.Controls.Add(this.cmbPrice);
            this.tabPagePrice.Name = "tabPagePrice";
            this.tabPagePrice.Size = new Size(568, 148);
            this.tabPagePrice.Text = "价格";
            this.spinNewPrice.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinNewPrice.Location = new Point(144, 27);
            this.spinNewPrice.Name = "spinNewPrice";
            this.spinNewPrice.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spinNewPrice.Properties.Mask.EditMask = "n2";
            this.spinNewPrice.Size = new Size(160, 21);
            this.spinNewPrice.TabIndex = 23;
            this.spinNewPrice.TabStop = false;
            this.spinMemberPrice.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinMemberPrice.Location = new Point(190, 99);
            this.spinMemberPrice.Name = "spinMemberPrice";
            this.spinMemberPrice.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spinMemberPrice.Properties.Mask.EditMask = "n2";
            this.spinMemberPrice.Size = new Size(114, 21);
            this.spinMemberPrice.TabIndex = 22;
            this.spinMemberPrice.TabStop = false;
            this.spinPrice.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinPrice.Location = new Point(190, 65);
            this.spinPrice.Name = "spinPrice";
            this.spinPrice.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spinPrice.Properties.Mask.EditMask = "n2";
            this.spinPrice.Size = new Size(114, 21);
            this.spinPrice.TabIndex = 21;
            this.spinPrice.TabStop = false;
            this.radioMemberPrice.AutoSize = true;
            this.radioMemberPrice.Location = new Point(20, 102);
            this.radioMemberPrice.Name = "radioMemberPrice";
            this.radioMemberPrice.Size = new Size(109, 18);
            this.radioMemberPrice.TabIndex = 20;
            this.radioMemberPrice.Tag = "memberprice";
            this.radioMemberPrice.Text = "使用公式成本价";
            this.radioMemberPrice.UseVisualStyleBackColor = true;
            this.radioMemberPrice.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioPrice.AutoSize = true;
            this.radioPrice.Location = new Point(20, 65);
            this.radioPrice.Name = "radioPrice";
            this.radioPrice.Size = new Size(109, 18);
            this.radioPrice.TabIndex = 19;
            this.radioPrice.Tag = "price";
            this.radioPrice.Text = "使用公式一口价";
            this.radioPrice.UseVisualStyleBackColor = true;
            this.radioPrice.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioNewPrice.AutoSize = true;
            this.radioNewPrice.Checked = true;
            this.radioNewPrice.Location = new Point(20, 27);
            this.radioNewPrice.Name = "radioNewPrice";
            this.radioNewPrice.Size = new Size(73, 18);
            this.radioNewPrice.TabIndex = 18;
            this.radioNewPrice.TabStop = true;
            this.radioNewPrice.Tag = "newprice";
            this.radioNewPrice.Text = "新的价格";
            this.radioNewPrice.UseVisualStyleBackColor = true;
            this.radioNewPrice.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.cmbMemberPrice.EditValue = "+";
            this.cmbMemberPrice.Enabled = false;
            this.cmbMemberPrice.Location = new Point(144, 100);
            this.cmbMemberPrice.Name = "cmbMemberPrice";
            this.cmbMemberPrice.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbMemberPrice.Properties.Items.AddRange(new object[] { "+", "-", "*", "/" });
            this.cmbMemberPrice.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbMemberPrice.Size = new Size(40, 21);
            this.cmbMemberPrice.TabIndex = 16;
            this.cmbMemberPrice.TabStop = false;
            this.cmbPrice.EditValue = "+";
            this.cmbPrice.Enabled = false;
            this.cmbPrice.Location = new Point(144, 65);
            this.cmbPrice.Name = "cmbPrice";
            this.cmbPrice.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbPrice.Properties.Items.AddRange(new object[] { "+", "-", "*", "/" });
            this.cmbPrice.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbPrice.Size = new Size(40, 21);
            this.cmbPrice.TabIndex = 14;
            this.cmbPrice.TabStop = false;
            this.tabPageShopCat.Controls.Add(this.btnShopCat);
            this.tabPageShopCat.Controls.Add(this.lblShopCat);
            this.tabPageShopCat.Controls.Add(this.cmbShopCat);
            this.tabPageShopCat.Name = "tabPageShopCat";
            this.tabPageShopCat.Size = new Size(568, 148);
            this.tabPageShopCat.Text = "店铺类目";
            this.btnShopCat.Appearance.Options.UseTextOptions = true;
            this.btnShopCat.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnShopCat.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.btnShopCat.Location = new Point(370, 45);
            this.btnShopCat.Name = "btnShopCat";
            this.btnShopCat.Size = new Size(40, 23);
            this.btnShopCat.TabIndex = 17;
            this.btnShopCat.TabStop = false;
            this.btnShopCat.Text = ". . .";
            this.btnShopCat.Click += new EventHandler(this.btnShopCat_Click);
            this.lblShopCat.Location = new Point(20, 50);
            this.lblShopCat.Name = "lblShopCat";
            this.lblShopCat.Size = new Size(60, 14);
            this.lblShopCat.TabIndex = 16;
            this.lblShopCat.Text = "店铺类目：";
            this.cmbShopCat.Location = new Point(86, 47);
            this.cmbShopCat.Name = "cmbShopCat";
            this.cmbShopCat.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbShopCat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbShopCat.Size = new Size(278, 21);
            this.cmbShopCat.TabIndex = 15;
            this.cmbShopCat.TabStop = false;
            this.tabPagePostage.Controls.Add(this.lblPostage);
            this.tabPagePostage.Controls.Add(this.cmbPostage);
            this.tabPagePostage.Name = "tabPagePostage";
            this.tabPagePostage.Size = new Size(568, 148);
            this.tabPagePostage.Text = "邮费模板";
            this.lblPostage.Location = new Point(20, 50);
            this.lblPostage.Name = "lblPostage";
            this.lblPostage.Size = new Size(60, 14);
            this.lblPostage.TabIndex = 18;
            this.lblPostage.Text = "邮费模板：";
            this.cmbPostage.Location = new Point(86, 47);
            this.cmbPostage.Name = "cmbPostage";
            this.cmbPostage.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbPostage.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbPostage.Size = new Size(278, 21);
            this.cmbPostage.TabIndex = 17;
            this.cmbPostage.TabStop = false;
            this.tabPageInOutStock.Controls.Add(this.radioFormula);
            this.tabPageInOutStock.Controls.Add(this.radioNewData);
            this.tabPageInOutStock.Controls.Add(this.cmbEvery);
            this.tabPageInOutStock.Controls.Add(this.lblEvery);
            this.tabPageInOutStock.Controls.Add(this.lblDay);
            this.tabPageInOutStock.Controls.Add(this.spinEditCalc);
            this.tabPageInOutStock.Controls.Add(this.cmbCalc);
            this.tabPageInOutStock.Controls.Add(this.spinEditEvery);
            this.tabPageInOutStock.Controls.Add(this.checkEvery);
            this.tabPageInOutStock.Controls.Add(this.timeEditNew);
            this.tabPageInOutStock.Controls.Add(this.checkTime);
            this.tabPageInOutStock.Controls.Add(this.dateEditNew);
            this.tabPageInOutStock.Controls.Add(this.lblStartTime);
            this.tabPageInOutStock.Controls.Add(this.cmbStartTime);
            this.tabPageInOutStock.Name = "tabPageInOutStock";
            this.tabPageInOutStock.Size = new Size(568, 148);
            this.tabPageInOutStock.Text = "定时/立即/进仓库";
            this.radioFormula.AutoSize = true;
            this.radioFormula.Location = new Point(15, 113);
            this.radioFormula.Name = "radioFormula";
            this.radioFormula.Size = new Size(73, 18);
            this.radioFormula.TabIndex = 34;
            this.radioFormula.Tag = "formula";
            this.radioFormula.Text = "使用公式";
            this.radioFormula.UseVisualStyleBackColor = true;
            this.radioFormula.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioNewData.AutoSize = true;
            this.radioNewData.Checked = true;
            this.radioNewData.Location = new Point(15, 43);
            this.radioNewData.Name = "radioNewData";
            this.radioNewData.Size = new Size(73, 18);
            this.radioNewData.TabIndex = 33;
            this.radioNewData.TabStop = true;
            this.radioNewData.Tag = "newdata";
            this.radioNewData.Text = "新的日期";
            this.radioNewData.UseVisualStyleBackColor = true;
            this.radioNewData.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.cmbEvery.Location = new Point(333, 78);
            this.cmbEvery.Name = "cmbEvery";
            this.cmbEvery.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbEvery.Properties.Items.AddRange(new object[] { "分钟", "小时", "天" });
            this.cmbEvery.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbEvery.Size = new Size(100, 21);
            this.cmbEvery.TabIndex = 32;
            this.cmbEvery.TabStop = false;
            this.lblEvery.Location = new Point(439, 80);
            this.lblEvery.Name = "lblEvery";
            this.lblEvery.Size = new Size(48, 14);
            this.lblEvery.TabIndex = 31;
            this.lblEvery.Text = "逐个发布";
            this.lblDay.Location = new Point(201, 116);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new Size(12, 14);
            this.lblDay.TabIndex = 30;
            this.lblDay.Text = "天";
            this.spinEditCalc.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCalc.Location = new Point(148, 113);
            this.spinEditCalc.Name = "spinEditCalc";
            this.spinEditCalc.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spinEditCalc.Properties.Mask.EditMask = "n0";
            this.spinEditCalc.Size = new Size(47, 21);
            this.spinEditCalc.TabIndex = 29;
            this.spinEditCalc.TabStop = false;
            this.cmbCalc.EditValue = "加";
            this.cmbCalc.Location = new Point(95, 113);
            this.cmbCalc.Name = "cmbCalc";
            this.cmbCalc.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbCalc.Properties.Items.AddRange(new object[] { "加", "减" });
            this.cmbCalc.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbCalc.Size = new Size(47, 21);
            this.cmbCalc.TabIndex = 28;
            this.cmbCalc.TabStop = false;
            this.spinEditEvery.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditEvery.Location = new Point(286, 78);
            this.spinEditEvery.Name = "spinEditEvery";
            this.spinEditEvery.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spinEditEvery.Properties.Mask.EditMask = "n0";
            this.spinEditEvery.Size = new Size(45, 21);
            this.spinEditEvery.TabIndex = 26;
            this.spinEditEvery.TabStop = false;
            this.checkEvery.Location = new Point(234, 78);
            this.checkEvery.Name = "checkEvery";
            this.checkEvery.Properties.Caption = "每隔";
            this.checkEvery.Size = new Size(50, 19);
            this.checkEvery.TabIndex = 25;
            this.checkEvery.TabStop = false;
            this.checkEvery.Tag = "checkEvery";
            this.checkEvery.CheckedChanged += new EventHandler(this.prefixCheck_CheckedChanged);
            this.timeEditNew.EditValue = new DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.timeEditNew.Location = new Point(286, 40);
            this.timeEditNew.Name = "timeEditNew";
            this.timeEditNew.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.timeEditNew.Size = new Size(147, 21);
            this.timeEditNew.TabIndex = 24;
            this.checkTime.Location = new Point(234, 41);
            this.checkTime.Name = "checkTime";
            this.checkTime.Properties.Caption = "时间";
            this.checkTime.Size = new Size(50, 19);
            this.checkTime.TabIndex = 21;
            this.checkTime.TabStop = false;
            this.checkTime.Tag = "checkTime";
            this.checkTime.CheckedChanged += new EventHandler(this.prefixCheck_CheckedChanged);
            this.dateEditNew.EditValue = new DateTime(2011, 11, 14, 10, 31, 30, 0);
            this.dateEditNew.Location = new Point(95, 41);
            this.dateEditNew.Name = "dateEditNew";
            this.dateEditNew.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dateEditNew.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dateEditNew.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditNew.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dateEditNew.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditNew.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.dateEditNew.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.dateEditNew.Size = new Size(100, 21);
            this.dateEditNew.TabIndex = 20;
            this.lblStartTime.Location = new Point(33, 12);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new Size(60, 14);
            this.lblStartTime.TabIndex = 18;
            this.lblStartTime.Text = "开始时间：";
            this.cmbStartTime.Location = new Point(95, 9);
            this.cmbStartTime.Name = "cmbStartTime";
            this.cmbStartTime.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbStartTime.Properties.Items.AddRange(new object[] { "立即", "进仓路", "定时" });
            this.cmbStartTime.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbStartTime.Size = new Size(100, 21);
            this.cmbStartTime.TabIndex = 17;
            this.cmbStartTime.TabStop = false;
            this.cmbStartTime.SelectedIndexChanged += new EventHandler(this.cmbStartTime_SelectedIndexChanged);
            this.tabPageFreightPayer.Controls.Add(this.lblFreightPayer);
            this.tabPageFreightPayer.Controls.Add(this.cmbFreightPayer);
            this.tabPageFreightPayer.Name = "tabPageFreightPayer";
            this.tabPageFreightPayer.Size = new Size(568, 148);
            this.tabPageFreightPayer.Text = "运费承担方式";
            this.lblFreightPayer.Location = new Point(20, 50);
            this.lblFreightPayer.Name = "lblFreightPayer";
            this.lblFreightPayer.Size = new Size(84, 14);
            this.lblFreightPayer.TabIndex = 20;
            this.lblFreightPayer.Text = "运费承担方式：";
            this.cmbFreightPayer.Location = new Point(110, 47);
            this.cmbFreightPayer.Name = "cmbFreightPayer";
            this.cmbFreightPayer.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbFreightPayer.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbFreightPayer.Size = new Size(254, 21);
            this.cmbFreightPayer.TabIndex = 19;
            this.cmbFreightPayer.TabStop = false;
            this.btnOk.Location = new Point(398, 427);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(492, 427);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.gridControl1.Location = new Point(13, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(568, 228);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.IndicatorWidth = 40;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.ScrollStyle = ScrollStyleFlags.LiveHorzScroll;
            this.gridView1.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn1.Caption = "宝贝名称";
            this.gridColumn1.FieldName = "Title";
            this.gridColumn1.MinWidth = 160;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 180;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.Caption = "当前值";
            this.gridColumn2.FieldName = "CurrentValue";
            this.gridColumn2.MinWidth = 160;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 170;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn3.Caption = "修改后值";
            this.gridColumn3.FieldName = "ModifyValue";
            this.gridColumn3.MinWidth = 160;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 173;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(600, 462);
            base.Controls.Add(this.gridControl1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.xtraTabControl1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormBatchEdit";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量编辑宝贝";
            base.Load += new EventHandler(this.FormBatchEdit_Load);
            this.xtraTabControl1.EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPageGoodsName.ResumeLayout(false);
            this.tabPageGoodsName.PerformLayout();
            this.txtAllReplace.Properties.EndInit();
            this.txtReplace.Properties.EndInit();
            this.txtSuffix.Properties.EndInit();
            this.txtPrefix.Properties.EndInit();
            this.suffixCheck.Properties.EndInit();
            this.txtSearch.Properties.EndInit();
            this.prefixCheck.Properties.EndInit();
            this.tabPagePrice.ResumeLayout(false);
            this.tabPagePrice.PerformLayout();
            this.spinNewPrice.Properties.EndInit();
            this.spinMemberPrice.Properties.EndInit();
            this.spinPrice.Properties.EndInit();
            this.cmbMemberPrice.Properties.EndInit();
            this.cmbPrice.Properties.EndInit();
            this.tabPageShopCat.ResumeLayout(false);
            this.tabPageShopCat.PerformLayout();
            this.cmbShopCat.Properties.EndInit();
            this.tabPagePostage.ResumeLayout(false);
            this.tabPagePostage.PerformLayout();
            this.cmbPostage.Properties.EndInit();
            this.tabPageInOutStock.ResumeLayout(false);
            this.tabPageInOutStock.PerformLayout();
            this.cmbEvery.Properties.EndInit();
            this.spinEditCalc.Properties.EndInit();
            this.cmbCalc.Properties.EndInit();
            this.spinEditEvery.Properties.EndInit();
            this.checkEvery.Properties.EndInit();
            this.timeEditNew.Properties.EndInit();
            this.checkTime.Properties.EndInit();
            this.dateEditNew.Properties.VistaTimeProperties.EndInit();
            this.dateEditNew.Properties.EndInit();
            this.cmbStartTime.Properties.EndInit();
            this.tabPageFreightPayer.ResumeLayout(false);
            this.tabPageFreightPayer.PerformLayout();
            this.cmbFreightPayer.Properties.EndInit();
            this.gridControl1.EndInit();
            this.gridView1.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Shared by the four check edits and dispatched on their Tag. Unchecking prefix or suffix
        /// clears its text box, so GetUpdatedTitleValue never uses text from a box the user
        /// switched off.
        /// </summary>
        private void prefixCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a CheckEdit with a Tag. All four controls wired to this handler
            // have one.
            CheckEdit edit = sender as CheckEdit;
            switch (edit.Tag.ToString())
            {
                case "prefix":
                    if (edit.CheckState == CheckState.Checked)
                    {
                        this.txtPrefix.Enabled = true;
                    }
                    else
                    {
                        this.txtPrefix.Enabled = false;
                        this.txtPrefix.Text = string.Empty;
                    }
                    break;

                case "suffix":
                    if (edit.CheckState == CheckState.Checked)
                    {
                        this.txtSuffix.Enabled = true;
                    }
                    else
                    {
                        this.txtSuffix.Enabled = false;
                        this.txtSuffix.Text = string.Empty;
                    }
                    break;

                // Checking checkTime enables only the time box and checkEvery. The interval inputs
                // wait for checkEvery itself. Unchecking disables the whole chain.
                // GetUpdateFixTimeValue tests checkTime before checkEvery, so a leftover
                // checkEvery state has no effect then.
                case "checkTime":
                    if (edit.CheckState == CheckState.Checked)
                    {
                        this.timeEditNew.Enabled = true;
                        this.checkEvery.Enabled = true;
                    }
                    else
                    {
                        this.timeEditNew.Enabled = false;
                        this.checkEvery.Enabled = false;
                        this.spinEditEvery.Enabled = false;
                        this.cmbEvery.Enabled = false;
                    }
                    break;

                case "checkEvery":
                    if (edit.CheckState == CheckState.Checked)
                    {
                        this.spinEditEvery.Enabled = true;
                        this.cmbEvery.Enabled = true;
                    }
                    else
                    {
                        this.spinEditEvery.Enabled = false;
                        this.cmbEvery.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// CheckedChanged fires for the radio being cleared as well as for the one being set.
        /// SetRadioButton acts only when the sender's own radio is checked, so the clearing event
        /// changes nothing.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRadioButton(sender as RadioButton);
        }

        /// <summary>
        /// Radios on the same tab page form one exclusive group, so there are three groups: title
        /// mode, price mode and date mode. Each case enables the inputs of its own mode and
        /// disables and clears the others. This lets the save methods test only the Checked flags
        /// without re-checking which inputs apply.
        /// </summary>
        private void SetRadioButton(RadioButton check)
        {
            switch (check.Tag.ToString())
            {
                case "add":
                    if (this.radioAdd.Checked)
                    {
                        this.txtReplace.Enabled = false;
                        this.txtReplace.Text = string.Empty;
                        this.txtSearch.Enabled = false;
                        this.txtSearch.Text = string.Empty;
                        this.txtAllReplace.Enabled = false;
                        this.prefixCheck.Enabled = true;
                        this.suffixCheck.Enabled = true;
                        this.txtPrefix.Enabled = false;
                        this.txtPrefix.Text = string.Empty;
                        this.txtSuffix.Enabled = false;
                        this.txtSuffix.Text = string.Empty;
                    }
                    break;

                case "searchandreplace":
                    if (this.radioSearchAndReplace.Checked)
                    {
                        this.txtReplace.Enabled = true;
                        this.txtReplace.Text = string.Empty;
                        this.txtSearch.Enabled = true;
                        this.txtAllReplace.Enabled = false;
                        this.txtAllReplace.Text = string.Empty;
                        // Unchecking the prefix and suffix boxes here fires
                        // prefixCheck_CheckedChanged, which also disables and clears their text
                        // boxes.
                        this.prefixCheck.Enabled = false;
                        this.prefixCheck.CheckState = CheckState.Unchecked;
                        this.suffixCheck.Enabled = false;
                        this.suffixCheck.CheckState = CheckState.Unchecked;
                        this.txtPrefix.Enabled = false;
                        this.txtPrefix.Text = string.Empty;
                        this.txtSuffix.Enabled = false;
                        this.txtSuffix.Text = string.Empty;
                    }
                    break;

                case "allreplace":
                    if (this.radioAllReplace.Checked)
                    {
                        this.txtReplace.Enabled = false;
                        this.txtReplace.Text = string.Empty;
                        this.txtSearch.Enabled = false;
                        this.txtSearch.Text = string.Empty;
                        this.txtAllReplace.Enabled = true;
                        this.prefixCheck.Enabled = false;
                        this.prefixCheck.CheckState = CheckState.Unchecked;
                        this.suffixCheck.Enabled = false;
                        this.suffixCheck.CheckState = CheckState.Unchecked;
                        this.txtPrefix.Enabled = false;
                        this.txtPrefix.Text = string.Empty;
                        this.txtSuffix.Enabled = false;
                        this.txtSuffix.Text = string.Empty;
                    }
                    break;

                case "newprice":
                    if (this.radioNewPrice.Checked)
                    {
                        this.spinNewPrice.Enabled = true;
                        this.spinNewPrice.Text = string.Empty;
                        this.cmbPrice.Enabled = false;
                        this.spinPrice.Enabled = false;
                        this.spinPrice.Text = string.Empty;
                        this.cmbMemberPrice.Enabled = false;
                        this.spinMemberPrice.Enabled = false;
                        this.spinMemberPrice.Text = string.Empty;
                    }
                    break;

                case "price":
                    if (this.radioPrice.Checked)
                    {
                        this.spinNewPrice.Enabled = false;
                        this.spinNewPrice.Text = string.Empty;
                        this.cmbMemberPrice.Enabled = false;
                        this.spinMemberPrice.Enabled = false;
                        this.spinMemberPrice.Text = string.Empty;
                        this.cmbPrice.Enabled = true;
                        this.spinPrice.Enabled = true;
                        this.spinPrice.Text = string.Empty;
                    }
                    break;

                case "memberprice":
                    if (this.radioMemberPrice.Checked)
                    {
                        this.spinNewPrice.Enabled = false;
                        this.spinNewPrice.Text = string.Empty;
                        this.cmbPrice.Enabled = false;
                        this.spinPrice.Enabled = false;
                        this.spinPrice.Text = string.Empty;
                        this.cmbMemberPrice.Enabled = true;
                        this.spinMemberPrice.Enabled = true;
                        this.spinMemberPrice.Text = string.Empty;
                    }
                    break;

                // Enables the date and the time checkbox. The time and interval inputs stay
                // disabled until checkTime is checked, following the prefixCheck_CheckedChanged
                // chain.
                case "newdata":
                    if (this.radioNewData.Checked)
                    {
                        this.dateEditNew.Enabled = true;
                        this.checkTime.Enabled = true;
                        this.timeEditNew.Enabled = false;
                        this.checkEvery.Enabled = false;
                        this.spinEditEvery.Enabled = false;
                        this.cmbEvery.Enabled = false;
                        this.cmbCalc.Enabled = false;
                        this.spinEditCalc.Enabled = false;
                    }
                    break;

                // Unchecks checkTime and checkEvery, so a later switch back to a new date starts
                // from a date with no time or interval.
                case "formula":
                    if (this.radioFormula.Checked)
                    {
                        this.cmbCalc.Enabled = true;
                        this.spinEditCalc.Enabled = true;
                        this.dateEditNew.Enabled = false;
                        this.checkTime.Enabled = false;
                        this.checkTime.CheckState = CheckState.Unchecked;
                        this.timeEditNew.Enabled = false;
                        this.checkEvery.Enabled = false;
                        this.checkEvery.CheckState = CheckState.Unchecked;
                        this.spinEditEvery.Enabled = false;
                        this.cmbEvery.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the same modified marker that the online loops put on Item.EditFlag, so the
        /// entity and the in-memory item agree.
        /// </summary>
        private void SetTaoBaoItemEditFlag(TaoBaoItem entity)
        {
            entity.edit_flag = EditFlagEx.ToLocalString(EditFlag.修改);
        }

        /// <summary>
        /// For each online item, computes the new list time and sets the status from it: a time
        /// earlier than now becomes "onsale", any other time "instock". For example, if it is now
        /// 10:00 and the computed time is 09:30 the same day, the item goes on sale. The item, its
        /// row and its TaoBaoItem entity are updated together.
        /// </summary>
        private void UpdateFixTime()
        {
            for (int i = 0; i < this.itemList.Count; i++)
            {
                string updateFixTimeValue = this.GetUpdateFixTimeValue(this.itemList[i].ListTime, i);
                // If GetUpdateFixTimeValue returns a list time unchanged because it could not be
                // parsed, DateTime.Parse throws here. btnOk_Click catches the exception, and items
                // before this index keep their changes.
                DateTime time = DateTime.Parse(updateFixTimeValue);
                this.itemList[i].ListTime = updateFixTimeValue;
                this.itemList[i].EditFlag = EditFlagEx.ToLocalString(EditFlag.修改);
                if (time < DateTime.Now)
                {
                    this.itemList[i].ApproveStatus = "onsale";
                }
                else
                {
                    this.itemList[i].ApproveStatus = "instock";
                }
                // Uses the same "status(time)" layout as BindData's 定时 case.
                this.proxyList[i].ModifyValue = string.Format("{0}({1})", this.itemList[i].ApproveStatusStr, updateFixTimeValue);
                TaoBaoItem taoBaoItemByNumIid = this.taobaoItemProvider.GetTaoBaoItemByNumIid(this.itemList[i].NumIid);
                taoBaoItemByNumIid.list_time = updateFixTimeValue;
                taoBaoItemByNumIid.approve_status = this.itemList[i].ApproveStatus;
                this.SetTaoBaoItemEditFlag(taoBaoItemByNumIid);
            }
        }

        /// <summary>
        /// Writes the chosen id ("buyer" or "seller") to every online item and its entity. With no
        /// selected entry, nothing changes. FormBatchEdit_Load selects the first entry, so a
        /// selection normally exists.
        /// </summary>
        private void UpdateFreightPayer()
        {
            MyComBoxItem selectedItem = this.cmbFreightPayer.SelectedItem as MyComBoxItem;
            if (selectedItem != null)
            {
                for (int i = 0; i < this.itemList.Count; i++)
                {
                    this.itemList[i].FreightPayer = selectedItem.Id;
                    this.itemList[i].EditFlag = EditFlagEx.ToLocalString(EditFlag.修改);
                    this.proxyList[i].ModifyValue = selectedItem.Name;
                    TaoBaoItem taoBaoItemByNumIid = this.taobaoItemProvider.GetTaoBaoItemByNumIid(this.itemList[i].NumIid);
                    taoBaoItemByNumIid.freight_payer = selectedItem.Id;
                    this.SetTaoBaoItemEditFlag(taoBaoItemByNumIid);
                }
            }
        }

        /// <summary>
        /// Offline counterpart. Only the Good field and the row change, with no edit flag.
        /// Persistence comes from the SaveChanges call in UpdateStock.
        /// </summary>
        private void UpdateFreightPayerStock()
        {
            MyComBoxItem selectedItem = this.cmbFreightPayer.SelectedItem as MyComBoxItem;
            if (selectedItem != null)
            {
                for (int i = 0; i < this.goodsList.Count; i++)
                {
                    this.goodsList[i].freight_payer = selectedItem.Id;
                    this.proxyList[i].ModifyValue = selectedItem.Name;
                }
            }
        }

        /// <summary>
        /// Computes one title from the checked title mode. Add mode trims the prefix and suffix and
        /// wraps the title in them: prefix "A", suffix "Z" and title "bc" give "AbcZ". Replace-all
        /// mode gives every element the same trimmed text. With no mode checked, the title is
        /// returned unchanged.
        /// </summary>
        private string GetUpdatedTitleValue(string title)
        {
            if (this.radioAdd.Checked)
            {
                // With both boxes empty or only spaces, the title is returned as is. This lets
                // UpdateTitle skip flagging the item.
                if (string.IsNullOrEmpty(this.txtPrefix.Text.Trim()) && string.IsNullOrEmpty(this.txtSuffix.Text.Trim()))
                {
                    return title;
                }
                return (this.txtPrefix.Text.Trim() + title + this.txtSuffix.Text.Trim());
            }
            if (this.radioSearchAndReplace.Checked)
            {
                // Search and replace texts are not trimmed, so spaces take part in the match. The
                // title is returned as is when the search box is empty.
                if (string.IsNullOrEmpty(this.txtSearch.Text))
                {
                    return title;
                }
                return title.Replace(this.txtSearch.Text, this.txtReplace.Text);
            }
            if (this.radioAllReplace.Checked)
            {
                // Text made only of spaces counts as empty, so titles are never blanked by this
                // mode.
                if (string.IsNullOrWhiteSpace(this.txtAllReplace.Text))
                {
                    return title;
                }
                return this.txtAllReplace.Text.Trim();
            }
            return title;
        }

        /// <summary>
        /// Sets the chosen postage template on every online item and its entity. The Id is parsed
        /// with long.Parse; it was built from PostageId.ToString in FormBatchEdit_Load. Nothing
        /// changes when no template is selected.
        /// </summary>
        private void UpdatePostage()
        {
            if (this.cmbPostage.SelectedItem != null)
            {
                MyComBoxItem selectedItem = this.cmbPostage.SelectedItem as MyComBoxItem;
                if (selectedItem != null)
                {
                    for (int i = 0; i < this.itemList.Count; i++)
                    {
                        this.itemList[i].PostageId = long.Parse(selectedItem.Id);
                        this.itemList[i].PostageName = selectedItem.Name;
                        this.itemList[i].EditFlag = EditFlagEx.ToLocalString(EditFlag.修改);
                        this.proxyList[i].ModifyValue = selectedItem.Name;
                        TaoBaoItem taoBaoItemByNumIid = this.taobaoItemProvider.GetTaoBaoItemByNumIid(this.itemList[i].NumIid);
                        taoBaoItemByNumIid.postage_id = this.itemList[i].PostageId;
                        this.SetTaoBaoItemEditFlag(taoBaoItemByNumIid);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the new price for one element from the checked price mode. New price returns the
        /// spin value for every element. The formula modes apply the operator at combo index 0 to 3
        /// ("+", "-", "*", "/") to the base value: price 100 with "+" and 5 gives 105. No bound is
        /// applied, so 10 with "-" and 15 gives -5.
        /// </summary>
        private decimal GetUpdatePriceValue(decimal price, decimal member_price)
        {
            if (this.radioNewPrice.Checked)
            {
                return decimal.Parse(this.spinNewPrice.Value.ToString());
            }
            if (this.radioPrice.Checked)
            {
                if (this.cmbPrice.SelectedIndex == 0)
                {
                    price += this.spinPrice.Value;
                    return price;
                }
                if (this.cmbPrice.SelectedIndex == 1)
                {
                    price -= this.spinPrice.Value;
                    return price;
                }
                if (this.cmbPrice.SelectedIndex == 2)
                {
                    price *= this.spinPrice.Value;
                    return price;
                }
                // Division by zero is skipped, and the base value is returned unchanged.
                if ((this.cmbPrice.SelectedIndex == 3) && (this.spinPrice.Value != 0M))
                {
                    price /= this.spinPrice.Value;
                    return price;
                }
                return price;
            }
            // Here the result is derived from member_price, and callers store it as the element's
            // new price.
            if (this.radioMemberPrice.Checked)
            {
                if (this.cmbMemberPrice.SelectedIndex == 0)
                {
                    member_price += this.spinMemberPrice.Value;
                    return member_price;
                }
                if (this.cmbMemberPrice.SelectedIndex == 1)
                {
                    member_price -= this.spinMemberPrice.Value;
                    return member_price;
                }
                if (this.cmbMemberPrice.SelectedIndex == 2)
                {
                    member_price *= this.spinMemberPrice.Value;
                    return member_price;
                }
                if ((this.cmbMemberPrice.SelectedIndex == 3) && (this.spinMemberPrice.Value != 0M))
                {
                    member_price /= this.spinMemberPrice.Value;
                    return member_price;
                }
                return member_price;
            }
            return price;
        }

        /// <summary>
        /// Offline prices. Both price and member_price must hold values, because .Value on a null
        /// one throws and btnOk_Click reports the exception. Every row gets a ModifyValue, even
        /// when the price is unchanged.
        /// </summary>
        private void UpdatePriceStock()
        {
            for (int i = 0; i < this.goodsList.Count; i++)
            {
                decimal newPrice = this.GetUpdatePriceValue(this.goodsList[i].price.Value, this.goodsList[i].member_price.Value);
                this.goodsList[i].price = newPrice;
                this.proxyList[i].ModifyValue = newPrice.ToString();
            }
        }

        /// <summary>
        /// Applies the category entry added through btnShopCat_Click: its Id goes to SellerCids and
        /// its Name to SellerCidNames, on both the item and its entity. Nothing changes when no
        /// entry is selected.
        /// </summary>
        private void UpdateShopCat()
        {
            if (this.cmbShopCat.SelectedItem != null)
            {
                MyComBoxItem selectedItem = this.cmbShopCat.SelectedItem as MyComBoxItem;
                if (selectedItem != null)
                {
                    for (int i = 0; i < this.itemList.Count; i++)
                    {
                        this.itemList[i].SellerCids = selectedItem.Id;
                        this.itemList[i].SellerCidNames = selectedItem.Name;
                        this.itemList[i].EditFlag = EditFlagEx.ToLocalString(EditFlag.修改);
                        this.proxyList[i].ModifyValue = selectedItem.Name;
                        TaoBaoItem taoBaoItemByNumIid = this.taobaoItemProvider.GetTaoBaoItemByNumIid(this.itemList[i].NumIid);
                        taoBaoItemByNumIid.seller_cids = selectedItem.Id;
                        taoBaoItemByNumIid.seller_cid_names = selectedItem.Name;
                        this.SetTaoBaoItemEditFlag(taoBaoItemByNumIid);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the online update for the option and always returns true. 定时_立即_进仓库 has no case, so
        /// that option changes nothing on this path.
        /// </summary>
        private bool OnlineBatchEditSave()
        {
            switch (this.editOption)
            {
                case BatchEditOption.宝贝名称:
                    this.UpdateTitle();
                    break;

                case BatchEditOption.价格:
                    this.UpdatePrice();
                    break;

                case BatchEditOption.店铺类目:
                    this.UpdateShopCat();
                    break;

                case BatchEditOption.邮费模板:
                    this.UpdatePostage();
                    break;

                case BatchEditOption.定时:
                    this.UpdateFixTime();
                    break;

                case BatchEditOption.运费承担方式:
                    this.UpdateFreightPayer();
                    break;
            }
            return true;
        }

        /// <summary>
        /// Item.Price is parsed from text, so a non-numeric price throws and the save stops at that
        /// item. Only items whose new price text differs from the old text are flagged and sent to
        /// the entity. Unchanged rows keep ModifyValue unset.
        /// </summary>
        private void UpdatePrice()
        {
            for (int i = 0; i < this.itemList.Count; i++)
            {
                string newPrice = this.GetUpdatePriceValue(decimal.Parse(this.itemList[i].Price), this.itemList[i].MemberPrice).ToString();
                if (!newPrice.Equals(this.itemList[i].Price))
                {
                    this.itemList[i].Price = newPrice;
                    this.itemList[i].EditFlag = EditFlagEx.ToLocalString(EditFlag.修改);
                    this.proxyList[i].ModifyValue = newPrice;
                    TaoBaoItem taoBaoItemByNumIid = this.taobaoItemProvider.GetTaoBaoItemByNumIid(this.itemList[i].NumIid);
                    taoBaoItemByNumIid.price = newPrice;
                    this.SetTaoBaoItemEditFlag(taoBaoItemByNumIid);
                }
            }
        }

        /// <summary>
        /// Offline category change. It writes the same id and name pair as UpdateShopCat, with no
        /// edit flag.
        /// </summary>
        private void UpdateShopCatStock()
        {
            MyComBoxItem selectedItem = this.cmbShopCat.SelectedItem as MyComBoxItem;
            if (selectedItem != null)
            {
                for (int i = 0; i < this.goodsList.Count; i++)
                {
                    this.goodsList[i].seller_names = selectedItem.Name;
                    this.goodsList[i].seller_cids = selectedItem.Id;
                    this.proxyList[i].ModifyValue = selectedItem.Name;
                }
            }
        }

        /// <summary>
        /// Compares titles ordinally and touches only items whose title actually changed. The item,
        /// its row and its entity are updated together, so unchanged items are not marked as
        /// modified.
        /// </summary>
        private void UpdateTitle()
        {
            for (int i = 0; i < this.itemList.Count; i++)
            {
                string updatedTitleValue = this.GetUpdatedTitleValue(this.itemList[i].Title);
                if (!updatedTitleValue.Equals(this.itemList[i].Title))
                {
                    this.itemList[i].EditFlag = EditFlagEx.ToLocalString(EditFlag.修改);
                    this.itemList[i].Title = updatedTitleValue;
                    this.proxyList[i].ModifyValue = updatedTitleValue;
                    TaoBaoItem taoBaoItemByNumIid = this.taobaoItemProvider.GetTaoBaoItemByNumIid(this.itemList[i].NumIid);
                    taoBaoItemByNumIid.title = updatedTitleValue;
                    this.SetTaoBaoItemEditFlag(taoBaoItemByNumIid);
                }
            }
        }

        /// <summary>
        /// Offline titles. Each Good is written and each row filled, whether or not the title
        /// changed.
        /// </summary>
        private void UpdateTitleStock()
        {
            for (int i = 0; i < this.goodsList.Count; i++)
            {
                string updatedTitleValue = this.GetUpdatedTitleValue(this.goodsList[i].title);
                this.goodsList[i].title = updatedTitleValue;
                this.proxyList[i].ModifyValue = updatedTitleValue;
            }
        }

        /// <summary>
        /// Dispatches the offline update for the option and then saves once for all elements. 定时
        /// has no case here, so that option only saves. btnOk_Click calls SaveChanges again
        /// afterwards.
        /// </summary>
        private bool UpdateStock()
        {
            switch (this.editOption)
            {
                case BatchEditOption.宝贝名称:
                    this.UpdateTitleStock();
                    break;

                case BatchEditOption.价格:
                    this.UpdatePriceStock();
                    break;

                case BatchEditOption.店铺类目:
                    this.UpdateShopCatStock();
                    break;

                case BatchEditOption.邮费模板:
                    this.UpdatePostageStock();
                    break;

                case BatchEditOption.定时_立即_进仓库:
                    this.UpdateInOrOutStock();
                    break;

                case BatchEditOption.运费承担方式:
                    this.UpdateFreightPayerStock();
                    break;
            }
            DBProvider.Instance.SaveChanges();
            return true;
        }

        private void UpdateInOrOutStock()
        {
            // Choices 0 and 1 are the first two start-time entries. Both clear list_time to an
            // empty string for every Good, and the row shows the same empty value.
            if ((this.cmbStartTime.SelectedIndex == 0) || (this.cmbStartTime.SelectedIndex == 1))
            {
                for (int j = 0; j < this.goodsList.Count; j++)
                {
                    this.goodsList[j].list_time = "";
                    this.proxyList[j].ModifyValue = "";
                }
            }
            else
            {
                for (int i = 0; i < this.goodsList.Count; i++)
                {
                    // Passes the element's position, so an interval set under checkEvery staggers
                    // the Goods in list order.
                    string updateFixTimeValue = this.GetUpdateFixTimeValue(this.goodsList[i].list_time, i);
                    this.goodsList[i].list_time = updateFixTimeValue;
                    this.proxyList[i].ModifyValue = updateFixTimeValue;
                }
            }
        }

        private void UpdatePostageStock()
        {
            MyComBoxItem selectedItem = this.cmbPostage.SelectedItem as MyComBoxItem;
            if (selectedItem != null)
            {
                for (int i = 0; i < this.goodsList.Count; i++)
                {
                    this.goodsList[i].postage_name = selectedItem.Name;
                    // Parses the Id as an int, while the online path uses long. An id beyond the
                    // int range throws OverflowException, which btnOk_Click reports.
                    this.goodsList[i].postage_id = int.Parse(selectedItem.Id);
                    this.proxyList[i].ModifyValue = selectedItem.Name;
                }
            }
        }

        /// <summary>
        /// Returns the new list time as text in "yyyy-MM-dd HH:mm:ss" form. With a new date, it
        /// builds the time from the date, optional time and optional interval times index. With the
        /// formula, it shifts the element's own time by whole days.
        /// </summary>
        private string GetUpdateFixTimeValue(string listTime, int index)
        {
            DateTime time;
            // Only the formula shifts the item's own time: there a list time that does not parse,
            // such as the empty string written by the immediate and warehouse choices, is returned
            // unchanged. A new date needs no old time.
            if (!DateTime.TryParse(listTime, out time) && !this.radioNewData.Checked)
            {
                return listTime;
            }
            if (this.radioNewData.Checked)
            {
                DateTime newDate = this.dateEditNew.DateTime;
                // Without checkTime, the whole DateTime held by dateEditNew is formatted,
                // including its time of day, although the editor shows only the date.
                if (!this.checkTime.Checked)
                {
                    return newDate.ToString("yyyy-MM-dd HH:mm:ss");
                }
                DateTime newTime = this.timeEditNew.Time;
                if (!this.checkEvery.Checked)
                {
                    return (newDate.ToString("yyyy-MM-dd ") + newTime.ToString("HH:mm:ss"));
                }
                decimal interval = this.spinEditEvery.Value;
                // An interval of zero gives every element the same date and time.
                if (interval == 0M)
                {
                    return (newDate.ToString("yyyy-MM-dd ") + newTime.ToString("HH:mm:ss"));
                }
                // Staggers items by their position. For example, with a time of 09:00, an interval
                // of 30 and minutes selected, the item at index 3 gets 09:00 plus 90 minutes,
                // which is 10:30 on the chosen date; past midnight the date moves on. Index 0
                // always keeps the chosen time.
                switch (this.cmbEvery.SelectedIndex)
                {
                    case 0:
                        return newDate.Date.Add(newTime.TimeOfDay).AddMinutes(((double)(index * interval))).ToString("yyyy-MM-dd HH:mm:ss");

                    case 1:
                        return newDate.Date.Add(newTime.TimeOfDay).AddHours(((double)(index * interval))).ToString("yyyy-MM-dd HH:mm:ss");

                    case 2:
                    {
                        // Adds index times interval days to the date, then attaches the chosen
                        // time. With an interval of 1, index 2 lands two days after the chosen
                        // date.
                        newDate = newDate.AddDays(((double)(index * interval)));
                        return (newDate.ToString("yyyy-MM-dd ") + newTime.ToString("HH:mm:ss"));
                    }
                }
                // cmbEvery starts with no selection, so until a unit is chosen every element gets
                // the same date and time.
                return (newDate.ToString("yyyy-MM-dd ") + newTime.ToString("HH:mm:ss"));
            }
            // Combo index 0 adds the spin value in days and index 1 subtracts it. A value of 3
            // with index 1 moves each element's time three days earlier, keeping its time of day.
            if (this.radioFormula.Checked)
            {
                decimal days = this.spinEditCalc.Value;
                if (this.cmbCalc.SelectedIndex == 0)
                {
                    return time.AddDays(((double)days)).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (this.cmbCalc.SelectedIndex == 1)
                {
                    return time.AddDays((-1.0 * ((double)days))).ToString("yyyy-MM-dd HH:mm:ss");
                }
                // With no operator selected, the parsed time is returned unchanged but rewritten
                // in the standard format.
                return time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // With neither date radio checked, the original text is returned, so the element keeps
            // its list time.
            return listTime;
        }
    }
}
