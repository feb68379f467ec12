using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RFIO_V100.MasterDataSetTableAdapters;

namespace RFIO_V100.Forms
{
    partial class Form_DB
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RFIO_V100.MasterDataSet masterDataSet;
        private MasterTableAdapter rFIO装置登録TableAdapter;
        private MasterTableAdapter rFIO装置設定TableAdapter;
        private MasterTableAdapter 配線設計_登録TableAdapter;
        private MasterTableAdapter 配線設計_設定TableAdapter;
        private MasterTableAdapter パターン_登録TableAdapter;
        private MasterTableAdapter プロジェクト情報TableAdapter;
        private MasterTableAdapter 設定判断TableAdapter;
        private MasterTableAdapter 無線装置型番TableAdapter;
        private System.Windows.Forms.BindingSource rFIO装置登録BindingSource;
        private System.Windows.Forms.BindingSource rFIO装置設定BindingSource;
        private System.Windows.Forms.BindingSource 配線設計_登録BindingSource;
        private System.Windows.Forms.BindingSource 配線設計_設定BindingSource;
        private System.Windows.Forms.BindingSource パターン_登録BindingSource;
        private System.Windows.Forms.BindingSource プロジェクト情報BindingSource;
        private System.Windows.Forms.BindingSource 設定判断BindingSource;
        private System.Windows.Forms.BindingSource 無線装置型番BindingSource;
        private System.Windows.Forms.DataGridView rFIO装置登録DataGridView;
        private System.Windows.Forms.DataGridView rFIO装置設定DataGridView;
        private System.Windows.Forms.DataGridView 配線設計_登録DataGridView;
        private System.Windows.Forms.DataGridView 配線設計_設定DataGridView;
        private System.Windows.Forms.DataGridView パターン_登録DataGridView;
        private System.Windows.Forms.DataGridView プロジェクト情報DataGridView;
        private System.Windows.Forms.DataGridView 設定判断DataGridView;

        // 装置設定・配線設計_設定の再作成前の退避（列数は各テーブルの列数）
        private object[,] m_EquipSaveObject = new object[0, 12];
        private int m_EquipSaveObject_SaveCount = 0;
        private object[,] m_EquipSaveObject2 = new object[0, 19];
        private int m_EquipSaveObject_SaveCount2 = 0;

        // F00110 バックアップ
        private object[,] m_F00110_DataBackup_装置登録 = new object[0, 21];
        private int m_F00110_DataBackup_装置登録_LCnt = 0;
        private int m_F00110_DataBackup_装置登録_RCnt = 0;
        private object[,] m_F00110_DataBackup_装置設定 = new object[0, 12];
        private int m_F00110_DataBackup_装置設定_LCnt = 0;
        private int m_F00110_DataBackup_装置設定_RCnt = 0;

        // 対応テーブル（各テーブルの列名を列順に並べたもの）
        private ColNum[] TableDummy = new ColNum[0];
        private ColNum[] TableDevSetting;
        private ColNum[] TableDevAdd;
        private ColNum[] TablePattern;
        private ColNum[] TableProject;
        private ColNum[] TableJudge;
        private ColNum[] TableLineSetting;
        private ColNum[] TableLineAdd;
        private ColNum[] TableDevType;

        private enum enumResult { RES_ERROR = 0, RES_OK = 1 }
        private enum enumKubun { OUT = 0, IN = 1 }
        private enum enumRfioCmd { Const_8C5M_Satellite = 1, Const_8C5M_Satellite2 = 2 }
        // 配線設計_設定の列番号
        private enum enumColumn_会社本体
        {
            col_ID = 0, col_RfioDevSettingID = 1, col_系列名称 = 2, col_装置名称 = 3, col_無線ID_1CH = 4, col_無線ID_2CH = 5,
            col_ﾗｯｸ番号 = 6, col_ﾕﾆｯﾄ番号 = 7, col_ﾓｼﾞｭｰﾙ番号 = 8, col_区分 = 9, col_初期値 = 10, col_端子名称 = 11,
            col_PARA0 = 12, col_PARA1 = 13, col_相手端子NO = 14, col_OPT0 = 15, col_OPT1 = 16, col_イベントFLG = 17, col_MYNO = 18
        }

