// Stand-in for the Taobao TOP SDK requests (Top.Api.Request). Each property that is set is sent under its snake_case name.
using Top.Api.Response;

namespace Top.Api.Request
{
    public class ItemsOnsaleGetRequest : TopRequest<ItemsOnsaleGetResponse>
    {
        public string Fields { get; set; }
        public long? PageSize { get; set; }
        public long? PageNo { get; set; }

        public override string GetApiName()
        {
            return "taobao.items.onsale.get";
        }
    }

    public class ItemsInventoryGetRequest : TopRequest<ItemsInventoryGetResponse>
    {
        public string Fields { get; set; }
        /// <summary>One inventory banner (or a comma list), e.g. sold_out, off_shelf, for_shelved.</summary>
        public string Banner { get; set; }
        public long? PageSize { get; set; }
        public long? PageNo { get; set; }

        public override string GetApiName()
        {
            return "taobao.items.inventory.get";
        }
    }

    public class ItemsListGetRequest : TopRequest<ItemsListGetResponse>
    {
        public string Fields { get; set; }
        /// <summary>Comma list of item ids.</summary>
        public string NumIids { get; set; }

        public override string GetApiName()
        {
            return "taobao.items.list.get";
        }
    }

    public class PostagesGetRequest : TopRequest<PostagesGetResponse>
    {
        public string Fields { get; set; }

        public override string GetApiName()
        {
            return "taobao.postages.get";
        }
    }

    public class SellercatsListGetRequest : TopRequest<SellercatsListGetResponse>
    {
        public string Nick { get; set; }

        public override string GetApiName()
        {
            return "taobao.sellercats.list.get";
        }
    }

    public class TimeGetRequest : TopRequest<TimeGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.time.get";
        }
    }

    public class ItemsSearchRequest : TopRequest<ItemsSearchResponse>
    {
        public string Fields { get; set; }
        public string Q { get; set; }
        /// <summary>Comma list of seller nicks.</summary>
        public string Nicks { get; set; }
        public long? Cid { get; set; }

        public override string GetApiName()
        {
            return "taobao.items.search";
        }
    }

    /// <summary>Adds an item to the shop; title, price, num and cid are required.</summary>
    public class ItemAddRequest : TopRequest<ItemAddResponse>
    {
        public string Title { get; set; }
        public string Price { get; set; }
        public long? Num { get; set; }
        public long? Cid { get; set; }
        public string Desc { get; set; }
        public string Props { get; set; }
        public string LocationState { get; set; }
        public string LocationCity { get; set; }
        public string PostFee { get; set; }
        public string ExpressFee { get; set; }
        public string EmsFee { get; set; }
        /// <summary>"buyer" or "seller".</summary>
        public string FreightPayer { get; set; }
        /// <summary>"onsale" (list now) or "instock".</summary>
        public string ApproveStatus { get; set; }
        /// <summary>"yyyy-MM-dd HH:mm:ss".</summary>
        public string ListTime { get; set; }
        /// <summary>",cid1,cid2," form.</summary>
        public string SellerCids { get; set; }
        public long? PostageId { get; set; }
        public string StuffStatus { get; set; }
        public string Type { get; set; }
        public string OuterId { get; set; }
        public string Image { get; set; }
        public string PropertyAlias { get; set; }
        public string InputPids { get; set; }
        public string InputStr { get; set; }

        public override string GetApiName()
        {
            return "taobao.item.add";
        }
    }

    /// <summary>Changes an item; only the properties that are set are sent and changed.</summary>
    public class ItemUpdateRequest : TopRequest<ItemUpdateResponse>
    {
        public long? NumIid { get; set; }
        public string Title { get; set; }
        public string Price { get; set; }
        /// <summary>",cid1,cid2," form.</summary>
        public string SellerCids { get; set; }
        public long? PostageId { get; set; }
        /// <summary>"buyer" or "seller".</summary>
        public string FreightPayer { get; set; }
        public bool? HasShowcase { get; set; }
        /// <summary>"yyyy-MM-dd HH:mm:ss". With ApproveStatus "instock" and a future time the item is listed by schedule.</summary>
        public string ListTime { get; set; }
        /// <summary>"onsale" (list now) or "instock" (delist now).</summary>
        public string ApproveStatus { get; set; }
        /// <summary>
        /// New SKU prices as "properties=price" pairs joined by '|', e.g. "1627207:28341;20509:28314=99.00|1627207:28320=109.00"
        /// (SKU properties themselves contain ':' and ';'). Each pair names an existing SKU of the item by its Properties.
        /// </summary>
        public string SkuPrices { get; set; }

        public override string GetApiName()
        {
            return "taobao.item.update";
        }
    }

    public class ItemDeleteRequest : TopRequest<ItemDeleteResponse>
    {
        public long? NumIid { get; set; }

        public override string GetApiName()
        {
            return "taobao.item.delete";
        }
    }
}
