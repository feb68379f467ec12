using System.Drawing;
using System.Windows.Forms;

namespace Dx920Lib
{
    /// <summary>
    /// OUT端子の状態表示ランプ（ON色/OFF色で点灯表示）
    /// </summary>
    public partial class UC_OUT_ : UserControl
    {
        private int m_State = -1;
        private Color m_OnColor = Color.Lime;
        private Color m_OffColor = Color.LightGray;

        public UC_OUT_()
        {
            InitializeComponent();
        }

        //初期状態と点灯色の設定
        public void Init(int _State, Color _OnColor, Color _OffColor)
        {
            m_OnColor = _OnColor;
            m_OffColor = _OffColor;
            m_State = -1;
            ChangeState(_State);
        }

        //状態変更　0:OFF 1:ON　（変化した時だけ描き直す）
        public void ChangeState(int _State)
        {
            if (m_State == _State)
            {
                return;
            }
            m_State = _State;
            this.label1.BackColor = (_State == 1) ? m_OnColor : m_OffColor;
        }
    }
}
