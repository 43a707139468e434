// Stand-in for the Taobao TOP SDK responses (Top.Api.Response). Lists are never null: empty on an error answer.
using System.Collections.Generic;
using Top.Api.Domain;

namespace Top.Api.Response
{
    public class ItemsOnsaleGetResponse : TopResponse
    {
        public long TotalResults { get; set; }
        public List<Item> Items { get; set; } = new List<Item>();
    }

    public class ItemsInventoryGetResponse : TopResponse
    {
        public long TotalResults { get; set; }
        public List<Item> Items { get; set; } = new List<Item>();
    }

    public class ItemsListGetResponse : TopResponse
    {
        public List<Item> Items { get; set; } = new List<Item>();
    }

    public class PostagesGetResponse : TopResponse
    {
        public List<Postage> Postages { get; set; } = new List<Postage>();
    }

    public class SellercatsListGetResponse : TopResponse
    {
        public List<SellerCat> SellerCats { get; set; } = new List<SellerCat>();
    }

    public class TimeGetResponse : TopResponse
    {
        /// <summary>Server time, "yyyy-MM-dd HH:mm:ss".</summary>
        public string Time { get; set; }
    }

    public class ItemsSearchResponse : TopResponse
    {
        public long TotalResults { get; set; }
        public ItemSearch ItemSearch { get; set; } = new ItemSearch();
    }

    /// <summary>Item carries the new item's NumIid and Created; null on an error answer.</summary>
    public class ItemAddResponse : TopResponse
    {
        public Item Item { get; set; }
    }

    /// <summary>Item carries NumIid and Modified; null on an error answer.</summary>
    public class ItemUpdateResponse : TopResponse
    {
        public Item Item { get; set; }
    }

    /// <summary>Item carries NumIid and Modified; null on an error answer.</summary>
    public class ItemDeleteResponse : TopResponse
    {
        public Item Item { get; set; }
    }
}
