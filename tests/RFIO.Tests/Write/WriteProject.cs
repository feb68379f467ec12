/*
 * Builds a saved project in a folder without the wizard's screens. Create copies Master.ini in and
 * constructs the Program statics, pointing the current directory at the folder only while the
 * INI-reading objects are made. It then writes three device rows straight into cDef, creates the
 * database and loads the two 配線設計 grids from it. Next it runs 自動配線 with every modal form answered
 * OK, and finally saves the result as plant.accdb through the system file. The Program statics are
 * shared, so each Create replaces what an earlier test left in them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Class;

namespace RFIO.Tests.Write
{
    /// <summary>
    /// RFIO_V100's parts joined as Program.Main joins them, and a new project made as the new-project
    /// wizard leaves it (a CTL-40 controller, a TRM-16 and a TRM-08 terminal) with 自動配線 run on it, saved in
    /// the given folder as plant.accdb. Controller: port bytes 0-2 inputs, 3-4 outputs; TRM-16: byte 0
    /// inputs, byte 1 outputs; TRM-08: bits 0-3 inputs, 4-7 outputs.
    /// </summary>
    internal static class WriteProject
    {
        /// <summary>
        /// Indexed by row. WriteTests expects these IDs back from the monitor file and from the
        /// written units.
        /// </summary>
        public static readonly string[] Ids = { "12-34-56-78", "AA-BB-CC-01", "AA-BB-CC-02" };

        public static void Create(string folder)
        {
            // Overwrite is on, so Create can be run again on the same folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Master.ini"), Path.Combine(folder, "Master.ini"), true);
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            // The finally restores the previous current directory even when a constructor throws.
            // Class_IniFile is given the relative path ".\\", which is resolved against the
            // folder.
            try
            {
                Program.cDebugTools = new Class_DebugTools();
                Program.cDef = new Def();
                Program.cSystemFile = new Class_SystemFile();
                Program.cIniFile = new Class_IniFile(".\\", "Master.ini");
                Program.cIniFile.Init();
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
            Program.cDBOpretion = new Class_DB_Operation();
            Program.cMainLib = new Class_MainLIB();
            Program.cComIF = new Class_ComIF();
            Program.cFormDB = null;

            Device(0, "CTL-40", "制御機", 5, "31", "1,1,1,0,0");
            Device(1, "TRM-16", "端末機A", 2, "3", "1,1,1,1,1,1,1,1,0,0,0,0,0,0,0,0");
            Device(2, "TRM-08", "端末機B", 1, "1", "1,1,1,1,0,0,0,0");
            string dir = folder;
            string name = "";
            // A result of 0 stops the test here, before the grids are loaded from a database that
            // was not made.
            if (Program.cDBOpretion.DataBase_Create(ref dir, ref name) == 0)
            {
                throw new InvalidOperationException("new project not created");
            }

            DataGridView devices = new DataGridView();
            DataGridView ports = new DataGridView();
            // Columns are made before each grid is filled from its table.
            Program.cDBOpretion.MakeDataGridViewColums("配線設計_登録", ref devices);
            Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref devices);
            Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref ports);
            Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref ports);
            // Every modal form 自動配線 opens is closed with OK.
            using (Ui.Answer(f => { f.DialogResult = DialogResult.OK; return true; }))
            {
                Program.cMainLib.FEVent_AutoLinkProc(0, devices, ref ports);
            }

            // File.Copy throws FileNotFoundException if the steps above left no Tmp.accdb in the
            // folder.
            File.Copy(Path.Combine(folder, "Tmp.accdb"), Path.Combine(folder, "plant.accdb"), true);
            Program.cSystemFile.UseDataDirectory2 = folder;
            Program.cSystemFile.UseFileName2 = "plant.accdb";
            Program.cSystemFile.WriteFile();
        }

        private static void Device(int row, string model, string name, int slots, string slotData, string dirs)
        {
            // Fills 23 columns of the row. The row number goes in columns 0, 1 and 18, the model
            // in column 2, the name in column 3 and Ids[row] in column 4.
            string[] data = { row.ToString(), row.ToString(), model, name, Ids[row], "00-00-00-00", "1", slots.ToString(), slotData,
                "0", "0", "0", "0", "0", "0", "0", "00-00-00-00", "00-00-00-00", row.ToString(), "1", "", "", "" };
            for (int i = 0; i < data.Length; i++)
            {
                Program.cDef.m_TrkData[row, i] = data[i];
            }
            // Only as many direction columns are set as the string has values; later columns keep
            // what cDef held.
            string[] dir = dirs.Split(',');
            for (int i = 0; i < dir.Length; i++)
            {
                Program.cDef.m_TrkDir[row, i] = dir[i];
            }
        }

        public static string NewFolder()
        {
            // Each call gets a new folder from a GUID in "N" form. Nothing here deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "rfwrite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