        /// <summary>
        /// 接続文字列のデータベースを開き、全テーブルを読み込む。
        /// </summary>
        public Form_DB(string connectionString)
        {
            InitializeComponent();

            foreach (MasterTableAdapter adapter in new MasterTableAdapter[] { rFIO装置登録TableAdapter, rFIO装置設定TableAdapter,
                配線設計_登録TableAdapter, 配線設計_設定TableAdapter, パターン_登録TableAdapter, プロジェクト情報TableAdapter,
                設定判断TableAdapter, 無線装置型番TableAdapter })
            {
                adapter.ConnectionString = connectionString;
            }

            this.TableDataRead();
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.masterDataSet = new RFIO_V100.MasterDataSet();
            this.rFIO装置登録TableAdapter = new MasterTableAdapter("RFIO装置登録");
            this.rFIO装置設定TableAdapter = new MasterTableAdapter("RFIO装置設定");
            this.配線設計_登録TableAdapter = new MasterTableAdapter("配線設計_登録");
            this.配線設計_設定TableAdapter = new MasterTableAdapter("配線設計_設定");
            this.パターン_登録TableAdapter = new MasterTableAdapter("パターン_登録");
            this.プロジェクト情報TableAdapter = new MasterTableAdapter("プロジェクト情報");
            this.設定判断TableAdapter = new MasterTableAdapter("設定判断");
            this.無線装置型番TableAdapter = new MasterTableAdapter("無線装置型番");
            this.rFIO装置登録BindingSource = this.Bind("RFIO装置登録", out this.rFIO装置登録DataGridView);
            this.rFIO装置設定BindingSource = this.Bind("RFIO装置設定", out this.rFIO装置設定DataGridView);
            this.配線設計_登録BindingSource = this.Bind("配線設計_登録", out this.配線設計_登録DataGridView);
            this.配線設計_設定BindingSource = this.Bind("配線設計_設定", out this.配線設計_設定DataGridView);
            this.パターン_登録BindingSource = this.Bind("パターン_登録", out this.パターン_登録DataGridView);
            this.プロジェクト情報BindingSource = this.Bind("プロジェクト情報", out this.プロジェクト情報DataGridView);
            this.設定判断BindingSource = this.Bind("設定判断", out this.設定判断DataGridView);
            this.無線装置型番BindingSource = new TableBindingSource(this.masterDataSet, "無線装置型番", this.components);
            this.TableDevAdd = Cols(this.masterDataSet.RFIO装置登録);
            this.TableDevSetting = Cols(this.masterDataSet.RFIO装置設定);
            this.TableLineAdd = Cols(this.masterDataSet.配線設計_登録);
            this.TableLineSetting = Cols(this.masterDataSet.配線設計_設定);
            this.TablePattern = Cols(this.masterDataSet.パターン_登録);
            this.TableProject = Cols(this.masterDataSet.プロジェクト情報);
            this.TableJudge = Cols(this.masterDataSet.設定判断);
            this.TableDevType = Cols(this.masterDataSet.無線装置型番);
            // 
            // Form_DB
            // 
            this.Name = "Form_DB";
            this.ShowInTaskbar = false;
            // Mono の DataGridView は BindingContext を得た時にデータと結び付く。このフォームは表示しないのでここで与える。
            this.BindingContext = new BindingContext();
        }

        #endregion

        private System.Windows.Forms.BindingSource Bind(string tableName, out System.Windows.Forms.DataGridView grid)
        {
            System.Windows.Forms.BindingSource source = new TableBindingSource(this.masterDataSet, tableName, this.components);
            grid = new TableDataGridView();
            grid.DataSource = source;
            this.Controls.Add(grid);
            return source;
        }

        private static ColNum[] Cols(DataTable table)
        {
            ColNum[] cols = new ColNum[table.Columns.Count];
            for (int i = 0; i < cols.Length; i++)
            {
                cols[i] = new ColNum(table.Columns[i].ColumnName, i);
            }
            return cols;
        }

