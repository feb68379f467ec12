// Stand-in for the Access database engine behind System.Data.OleDb (Provider=Microsoft.ACE.OLEDB.12.0),
// which does not exist on Linux and which Mono's System.Data.OleDb does not implement. Compiled into
// RFIO_V100 so that these types take the place of the framework's (warning CS0436).
// A database file (the path after "Data Source=") is one DataSet XML file with its schema. Fill reads the
// table named in "SELECT * FROM <table>" from the file every time; Update writes the changed rows back
// to the file before it returns. The auto-number counter of a table is kept in its schema
// (AutoIncrementSeed = the next number), so deleted numbers are not given out again, as in Access.
// The same data always gives the same bytes.
using System.Data.Common;
using System.IO;

namespace System.Data.OleDb
{
    internal class OleDbConnection : IDisposable
    {
        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }
        public void Dispose() { }

        /// <summary>The database file named by "Data Source=".</summary>
        internal string DataSource
        {
            get { return (string)new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"]; }
        }

        internal DataSet Load()
        {
            DataSet ds = new DataSet();
            using (FileStream fs = new FileStream(DataSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                ds.ReadXml(fs, XmlReadMode.ReadSchema);
            }
            return ds;
        }

        internal static void Save(DataSet ds, string path, FileMode mode)
        {
            using (FileStream fs = new FileStream(path, mode, FileAccess.Write))
            {
                ds.WriteXml(fs, XmlWriteMode.WriteSchema);
            }
        }
    }

    internal class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }
        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public void Dispose() { }
    }

    /// <summary>Only "SELECT * FROM &lt;table&gt;" is understood; Update writes the changes of that table.</summary>
    internal class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }
        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand UpdateCommand { get; set; }
        public void Dispose() { }

        private string TableName
        {
            get
            {
                string sql = SelectCommand.CommandText.Trim().TrimEnd(';');
                int from = sql.ToUpperInvariant().IndexOf(" FROM ");
                if (!sql.StartsWith("SELECT * ", StringComparison.OrdinalIgnoreCase) || from < 0)
                {
                    throw new NotSupportedException(sql);
                }
                return sql.Substring(from + 6).Trim().Trim('[', ']');
            }
        }

        private DataTable StoredTable(DataSet ds)
        {
            DataTable stored = ds.Tables[TableName];
            if (stored == null)
            {
                throw new InvalidOperationException("no table " + TableName + " in " + SelectCommand.Connection.DataSource);
            }
            return stored;
        }

        /// <summary>Adds the stored rows of the table to dataTable (columns by name) as unchanged rows.</summary>
        public int Fill(DataTable dataTable)
        {
            DataTable stored = StoredTable(SelectCommand.Connection.Load());
            if (dataTable.Columns.Count == 0)
            {
                foreach (DataColumn c in stored.Columns)
                {
                    dataTable.Columns.Add(c.ColumnName, c.DataType);
                }
            }
            dataTable.BeginLoadData();
            foreach (DataRow r in stored.Rows)
            {
                object[] values = new object[dataTable.Columns.Count];
                for (int i = 0; i < values.Length; i++)
                {
                    string name = dataTable.Columns[i].ColumnName;
                    values[i] = stored.Columns.Contains(name) ? r[name] : null;
                }
                dataTable.LoadDataRow(values, true);
            }
            dataTable.EndLoadData();
            return stored.Rows.Count;
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of dataTable to the file, then accepts them. An added row
        /// gets the next auto-number (also in dataTable); a changed or deleted row is found by its original key.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            DataSet ds = SelectCommand.Connection.Load();
            DataTable stored = StoredTable(ds);
            DataColumn key = stored.PrimaryKey[0];
            DataRow[] rows = new DataRow[dataTable.Rows.Count];
            dataTable.Rows.CopyTo(rows, 0);
            int count = 0;
            foreach (DataRow r in rows)
            {
                if (r.RowState == DataRowState.Unchanged || r.RowState == DataRowState.Detached)
                {
                    continue;
                }
                DataRow s;
                if (r.RowState == DataRowState.Added)
                {
                    s = stored.NewRow();
                    if (key.AutoIncrement)
                    {
                        s[key] = Convert.ChangeType(key.AutoIncrementSeed, key.DataType);
                        key.AutoIncrementSeed += 1;
                        r[key.ColumnName] = s[key];
                    }
                    stored.Rows.Add(s);
                }
                else
                {
                    s = stored.Rows.Find(r[key.ColumnName, DataRowVersion.Original]);
                    if (s == null)
                    {
                        throw new DBConcurrencyException("no row " + r[key.ColumnName, DataRowVersion.Original] + " in " + TableName);
                    }
                }
                if (r.RowState == DataRowState.Deleted)
                {
                    s.Delete();
                }
                else
                {
                    foreach (DataColumn c in dataTable.Columns)
                    {
                        if (c.ColumnName != key.ColumnName && stored.Columns.Contains(c.ColumnName))
                        {
                            s[c.ColumnName] = r[c];
                        }
                    }
                }
                r.AcceptChanges();
                count++;
            }
            ds.AcceptChanges();
            OleDbConnection.Save(ds, SelectCommand.Connection.DataSource, FileMode.Create);
            return count;
        }
    }

    /// <summary>The adapter above writes the changes itself, so the command is only a placeholder.</summary>
    internal class OleDbCommandBuilder : IDisposable
    {
        private readonly OleDbDataAdapter m_Adapter;
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { m_Adapter = adapter; }
        public OleDbCommand GetUpdateCommand() { return new OleDbCommand("UPDATE", m_Adapter.SelectCommand.Connection); }
        public void Dispose() { }
    }
}
