using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RFIO_V100;
using Xunit;

namespace RFIO.Tests.Write
{
    /// <summary>RFIO_V100 carries the design out: the monitor file export of a save, and 装置へ書込み.</summary>
    public class WriteTests
    {
        private static string Hex(params byte[] b)
        {
            return string.Join(" ", b.Select(x => x.ToString("X2")));
        }

        [Fact]
        public void TheSavesExportIsReadByTheMonitor()
        {
            string folder = WriteProject.NewFolder();
            Ui.Run(() =>
            {
                WriteProject.Create(folder);
                Program.cMainLib.FEVent_DataLog_Prc2();
            });

            Dx920Lib.CMain lib = new Dx920Lib.CMain();
            Assert.Equal(0, lib.MonitorFileRead(Path.Combine(folder, "plant.bin")));
            Dx920Lib.CMain.Virtual_IO io = lib.m_virtual_io;
            Assert.Equal("12 34 56 78", Hex(io.Moinitor_CH1_ID_cp));
            Assert.Equal(5, io.SlotNum_uc);
            Assert.Equal("FF FF FF 00 00", Hex(io.IIC_PortDir_st.Take(5).Select(d => d.Dir_uc).ToArray()));
            int terms = 0;
            lib.GetTermMax(ref terms);
            Assert.Equal(2, terms);
            Assert.Equal(new[] { "0+2", "2+1" }, io.RfDeviceLink_st.Take(2).Select(l => l.PortAdr_uc + "+" + l.PortSize_uc));
            Assert.Equal("FF 00 0F", Hex(io.Monitor_IIC_PortDir_st[0, 0].Dir_uc, io.Monitor_IIC_PortDir_st[0, 1].Dir_uc,
                io.Monitor_IIC_PortDir_st[1, 0].Dir_uc));
            Dx920Lib.CMain.ioParam_St port = new Dx920Lib.CMain.ioParam_St();
            lib.GetTermIOParam(17, ref port);
            Assert.Equal("AA BB CC 02 端末機B", Hex(port._CH1_DID_1, port._CH1_DID_2, port._CH1_DID_3, port._CH1_DID_4) + " " + port._EquipName);

            // 自動配線 wired the controller's inputs to the terminals' outputs (0x33: InAdr|edges InBit
            // terminal JoinAdr JoinBit OutType) and the terminals' inputs to the controller's outputs
            // (0x34: terminal RFInAdr|edges RFInBit OutAdr OutBit OutType; RFInAdr counts over the terminals).
            Func<Dx920Lib.CMain.Virtual_IO.LINKLINE_OUT_ST, string> link = l => Hex(l.InAdr_uc, l.InBit_uc, l.JoinRFIO_uc, l.JoinAdr_uc, l.JoinBit_uc, l.OutType_uc);
            Assert.Equal(new[] { "C0 01 00 01 01 80", "C0 80 00 01 80 80", "C1 01 01 00 10 80", "C1 08 01 00 80 80" },
                new[] { 0, 7, 8, 11 }.Select(i => link(io.LinkLine_Out_st[i])));
            Func<Dx920Lib.CMain.Virtual_IO.IN_JOINOUT_ST, string> join = j => Hex(j.RFDevNo_uc, j.RFInAdr_uc, j.RFInBit_uc, j.OutAdr_uc, j.OutBit_uc, j.OutType_uc);
            Assert.Equal(new[] { "00 C0 01 03 01 80", "00 C0 80 03 80 80", "01 C2 01 04 01 80", "01 C2 08 04 08 80" },
                new[] { 0, 7, 8, 11 }.Select(i => join(io.InJoin_Out_st[i])));
        }
    }
}
