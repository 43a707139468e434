/*
 * Reads and stores package rows through the shared DBProvider.Instance context. GetPackageInfo
 * yields a deferred query of packages with status 0. Add turns each PackageInfo into a Package
 * stamped with the given supplier id and status 0. GetPackageMonthList lists the distinct month
 * labels that Add wrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using QuaveTro.ApiClient.ShopExApi.Domain;
using QuaveTro.Common;

namespace QuaveTro.DAL
{
    public class PackageInfoProvider
    {
        public IQueryable<Package> GetPackageInfo()
        {
            return DBProvider.Instance.Packages.Where(m => m.status == 0);
        }

        /// <summary>
        /// All packages are saved in one SaveChanges. A non-numeric PackageId throws before that
        /// call, so the method returns false; on any failure the packages added so far leave the context.
        /// </summary>
        public bool Add(List<PackageInfo> modelList,int supplier_id)
        {
            try
            {
                foreach (PackageInfo model in modelList)
                {
                    // create_time is kept as text in yyyy-MM-dd HH:mm:ss form; month is the year,
                    // 年, the unpadded month number, then 月, so month 3 gives 3月.
                    Package package = new Package()
                    {
                        package_id = int.Parse(model.PackageId),
                        package_name = model.PackageName,
                        create_time = model.CreateTime4Net.ToString("yyyy-MM-dd HH:mm:ss"),
                        month = model.CreateTime4Net.Year.ToString() + "年" + model.CreateTime4Net.Month.ToString() + "月",
                        fileName = model.FileName,
                        supplier_id = supplier_id,
                        status = 0
                    };

                    DBProvider.Instance.Packages.AddObject(package);
                }

                DBProvider.Instance.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Every Package still in the Added state on the shared context is detached,
                // including any added outside this call.
                foreach (Package added in DBProvider.Instance.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Select(t => t.Entity).OfType<Package>().ToList())
                    DBProvider.Instance.Detach(added);
                // The exception is logged and not rethrown.
                AppLog.WriteError(ex, "");
                return false;
            }
        }

        public List<string> GetPackageMonthList()
        {
            // Months come from all packages whatever their status, in no set order.
            return DBProvider.Instance.Packages.Select(a => a.month).Distinct().ToList();
        }
    }
}
