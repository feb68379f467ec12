/*
 * Holds shared application state for the registration tables, the project file and display
 * settings, along with enums and a color lookup. The constructor fills both 61-row tables so that
 * every cell starts as "" or "-1" instead of null.
 */
using System.Drawing;

namespace RFIO_V100
{
    public class Def
    {
        //========
        // 新規作成・装置追加の登録データ (行:MYNO 0～60)
        //========
        public string[,] m_TrkData = new string[61, 23];
        public string[,] m_TrkDir = new string[61, 30];     // 端子の方向 ("-1":未設定)
        public int[] m_IniFileDir = new int[30];            // Master.ini の方向

        public int m_MyNo = 0;
        public int m_SoutiKind = 0;                         // 0:制御機, 1:端末機
        public int m_KataNo = 0;                            // Master.ini の Type
        public string m_KataMei = "";
        public string m_Meisyo = "";
        public int m_UnitNum = 0;
        public int m_SlotNum = 0;
        public int m_PortData = 0;                          // Slot_データ
        public int m_SeiUnitNum = 0;
        public int m_Add_StartMyno = 0;

        //========
        // プロジェクトファイル
        //========
        public string m_SaveFileName = "";
        public string m_TmpFileName = "";
        public int m_NewCreate = 0;                         // 1:新規作成で未保存

        public int m_KankyoDisp = 0;
        public string m_KankyoName = "";

        public string m_AlmMes2 = "＊＊エラー＊＊";

        /// <summary>
        /// These values match the codes handled by GetColor, but 0x15 has no case there, so it
        /// falls through to White.
        /// </summary>
        public enum EnumColor
        {
            PC_IN = 0x13,
            PC_OUT = 0x14,
            PC_非使用 = 0x15,
        }

        public enum EnumDisplayMode
        {
            取出し = 1,
            出し側 = 3,
            受取り = 4,
        }

        public enum EnumVIEW_SELECT
        {
            MYNO = 3,                                       // ツリーノード名 "key,name,signal,MYNO,level"
        }

        public enum EnumKairoIO
        {
            端子_入力 = 0,
            端子_出力 = 1,
        }

        public enum EnumDATAFLOW
        {
            OUTPUT = 0,
            INPUT = 1,
        }

        /// <summary>
        /// Every cell is set here because callers read the tables as strings, and an unset cell
        /// would otherwise be null.
        /// </summary>
        public Def()
        {
            for (int i = 0; i < 61; i++)
            {
                for (int j = 0; j < 23; j++)
                {
                    m_TrkData[i, j] = "";
                }
                for (int j = 0; j < 30; j++)
                {
                    m_TrkDir[i, j] = "-1";
                }
            }
        }

        /// <summary>
        /// Maps a color code to a display color: 0x13 and 0x14 are the input and output colors, 22
        /// and 23 are the tree colors, and any other code, including 0x15, returns White.
        /// </summary>
        public static Color GetColor(int _no)
        {
            switch (_no)
            {
                case 0x13: return Color.LightCyan;          // 入力
                case 0x14: return Color.Cornsilk;           // 出力
                case 22: return Color.Black;                // ツリー 装置有り
                case 23: return Color.Gray;                 // ツリー 装置無し
                default: return Color.White;                // 非使用
            }
        }
    }

    // Dialog_環境設定の表示パターン (0:編集可)
    public static class eMODENUM
    {
        public const int MUSEN_SETTING = 0;
    }
}

// Class_MainLIB.cs と Form_DB.Event.cs の using が指す名前空間
namespace RFIO_V100.Tentou
{
}

namespace RFIO_V100.解析プログラム
{
}
