using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Linq;
using QuaveTro.Common;

namespace QuaveTro.DAL
{
    public class TaoBaoItemProvider
    {
        private TaoBaoSkuProvider skuProvider = new TaoBaoSkuProvider();

        /// <summary>
        /// Replaces the nick's items and their skus in one transaction: when an insert fails, the old items stay,
        /// the new ones leave the context and the error goes on to the caller.
        /// </summary>
        public void InsertTaoBaoItems(List<TaoBaoItem> items, string nick)
        {
            DBProvider.Instance.Connection.Open();
            DbTransaction transaction = DBProvider.Instance.Connection.BeginTransaction();
            try
            {
                var oldItems = DBProvider.Instance.TaoBaoItems.Where(t => t.taobao_nick == nick);
                foreach (var item in oldItems)
                {
                    DBProvider.Instance.TaoBaoItems.DeleteObject(item);
                    skuProvider.Delete(item.num_iid);
                }
                DBProvider.Instance.SaveChanges();
                foreach (var item in items)
                {

                    DBProvider.Instance.TaoBaoItems.AddObject(item);
                    skuProvider.Insert(item.Skus);
                }
                DBProvider.Instance.SaveChanges();
                transaction.Commit();
            }
            catch (System.Exception ex)
            {
                transaction.Rollback();
                foreach (EntityObject entity in items.Concat<EntityObject>(items.SelectMany(t => t.Skus)).Where(t => t.EntityState != EntityState.Detached).ToList())
                    DBProvider.Instance.Detach(entity);
                AppLog.WriteError(ex);
                throw;
            }
            finally
            {
                DBProvider.Instance.Connection.Close();
            }
        }

        /// <summary>
        /// Gets all items.
        /// </summary>
        /// <param name="userNick">The user nick.</param>
        /// <returns></returns>
        public IQueryable<TaoBaoItem> GetAllItems(string userNick)
        {
            var items = DBProvider.Instance.TaoBaoItems.Where(t => t.taobao_nick == userNick).OrderByDescending(t => t.num_iid);

            AddSkuInfo(items);
            return items;
        }

        /// <summary>
        /// Gets all sale items.
        /// </summary>
        /// <param name="userNick">The user nick.</param>
        /// <returns></returns>
        public List<TaoBaoItem> GetAllSaleItems(string userNick)
        {
            var items = DBProvider.Instance.TaoBaoItems.Where(t => t.approve_status == "onsale" && t.taobao_nick == userNick);

            AddSkuInfo(items);
            return items.ToList();
        }

        /// <summary>
        /// Gets all inventory items.
        /// </summary>
        /// <param name="userNick">The user nick.</param>
        /// <returns></returns>
        public List<TaoBaoItem> GetAllInventoryItems(string userNick)
        {
            var items = DBProvider.Instance.TaoBaoItems.Where(t => t.approve_status == "instock" && t.taobao_nick == userNick);

            AddSkuInfo(items);
            return items.ToList();
        }

        /// <summary>
        /// 更新数据库.
        /// </summary>
        public void Update()
        {
            DBProvider.Instance.SaveChanges();
        }


        /// <summary>
        /// Gets the tao bao item by num iid.
        /// </summary>
        /// <param name="numIid">The num iid.</param>
        /// <returns></returns>
        public TaoBaoItem GetTaoBaoItemByNumIid(long numIid)
        {
            var item = DBProvider.Instance.TaoBaoItems.Where(t => t.num_iid == numIid).FirstOrDefault();

            if (item != null)
            {
                AddSkuInfo(item);
            }

            return item;
        }

        /// <summary>
        /// Deletes the item.
        /// </summary>
        /// <param name="numIid">The num iid.</param>
        public void DeleteItem(long numIid)
        {
            var item = DBProvider.Instance.TaoBaoItems.Where(t => t.num_iid == numIid).FirstOrDefault();
            if (item != null)
            {
                DBProvider.Instance.TaoBaoItems.DeleteObject(item);
                skuProvider.Delete(numIid);

                DBProvider.Instance.SaveChanges();
            }
        }

        /// <summary>
        /// Adds the sku info.
        /// </summary>
        /// <param name="items">The items.</param>
        private void AddSkuInfo(IQueryable<TaoBaoItem> items)
        {
            foreach (var item in items)
            {
                AddSkuInfo(item);
            }
        }

        /// <summary>
        /// Adds the sku info.
        /// </summary>
        /// <param name="item">The item.</param>
        private void AddSkuInfo(TaoBaoItem item)
        {
            item.Skus = skuProvider.GetSkusByNumIid(item.num_iid).ToList();
        }
    }
}
