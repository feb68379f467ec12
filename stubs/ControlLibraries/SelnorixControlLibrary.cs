// Stand-in for SelnorixControlLibrary (UC_40_Panel_, UC_8_Panel_), a control library that is not in
// the repository: the editable terminal direction panels of Dialog_新規端子登録. Only the members
// the dialog calls; a click on a cell flips it between input and output.
using ControlLibraries;

namespace SelnorixControlLibrary
{
    /// <summary>
    /// Up to 30 slot cells (8 terminals each), editable.
    /// </summary>
    public class UC_40_Panel_ : CellPanel
    {
        public UC_40_Panel_() : base(30, 6, true, "Slot", NONE)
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

        /// <summary>
        /// All 30 cells: 1 input, 0 output, 255 not used.
        /// </summary>
        public void GetStatus(ref int[] _Dir)
        {
            for (int i = 0; i < m_Cell.Length && i < _Dir.Length; i++)
            {
                _Dir[i] = m_Cell[i];
            }
        }
    }

    /// <summary>
    /// 8 terminal cells, editable. Bit i of the status is terminal i (1 = input).
    /// </summary>
    public class UC_8_Panel_ : CellPanel
    {
        public UC_8_Panel_() : base(8, 4, true, "", 0)
        {
        }

        public void SetStatus(int _Bits)
        {
            SetBits(_Bits);
        }

        public void GetStatus(ref int _Bits)
        {
            _Bits = GetBits();
        }
    }
}
