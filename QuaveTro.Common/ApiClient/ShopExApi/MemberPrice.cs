using System.Collections.Generic;
using Newtonsoft.Json;
using QuaveTro.ApiClient.ShopExApi.Domain;

namespace QuaveTro.ApiClient.ShopExApi.Request
{
    /// <summary>Asks the member prices of the goods in Data, posted as [{"bn":..,"goods_id":..}].</summary>
    public class MemberPriceRequest : IRequest<MemberPriceInfo>
    {
        public string UserId { get; set; }

        public string SupplierId { get; set; }

        public string Session { get; set; }

        public List<MemberPriceInfoBNGoodIds> Data { get; set; }

        public string GetApiName()
        {
            return "memberprice.get";
        }
    }

    public class MemberPriceInfoBNGoodIds
    {
        [JsonProperty("bn")]
        public string BN { get; set; }

        [JsonProperty("goods_id")]
        public string GoodIds { get; set; }
    }
}

namespace QuaveTro.ApiClient.ShopExApi.Domain
{
    /// <summary>The member prices of the BNs sent that the mall knows.</summary>
    public class MemberPriceInfo : BaseResponse
    {
        public List<MemberPriceBN> Prices { get; set; }
    }

    public class MemberPriceBN
    {
        public string BN { get; set; }

        public decimal? MemberPrice { get; set; }
    }
}
