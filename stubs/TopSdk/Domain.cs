// Stand-in for the Taobao TOP SDK domain classes (Top.Api.Domain), with the program's own extra Item members.
using System.Collections.Generic;
using System.Globalization;

namespace Top.Api.Domain
{
    public class Item
    {
        public string ApproveStatus { get; set; }
        public long Cid { get; set; }
        public string Created { get; set; }
        public string DelistTime { get; set; }
        public string DetailUrl { get; set; }
        public string EmsFee { get; set; }
        public string ExpressFee { get; set; }
        public string FreightPayer { get; set; }
        public bool HasShowcase { get; set; }
        public bool IsTiming { get; set; }
        public string ListTime { get; set; }
        public string Modified { get; set; }
        public string Nick { get; set; }
        public long Num { get; set; }
        public long NumIid { get; set; }
        public string OuterId { get; set; }
        public long PostageId { get; set; }
        public string PostFee { get; set; }
        public string Price { get; set; }
        public string SellerCids { get; set; }
        /// <summary>
        /// Skus starts as an empty list in this stub; in the TOP SDK it has no initializer and
        /// stays null when the answer carries no SKUs.
        /// </summary>
        public List<Sku> Skus { get; set; } = new List<Sku>();
        public string Title { get; set; }
        public string Type { get; set; }
        public long ValidThru { get; set; }

        // The program's own members.

        /// <summary>Inventory banners the item was found under, each wrapped in commas: ",sold_out,,off_shelf,".</summary>
        public string Banner { get; set; }
        public string EditFlag { get; set; }
        public string EditedField { get; set; }
        public string PostageName { get; set; }
        public string SellerCidNames { get; set; }
        public decimal MemberPrice { get; set; }
        public bool CheckFlag { get; set; }
        public string UploadStatus { get; set; }

        public string ApproveStatusStr
        {
            get { return ApproveStatus == "onsale" ? "出售中" : ApproveStatus == "instock" ? "仓库中" : ApproveStatus; }
        }

        public string FreightPayerStr
        {
            get { return FreightPayer == "buyer" ? "买家承担运费" : FreightPayer == "seller" ? "卖家承担运费" : FreightPayer; }
        }

        /// <summary>Price as a number (0 when Price is empty or not a number).</summary>
        public decimal PriceDec
        {
            get
            {
                decimal price;
                return decimal.TryParse(Price, NumberStyles.Number, CultureInfo.InvariantCulture, out price) ? price : 0;
            }
            set { Price = value.ToString(CultureInfo.InvariantCulture); }
        }
    }

    public class Sku
    {
        public long NumIid { get; set; }
        public string Price { get; set; }
        /// <summary>"pid:vid;pid:vid".</summary>
        public string Properties { get; set; }
    }

    public class Postage
    {
        public long PostageId { get; set; }
        public string Name { get; set; }
    }

    public class SellerCat
    {
        public long Cid { get; set; }
        public long ParentCid { get; set; }
        public string Name { get; set; }
    }

    public class ItemSearch
    {
        /// <summary>
        /// Empty by default here; in the TOP SDK this list is null until it is filled from an
        /// answer.
        /// </summary>
        public List<Item> Items { get; set; } = new List<Item>();
    }
}
