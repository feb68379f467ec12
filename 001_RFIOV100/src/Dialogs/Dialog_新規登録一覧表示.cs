/*
 * Runs a fixed-size dialog with a read-only grid; the designer part wires the form's Load event
 * and the grid's RowPostPaint event to the two handlers below. Loading empties the grid, and each
 * row repaint writes that row's number into its header. Both handlers catch any exception, log its
 * message through Program.cDebugTools and show an error box rather than let it propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
 
using Microsoft.VisualBasic.FileIO;

namespace RFIO_V100.Dialogs
{
    public partial class Dialog_新規登録一覧表示 : Form
    {
        
        #region フォームコンストラクタ 

        /// <summary>
        /// フォームコンストラクタ
        /// </summary>
        public Dialog_新規登録一覧表示()
        {
            InitializeComponent();
            this.Icon = Program.Icon_PropertyIcon;
        }

        #endregion

        private void Dialog_配線設計選択_Load(object sender, EventArgs e)
        {
            try
            {
                // With AllowUserToAddRows off, clearing leaves no rows at all, not even a new-row
                // placeholder.
                dGv2.Rows.Clear();
            }
            catch (Exception Ex)
            {
                Program.cDebugTools.OutputError(Ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。" +
                   "正常に動作出来ない可能性があります。", "エラーメッセージ",
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void t_TGRdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                var grid = (DataGridView)sender;    //sender は DataGridView
                // Nothing is drawn when headers are hidden, as the number would have no space.
                if (grid.RowHeadersVisible)
                {
                    var rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
                    // Shrinking by 2 pixels on each side keeps the text off the header borders.
                    rect.Inflate(-2, -2);

                    // RowIndex is zero-based, so row 0 shows "1".
                    TextRenderer.DrawText(e.Graphics,
                                          (e.RowIndex + 1).ToString(),
                                          e.InheritedRowStyle.Font,
                                          rect,
                                          e.InheritedRowStyle.ForeColor,
                                          TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }

            }
            catch (Exception Ex)
            {
                Program.cDebugTools.OutputError(Ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。" +
                   "正常に動作出来ない可能性があります。", "エラーメッセージ",
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

     
    }
}
