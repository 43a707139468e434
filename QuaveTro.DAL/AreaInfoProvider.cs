/*
 * Builds a deferred query over the areas on the shared DBProvider.Instance context whose parent_id
 * is 1 or whose type is 3.
 */
using System.Linq;
using System.Linq.Expressions;
using QuaveTro.Common;

namespace QuaveTro.DAL
{
    public class AreaInfoProvider
    {
        public IQueryable<Area> GetAreaInfo()
        {
            return DBProvider.Instance.Areas.Where(area => area.parent_id == 1 || area.type == 3);
        }
    }
}
