using System.Data.EntityClient;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using QuaveTro.Common;
using System.Windows.Forms;
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
namespace QuaveTro.DAL
{
    public class DBProvider
    {
        // The model's assembly is named: with res://*/ Mono's EF looks for ASP.NET, whose start-up replaces the
        // program's configuration system, so appSettings (every service URL) read empty after the first context.
        private static string connection = string.Format("metadata=res://QuaveTro.DAL/tools.csdl|res://QuaveTro.DAL/tools.ssdl|res://QuaveTro.DAL/tools.msl;provider=System.Data.SQLite;provider connection string='data source={0}';", Path.Combine(Application.StartupPath, "data", "tools.tl"));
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
                            Prepare();
                            _instance = new ToolsEntities(connection);

                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Lets Mono's System.Data.Entity find its schema resources in edm\System.Data.Entity.dll, and creates
        /// the data file from tools.sql when it is missing.
        /// </summary>
        private static void Prepare()
        {
            if (Type.GetType("Mono.Runtime") != null)
                AppDomain.CurrentDomain.ResourceResolve += (sender, e) => e.Name.StartsWith("System.Data.Resources.") ? Assembly.ReflectionOnlyLoadFrom(Path.Combine(Application.StartupPath, "edm", "System.Data.Entity.dll")) : null;
            string file = Path.Combine(Application.StartupPath, "data", "tools.tl");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (StreamReader reader = new StreamReader(typeof(DBProvider).Assembly.GetManifestResourceStream("tools.sql")))
                using (SQLiteConnection db = new SQLiteConnection("data source=" + file))
                using (SQLiteCommand command = new SQLiteCommand(reader.ReadToEnd(), db))
                {
                    db.Open();
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
