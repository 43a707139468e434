using System.Data.EntityClient;
using Data.DBContent;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using QuaveTro.Common;
using System.Windows.Forms;
namespace QuaveTro.DAL
{
    public class DBProvider
    {
        private static string connection = string.Format("metadata=res://*/tools.csdl|res://*/tools.ssdl|res://*/tools.msl;provider=System.Data.SQLite;provider connection string='data source={0}\\data\\{1};Password=DB_PASSWORD_PLACEHOLDER';", Application.StartupPath, "tools.tl");
        private static readonly object lockObj = new object();
        private static ToolsEntities _instance = null;

        private DBProvider()
        { }
        public static ToolsEntities Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (lockObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new ToolsEntities(connection);

                        }
                    }
                }
                return _instance;
            }
        }
    }
}
