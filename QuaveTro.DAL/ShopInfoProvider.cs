using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using QuaveTro.Common;

namespace QuaveTro.DAL
{
    public class ShopInfoProvider
    {
        /// <summary>
        /// Matches on taobao_nick only; returns null when no shop has that nick.
        /// </summary>
        public ShopInfo GetShopInfo(string taobaoNick)
        {
            return DBProvider.Instance.ShopInfoes.FirstOrDefault(t => t.taobao_nick == taobaoNick);
        }

        /// <summary>
        /// Upsert keyed by taobao_nick: adds the entity if new, otherwise copies the fee and
        /// setting fields onto the tracked row. An exception is logged and goes on to the caller; a
        /// new entity that failed leaves the context.
        /// </summary>
        public void Update(ShopInfo entity)
        {
            try
            {
                ShopInfo existingShop = GetShopInfo(entity.taobao_nick);
                if (existingShop == null)
                    DBProvider.Instance.ShopInfoes.AddObject(entity);
                else
                {
                    existingShop.ems_fee = entity.ems_fee;
                    existingShop.express_fee = entity.express_fee;
                    existingShop.is_xinpin = entity.is_xinpin;
                    existingShop.location = entity.location;
                    existingShop.post_fee = entity.post_fee;
                    existingShop.valid_thru = entity.valid_thru;
                    existingShop.type = entity.type;
                }

                DBProvider.Instance.SaveChanges();
            }
            catch(Exception ex)
            {
                if (entity.EntityState == EntityState.Added)
                    DBProvider.Instance.Detach(entity);
                AppLog.WriteError(ex, "");
                throw;
            }
        }
    }
}
