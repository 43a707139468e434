using System;

namespace QuaveTro.ApiClient.ShopExApi.Domain
{
    /// <summary>A data package offered by the vendor.</summary>
    public class PackageInfo
    {
        public string PackageId { get; set; }

        public string PackageName { get; set; }

        public string FileName { get; set; }

        public DateTime CreateTime4Net { get; set; }
    }
}
