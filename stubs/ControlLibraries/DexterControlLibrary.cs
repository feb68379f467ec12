// Stand-in for DexterControlLibrary (UC_40_PanelViewer, UC_8_PanelViewer), a control library that is
// not in the repository: the read-only terminal direction viewers of Dialog_環境設定. Only the
// members the dialog calls.
using ControlLibraries;

namespace DexterControlLibrary
{
    /// <summary>
    /// Up to 30 slot cells (8 terminals each), display only.
    /// </summary>
    public class UC_40_PanelViewer : CellPanel
    {
        public UC_40_PanelViewer() : base(30, 6, false, "Slot", NONE)
        {
        }

        public void SetEnable(int _SlotNum)
        {
            UseCells(_SlotNum);
        }

        public void SetStatus(int _Start, int _Count, int[] _Dir)
        {
            SetCells(_Start, _Count, _Dir);
        }
    }

    /// <summary>
    /// 8 terminal cells, display only. Bit i of the status is terminal i (1 = input).
    /// </summary>
    public class UC_8_PanelViewer : CellPanel
    {
        public UC_8_PanelViewer() : base(8, 4, false, "", 0)
        {
        }

        public void SetStatus(int _Bits)
        {
            SetBits(_Bits);
        }
    }
}
