/*
 * Keeps one login record per email on this machine, matched by the local MAC address. UpdateLog
 * looks the record up and either refreshes it or hands off to the private Add to create it. Both
 * paths store an MD5 of the password joined with the MAC, and keep the plain password only when
 * remembering is on. Failures are logged and reported as false rather than thrown.
 */
using System;
using System.Linq;
using QuaveTro.Common;
namespace QuaveTro.DAL
{
    public class UserInfoProvider
    {
        /// <summary>
        /// Read once when the class is first used; every lookup here filters on it, so records
        /// written on other machines are never returned.
        /// </summary>
        private static string mac = HostHelper.getLocalMac();

        public IQueryable<UserInfo> GetLastUserInfoList(int count)
        {
            // Deferred query that runs only when enumerated; for example, count 3 gives this
            // machine's three latest logins, newest first, and count 0 gives none.
            return DBProvider.Instance.UserInfoes.Where(t => t.Mac == mac).OrderByDescending(t => t.LastLoginTime).Take(count);


        }
        /// <summary>
        /// 添加Log.
        /// </summary>
        /// <param name="emailName">Name of the user.</param>
        /// <param name="password">The pass word.</param>
        /// <returns></returns>
        private bool Add(string emailName, string password, bool isRememberPwd, bool isAutoLogin)
        {
            try
            {
                // The Mac stored here is what later lookups compare against the cached mac field.
                var mac = QuaveTro.Common.HostHelper.getLocalMac();
                UserInfo userInfo = new UserInfo()
                {
                    EmailName = emailName,
                    // The password itself is kept only when the user asks to remember it.
                    Password = isRememberPwd ? password : null,
                    SafePassword = SecurityHelper.GetMD5(password + HostHelper.getLocalMac(), false, false),
                    IsRememberPassword = isRememberPwd,
                    IsAutoLogin = isAutoLogin,
                    CreateDate = DateTime.Now,
                    LastLoginTime = DateTime.Now,
                    Mac = mac
                };
                DBProvider.Instance.UserInfoes.AddObject(userInfo);
                // Any exception from here is caught below, logged, and turned into a false result.
                DBProvider.Instance.SaveChanges();

                AppLog.WriteLog("用户" + emailName + "添加成功，是否记住密码" + isRememberPwd + "，是否自动登录" + isAutoLogin + "~~");
                return true;
            }
            catch (System.Exception ex)
            {
                AppLog.WriteError(ex);
                return false;
            }
        }

        /// <summary>
        /// 添加登陆.
        /// </summary>
        /// <param name="emailName">Name of the user.</param>
        /// <param name="password">The pass word.</param>
        /// <returns></returns>
        public bool UpdateLog(string emailName, string password, bool isRememberPwd, bool isAutoLogin)
        {
            try
            {
                // Email and MAC together form the key, so the same email on another machine leads
                // to a new row.
                var userInfo = DBProvider.Instance.UserInfoes.Where(t => t.EmailName == emailName && t.Mac == mac).FirstOrDefault();

                if (userInfo == null)
                {
                    // No record yet for this email on this machine, so the result is Add's own
                    // success flag.
                    return Add(emailName, password, isRememberPwd, isAutoLogin);
                }
                else
                {
                    userInfo.IsRememberPassword = isRememberPwd;
                    userInfo.IsAutoLogin = isAutoLogin;
                    userInfo.LastLoginTime = DateTime.Now;
                    // Turning remembering off clears any plain password stored earlier.
                    userInfo.Password = isRememberPwd ? password : null;
                    // The hash is refreshed on every login, whether or not the password is
                    // remembered.
                    userInfo.SafePassword = SecurityHelper.GetMD5(password + HostHelper.getLocalMac(), false, false);
                    DBProvider.Instance.SaveChanges();
                    return true;
                }

            }
            catch (System.Exception ex)
            {
                // Failures, including those from the lookup query, are logged and reported as
                // false.
                AppLog.WriteError(ex);
                return false;
            }
        }
    }
}
