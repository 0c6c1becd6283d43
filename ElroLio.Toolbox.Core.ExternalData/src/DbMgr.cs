using System;
using System.Configuration;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace ElroLio.Toolbox.Core.ExternalData
{
    /// <summary>
    /// The program's local database (SQLite): the application registry (ApplicationKeys, IRegistry) and the
    /// users' device rights. Folder 010 calls it DbMgr, ApplicationKeys calls it DbManager; both are this one.
    /// </summary>
    public class DbMgr
    {
        // IDs of the registry rows the trial clock keeps (rows made by the schema).
        public const int DBIDate = 1;
        public const int DBCDate = 2;
        public const int DBPass = 3;

        /// <summary>The database file; when null, StartDatabase puts it beside the user's settings.</summary>
        public static string DatabasePath;

        private static DbMgr m_Instance;
        // StartDatabase runs on the splash screen's worker while the windows may already use Instance.
        private static readonly object m_Lock = new object();
        private readonly SqliteConnection m_Connection;
        private string m_Path;

        private DbMgr(SqliteConnection Connection)
        {
            m_Connection = Connection;
            DBC = new ExternalDataContext(Connection);
            IRegistry = new ApplicationKeys();
            ToolBoxEnhancements = new ToolBoxEnhancements();
        }

        public static DbMgr Instance
        {
            get
            {
                lock (m_Lock)
                {
                    if (m_Instance == null) { StartDatabase(); }
                    return m_Instance;
                }
            }
        }

        /// <summary>
        /// Opens the database at DatabasePath unless it is open already (closing one open at another path); on first
        /// start the file is created with the schema that ships in this assembly (ExternalData.sql).
        /// </summary>
        public static void StartDatabase()
        {
            lock (m_Lock) { Open(); }
        }

        private static void Open()
        {
            if (DatabasePath == null)
            {
                string Settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                DatabasePath = Path.Combine(Path.GetDirectoryName(Settings), "ExternalData.db3");
            }
            if (m_Instance != null)
            {
                if (m_Instance.m_Path == DatabasePath) return;
                m_Instance.m_Connection.Dispose();
            }

            bool Created = !File.Exists(DatabasePath);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DatabasePath)));
            SqliteConnection Connection = new SqliteConnection("Data Source=" + DatabasePath);
            Connection.Open();
            if (Created)
            {
                using (Stream Schema = typeof(DbMgr).Assembly.GetManifestResourceStream("ElroLio.Toolbox.Core.ExternalData.ExternalData.sql"))
                using (StreamReader Reader = new StreamReader(Schema))
                using (SqliteCommand Command = Connection.CreateCommand())
                {
                    Command.CommandText = Reader.ReadToEnd();
                    Command.ExecuteNonQuery();
                }
            }
            m_Instance = new DbMgr(Connection) { m_Path = DatabasePath };
        }

        public ExternalDataContext DBC { get; private set; }
        public ApplicationKeys IRegistry { get; private set; }
        public ToolBoxEnhancements ToolBoxEnhancements { get; private set; }

        public Table<OBD2Scaling> GetData()
        {
            return DBC.OBD2Scaling;
        }
    }

    /// <summary>The add-ons the toolbox offers (the main window's enhancement list).</summary>
    public class ToolBoxEnhancements
    {
        public SupportedAddons[] GetSupportedAddons()
        {
            return DbMgr.Instance.DBC.SupportedAddons.OrderBy(c => c.ID).ToArray();
        }
    }

    [Table(Name = "main.ApplicationRegistry")]
    public class ApplicationRegistry
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column(CanBeNull = false)] public string Name { get; set; }
        [Column] public string Value { get; set; }
    }

    [Table(Name = "main.SupportedAddons")]
    public class SupportedAddons
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column(CanBeNull = false)] public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    [Table(Name = "main.OBD2Scaling")]
    public class OBD2Scaling
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public double Minimum { get; set; }
        [Column] public double Maximum { get; set; }
        [Column] public double Offset { get; set; }
        [Column] public double Multiplier { get; set; }
        [Column] public string Units { get; set; }
    }
}
