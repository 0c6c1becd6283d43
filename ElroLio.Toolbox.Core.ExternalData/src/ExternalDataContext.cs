/*
 * Maps classes marked with [Table] and [Column] attributes onto tables reached through one
 * DbConnection, and tracks the rows it reads so that edits can be written back.
 * ExternalDataContext owns the connection and builds every command. Each Table<T> finds its
 * columns by reflection once, loads all rows whenever it is enumerated, and keeps each row and a
 * snapshot of its values by primary key. On Submit it turns pending inserts and changed values
 * into INSERT and UPDATE statements. Queries over a table run in memory on the rows read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ElroLio.Toolbox.Core.ExternalData
{
    /// <summary>
    /// The data context of the local database: its tables, mapped by their [Table]/[Column] attributes, with the
    /// calls the program makes (queries over Table, InsertOnSubmit, InsertAllOnSubmit, SubmitChanges, ExecuteCommand).
    /// </summary>
    public class ExternalDataContext
    {
        private readonly DbConnection m_Connection;

        public ExternalDataContext(DbConnection Connection)
        {
            // The connection is never opened or closed here; every command runs on it as it
            // stands.
            m_Connection = Connection;
            ApplicationRegistry = new Table<ApplicationRegistry>(this);
            UserDevices = new Table<UserDevices>(this);
            SupportedAddons = new Table<SupportedAddons>(this);
            OBD2Scaling = new Table<OBD2Scaling>(this);
        }

        public Table<ApplicationRegistry> ApplicationRegistry { get; private set; }
        public Table<UserDevices> UserDevices { get; private set; }
        public Table<SupportedAddons> SupportedAddons { get; private set; }
        public Table<OBD2Scaling> OBD2Scaling { get; private set; }

        /// <summary>Runs a command; {0}, {1}, ... in the text are passed as parameters.</summary>
        public int ExecuteCommand(string Command, params object[] Parameters)
        {
            // Each {n} placeholder becomes @pn, the name CreateCommand gives the n-th argument:
            // "DELETE FROM T WHERE Id = {0}" runs as "... Id = @p0" bound to the first argument.
            using (DbCommand Cmd = CreateCommand(Regex.Replace(Command, @"\{(\d+)\}", "@p$1"), Parameters))
            {
                return Cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Writes the pending inserts and the changed values of the rows read, in one transaction.</summary>
        public void SubmitChanges()
        {
            using (DbTransaction Transaction = m_Connection.BeginTransaction())
            {
                // Tables are written in this fixed order, and within each table its inserts go
                // before its updates.
                ApplicationRegistry.Submit();
                UserDevices.Submit();
                SupportedAddons.Submit();
                OBD2Scaling.Submit();
                Transaction.Commit();
            }
        }

        internal DbCommand CreateCommand(string Text, IList<object> Parameters)
        {
            DbCommand Cmd = m_Connection.CreateCommand();
            Cmd.CommandText = Text;
            // Parameters are named @p0, @p1, ... by index, the names ExecuteCommand and
            // Table<T>.Submit write into their SQL; a null value is sent as DBNull so the column
            // receives SQL NULL.
            for (int i = 0; i < Parameters.Count; i++)
            {
                DbParameter P = Cmd.CreateParameter();
                P.ParameterName = "@p" + i;
                P.Value = Parameters[i] ?? DBNull.Value;
                Cmd.Parameters.Add(P);
            }
            return Cmd;
        }
    }

    /// <summary>One table of the local database. Rows read are kept by key, so changes to them are written by SubmitChanges.</summary>
    public class Table<T> : IEnumerable<T> where T : class, new()
    {
        /// <summary>
        /// Binds one mapped member to a column; when [Column] names a Storage field, Member is that
        /// field, so reads and writes go to it directly and not through the attributed member.
        /// </summary>
        private sealed class Column
        {
            public string Name;
            public MemberInfo Member;
            public bool IsKey, IsDbGenerated;

            public Type Type { get { return Member is FieldInfo ? ((FieldInfo)Member).FieldType : ((PropertyInfo)Member).PropertyType; } }
            public object Get(T Row) { return Member is FieldInfo ? ((FieldInfo)Member).GetValue(Row) : ((PropertyInfo)Member).GetValue(Row, null); }

            public void Set(T Row, object Value)
            {
                // Conversion targets the underlying type of a nullable member: an int? member
                // given a long 5 by the reader receives int 5, and DBNull becomes null.
                Type Target = Nullable.GetUnderlyingType(Type) ?? Type;
                if (Value == DBNull.Value) { Value = null; }
                else if (!Target.IsInstanceOfType(Value)) { Value = Convert.ChangeType(Value, Target, CultureInfo.InvariantCulture); }
                if (Member is FieldInfo) ((FieldInfo)Member).SetValue(Row, Value); else ((PropertyInfo)Member).SetValue(Row, Value, null);
            }
        }

        private readonly ExternalDataContext m_Context;
        private readonly string m_Name;
        private readonly List<Column> m_Columns = new List<Column>();
        private readonly Column m_Key;
        /// <summary>
        /// Identity map from primary key to the one instance handed out for that row.
        /// </summary>
        private readonly Dictionary<object, T> m_Rows = new Dictionary<object, T>();
        /// <summary>
        /// Column values per key as last read or written, in m_Columns order, against which Submit
        /// detects changes.
        /// </summary>
        private readonly Dictionary<object, object[]> m_Original = new Dictionary<object, object[]>();
        /// <summary>
        /// Rows queued for INSERT; they are not added to m_Rows, so their later edits are tracked
        /// only once they are read back.
        /// </summary>
        private readonly List<T> m_Inserts = new List<T>();

        internal Table(ExternalDataContext Context)
        {
            m_Context = Context;
            TableAttribute Table = (TableAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(TableAttribute));
            m_Name = Table != null && Table.Name != null ? Table.Name : typeof(T).Name;
            const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (MemberInfo Member in typeof(T).GetMembers(All))
            {
                ColumnAttribute Attr = (ColumnAttribute)Attribute.GetCustomAttribute(Member, typeof(ColumnAttribute));
                if (Attr == null) continue;
                Column C = new Column
                {
                    Name = Attr.Name ?? Member.Name,
                    Member = Attr.Storage != null ? typeof(T).GetField(Attr.Storage, All) : Member,
                    IsKey = Attr.IsPrimaryKey,
                    IsDbGenerated = Attr.IsDbGenerated
                };
                m_Columns.Add(C);
                // If several members are marked IsPrimaryKey, the last one reflected becomes
                // m_Key.
                if (C.IsKey) m_Key = C;
            }
        }

        public void InsertOnSubmit(T Entity)
        {
            m_Inserts.Add(Entity);
        }

        public void InsertAllOnSubmit(IEnumerable<T> Entities)
        {
            m_Inserts.AddRange(Entities);
        }

        public IEnumerator<T> GetEnumerator()
        {
            List<T> Result = new List<T>();
            // Every mapped column is selected by quoted name in m_Columns order, so reader field i
            // fills m_Columns[i].
            string Names = string.Join(", ", m_Columns.Select(c => "\"" + c.Name + "\""));
            using (DbCommand Cmd = m_Context.CreateCommand("SELECT " + Names + " FROM " + m_Name, new object[0]))
            using (DbDataReader Reader = Cmd.ExecuteReader())
            {
                while (Reader.Read())
                {
                    T Row = new T();
                    for (int i = 0; i < m_Columns.Count; i++) m_Columns[i].Set(Row, Reader.GetValue(i));
                    object Key = m_Key.Get(Row);
                    T Known;
                    // A row whose key is already tracked yields the existing instance and the
                    // freshly read values are dropped, so unsubmitted edits survive a new query
                    // and every query returns the same object for a row.
                    if (m_Rows.TryGetValue(Key, out Known)) { Row = Known; }
                    else
                    {
                        m_Rows[Key] = Row;
                        m_Original[Key] = Values(Row);
                    }
                    Result.Add(Row);
                }
            }
            return Result.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Submit()
        {
            foreach (T Row in m_Inserts)
            {
                // Database-generated columns are left out: with columns Id (generated), Name and
                // Port the text is INSERT INTO T ("Name", "Port") VALUES (@p0, @p1).
                List<Column> Cols = m_Columns.Where(c => !c.IsDbGenerated).ToList();
                string Text = "INSERT INTO " + m_Name + " (" + string.Join(", ", Cols.Select(c => "\"" + c.Name + "\"")) + ") VALUES (" +
                              string.Join(", ", Cols.Select((c, i) => "@p" + i)) + ")";
                using (DbCommand Cmd = m_Context.CreateCommand(Text, Cols.Select(c => c.Get(Row)).ToList()))
                    Cmd.ExecuteNonQuery();
            }
            m_Inserts.Clear();

            foreach (KeyValuePair<object, T> Pair in m_Rows)
            {
                T Row = Pair.Value;
                object[] Before = m_Original[Pair.Key];
                object[] Now = Values(Row);
                List<int> Changed = Enumerable.Range(0, m_Columns.Count).Where(i => !Equals(Before[i], Now[i])).ToList();
                if (Changed.Count == 0) continue;
                List<object> Args = Changed.Select(i => Now[i]).ToList();
                Args.Add(Pair.Key);
                // Changed columns are numbered in order and the key takes the next number: with
                // columns 1 and 3 changed the text is SET "c1" = @p0, "c3" = @p1 WHERE "key" =
                // @p2, matching Args [Now[1], Now[3], key].
                string Text = "UPDATE " + m_Name + " SET " + string.Join(", ", Changed.Select((c, i) => "\"" + m_Columns[c].Name + "\" = @p" + i)) +
                              " WHERE \"" + m_Key.Name + "\" = @p" + Changed.Count;
                using (DbCommand Cmd = m_Context.CreateCommand(Text, Args))
                    Cmd.ExecuteNonQuery();
                // The snapshot moves forward, so the next Submit writes only changes made after
                // this one.
                m_Original[Pair.Key] = Now;
            }
        }

        private object[] Values(T Row)
        {
            return m_Columns.Select(c => c.Get(Row)).ToArray();
        }
    }
}
