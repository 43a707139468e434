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
                ShopInfo tempEntity = GetShopInfo(entity.taobao_nick);
                if (tempEntity == null)
                    DBProvider.Instance.ShopInfoes.AddObject(entity);
                else
                {
                    tempEntity.ems_fee = entity.ems_fee;
                    tempEntity.express_fee = entity.express_fee;
                    tempEntity.is_xinpin = entity.is_xinpin;
                    tempEntity.location = entity.location;
                    tempEntity.post_fee = entity.post_fee;
                    tempEntity.valid_thru = entity.valid_thru;
                    tempEntity.type = entity.type;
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
