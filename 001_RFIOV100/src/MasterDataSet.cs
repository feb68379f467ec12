using System.Data;
using System.Data.OleDb;

namespace RFIO_V100
{
    /// <summary>
    /// プロジェクトデータベース（Master000.accdb と同じ8テーブル）の型指定データセット。
    /// どのテーブルも列0がオートナンバーのID（主キー）。新しい行の仮IDは負の値で、Update で本当の番号になる。
    /// </summary>
    public partial class MasterDataSet : DataSet
    {
        public MasterDataTable RFIO装置登録 { get; private set; }
        public MasterDataTable RFIO装置設定 { get; private set; }
        public MasterDataTable 配線設計_登録 { get; private set; }
        public MasterDataTable 配線設計_設定 { get; private set; }
        public MasterDataTable パターン_登録 { get; private set; }
        public MasterDataTable プロジェクト情報 { get; private set; }
        public MasterDataTable 設定判断 { get; private set; }
        public MasterDataTable 無線装置型番 { get; private set; }

        public MasterDataSet()
        {
            this.DataSetName = "MasterDataSet";
            // Column count is ID plus 4 + 13 + 2 + 1, which gives 21 columns.
            this.RFIO装置登録 = this.Add("RFIO装置登録").S("型名", "名称", "無線ID_1CH", "無線ID_2CH")
                .I("Unit数", "Slot数", "Slot_データ", "有無", "予備1", "予備2", "種別", "送信出力", "CH0ｃｈ", "CH1ch", "CH0宛先", "CH1宛先", "中継機経由")
                .S("中継機1ID", "中継機2ID").I("MYNO");
            // ID plus 1 + 4 + 6 gives 12 columns.
            this.RFIO装置設定 = this.Add("RFIO装置設定").I("RFIO装置登録ID").S("名称", "略称", "上位ｱﾄﾞﾚｽ", "下位ｱﾄﾞﾚｽ")
                .I("ﾕﾆｯﾄ番号", "ｽﾛｯﾄ番号", "CH番号", "出力ｻｲｽﾞ", "入力ｻｲｽﾞ", "MYNO");
            this.配線設計_登録 = this.Add("配線設計_登録").I("RFIO装置登録ID").S("型名", "名称", "無線ID_1CH", "無線ID_2CH")
                .I("Unit数", "Slot数", "Slot_データ", "種別", "送信出力", "CH0ｃｈ", "CH1ch", "CH0宛先", "CH1宛先", "中継機経由")
                .S("中継機1ID", "中継機2ID").I("MYNO", "有無").S("予備1", "予備2", "予備3");
            // ID plus 1 + 4 + 4 + 2 + 3 + 3 + 1 gives 19 columns, indexed 0 to 18.
            this.配線設計_設定 = this.Add("配線設計_設定").I("配線設計_登録ID").S("型名", "名称", "無線ID_1CH", "無線ID_2CH")
                .I("Unit番号", "Slot番号", "Port番号", "方向").S("初期値", "端子名称").I("PARAM1", "PARAM2", "相手端子")
                .S("OPTION1_STR", "OPTION2_STR", "OPTION3_STR").I("MYNO");
            this.パターン_登録 = this.Add("パターン_登録").I("GRP", "CODE", "TIME", "CYCLE", "DUTY", "REPEATE")
                .S("RESERVE1", "RESERVE2", "RESERVE3").I("MYNO");
            this.プロジェクト情報 = this.Add("プロジェクト情報").S("プロジェクト名", "作成年月日", "作成者").I("MYNO")
                .S("RFIOパージョン番号").I("新規フラグ");
            this.設定判断 = this.Add("設定判断").I("RFIO装置登録", "RFIO装置設定", "配線設計_登録", "配線設計_信号論理",
                "配線設計_入力_出力設定", "配線設計_RF端末_RF端末", "配線設計_出力設計", "種別", "予備１", "予備２", "MYNO");
            this.無線装置型番 = this.Add("無線装置型番").S("型名", "略称").I("種別", "MYNO");
        }

        private MasterDataTable Add(string tableName)
        {
            MasterDataTable table = new MasterDataTable(tableName);
            // The ID is added before any other column, so it is always column 0.
            DataColumn id = table.Columns.Add("ID", typeof(int));
            id.AutoIncrement = true;
            // With seed -1 and step -1, the first three rows added locally get IDs -1, -2 and -3.
            id.AutoIncrementSeed = -1;
            id.AutoIncrementStep = -1;
            // The primary key makes the table reject duplicate IDs and lets rows be looked up by
            // ID.
            table.PrimaryKey = new DataColumn[] { id };
            this.Tables.Add(table);
            return table;
        }

        public class MasterDataTable : DataTable
        {
            public MasterDataTable(string tableName) : base(tableName) { }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Appends int columns in argument order and returns the same table so calls can be
            /// chained; the order decides the column indexes.
            /// </summary>
            internal MasterDataTable I(params string[] names)
            {
                foreach (string name in names) this.Columns.Add(name, typeof(int));
                return this;
            }

            internal MasterDataTable S(params string[] names)
            {
                foreach (string name in names) this.Columns.Add(name, typeof(string));
                return this;
            }
        }
    }
}

namespace RFIO_V100.MasterDataSetTableAdapters
{
    /// <summary>
    /// 1テーブル分の TableAdapter。「SELECT * FROM テーブル」で読み込み、書き戻しのコマンドは OleDbCommandBuilder に任せる。
    /// </summary>
    public class MasterTableAdapter : System.ComponentModel.Component
    {
        private readonly OleDbDataAdapter m_Adapter;

        public MasterTableAdapter(string tableName)
        {
            // The connection starts empty, so the query cannot run until ConnectionString is
            // assigned. Rows from SELECT * are matched to the existing columns by name.
            this.m_Adapter = new OleDbDataAdapter("SELECT * FROM " + tableName, new OleDbConnection());
            // The command builder stays attached to the adapter, so it can also generate insert
            // and delete commands during Update.
            this.m_Adapter.UpdateCommand = new OleDbCommandBuilder(this.m_Adapter).GetUpdateCommand();
        }

        internal string ConnectionString
        {
            get { return this.m_Adapter.SelectCommand.Connection.ConnectionString; }
            set { this.m_Adapter.SelectCommand.Connection.ConnectionString = value; }
        }

        public int Fill(DataTable dataTable)
        {
            // The table is cleared first, so rows deleted in the database do not stay behind after
            // a re-read. The return value is the number of rows loaded.
            dataTable.Clear();
            return this.m_Adapter.Fill(dataTable);
        }

        public int Update(DataTable dataTable)
        {
            // Sends the table's pending inserts, updates and deletes to the database and returns
            // the number of rows affected.
            return this.m_Adapter.Update(dataTable);
        }
    }
}
