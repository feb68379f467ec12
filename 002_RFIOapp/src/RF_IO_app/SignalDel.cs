/*
 * Dialog that lists every named entry of the port table in a checkable grid and clears the checked
 * ones. ShowSignalDel stores the caller's table in the static port_st, shows the dialog modally
 * and returns that same array. Its deleted entries have been cleared in place. The grid is rebuilt
 * from the table after each delete.
 */
using System;
using System.Windows.Forms;

namespace RF_IO_app
{
    public partial class SignalDel : Form
    {
        static private Form1.PortStruct [] port_st;

        public SignalDel()
        {
            InitializeComponent();
            this.Load += new EventHandler( SignalDel_Load );
            // Replaced by the caller's array in ShowSignalDel before the dialog loads.
            port_st = new Form1.PortStruct[ 24 ];
        }

        private void SignalDel_Load( object sender, EventArgs e )
        {
            DispAll();
        }

        private void chb_All_CheckedChanged( object sender, EventArgs e )
        {
            int row;

            for( row = 0; row < dgv_SigDel.RowCount; row++ )
            {
                // Padding rows have no name, so select-all leaves them unchecked.
                if( dgv_SigDel.Rows[ row ].Cells[ "ColName" ].Value != null )
                {
                    dgv_SigDel.Rows[ row ].Cells[ "ColChk" ].Value = chb_All.Checked;
                }
            }
        }

        private void bt_Del_Click( object sender, EventArgs e )
        {
            int row;
            int i;

            for( row = 0; row < dgv_SigDel.RowCount; row++ )
            {
                if( dgv_SigDel.Rows[ row ].Cells[ "ColName" ].Value != null &&
                    ( bool )dgv_SigDel.Rows[ row ].Cells[ "ColChk" ].Value == true )
                {
                    // Every table entry with the checked name is cleared, so duplicate names are
                    // all removed. A cleared entry gets direction -1, which SignalAdd accepts for
                    // either direction.
                    for( i = 0; i < 30 * 8; i++ )
                    {
                        if( ( String )dgv_SigDel.Rows[ row ].Cells[ "ColName" ].Value == port_st[ i ].name )
                        {
                            port_st[ i ].name = null;
                            port_st[ i ].direction = -1;
                            port_st[ i ].address = 0;
                            port_st[ i ].bit = 0;

                        }
                    }
                }
            }

            // Rows are cleared first because DispAll adds rows and writes them by index starting
            // from row 0.
            dgv_SigDel.Rows.Clear();
            DispAll();

        }

        public static Form1.PortStruct [] ShowSignalDel( Form1.PortStruct [] pst )
        {
            SignalDel signalDel;

            signalDel = new SignalDel();
            port_st = pst;
            signalDel.StartPosition = FormStartPosition.CenterParent;
            signalDel.ShowDialog();
            signalDel.Dispose();

            return ( port_st );
        }

        private void bt_Cancel_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void DispAll()
        {
            int row;
            int i;

            row = 0;
            for( i = 0; i < 30 * 8; i++ )
            {
                if( port_st[ i ].name != null )
                {
                    dgv_SigDel.Rows.Add( 1 );
                    dgv_SigDel.Rows[ row ].Cells[ "ColChk" ].Value = false;
                    dgv_SigDel.Rows[ row ].Cells[ "ColName" ].Value = port_st[ i ].name;
                    // Direction 0 shows as input; any other value, including -1, shows as output.
                    if( port_st[ i ].direction == 0 )
                    {
                        dgv_SigDel.Rows[ row ].Cells[ "ColDirection" ].Value = "入力";
                    }
                    else
                    {
                        dgv_SigDel.Rows[ row ].Cells[ "ColDirection" ].Value = "出力";
                    }
                    dgv_SigDel.Rows[ row ].Cells[ "ColAdr" ].Value = port_st[ i ].address.ToString();
                    dgv_SigDel.Rows[ row ].Cells[ "ColBit" ].Value = port_st[ i ].bit.ToString();
                    row++;
                }
            }

            // Empty rows are added until the grid has 13 rows, so a table with 5 named entries
            // gets 8 blank rows.
            while( dgv_SigDel.RowCount < 13 )
            {
                dgv_SigDel.Rows.Add( 1 );
            }
        }
    }
}
