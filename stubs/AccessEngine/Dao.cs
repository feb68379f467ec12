// Stand-in for DAO's database compaction (Microsoft.Office.Interop.Access.Dao, a COM library of Access that
// does not exist here). CompactDatabase writes the data of the source database file (see OleDb.cs) to a new
// target file and, as Access does, restarts each table's auto-number after its highest number in use.
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Microsoft.Office.Interop.Access.Dao
{
    internal interface DBEngine
    {
        void CompactDatabase(string SrcName, string DstName, object DstLocale, object Options, object SrcLocale);
    }

    internal class DBEngineClass : DBEngine
    {
        public void CompactDatabase(string SrcName, string DstName, object DstLocale, object Options, object SrcLocale)
        {
            DataSet ds = new OleDbConnection("Data Source=" + SrcName).Load();
            foreach (DataTable t in ds.Tables)
            {
                foreach (DataColumn c in t.Columns)
                {
                    if (c.AutoIncrement)
                    {
                        long next = 1;
                        foreach (DataRow r in t.Rows)
                        {
                            next = System.Math.Max(next, System.Convert.ToInt64(r[c]) + 1);
                        }
                        c.AutoIncrementSeed = next;
                    }
                }
            }
            OleDbConnection.Save(ds, DstName, FileMode.CreateNew);
        }
    }
}