        /// <summary>
        /// DB処理用のフォームなので画面には出さない。
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }

        /// <summary>
        /// Mono 6.8 の BindingSource を .NET と同じ動きにする。AddNew した行をカレントにし（EndEdit がその行を確定するように）、
        /// AddNew した行の確定時に DataView がもう一度出す ItemAdded は通知しない（表の行が二重に増えないように）。
        /// </summary>
        private class TableBindingSource : System.Windows.Forms.BindingSource
        {
            private int m_Count = 0;

            public TableBindingSource(object dataSource, string dataMember, IContainer container) : base(dataSource, dataMember)
            {
                container.Add(this);
            }

            public override object AddNew()
            {
                object row = base.AddNew();
                this.Position = this.Count - 1;
                return row;
            }

            protected override void OnListChanged(ListChangedEventArgs e)
            {
                if (e.ListChangedType == ListChangedType.ItemAdded && this.Count == this.m_Count)
                {
                    return;
                }
                this.m_Count = this.Count;
                base.OnListChanged(e);
            }
        }

        /// <summary>
        /// Mono 6.8 の DataGridView を .NET と同じ動きにする。カレントセルが新規行に移っても一覧に行を足さず
        /// （利用者の入力のない空行ができないように）、Rows.RemoveAt はデータの行も削除する。
        /// </summary>
        private class TableDataGridView : System.Windows.Forms.DataGridView
        {
            protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
            {
            }

            protected override DataGridViewRowCollection CreateRowsInstance()
            {
                return new BoundRowCollection(this);
            }

            private class BoundRowCollection : DataGridViewRowCollection
            {
                public BoundRowCollection(System.Windows.Forms.DataGridView grid) : base(grid) { }

                public override void RemoveAt(int index)
                {
                    System.Windows.Forms.BindingSource source = (System.Windows.Forms.BindingSource)this.DataGridView.DataSource;
                    if (index < source.Count)
                    {
                        source.RemoveAt(index);
                    }
                    else
                    {
                        base.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// 読み込んでいる全データを解放する（新しいデータベースを開く前に呼ぶ）
        /// </summary>
        public void AllDispose()
        {
            this.masterDataSet.Dispose();
        }

        /// <summary>
        /// データベースの条件を指定して読み込み
        /// </summary>
        /// <param name="Cond">条件文字列</param>
        /// <param name="Dv">取り出したパララメータを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int RFIO装置登録_SearchString(string Cond, ref DataView Dv)
        {
            int iRet = 1;

            try
            {
                Dv = new DataView(this.masterDataSet.RFIO装置登録);
                Dv.RowFilter = Cond;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                iRet = 0;
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// データベースの配線設計＿登録の条件を指定して読み込み
        /// </summary>
        /// <param name="Cond">条件文字列</param>
        /// <param name="Dv">取り出したパララメータを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 配線設計_登録_SearchString(string Cond, ref DataView Dv)
        {
            int iRet = 1;

            try
            {
                Dv = this.GetDataView("配線設計_登録");
                Dv.RowFilter = Cond;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                iRet = 0;
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// データベースの配線設計＿設定の条件を指定して読み込み
        /// </summary>
        /// <param name="Cond">条件文字列</param>
        /// <param name="Dv">取り出したパララメータを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 配線設計_設定_SearchString(string Cond, ref DataView Dv)
        {
            int iRet = 1;

            try
            {
                Dv = this.GetDataView("配線設計_設定");
                Dv.RowFilter = Cond;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                iRet = 0;
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// RFIO装置設定のデータベースを読み込み
        /// </summary>
        /// <param name="dgv">RFIO装置設定のデータベースを修正したものを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int RFIO装置設定_Read(ref DataGridView dgv)
        {
            this.rFIO装置設定TableAdapter.Fill(this.masterDataSet.RFIO装置設定);

            dgv.Rows.Clear();

            int iCount = this.rFIO装置設定DataGridView.Rows.Count - 1;
            int iArrayCols = this.rFIO装置設定DataGridView.Rows[0].Cells.Count;

            for (int i = 0; i < iCount; i = i + 1)
            {
                dgv.Rows.Add();
                for (int j = 0; j < iArrayCols; j = j + 1)
                {
                    try
                    {
                        dgv.Rows[i].Cells[j].Value = this.rFIO装置設定DataGridView.Rows[i].Cells[j].Value;
                    }
                    catch (Exception e)
                    {
                        Program.cDebugTools.OutputError(e.Message);
                        int iRet = 0;
                        return iRet;
                    }
                }
            }

            return 1;
        }
    }
}
