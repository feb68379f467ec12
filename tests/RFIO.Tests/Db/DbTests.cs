/*
 * Tests RFIO_V100's project database through the program's own objects: each test runs inside
 * Ui.Run, builds a fresh project in its own temporary folder with NewProject, drives Form_Base,
 * cMainLoop, Class_DB_Operation and Program.cFormDB, and then reads the .accdb files back as XML
 * DataSets to check what was written. The Program statics are shared by all tests, so NewProject
 * replaces every one of them before each test. Dialogs and message boxes are answered through
 * Ui.Answer callbacks, which also record the message texts that the assertions check.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Class;
using RFIO_V100.Dialogs;
using RFIO_V100.Forms;
using Xunit;

namespace RFIO.Tests.Db
{
    /// <summary>RFIO_V100's project database: new project, save, save as, open, change check (Form_Base,
    /// Class_DB_Operation, Form_DB), and the rules they rest on.</summary>
    public class DbTests
    {
        /// <summary>
        /// Program's objects as Main makes them, a data folder, and the new-project wizard's result: the
        /// controller CTL-40 (5 slots, IN IN IN OUT OUT) and the terminal TRM-08 (IN x4, OUT x4). Then the
        /// wizard's last step (cMainLoop.EndProc, new project) creates the working database, and the project
        /// tree is built as on entering the project screens.
        /// </summary>
        private static string NewProject()
        {
            // A fresh GUID-named folder keeps one test's Tmp.accdb and saved files apart from
            // another's; each test deletes it as its last step.
            string dir = Path.Combine(Path.GetTempPath(), "rfio-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Program.cDebugTools = new Class_DebugTools();
            Program.cDef = new Def();
            Program.cSystemFile = new Class_SystemFile();
            Program.cSystemFile.UseDataDirectory1 = dir;
            // The ini file is read from the test's base folder. Init must return 1 here, so a
            // setup failure shows at this line and not in a later assertion.
            Program.cIniFile = new Class_IniFile(AppDomain.CurrentDomain.BaseDirectory + "\\", "Master.ini");
            Assert.Equal(1, Program.cIniFile.Init());
            Program.cDBOpretion = new Class_DB_Operation();
            Program.cMainLib = new Class_MainLIB();
            Program.cForm1 = new Form1();
            Program.cMain = new cMainLoop();
            // Cleared so that a Form_DB left by an earlier test does not stay in the shared
            // static.
            Program.cFormDB = null;

            // Five slots with slotData 0x1F (one bit per slot) plus one slot for the terminal give
            // 5 × 8 + 8 = 48 port rows, the count asserted in 配線設計_設定.
            Device(0, "CTL-40", "00_制御機", 1, 5, 0x1F, 127, "1,1,1,0,0");
            Device(1, "TRM-08", "01_端末機8", 1, 1, 0x01, 0, "1,1,1,1,0,0,0,0");
            // The field is private, so it is set through reflection; 1 selects the new-project
            // case of EndProc that the summary describes.
            typeof(cMainLoop).GetField("m_NewCreateMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Program.cMain, 1);
            Assert.Equal(1, Program.cMain.EndProc());
            Program.cMainLib.TreeInit(cMainLoop.m_PROJ);
            return dir;
        }

        private static void Device(int row, string model, string name, int units, int slots, int slotData, int kind, string dirs)
        {
            // One m_TrkData row of 23 cells, stored as strings: model at index 2, name at 3, units
            // at 6, slots at 7, slotData at 8, kind at 9, and the row number at 18.
            object[] data = { 0, 1, model, name, "00-00-00-00", "00-00-00-00", units, slots, slotData, kind, 3, 0, 1, 0, 1, 0,
                "00-00-00-00", "00-00-00-00", row, 1, "", "", "" };
            for (int i = 0; i < data.Length; i++)
            {
                Program.cDef.m_TrkData[row, i] = data[i].ToString();
            }
            // One direction per slot for the controller (5 values) and one per terminal for TRM-08
            // (8 values); "1" is input, "0" is output.
            string[] d = dirs.Split(',');
            for (int i = 0; i < d.Length; i++)
            {
                Program.cDef.m_TrkDir[row, i] = d[i];
            }
        }

        /// <summary>A database file as its tables: table name = row count and rows.</summary>
        private static DataSet Read(string file)
        {
            DataSet ds = new DataSet();
            using (FileStream fs = File.OpenRead(file))
            {
                // ReadSchema takes the column types from the file's inline schema, so ID reads
                // back as int and AutoIncrementSeed keeps its stored value.
                ds.ReadXml(fs, XmlReadMode.ReadSchema);
            }
            return ds;
        }

        private static string[] Rows(DataTable table, params string[] columns)
        {
            // One string per row with the chosen columns joined by "|", for example
            // "1|CTL-40|00_制御機|127|0|1".
            return table.Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r[c])))).ToArray();
        }

        private static string[] Content(string file)
        {
            // One string per table, "name: row / row" with cells joined by "|". Comparing these
            // lists checks every value of every table without depending on the file's byte layout.
            return Read(file).Tables.Cast<DataTable>()
                .Select(t => t.TableName + ": " + string.Join(" / ", t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))))
                .ToArray();
        }

        /// <summary>Answers the save-as wizard with the folder and name, message boxes with the given button.</summary>
        private static Ui.Answerer Answers(string dir, string name, DialogResult messageAnswer)
        {
            // The save-as wizard always gets the folder, the name and OK, whatever messageAnswer
            // is; only message boxes get messageAnswer.
            return Ui.Answer(form =>
            {
                Dialog_名前を付けて保存ウィザード saveAs = form as Dialog_名前を付けて保存ウィザード;
                if (saveAs != null)
                {
                    saveAs.m_SetDir = dir;
                    saveAs.m_SetName = name;
                }
                else if (Ui.MessageText(form) == null)
                {
                    // Neither the save-as wizard nor a message box: false tells Ui that this
                    // callback did not answer the form.
                    return false;
                }
                form.DialogResult = saveAs != null ? DialogResult.OK : messageAnswer;
                return true;
            });
        }

        [Fact]
        public void NewProjectWritesTheWorkingDatabase()
        {
            Ui.Run(() =>
            {
                string dir = NewProject();

                // A new project works on Tmp.accdb in the data folder, has no save name yet, and
                // m_NewCreate is 1 until it is saved.
                Assert.Equal(dir + "\\Tmp.accdb", Program.cDef.m_TmpFileName);
                Assert.Equal("", Program.cDef.m_SaveFileName);
                Assert.Equal(1, Program.cDef.m_NewCreate);
                DataSet db = Read(Path.Combine(dir, "Tmp.accdb"));
                // IDs 1 and 2 follow the order in which NewProject registered the devices, and 種別
                // is the kind passed to Device (127 and 0).
                Assert.Equal(new[] { "1|CTL-40|00_制御機|127|0|1", "2|TRM-08|01_端末機8|0|1|1" },
                    Rows(db.Tables["配線設計_登録"], "ID", "型名", "名称", "種別", "MYNO", "有無"));
                DataTable ports = db.Tables["配線設計_設定"];
                Assert.Equal(48, ports.Rows.Count);
                // Samples rows 0, 24, 40 and 47. Row 24 is slot 24 / 8 + 1 = 4, port 1, and slot 4
                // is "0" in "1,1,1,0,0", so it is an output named PO025. Row 47 is the terminal's
                // port 8, also an output.
                Assert.Equal(new[] { "1|1|1|1|PI001", "1|4|1|0|PO025", "2|1|1|1|PI001", "2|1|8|0|PO008" },
                    Rows(ports, "配線設計_登録ID", "Slot番号", "Port番号", "方向", "端子名称").Where((r, i) => i == 0 || i == 24 || i == 40 || i == 47).ToArray());
                Assert.Equal(30, db.Tables["パターン_登録"].Rows.Count);
                Assert.Equal(new[] { "新規|0" }, Rows(db.Tables["プロジェクト情報"], "プロジェクト名", "MYNO"));
                Assert.Equal(new[] { "1|0" }, Rows(db.Tables["設定判断"], "種別", "MYNO"));
                // The program's own row count agrees with the count read from the file.
                Assert.Equal(48, Program.cDBOpretion.DataBase_GetTableRowCount("配線設計_設定"));
                Directory.Delete(dir, true);
            });
        }

        [Fact]
        public void SaveAsStampsTheFileAndOpeningItGivesTheSameProject()
        {
            Ui.Run(() =>
            {
                string dir = NewProject();
                string saved = Path.Combine(dir, "proj.accdb");
                Form_Base screen = new Form_Base();
                using (Ui.Answerer answers = Answers(dir, "proj.accdb", DialogResult.OK))
                {
                    screen.FileSave(0);                    // a new project is saved through save-as
                    // No message box may appear while a new project is saved through save-as.
                    Assert.Empty(answers.Messages);
                }

                Assert.Equal(0, Program.cDef.m_NewCreate);
                Assert.Equal(dir + "\\proj.accdb", Program.cDef.m_SaveFileName);
                // Save-as leaves proj.accdb byte for byte equal to the working file.
                Assert.Equal(File.ReadAllBytes(saved), File.ReadAllBytes(Path.Combine(dir, "Tmp.accdb")));
                // Saving adds a second プロジェクト情報 row with the file name and 新規フラグ 1, and the first
                // "新規" row stays.
                Assert.Equal(new[] { "新規||0", "proj.accdb|1|" }, Rows(Read(saved).Tables["プロジェクト情報"], "プロジェクト名", "新規フラグ", "MYNO"));
                Assert.Equal("Ver 1.0.0.0", Read(saved).Tables["プロジェクト情報"].Rows[1]["RFIOパージョン番号"]);
                Assert.Equal(1, screen.FileCmp(99));       // nothing changed since: back to the menu without asking

                // プロジェクトを開く: the file is copied to Tmp<name> and the database opened on the copy.
                string name = "proj.accdb";
                // Mirrors opening a project: the temp name is set and the file is copied before
                // DataBase_Create, which takes the folder and name by ref and must return 1.
                Program.cDef.m_TmpFileName = dir + "\\Tmp" + name;
                File.Copy(saved, Path.Combine(dir, "Tmp" + name), true);
                Assert.Equal(1, Program.cDBOpretion.DataBase_Create(ref dir, ref name));
                Program.cDBOpretion.DataBase_TableDataRead();
                // After reopening, every table of the copy holds the same values as the saved
                // file.
                Assert.Equal(Content(saved), Content(Path.Combine(dir, "Tmpproj.accdb")));
                DataView view = Program.cDBOpretion.GetDataView("配線設計_登録");
                Assert.Equal(new[] { "00_制御機", "01_端末機8" }, view.Cast<DataRowView>().Select(r => (string)r["名称"]).ToArray());
                Assert.Equal(48, Program.cDBOpretion.DataBase_GetTableRowCount("配線設計_設定"));
                Directory.Delete(dir, true);
            });
        }

        [Fact]
        public void ClosingAsksOnlyAfterAChangeAndSavingStampsTheDate()
        {
            Ui.Run(() =>
            {
                string dir = NewProject();
                Form_Base screen = new Form_Base();
                using (Answers(dir, "proj.accdb", DialogResult.OK))
                {
                    // Save-as first, so that the overwrite save below has proj.accdb as its
                    // target.
                    screen.OtherFileSave(1);
                }
                string saved = Path.Combine(dir, "proj.accdb");
                string tmp = Path.Combine(dir, "Tmp.accdb");

                // A change: the pattern registration dialog writes one edited duty.
                DataGridView grid = new DataGridView();
                Program.cDBOpretion.MakeDataGridViewColums("パターン_登録", ref grid);
                Program.cFormDB.パターン_登録_Read(ref grid);
                grid.Rows[2].Cells["DUTY"].Value = "x";     // a value the table cannot hold keeps the stored rows
                Assert.Equal(0, Program.cFormDB.パターン_登録_Write(grid));
                // The failed write returned 0 and the file still holds the four stored duties of
                // 50.
                Assert.Equal(new[] { 50, 50, 50, 50 }, Read(tmp).Tables["パターン_登録"].Rows.Cast<DataRow>().Take(4).Select(r => (int)r["DUTY"]).ToArray());
                grid.Rows[2].Cells["DUTY"].Value = 80;
                Assert.Equal(1, Program.cFormDB.パターン_登録_Write(grid));

                using (Ui.Answerer answers = Answers(dir, "", DialogResult.Cancel))
                {
                    // After a change, FileCmp asks once; Cancel gives -1, whereas an unchanged
                    // project gives 1 with no question (compare the check after saving below).
                    Assert.Equal(-1, screen.FileCmp(999));
                    Assert.Single(answers.Messages);
                    Assert.StartsWith("メッセージ: プロジェクトに変更があります、保存しますか？", answers.Messages[0]);
                }

                DateTime before = DateTime.Now;
                // 上書き保存 copies the working file over the saved one, so the edited duty 80 is now
                // in proj.accdb.
                Assert.Equal(1u, screen.SaveOrNot(2, 1));   // 上書き保存
                Assert.Equal(File.ReadAllBytes(tmp), File.ReadAllBytes(saved));
                Assert.Equal(new[] { 50, 50, 80, 50 }, Read(saved).Tables["パターン_登録"].Rows.Cast<DataRow>().Take(4).Select(r => (int)r["DUTY"]).ToArray());
                // The stored date is split on '/' and ':'; its first three parts are compared with
                // today's year, month and day, written without zero padding.
                string[] date = ((string)Read(saved).Tables["プロジェクト情報"].Rows[1]["作成年月日"]).Split('/', ':');
                Assert.Equal(before.Year + "/" + before.Month + "/" + before.Day, date[0] + "/" + date[1] + "/" + date[2]);
                // An overwrite save leaves no "_back" file beside the saved file.
                Assert.False(File.Exists(saved + "_back"));

                using (Ui.Answerer answers = Answers(dir, "", DialogResult.Yes))
                {
                    // Once saved, FileCmp returns 1 without asking, even though a Yes answer is
                    // set up.
                    Assert.Equal(1, screen.FileCmp(99));
                    Assert.Empty(answers.Messages);
                }
                Directory.Delete(dir, true);
            });
        }

        [Fact]
        public void OpeningFromAChangedNewProjectWhoseSaveAsIsCancelledKeepsTheProject()
        {
            Ui.Run(() =>
            {
                string dir = NewProject();
                string tmp = Path.Combine(dir, "Tmp.accdb");
                // A copy of the working file serves as the existing project to open.
                File.Copy(tmp, Path.Combine(dir, "other.accdb"));     // an existing project file to open
                Program.cMain.init(Program.cForm1);                     // as Main: the loop's registers, the port, the data folder
                Program.cComIF = new Class_ComIF();
                Program.cSystemFile.UseDataDirectory2 = dir;
                DataGridView grid = new DataGridView();                 // a change: one edited duty
                Program.cDBOpretion.MakeDataGridViewColums("パターン_登録", ref grid);
                Program.cFormDB.パターン_登録_Read(ref grid);
                grid.Rows[2].Cells["DUTY"].Value = 80;
                Assert.Equal(1, Program.cFormDB.パターン_登録_Write(grid));

                // 開く: save first (はい), cancel the save-as wizard, then choose other.accdb.
                using (Ui.Answerer answers = Ui.Answer(form =>
                {
                    Dialog_既存設備オープンウィザード open = form as Dialog_既存設備オープンウィザード;
                    if (open != null)
                    {
                        open.m_SelectFileDirStr = dir;
                        open.m_SelectFileNameStr = "other.accdb";
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form is Dialog_名前を付けて保存ウィザード)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                    else if (Ui.MessageText(form) != null)
                    {
                        form.DialogResult = DialogResult.Yes;
                    }
                    // true only when one of the cases above set a result; any other form is left
                    // unanswered.
                    return form.DialogResult != DialogResult.None;
                }))
                {
                    // FileOpen is private, so it is invoked through reflection. Answering はい leads
                    // to the save-as wizard, which is cancelled; the open wizard's choice of
                    // other.accdb is then not used.
                    typeof(cMainLoop).GetMethod("FileOpen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Program.cMain, new object[] { new Form_Base() });
                    Assert.Single(answers.Messages);
                    Assert.StartsWith("メッセージ: プロジェクトを開く前に、新規プロジェクトを保存しますか？", answers.Messages[0]);
                }

                // The project stays as it was: still new, still on Tmp.accdb, and the edited duty
                // 80 is still in the file.
                Assert.Equal(1, Program.cDef.m_NewCreate);
                Assert.Equal(dir + "\\Tmp.accdb", Program.cDef.m_TmpFileName);
                Assert.Equal(80, (int)Read(tmp).Tables["パターン_登録"].Rows[2]["DUTY"]);
                Directory.Delete(dir, true);
            });
        }

        [Fact]
        public void AutoNumbersGoOnAfterADeleteAndRestartAfterCompaction()
        {
            Ui.Run(() =>
            {
                string dir = NewProject();
                string tmp = Path.Combine(dir, "Tmp.accdb");
                // A snapshot of every table, used after compaction to show that the other tables
                // are unchanged.
                string[] before = Content(tmp);

                // Event_Override empties the table and adds the rows again without compaction: new numbers.
                DataGridView grid = new DataGridView();
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_登録", ref grid);
                Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref grid);
                // Overriding all rows from index 0 empties the table and adds the rows again;
                // without compaction the autonumbers go on, so 1 and 2 become 3 and 4.
                Assert.Equal(1, Program.cDBOpretion.DataBase_Override("配線設計_登録", grid, 0, grid.Rows.Count, 0));
                Assert.Equal(new[] { "3|00_制御機", "4|01_端末機8" }, Rows(Read(tmp).Tables["配線設計_登録"], "ID", "名称"));
                // The in-memory table shows the same new IDs as the file.
                Assert.Equal(new[] { "3|00_制御機", "4|01_端末機8" }, Rows(Program.cDBOpretion.GetDataView("配線設計_登録").Table, "ID", "名称"));

                // パターン_登録_Write compacts the emptied file before adding: numbering starts again at 1.
                DataGridView patterns = new DataGridView();
                Program.cDBOpretion.MakeDataGridViewColums("パターン_登録", ref patterns);
                Program.cFormDB.パターン_登録_Read(ref patterns);
                Assert.Equal(30, patterns.Rows.Count);
                Assert.Equal(1, Program.cFormDB.パターン_登録_Write(patterns));
                DataSet db = Read(tmp);
                // The pattern write compacted the file first, so the 30 rows get IDs 1 to 30
                // again.
                Assert.Equal(Enumerable.Range(1, 30).ToArray(), db.Tables["パターン_登録"].Rows.Cast<DataRow>().Select(r => (int)r["ID"]).ToArray());
                // ... and the compaction kept every other table as it was.
                Assert.Equal(before.Where(t => !t.StartsWith("配線設計_登録") && !t.StartsWith("パターン_登録")),
                    Content(tmp).Where(t => !t.StartsWith("配線設計_登録") && !t.StartsWith("パターン_登録")));
                // The seed is 5, one past the highest ID 4 in 配線設計_登録, so that table's next row
                // still gets a new number after compaction.
                Assert.Equal(5, (int)db.Tables["配線設計_登録"].Columns["ID"].AutoIncrementSeed);
                Directory.Delete(dir, true);
            });
        }

        [Fact]
        public void ReadingTablesTakesTheFileAsItIsNow()
        {
            Ui.Run(() =>
            {
                string dir = NewProject();
                string tmp = Path.Combine(dir, "Tmp.accdb");
                string copy = Path.Combine(dir, "copy.accdb");
                File.Copy(tmp, copy);

                DataGridView grid = new DataGridView();
                Program.cDBOpretion.MakeDataGridViewColums("設定判断", ref grid);
                // A one-row grid with every cell set to 0 except 種別, which is 7, so the override
                // writes a single known row.
                grid.Rows.Add();
                foreach (DataGridViewCell cell in grid.Rows[0].Cells)
                {
                    cell.Value = 0;
                }
                grid.Rows[0].Cells["種別"].Value = 7;
                Assert.Equal(1, Program.cDBOpretion.DataBase_Override("設定判断", grid, 0, 1, 0));
                // The program's view reflects the write at once.
                Assert.Equal(7, Program.cDBOpretion.GetDataView("設定判断")[0]["種別"]);

                // The working file is put back from outside (as the open dialog's cancel path does).
                File.Copy(copy, tmp, true);
                // Reading the tables again takes the file as it now is, so 種別 is back to 1, the
                // value of the new project.
                Assert.Equal(1, Program.cDBOpretion.DataBase_TableDataRead());
                Assert.Equal(1, Program.cDBOpretion.GetDataView("設定判断")[0]["種別"]);
                Directory.Delete(dir, true);
            });
        }
    }
}
