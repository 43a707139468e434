/*
 * Returns the Goods set of the shared DBProvider.Instance as an unfiltered, deferred query that
 * callers can narrow before it runs.
 */
using System.Linq;

namespace QuaveTro.DAL
{
    public class GoodInfoProvider
    {
        /// <summary>
        /// 获得产品数据
        /// </summary>
        /// <returns></returns>
        public IQueryable<Good> GetGoodsInfo()
        {
            return DBProvider.Instance.Goods;
        }

    }
}
