/*
 * Reads, inserts and deletes SKU rows keyed by num_iid through the shared DBProvider.Instance
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using QuaveTro.Common;

namespace QuaveTro.DAL
{
    public class TaoBaoSkuProvider
    {
        public IQueryable<TaoBaoSkuInfo> GetSkusByNumIid(Int64 numIid)
        {
            return DBProvider.Instance.TaoBaoSkuInfoes.Where(t => t.num_iid == numIid);
        }

        /// <summary>
        /// Every SKU in the list is added, then all are saved in one SaveChanges call.
        /// </summary>
        public void Insert(List<TaoBaoSkuInfo> skus)
        {
            foreach (TaoBaoSkuInfo sku in skus)
                DBProvider.Instance.TaoBaoSkuInfoes.AddObject(sku);

            DBProvider.Instance.SaveChanges();
        }

        /// <summary>
        /// Matching SKUs are only marked for deletion; nothing is saved here, so the rows go only
        /// when SaveChanges is later called on the context.
        /// </summary>
        public void Delete(Int64 numIid)
        {
            IQueryable<TaoBaoSkuInfo> skus = GetSkusByNumIid(numIid);
            if (skus != null)
            {
                foreach(TaoBaoSkuInfo sku in skus)
                    DBProvider.Instance.TaoBaoSkuInfoes.DeleteObject(sku);
            }
        }

    }
}
