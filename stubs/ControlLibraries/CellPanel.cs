// Stand-in (part of): the cell drawing shared by the stand-ins for SelnorixControlLibrary and
// DexterControlLibrary, the terminal direction panels the dialogs place. Those libraries are not
// in the repository; see SelnorixControlLibrary.cs and DexterControlLibrary.cs.
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibraries
{
    /// <summary>
    /// A grid of cells, one per slot (8 terminals) or one per terminal. A cell holds 1 (input),
    /// 0 (output) or NONE (not used, as a blank direction in Master.ini). When the panel is
    /// editable and enabled, a click on a used cell flips it between input and output.
    /// </summary>
    public class CellPanel : UserControl
    {
        public const int NONE = 255;

        protected readonly int[] m_Cell;
        private readonly int m_Cols;
        private readonly bool m_Editable;
        private readonly string m_Head;

        protected CellPanel(int _Count, int _Cols, bool _Editable, string _Head, int _Init)
        {
            m_Cell = new int[_Count];
            for (int i = 0; i < _Count; i++)
            {
                m_Cell[i] = _Init;
            }
            m_Cols = _Cols;
            m_Editable = _Editable;
            m_Head = _Head;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        private Rectangle CellRect(int i)
        {
            int rows = (m_Cell.Length + m_Cols - 1) / m_Cols;
            int w = (ClientSize.Width - 2) / m_Cols;
            int h = (ClientSize.Height - 2) / rows;
            return new Rectangle(1 + (i % m_Cols) * w, 1 + (i / m_Cols) * h, w, h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < m_Cell.Length; i++)
            {
                Rectangle r = CellRect(i);
                r.Inflate(-2, -2);
                Color back = (m_Cell[i] == 1) ? Color.LightCyan : (m_Cell[i] == 0) ? Color.Cornsilk : SystemColors.Control;
                using (Brush b = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(b, r);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                string dir = (m_Cell[i] == 1) ? "◎入力" : (m_Cell[i] == 0) ? "◎出力" : "－";
                TextRenderer.DrawText(e.Graphics, m_Head + (i + 1) + "\n" + dir, Font, r,
                    Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (m_Editable == false)
            {
                return;
            }
            for (int i = 0; i < m_Cell.Length; i++)
            {
                if (m_Cell[i] != NONE && CellRect(i).Contains(e.Location))
                {
                    m_Cell[i] ^= 1;
                    Invalidate();
                    return;
                }
            }
        }

        /// <summary>
        /// Cells 0 to _Num-1 are used (an unused one becomes output), the rest are not.
        /// </summary>
        protected void UseCells(int _Num)
        {
            for (int i = 0; i < m_Cell.Length; i++)
            {
                if (i >= _Num)
                {
                    m_Cell[i] = NONE;
                }
                else if (m_Cell[i] == NONE)
                {
                    m_Cell[i] = 0;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Cells _Start.._Start+_Count-1 take _Dir at the same index (non-zero is input); the cells
        /// after them are not used.
        /// </summary>
        protected void SetCells(int _Start, int _Count, int[] _Dir)
        {
            UseCells(_Start + _Count);
            for (int i = _Start; i < _Start + _Count && i < m_Cell.Length; i++)
            {
                m_Cell[i] = (_Dir[i] != 0) ? 1 : 0;
            }
        }

        /// <summary>
        /// Bit i set: cell i is input, otherwise output.
        /// </summary>
        protected void SetBits(int _Bits)
        {
            for (int i = 0; i < m_Cell.Length; i++)
            {
                m_Cell[i] = (_Bits >> i) & 1;
            }
            Invalidate();
        }

        protected int GetBits()
        {
            int bits = 0;
            for (int i = 0; i < m_Cell.Length; i++)
            {
                if (m_Cell[i] == 1)
                {
                    bits |= (1 << i);
                }
            }
            return bits;
        }
    }
}
