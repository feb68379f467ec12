/*
 * Dialog for naming the eight bits of one port address. ShowSignalAdd takes the port table and a
 * direction value, shows the dialog modally, and returns the static nine-slot result that the add
 * button fills. Choosing a port copies its eight names from the table into the text boxes. It
 * enables only the bits whose direction matches the requested one or is -1.
 */
using System;
using System.Windows.Forms;

namespace RF_IO_app
{
    public partial class SignalAdd : Form
    {
        short IN_or_OUT;

        /// <summary>
        /// Slot 0 receives the selected port address text and slots 1 to 8 the names for bits 0 to
        /// 7. It is recreated on each Load, so after cancel every slot is null.
        /// </summary>
        private static String [] retStr;

        private Form1.PortStruct [] IO_Port_st;

        public SignalAdd()
        {
            InitializeComponent();
        }

        public SignalAdd( short IO )
        {
            tb_SignalName = new TextBox[ 8 ];
            
            InitializeComponent();
            IN_or_OUT = IO;
            IO_Port_st = new Form1.PortStruct[ 30 * 8 ];

            this.Load += new EventHandler( SignalAdd_Load );
        }

        private void SignalAdd_Load( object sender, EventArgs e )
        {
            retStr = new String[ 9 ];

            tb_SignalName[ 0 ] = tb_signalName_1;
            tb_SignalName[ 1 ] = tb_signalName_2;
            tb_SignalName[ 2 ] = tb_signalName_3;
            tb_SignalName[ 3 ] = tb_signalName_4;
            tb_SignalName[ 4 ] = tb_signalName_5;
            tb_SignalName[ 5 ] = tb_signalName_6;
            tb_SignalName[ 6 ] = tb_signalName_7;
            tb_SignalName[ 7 ] = tb_signalName_8;

            // Selecting index 0 raises SelectedIndexChanged, which fills the boxes from port 0.
            // This relies on IO_Port_st already being set, as ShowSignalAdd does before
            // ShowDialog.
            cb_portAddress.SelectedIndex = 0;
        }

        private void bt_add_Click( object sender, EventArgs e )
        {
            int count;
            int i;

            count = 0;
            for( i = 0; i < 8; i++ )
            {
                if( tb_SignalName[ i ].Text != "" )
                {
                    count++;
                }
            }
            // Adding is refused only when all eight boxes are empty; disabled boxes are counted
            // and copied like the others.
            if( count == 0 )
            {
                MessageBox.Show( "信号名を入力してください" );
                return;
            }
            retStr[ 0 ] = cb_portAddress.SelectedItem.ToString();
            retStr[ 1 ] = tb_signalName_1.Text;
            retStr[ 2 ] = tb_signalName_2.Text;
            retStr[ 3 ] = tb_signalName_3.Text;
            retStr[ 4 ] = tb_signalName_4.Text;
            retStr[ 5 ] = tb_signalName_5.Text;
            retStr[ 6 ] = tb_signalName_6.Text;
            retStr[ 7 ] = tb_signalName_7.Text;
            retStr[ 8 ] = tb_signalName_8.Text;
            this.Close();
        }

        private void bt_cancel_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        public static String [] ShowSignalAdd( short IO, Form1.PortStruct [] Port_st )
        {
            SignalAdd signalAdd;

            signalAdd = new SignalAdd( IO );
            signalAdd.IO_Port_st = Port_st;
            signalAdd.StartPosition = FormStartPosition.CenterParent;
            signalAdd.ShowDialog();
            signalAdd.Dispose();

            return( retStr );
        }

        private void cb_portAddress_SelectedIndexChanged( object sender, EventArgs e )
        {
            ComboBox comboBox;

            int portIndex;
            int bit;

            comboBox = ( ComboBox )sender;
            
            portIndex = comboBox.SelectedIndex;

            for( bit = 0; bit < 8; bit++ )
            {
                // Table entries are grouped eight per port, so port 2 bit 3 reads entry 2 * 8 + 3
                // = 19.
                tb_SignalName[ bit ].Text = IO_Port_st[ ( portIndex * 8 ) + bit ].name;

                if( IO_Port_st[ ( portIndex * 8 ) + bit ].direction == IN_or_OUT
                 || IO_Port_st[ ( portIndex * 8 ) + bit ].direction == -1 )
                {
                    tb_SignalName[ bit ].Enabled = true;
                }
                else
                {
                    tb_SignalName[ bit ].Enabled = false;
                }
            }
        }
    }
}
