/*
 * Holds the main program's choice lists: closing prompt kinds, warehouse delete modes, batch edit
 * fields and targets, plus small holders for combo box entries and batch edit grid rows. Several
 * enum names are aliases that share a value with another member.
 */
namespace QuaveTro.Main
{
    /// <summary>
    /// FormClosing 提示类型
    /// </summary>
    public enum TipFormType
    {
        CloseForm,
        PriceForm,
        /// <summary>
        /// EditPrice equals PriceForm (1), so code cannot tell the two apart.
        /// </summary>
        EditPrice = PriceForm
    }

    /// <summary>
    /// 仓库宝贝删除方式：放入回收站、还原、彻底删除
    /// </summary>
    public enum EditMode
    {
        Edit,
        Restore,
        Delete
    }

    /// <summary>
    /// 批量编辑项；英文名是线上宝贝(FromShopGoods)、stock_ 名是仓库宝贝的叫法
    /// </summary>
    public enum BatchEditOption
    {
        宝贝名称,
        价格,
        店铺类目,
        邮费模板,
        定时,
        定时_立即_进仓库,
        运费承担方式,
        /// <summary>
        /// Aliases take the values of the Chinese members; for example, Price and stock_price both
        /// equal 价格 (1).
        /// </summary>
        Title = 宝贝名称,
        Price = 价格,
        Category = 店铺类目,
        PostageName = 邮费模板,
        StartTime = 定时,
        FreightPayer = 运费承担方式,
        stock_name = 宝贝名称,
        stock_price = 价格,
        stock_shopcat = 店铺类目,
        stock_Postage = 邮费模板,
        /// <summary>
        /// 定时_立即_进仓库 has only this stock alias, and StartTime maps only to 定时.
        /// </summary>
        stock_inorout = 定时_立即_进仓库,
        stock_freightid = 运费承担方式
    }

    /// <summary>
    /// 批量编辑的对象：线上宝贝或仓库宝贝
    /// </summary>
    public enum EditType
    {
        在线编辑宝贝,
        离线编辑宝贝,
        /// <summary>
        /// online equals 在线编辑宝贝 (0).
        /// </summary>
        online = 在线编辑宝贝
    }

    /// <summary>
    /// 下拉框项，显示 Name
    /// </summary>
    public class MyComBoxItem
    {
        public string Id { get; set; }
        public string Name { get; set; }

        public MyComBoxItem(string id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// 批量编辑表格的一行：宝贝名称 / 当前值 / 修改后值
    /// </summary>
    public class BatchEditProxy
    {
        public string Title { get; set; }
        public string CurrentValue { get; set; }
        public string ModifyValue { get; set; }
    }
}
