/*
 * Builds command frames, sends them through m_Com (a Class_ComIF) and reads the replies from
 * m_Com.m_RecvBuf. There are two framings. Inner frames start with 15, 90, a length byte, a
 * command byte, a sequence byte and eight 255 bytes. Outer frames start with 85, 170, a two-byte
 * length, a command byte, 112, a frame counter and a header sum, and end in a CRC.
 * MakeUartPacket2A wraps an inner frame in an outer one. Every sender fills the shared
 * SendRemote_cp, calls m_Com.ReadFlash and then DirctSend or DirectCmd, and then calls CmdRecv2,
 * which polls m_Com.RecvJob and can resend SendRemote_cp. A 7D exchange sets the device type in
 * m_H001_ZB24, the 29 and 2A commands size their frames from it, and a 29 reply fills
 * Command2ABuf_cp, which 2A edits and sends back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Wireless232c_SetupTool
{
    class Transmit
    {
        private const byte TRS_SCANNING_C = (byte)32;
        private const byte TRS_OPEN_EN = (byte)0;
        private const byte TRS_SETUP_EN = (byte)1;
        private const byte TRS_RECV_EN = (byte)2;
        private const byte TRS_SEND_EN = (byte)3;
        private const byte TRS_SENDCHK_EN = (byte)4;
        private const byte OK_C = (byte)1;
        private const sbyte NG_C = (sbyte)-1;
        private const byte NOP_C = (byte)0;
        /// <summary>
        /// The struct field is updated in place (TrsScan_st.TxNo_uc++), because it is a field and
        /// not a property. TxNo_uc numbers every outer frame built by MakeUartPacket2A and the
        /// Cmd*_UartSend methods.
        /// </summary>
        private TrsSendScan_st TrsScan_st;
        /// <summary>
        /// Holds Seq_uc and Time_ul, which Trs_TransmitOpen reads and sets. The constructors start
        /// Seq_uc at 2.
        /// </summary>
        private TransmitInfo_st Transmit_st;
        private Class_ComIF m_Com;
        private short RespRecv_sh;
        /// <summary>
        /// Device type: 0 until a Trs_Send7D or Trs_UartSend7D reply sets it to 1 (model nibble 8)
        /// or 2 (model nibble 5). Trs_GetRfSort returns it, and the 29 and 2A senders pick their
        /// frame lengths and settings layout from it.
        /// </summary>
        private int m_H001_ZB24;
        /// <summary>
        /// Inner-frame sequence number, written to byte 4 of each inner frame and post-incremented.
        /// It starts at 0x40 and wraps from 255 to 0.
        /// </summary>
        private byte m_RemotSeq_uc = 0x40;
        private byte[] RecvRemote_cp = new byte[256];
        /// <summary>
        /// Shared 256-byte transmit buffer. Each sender overwrites it, and CmdRecv2 resends
        /// whatever it holds, so it must keep the last frame sent until that exchange ends.
        /// </summary>
        private byte[] SendRemote_cp = new byte[256];
        private byte[] Trs_ID_cp = new byte[4];
        /// <summary>
        /// Settings block: Trs_Send29 and Trs_UartSend29 fill it from a reply, and the 2A senders
        /// overwrite its first bytes and copy 23 or 22 bytes of it into their frame. Its other
        /// bytes therefore keep whatever the last 29 reply held.
        /// </summary>
        private byte[] Command2ABuf_cp = new byte[32];
        /// <summary>
        /// m_Com stays null here. Every send method dereferences m_Com, so only the constructor
        /// that takes a Class_ComIF gives a working instance.
        /// </summary>
        public Transmit()
        {
            // Array fields inside a struct start as null, so the 32×6 buffer and the 4-byte ID
            // array are allocated before use.
            this.TrsScan_st.Buff_cp = new byte[32, 6];
            this.Transmit_st.AckID_cp = new byte[4];
            this.Transmit_st.Seq_uc = (byte)2;
        }
        public Transmit(Class_ComIF com)
        {
            this.TrsScan_st.Buff_cp = new byte[32, 6];
            this.Transmit_st.AckID_cp = new byte[4];
            this.Transmit_st.Seq_uc = (byte)2;
            this.m_Com = com;
        }
        private short Remort_ReciveFrom(byte Ch_uc, byte[] ID_cp, byte[] Data_cp, byte Len_uc)
        {
            short result = 0;
            return result;
        }
        private short Remort_SendTo(byte Ch_uc, byte[] ID_cp, byte[] Data_cp, byte Len_uc)
        {
            short result = 0;
            return result;
        }
        /// <summary>
        /// Finishes a header-plus-payload packet in place and returns its full length. The inner
        /// length is Length_uc + 8, and byte 2 gets that plus the 2 CRC bytes. Example: Length_uc 4
        /// gives 12, byte 2 = 14, the CRC goes to bytes 12 and 13, and 14 is returned. Data_cp must
        /// hold Length_uc + 10 bytes, and the byte arithmetic wraps past 255.
        /// </summary>
        public byte Trs_EdgeCheck_MakePacket(byte[] Data_cp, byte Code_uc, byte Length_uc)
        {
            byte length = (byte)(Length_uc + 8);
            Data_cp[4] = Code_uc;
            Data_cp[2] = (byte)(length + 2);
            // Byte 7 is cleared first because the loop adds bytes 0–6 onto it, so an old value
            // would be carried into the sum.
            Data_cp[7] = 0;
            for (byte i = 0; i < 7; i += 1)
            {
                Data_cp[7] += Data_cp[(int)i];
            }
            // The CRC runs over the first length bytes, which include byte 7, so the header sum
            // must be written before it is computed.
            ushort crc = this.m_Com.calc_crc(Data_cp, (ushort)length);
            // The low CRC byte comes first and the high byte second; (crc & 255) % 256 is simply
            // the low byte.
            Data_cp[(int)length] = (byte)((crc & 255) % 256);
            Data_cp[length + 1] = (byte)((crc & 65280) >> 8);
            length += 2;
            return length;
        }
        /// <summary>
        /// Builds a fixed 16-byte packet with the given code in byte 4: 14 bytes covered by the
        /// CRC, with bytes 12 and 13 zeroed, then the CRC at bytes 14 and 15. Byte 2 is set to 16,
        /// and the header sum in byte 7 is computed before the CRC for the same reason as in
        /// Trs_EdgeCheck_MakePacket.
        /// </summary>
        private byte Trs_Acknowledge_MakePacket(byte[] Data_cp, byte Code_uc)
        {
            byte length = 14;
            Data_cp[4] = Code_uc;
            Data_cp[2] = (byte)(length + 2);
            Data_cp[7] = 0;
            Data_cp[12] = 0;
            Data_cp[13] = 0;
            for (byte i = 0; i < 7; i += 1)
            {
                Data_cp[7] += Data_cp[(int)i];
            }
            ushort crc = this.m_Com.calc_crc(Data_cp, (ushort)length);
            Data_cp[(int)length] = (byte)((crc & 255) % 256);
            Data_cp[length + 1] = (byte)((crc & 65280) >> 8);
            length += 2;
            return length;
        }
        /// <summary>
        /// Returns 1 only when three checks all pass, otherwise -1: start bytes 85 and 170, a
        /// byte-7 sum matching bytes 0–6 (mod 256), and a CRC over the first Data_cp[2] − 2 bytes
        /// equal to the last two bytes of the len_sh-byte buffer, low byte first.
        /// </summary>
        private short Trs_Check_PacketData(byte[] Data_cp, short len_sh)
        {
            short result = -1;
            if (Data_cp[0] == 85 && Data_cp[1] == 170)
            {
                byte sum = 0;
                for (byte i = 0; i < 7; i += 1)
                {
                    sum += Data_cp[(int)i];
                }
                if ((int)sum == (int)Data_cp[7])
                {
                    // The CRC length comes from the packet's own length byte, but the compared
                    // bytes are found from len_sh, so the check only passes when the two agree.
                    // Example: a 16-byte packet gives a CRC over 14 bytes, compared with bytes 14
                    // and 15.
                    ushort crc = this.m_Com.calc_crc(Data_cp, (ushort)(Data_cp[2] - 2));
                    if (Data_cp[(int)(len_sh - 2)] == (byte)((crc & 255) % 256) && Data_cp[(int)(len_sh - 1)] == (byte)((crc & 65280) >> 8))
                    {
                        result = 1;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// When Time_ul is 0, this sets Time_ul to 500 and Seq_uc to 1 and returns 1. Otherwise it
        /// returns 0 and changes nothing.
        /// </summary>
        private short Trs_TransmitOpen(byte Ch_uc)
        {
            short result = 0;
            if (this.Transmit_st.Time_ul == 0u)
            {
                if ((int)result == -1)
                {
                    this.Transmit_st.Time_ul = 100u;
                    result = 0;
                }
                else
                {
                    this.Transmit_st.Time_ul = 500u;
                    this.Transmit_st.Seq_uc = 1;
                    result = 1;
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        private short Trs_TransmitSetup(byte Ch_uc)
        {
            short result = 0;
            return result;
        }
        /// <summary>
        /// Polls m_Com.RecvJob every 50 ms until status is 0, then returns 1. Status codes -9999,
        /// -8888 and -7777 count as failures. With RetryNone 1 any of them returns 0 at once. With
        /// RetryNone 0 the last frame is resent after 200 ms, until the fifth failure returns 0.
        /// Other negative codes are ignored and polling goes on, so the loop has no time limit of
        /// its own.
        /// </summary>
        private int CmdRecv2(int RetryNone = 0)
        {
            int result;
            try
            {
                int retry = 0;
                int status = 1;
                while (status != 0)
                {
                    this.m_Com.RecvJob(ref status);
                    if (status < 0)
                    {
                        // All three failure codes take the same path. The only difference is that
                        // -7777 also shows a message when retries run out.
                        int code = status;
                        if (code != -9999)
                        {
                            if (code == -8888)
                            {
                                if (RetryNone == 1)
                                {
                                    return 0;
                                }
                                // One counter covers all three codes, so mixed failures also stop
                                // at the fifth: retries 1 to 4 resend and retry 5 returns 0.
                                retry++;
                                if (retry != 5)
                                {
                                    System.Threading.Thread.Sleep(200);
                                    // The resend length is read from byte 2 of SendRemote_cp. For
                                    // an inner frame that is its length. For an outer frame it is
                                    // the low length byte, which equals the total for frames under
                                    // 256 bytes.
                                    this.m_Com.DirctSend(this.SendRemote_cp, this.SendRemote_cp[2]);
                                    status = 1;
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                            else if (code == -7777)
                            {
                                if (RetryNone == 1)
                                {
                                    return 0;
                                }
                                retry++;
                                if (retry != 5)
                                {
                                    System.Threading.Thread.Sleep(200);
                                    this.m_Com.DirctSend(this.SendRemote_cp, this.SendRemote_cp[2]);
                                    status = 1;
                                }
                                else
                                {
                                    // Shows byte 4 of the last frame in hex. For an inner frame
                                    // that is the sequence number; for an outer frame it is the
                                    // command byte.
                                    MessageBox.Show("送信先に接続できませんでした。 MsgID = " + this.SendRemote_cp[4].ToString("X2"), "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return 0;
                                }
                            }
                        }
                        else
                        {
                            if (RetryNone == 1)
                            {
                                return 0;
                            }
                            retry++;
                            if (retry != 5)
                            {
                                System.Threading.Thread.Sleep(200);
                                this.m_Com.DirctSend(this.SendRemote_cp, this.SendRemote_cp[2]);
                                status = 1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                    // Application.DoEvents lets window messages run between polls, so the UI stays
                    // live while a reply is awaited on the UI thread.
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                result = 1;
            }
            catch (Exception)
            {
                // An exception shows a message and returns 0, so callers treat the exchange as
                // failed.
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Like CmdRecv2 but with no resend: it passes Len to RecvJob, returns 0 on -9999 or -8888
        /// and keeps polling on any other negative code.
        /// </summary>
        private int CmdRecv3(int Len)
        {
            int result;
            try
            {
                int status = 1;
                while (status != 0)
                {
                    this.m_Com.RecvJob(ref status, Len);
                    if (status < 0)
                    {
                        int code = status;
                        if (code != -9999)
                        {
                            if (code == -8888)
                            {
                                return 0;
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                result = 1;
            }
            catch (Exception)
            {
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Sends inner command 125 (13 bytes) and sets m_H001_ZB24 from the reply. CmdRecv2(1)
        /// means no resend, so the first failure code returns 0.
        /// </summary>
        public int Trs_Send7D()
        {
            int result = 1;
            int len = 13;
            this.SendRemote_cp[0] = 15;
            this.SendRemote_cp[1] = 90;
            this.SendRemote_cp[2] = (byte)len;
            this.SendRemote_cp[3] = 125;
            // Post-increment: this frame carries the current sequence and the next frame gets one
            // more.
            this.SendRemote_cp[4] = this.m_RemotSeq_uc++;
            this.SendRemote_cp[5] = 255;
            this.SendRemote_cp[6] = 255;
            this.SendRemote_cp[7] = 255;
            this.SendRemote_cp[8] = 255;
            this.SendRemote_cp[9] = 255;
            this.SendRemote_cp[10] = 255;
            this.SendRemote_cp[11] = 255;
            this.SendRemote_cp[12] = 255;
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, (byte)len);
            if (this.CmdRecv2(1) == 1)
            {
                // The model nibble is the high half of the byte at reply length − 7. Example:
                // reply length 30 gives pos 22; byte 23 = 0x85 has nibble 8, so the type becomes
                // 1.
                byte pos = (byte)(this.m_Com.m_RecvBuf[2] - 8);
                byte model = (byte)(this.m_Com.m_RecvBuf[(int)(pos + 1)] >> 4 & 15);
                if (model == 5)
                {
                    this.m_H001_ZB24 = 2;
                }
                else
                {
                    if (model == 8)
                    {
                        this.m_H001_ZB24 = 1;
                    }
                    else
                    {
                        // An unknown model only shows a message. The result stays 1 and
                        // m_H001_ZB24 keeps its earlier value.
                        MessageBox.Show(model.ToString() + " に該当する型式番号は、ありません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Same request as Trs_Send7D, but with resends (CmdRecv2(0)). It returns the model nibble
        /// through kind without changing m_H001_ZB24, and copies reply bytes from offset 13 to the
        /// end of the reply into Recv_cp. Recv_cp must hold at least reply length − 13 bytes.
        /// </summary>
        public int Trs_Send7D(byte[] Recv_cp, ref byte kind)
        {
            int result = 1;
            int len = 13;
            this.SendRemote_cp[0] = 15;
            this.SendRemote_cp[1] = 90;
            this.SendRemote_cp[2] = (byte)len;
            this.SendRemote_cp[3] = 125;
            this.SendRemote_cp[4] = this.m_RemotSeq_uc++;
            this.SendRemote_cp[5] = 255;
            this.SendRemote_cp[6] = 255;
            this.SendRemote_cp[7] = 255;
            this.SendRemote_cp[8] = 255;
            this.SendRemote_cp[9] = 255;
            this.SendRemote_cp[10] = 255;
            this.SendRemote_cp[11] = 255;
            this.SendRemote_cp[12] = 255;
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, (byte)len);
            if (this.CmdRecv2(0) == 1)
            {
                byte pos = (byte)(this.m_Com.m_RecvBuf[2] - 8);
                kind = (byte)(this.m_Com.m_RecvBuf[(int)(pos + 1)] >> 4 & 15);
                // Example: reply length 30 copies 17 bytes, buffer bytes 13 to 29. The subtraction
                // wraps as a byte if the reply length is below 13.
                byte count = (byte)(this.m_Com.m_RecvBuf[2] - 13);
                for (int i = 0; i < (int)count; i++)
                {
                    Recv_cp[i] = this.m_Com.m_RecvBuf[i + 13];
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Outer-frame version of Trs_Send7D: the 13-byte inner frame is built in a local array,
        /// and MakeUartPacket2A wraps it into a 23-byte frame in SendRemote_cp. The type mapping
        /// and unknown-model handling are the same.
        /// </summary>
        public int Trs_UartSend7D()
        {
            int result = 1;
            byte[] data = new byte[24];
            int len = 13;
            data[0] = 15;
            data[1] = 90;
            data[2] = (byte)len;
            data[3] = 125;
            data[4] = this.m_RemotSeq_uc++;
            data[5] = 255;
            data[6] = 255;
            data[7] = 255;
            data[8] = 255;
            data[9] = 255;
            data[10] = 255;
            data[11] = 255;
            data[12] = 255;
            short total_len;
            // MakeUartPacket2A clears and rewrites SendRemote_cp, so what is sent and what
            // CmdRecv2 may resend is the wrapped frame, not data.
            this.MakeUartPacket2A(data, len, out total_len);
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, total_len);
            if (this.CmdRecv2(1) == 1)
            {
                // The 2 extra bytes skip the CRC bytes of the outer frame. Example: reply length
                // 40 gives pos 30 and reads byte 31.
                byte pos = (byte)(this.m_Com.m_RecvBuf[2] - 8 - 2);
                byte model = (byte)(this.m_Com.m_RecvBuf[(int)(pos + 1)] >> 4 & 15);
                if (model == 5)
                {
                    this.m_H001_ZB24 = 2;
                }
                else
                {
                    if (model == 8)
                    {
                        this.m_H001_ZB24 = 1;
                    }
                    else
                    {
                        MessageBox.Show(model.ToString() + " に該当する型式番号は、ありません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Returns the model nibble through kind and copies the payload into Recv_cp, but does not
        /// update m_H001_ZB24. It resends on failure (CmdRecv2(0)). Example: reply length 45 copies
        /// 22 bytes from buffer offset 21.
        /// </summary>
        public int Trs_UartSend7D(byte[] Recv_cp, ref byte kind)
        {
            int result = 1;
            byte[] data = new byte[24];
            int len = 13;
            data[0] = 15;
            data[1] = 90;
            data[2] = (byte)len;
            data[3] = 125;
            data[4] = this.m_RemotSeq_uc++;
            data[5] = 255;
            data[6] = 255;
            data[7] = 255;
            data[8] = 255;
            data[9] = 255;
            data[10] = 255;
            data[11] = 255;
            data[12] = 255;
            short total_len;
            this.MakeUartPacket2A(data, len, out total_len);
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, total_len);
            if (this.CmdRecv2(0) == 1)
            {
                // The wrapped reply adds the 8-byte outer header and the 2 CRC bytes to its length
                // byte, so pos is moved back by 10 and the payload starts at 8 + 13.
                byte pos = (byte)(this.m_Com.m_RecvBuf[2] - 8 - 2);
                kind = (byte)(this.m_Com.m_RecvBuf[(int)(pos + 1)] >> 4 & 15);
                byte count = (byte)(this.m_Com.m_RecvBuf[2] - 10 - 13);
                for (int i = 0; i < (int)count; i++)
                {
                    Recv_cp[i] = this.m_Com.m_RecvBuf[i + 8 + 13];
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Sends inner command 41 as a 14-byte frame with resends. It needs m_H001_ZB24 set by a 7D
        /// exchange first, or the reply is not copied even though 1 is returned.
        /// </summary>
        public int Trs_Send29()
        {
            int result = 1;
            int len = 14;
            this.SendRemote_cp[0] = 15;
            this.SendRemote_cp[1] = 90;
            this.SendRemote_cp[2] = (byte)len;
            this.SendRemote_cp[3] = 41;
            this.SendRemote_cp[4] = this.m_RemotSeq_uc++;
            this.SendRemote_cp[5] = 255;
            this.SendRemote_cp[6] = 255;
            this.SendRemote_cp[7] = 255;
            this.SendRemote_cp[8] = 255;
            this.SendRemote_cp[9] = 255;
            this.SendRemote_cp[10] = 255;
            this.SendRemote_cp[11] = 255;
            this.SendRemote_cp[12] = 255;
            // The extra byte 13 (0) makes this frame 14 bytes, one longer than the 7D and 16
            // frames.
            this.SendRemote_cp[13] = 0;
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, (byte)len);
            // The reply's settings block (23 bytes for type 1, 22 for type 2) is copied into
            // Command2ABuf_cp, which Trs_Send2A sends back.
            if (this.CmdRecv2(0) == 1)
            {
                if (this.m_H001_ZB24 == 1 || this.m_H001_ZB24 == 2)
                {
                    for (int i = 0; i < (this.m_H001_ZB24 == 1 ? 23 : 22); i++)
                    {
                        this.Command2ABuf_cp[i] = this.m_Com.m_RecvBuf[i + 13];
                    }
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Outer-frame version of Trs_Send29 without resends. The inner length depends on the type:
        /// 14 for type 1 and 13 for type 2, which drops the trailing 0 byte. With type 0, len stays
        /// 0 and only the 10-byte outer frame is sent.
        /// </summary>
        public int Trs_UartSend29()
        {
            int result = 1;
            byte[] data = new byte[24];
            int len = 0;
            if (this.m_H001_ZB24 == 1)
            {
                len = 14;
            }
            else
            {
                if (this.m_H001_ZB24 == 2)
                {
                    len = 13;
                }
            }
            data[0] = 15;
            data[1] = 90;
            data[2] = (byte)len;
            data[3] = 41;
            data[4] = this.m_RemotSeq_uc++;
            data[5] = 255;
            data[6] = 255;
            data[7] = 255;
            data[8] = 255;
            data[9] = 255;
            data[10] = 255;
            data[11] = 255;
            data[12] = 255;
            data[13] = 0;
            short total_len;
            this.MakeUartPacket2A(data, len, out total_len);
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, total_len);
            // Both types read the settings block from offset 21 (8 outer header bytes plus the
            // 13-byte inner header), 23 bytes for type 1 and 22 for type 2.
            if (this.CmdRecv2(1) == 1)
            {
                if (this.m_H001_ZB24 == 1)
                {
                    for (int i = 0; i < 23; i++)
                    {
                        this.Command2ABuf_cp[i] = this.m_Com.m_RecvBuf[i + 8 + 13];
                    }
                }
                else
                {
                    if (this.m_H001_ZB24 == 2)
                    {
                        for (int i = 0; i < 22; i++)
                        {
                            this.Command2ABuf_cp[i] = this.m_Com.m_RecvBuf[i + 8 + 13];
                        }
                    }
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Sends inner command 42, which writes settings back. The first bytes of Command2ABuf_cp
        /// are set from Rot_uc, iWireless and CsMode_uc, and the rest comes from the last 29 reply.
        /// Call order is 7D, then 29, then 2A. It returns 1 only if the reply arrives, with resends
        /// allowed.
        /// </summary>
        public int Trs_Send2A(int iWireless, byte Rot_uc, byte CsMode_uc)
        {
            int result = 1;
            int len = 0;
            byte wirelessOffset = 0;
            byte rotBase = 24;
            byte csValue = 5;
            // CsMode_uc 0 uses base 24, value 5 and offset 3 for iWireless 2. CsMode_uc 1 uses
            // base 33, value 1 and offset 4. Any other mode or iWireless keeps base 24, value 5
            // and offset 0.
            if (CsMode_uc == 0)
            {
                if (iWireless == 1)
                {
                    wirelessOffset = 0;
                }
                else
                {
                    if (iWireless == 2)
                    {
                        wirelessOffset = 3;
                    }
                }
            }
            else
            {
                if (CsMode_uc == 1)
                {
                    csValue = 1;
                    rotBase = 33;
                    if (iWireless == 1)
                    {
                        wirelessOffset = 0;
                    }
                    else if (iWireless == 2)
                    {
                        wirelessOffset = 4;
                    }
                }
            }
            // Type 1 layout: settings bytes 0–3 are 3, the computed rotation byte, 7 and the CS
            // value, then 23 settings bytes follow the 13-byte header, for 36 bytes in all.
            if (this.m_H001_ZB24 == 1)
            {
                len = 36;
                this.SendRemote_cp[0] = 15;
                this.SendRemote_cp[1] = 90;
                this.SendRemote_cp[2] = (byte)len;
                this.SendRemote_cp[3] = 42;
                this.SendRemote_cp[4] = this.m_RemotSeq_uc++;
                this.SendRemote_cp[5] = 255;
                this.SendRemote_cp[6] = 255;
                this.SendRemote_cp[7] = 255;
                this.SendRemote_cp[8] = 255;
                this.SendRemote_cp[9] = 255;
                this.SendRemote_cp[10] = 255;
                this.SendRemote_cp[11] = 255;
                this.SendRemote_cp[12] = 255;
                this.Command2ABuf_cp[0] = 3;
                // Example: Rot_uc 3, CsMode_uc 1, iWireless 2 gives 3 + 33 + 4 = 40. Rot_uc 1,
                // CsMode_uc 0, iWireless 2 gives 1 + 24 + 3 = 28.
                this.Command2ABuf_cp[1] = (byte)((int)Rot_uc + (int)rotBase + (int)wirelessOffset);
                this.Command2ABuf_cp[2] = 7;
                this.Command2ABuf_cp[3] = csValue;
                for (int i = 0; i < 23; i++)
                {
                    this.SendRemote_cp[i + 13] = this.Command2ABuf_cp[i];
                }
            }
            else
            {
                // Type 2 layout: settings byte 0 is Rot_uc plus the offset (no base), byte 1 is 7,
                // and 22 bytes follow the header, for 35 bytes in all. Example: Rot_uc 1,
                // CsMode_uc 0, iWireless 2 gives 4.
                if (this.m_H001_ZB24 == 2)
                {
                    len = 35;
                    this.SendRemote_cp[0] = 15;
                    this.SendRemote_cp[1] = 90;
                    this.SendRemote_cp[2] = (byte)len;
                    this.SendRemote_cp[3] = 42;
                    this.SendRemote_cp[4] = this.m_RemotSeq_uc++;
                    this.SendRemote_cp[5] = 255;
                    this.SendRemote_cp[6] = 255;
                    this.SendRemote_cp[7] = 255;
                    this.SendRemote_cp[8] = 255;
                    this.SendRemote_cp[9] = 255;
                    this.SendRemote_cp[10] = 255;
                    this.SendRemote_cp[11] = 255;
                    this.SendRemote_cp[12] = 255;
                    this.Command2ABuf_cp[0] = (byte)((int)Rot_uc + (int)wirelessOffset);
                    this.Command2ABuf_cp[1] = 7;
                    for (int i = 0; i < 22; i++)
                    {
                        this.SendRemote_cp[i + 13] = this.Command2ABuf_cp[i];
                    }
                }
            }
            // When m_H001_ZB24 is neither 1 nor 2, no frame is built and len 0 is passed to
            // DirctSend.
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, (byte)len);
            if (this.CmdRecv2(0) != 1)
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Outer-frame version of Trs_Send2A with the same mode table and type layouts, except that
        /// settings byte 0 is 2 for type 1 instead of 3. The wrapped frame is 46 bytes for type 1
        /// and 45 for type 2. It waits with resends.
        /// </summary>
        public int Trs_UartSend2A(int iWireless, byte Rot_uc, byte CsMode_uc)
        {
            short total_len = 0;
            int result = 1;
            int len = 0;
            byte wirelessOffset = 0;
            byte[] data = new byte[48];
            byte rotBase = 24;
            byte csValue = 5;
            if (CsMode_uc == 0)
            {
                if (iWireless == 1)
                {
                    wirelessOffset = 0;
                }
                else
                {
                    if (iWireless == 2)
                    {
                        wirelessOffset = 3;
                    }
                }
            }
            else
            {
                if (CsMode_uc == 1)
                {
                    csValue = 1;
                    rotBase = 33;
                    if (iWireless == 1)
                    {
                        wirelessOffset = 0;
                    }
                    else if (iWireless == 2)
                    {
                        wirelessOffset = 4;
                    }
                }
            }
            if (this.m_H001_ZB24 == 1)
            {
                len = 36;
                data[0] = 15;
                data[1] = 90;
                data[2] = (byte)len;
                data[3] = 42;
                data[4] = this.m_RemotSeq_uc++;
                data[5] = 255;
                data[6] = 255;
                data[7] = 255;
                data[8] = 255;
                data[9] = 255;
                data[10] = 255;
                data[11] = 255;
                data[12] = 255;
                this.Command2ABuf_cp[0] = 2;
                this.Command2ABuf_cp[1] = (byte)((int)Rot_uc + (int)rotBase + (int)wirelessOffset);
                this.Command2ABuf_cp[2] = 7;
                this.Command2ABuf_cp[3] = csValue;
                for (int i = 0; i < 23; i++)
                {
                    data[i + 13] = this.Command2ABuf_cp[i];
                }
                this.MakeUartPacket2A(data, len, out total_len);
            }
            else
            {
                if (this.m_H001_ZB24 == 2)
                {
                    len = 35;
                    data[0] = 15;
                    data[1] = 90;
                    data[2] = (byte)len;
                    data[3] = 42;
                    data[4] = this.m_RemotSeq_uc++;
                    data[5] = 255;
                    data[6] = 255;
                    data[7] = 255;
                    data[8] = 255;
                    data[9] = 255;
                    data[10] = 255;
                    data[11] = 255;
                    data[12] = 255;
                    this.Command2ABuf_cp[0] = (byte)((int)Rot_uc + (int)wirelessOffset);
                    this.Command2ABuf_cp[1] = 7;
                    for (int i = 0; i < 22; i++)
                    {
                        data[i + 13] = this.Command2ABuf_cp[i];
                    }
                    this.MakeUartPacket2A(data, len, out total_len);
                }
            }
            this.m_Com.ReadFlash();
            // total_len is at most 46 here, so the cast to byte does not truncate it. When the
            // type is unset, total_len stays 0.
            this.m_Com.DirctSend(this.SendRemote_cp, (byte)total_len);
            if (this.CmdRecv2(0) == 1)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Broadcasts inner command 16 with byte 13 set to 1 and collects one text line per reply
        /// until CmdRecv2, which has no resends here, reports a failure code. It returns null when
        /// no reply arrived, otherwise a list in arrival order.
        /// </summary>
        public List<string> Trs_DeviceSearch(byte[] _SrcID, byte[] _DstID)
        {
            int retry = 0;
            int len = 14;
            List<string> list = null;
            this.SendRemote_cp[0] = 15;
            this.SendRemote_cp[1] = 90;
            this.SendRemote_cp[2] = (byte)len;
            this.SendRemote_cp[3] = 16;
            this.SendRemote_cp[4] = this.m_RemotSeq_uc++;
            this.SendRemote_cp[5] = 255;
            this.SendRemote_cp[6] = 255;
            this.SendRemote_cp[7] = 255;
            this.SendRemote_cp[8] = 255;
            this.SendRemote_cp[9] = 255;
            this.SendRemote_cp[10] = 255;
            this.SendRemote_cp[11] = 255;
            this.SendRemote_cp[12] = 255;
            this.SendRemote_cp[13] = 1;
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, (byte)len);
            while (this.CmdRecv2(1) == 1)
            {
                // Each reply overwrites _SrcID (reply bytes 5–8) and _DstID (bytes 9–12), so after
                // the loop they hold the IDs of the last reply. Both arrays need at least 4 bytes.
                _SrcID[0] = this.m_Com.m_RecvBuf[5];
                _SrcID[1] = this.m_Com.m_RecvBuf[6];
                _SrcID[2] = this.m_Com.m_RecvBuf[7];
                _SrcID[3] = this.m_Com.m_RecvBuf[8];
                _DstID[0] = this.m_Com.m_RecvBuf[9];
                _DstID[1] = this.m_Com.m_RecvBuf[10];
                _DstID[2] = this.m_Com.m_RecvBuf[11];
                _DstID[3] = this.m_Com.m_RecvBuf[12];
                // A line looks like "01-02-03-04, SystemID = 0x0A0B, ProductID = 0x0C0D, Rssi1 =
                // 80, Rssi2 = 75". The Rssi values are printed in decimal; the IDs are two hex
                // digits per byte.
                string idText = this.m_Com.m_RecvBuf[9].ToString("X2") + "-" + this.m_Com.m_RecvBuf[10].ToString("X2") + "-" + this.m_Com.m_RecvBuf[11].ToString("X2") + "-" + this.m_Com.m_RecvBuf[12].ToString("X2");
                string systemText = " SystemID = 0x" + this.m_Com.m_RecvBuf[13].ToString("X2") + this.m_Com.m_RecvBuf[14].ToString("X2");
                string productText = " ProductID = 0x" + this.m_Com.m_RecvBuf[15].ToString("X2") + this.m_Com.m_RecvBuf[16].ToString("X2");
                string rssi1Text = " Rssi1 = " + this.m_Com.m_RecvBuf[17].ToString();
                string rssi2Text = " Rssi2 = " + this.m_Com.m_RecvBuf[18].ToString();
                if (list == null)
                {
                    list = new List<string>();
                }
                list.Add(string.Concat(new string[]
                {
                    idText,
                    ",",
                    systemText,
                    ",",
                    productText,
                    ",",
                    rssi1Text,
                    ",",
                    rssi2Text
                }));
            }
            // With an empty result the request is sent once more after 200 ms, and the method then
            // returns null without reading a reply.
            if (list == null)
            {
                retry++;
                if (retry != 3)
                {
                    System.Threading.Thread.Sleep(200);
                    this.m_Com.DirctSend(this.SendRemote_cp, (byte)len);
                }
            }
            return list;
        }
        /// <summary>
        /// Sends inner command 22 (13 bytes) with resends and returns reply byte 13 through
        /// eDetect. On failure eDetect keeps its incoming value and 0 is returned.
        /// </summary>
        public int Trs_Send16(ref byte eDetect)
        {
            int result = 1;
            int len = 13;
            this.SendRemote_cp[0] = 15;
            this.SendRemote_cp[1] = 90;
            this.SendRemote_cp[2] = (byte)len;
            this.SendRemote_cp[3] = 22;
            this.SendRemote_cp[4] = this.m_RemotSeq_uc++;
            this.SendRemote_cp[5] = 255;
            this.SendRemote_cp[6] = 255;
            this.SendRemote_cp[7] = 255;
            this.SendRemote_cp[8] = 255;
            this.SendRemote_cp[9] = 255;
            this.SendRemote_cp[10] = 255;
            this.SendRemote_cp[11] = 255;
            this.SendRemote_cp[12] = 255;
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, (byte)len);
            if (this.CmdRecv2(0) == 1)
            {
                eDetect = this.m_Com.m_RecvBuf[13];
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Wraps the first len bytes of data_cp into an outer frame in SendRemote_cp: an 8-byte
        /// header with command byte 42, the inner frame, then the CRC. total_len is len + 10. len
        /// must stay at or below 246 so the frame fits the 256-byte buffer.
        /// </summary>
        private void MakeUartPacket2A(byte[] data_cp, int len, out short total_len)
        {
            int total = len + 8 + 2;
            int i = 0;
            // Clearing all 256 bytes means nothing from an earlier, longer frame is left after the
            // new one.
            while (i < 256)
            {
                this.SendRemote_cp[i] = 0;
                i++;
            }
            this.SendRemote_cp[0] = 85;
            this.SendRemote_cp[1] = 170;
            // The length is stored low byte first. Example: len 13 gives total 23, so bytes 2 and
            // 3 are 23 and 0.
            this.SendRemote_cp[2] = (byte)(total & 255);
            this.SendRemote_cp[3] = (byte)(total >> 8 & 255);
            this.SendRemote_cp[4] = 42;
            this.SendRemote_cp[5] = 112;
            this.SendRemote_cp[6] = this.TrsScan_st.TxNo_uc++;
            // Header sum of bytes 0–6, truncated to a byte. Example: 85 + 170 + 23 + 0 + 42 + 112
            // + TxNo 0 = 432, stored as 176.
            this.SendRemote_cp[7] = (byte)((int)(this.SendRemote_cp[0] + this.SendRemote_cp[1] + this.SendRemote_cp[2] + this.SendRemote_cp[3] + this.SendRemote_cp[4] + this.SendRemote_cp[5] + this.SendRemote_cp[6]));
            for (i = 0; i < len; i++)
            {
                this.SendRemote_cp[i + 8] = data_cp[i];
            }
            // The CRC covers the header and the inner frame. Example: total 23 gives a CRC over 21
            // bytes, written to bytes 21 and 22, low byte first.
            ushort crc = this.m_Com.calc_crc(this.SendRemote_cp, (ushort)(total - 2));
            this.SendRemote_cp[total - 2] = (byte)((int)((crc & 255) % 256));
            this.SendRemote_cp[total - 1] = (byte)(crc / 256 & 255);
            total_len = (short)total;
        }
        /// <summary>
        /// Outer-frame version of Trs_Send16 without resends (CmdRecv2(1)). The inner command 22 is
        /// wrapped into a 23-byte frame.
        /// </summary>
        public int Trs_UartSend16(ref byte eDetect)
        {
            int result = 1;
            byte[] data = new byte[24];
            int len = 13;
            data[0] = 15;
            data[1] = 90;
            data[2] = (byte)len;
            data[3] = 22;
            data[4] = this.m_RemotSeq_uc++;
            data[5] = 255;
            data[6] = 255;
            data[7] = 255;
            data[8] = 255;
            data[9] = 255;
            data[10] = 255;
            data[11] = 255;
            data[12] = 255;
            short total_len;
            this.MakeUartPacket2A(data, len, out total_len);
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, total_len);
            if (this.CmdRecv2(1) == 1)
            {
                // In the wrapped reply the detect value sits at byte 21, offset 13 of the inner
                // reply plus the 8-byte outer header. For type 2 it is halved.
                eDetect = this.m_Com.m_RecvBuf[21];
                if (this.m_H001_ZB24 == 2)
                {
                    // Example: a raw value of 100 is returned as 50 for type 2; type 1 returns 100
                    // unchanged.
                    eDetect = (byte)(eDetect >> 1);
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Same as Trs_UartSend16 but with inner command 36, and the value at byte 21 is returned
        /// unchanged for both types.
        /// </summary>
        public int Trs_UartSend24(ref byte eDetect)
        {
            int result = 1;
            byte[] data = new byte[24];
            int len = 13;
            data[0] = 15;
            data[1] = 90;
            data[2] = (byte)len;
            data[3] = 36;
            data[4] = this.m_RemotSeq_uc++;
            data[5] = 255;
            data[6] = 255;
            data[7] = 255;
            data[8] = 255;
            data[9] = 255;
            data[10] = 255;
            data[11] = 255;
            data[12] = 255;
            short total_len;
            this.MakeUartPacket2A(data, len, out total_len);
            this.m_Com.ReadFlash();
            this.m_Com.DirctSend(this.SendRemote_cp, total_len);
            if (this.CmdRecv2(1) == 1)
            {
                eDetect = this.m_Com.m_RecvBuf[21];
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Sends a bare outer frame with command byte 185 and no payload, then copies the reply
        /// payload (the bytes between the 8-byte header and the 2 CRC bytes) into recv_cp. It uses
        /// DirectCmd instead of DirctSend and catches exceptions, returning 0.
        /// </summary>
        public int CmdB9_UartSend(byte[] recv_cp)
        {
            short len = 10;
            int result;
            try
            {
                int i = 0;
                while (i < 256)
                {
                    this.SendRemote_cp[i] = 0;
                    i++;
                }
                this.SendRemote_cp[0] = 85;
                this.SendRemote_cp[1] = 170;
                this.SendRemote_cp[2] = (byte)(len & 255);
                this.SendRemote_cp[3] = (byte)(len >> 8 & 255);
                this.SendRemote_cp[4] = 185;
                this.SendRemote_cp[5] = 112;
                this.SendRemote_cp[6] = this.TrsScan_st.TxNo_uc++;
                this.SendRemote_cp[7] = (byte)((int)(this.SendRemote_cp[0] + this.SendRemote_cp[1] + this.SendRemote_cp[2] + this.SendRemote_cp[3] + this.SendRemote_cp[4] + this.SendRemote_cp[5] + this.SendRemote_cp[6]));
                // With len 10 the CRC covers the 8 header bytes and fills bytes 8 and 9, which end
                // the frame.
                ushort crc = this.m_Com.calc_crc(this.SendRemote_cp, (ushort)(len - 2));
                this.SendRemote_cp[8] = (byte)((int)((crc & 255) % 256));
                this.SendRemote_cp[9] = (byte)(crc / 256 & 255);
                this.m_Com.ReadFlash();
                this.m_Com.DirectCmd(this.SendRemote_cp, len);
                if (this.CmdRecv2(1) != 1)
                {
                    result = 0;
                }
                else
                {
                    // Example: reply length 30 copies 20 bytes, buffer bytes 8 to 27. recv_cp must
                    // be at least that long.
                    int count = (int)this.m_Com.m_RecvBuf[2] - 10;
                    for (i = 0; i < count; i++)
                    {
                        recv_cp[i] = this.m_Com.m_RecvBuf[i + 8];
                    }
                    result = 1;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Sends a 66-byte outer frame with command byte 48. The destination ID goes to bytes 8–11,
        /// power to byte 15, channel to byte 16, and baud, parity and flow to bytes 48–50; every
        /// other payload byte stays 0 from the clear. It returns 1 when a reply arrives and 0 on
        /// failure or exception.
        /// </summary>
        public int Cmd30_UartSend(byte[] DstID_cp, byte ch_uc, byte baudrate_uc, byte parity_uc, byte flow_uc, byte power_uc)
        {
            short len = 66;
            try
            {
                int i = 0;
                while (i < 256)
                {
                    this.SendRemote_cp[i] = 0;
                    i++;
                }
                this.SendRemote_cp[0] = 85;
                this.SendRemote_cp[1] = 170;
                this.SendRemote_cp[2] = (byte)(len & 255);
                this.SendRemote_cp[3] = (byte)(len >> 8 & 255);
                this.SendRemote_cp[4] = 48;
                this.SendRemote_cp[5] = 112;
                this.SendRemote_cp[6] = this.TrsScan_st.TxNo_uc++;
                this.SendRemote_cp[7] = (byte)((int)(this.SendRemote_cp[0] + this.SendRemote_cp[1] + this.SendRemote_cp[2] + this.SendRemote_cp[3] + this.SendRemote_cp[4] + this.SendRemote_cp[5] + this.SendRemote_cp[6]));
                for (i = 0; i < 4; i++)
                {
                    this.SendRemote_cp[i + 8] = DstID_cp[i];
                }
                this.SendRemote_cp[15] = power_uc;
                // The channel sits in the high nibble. Example: ch_uc 3 becomes 48. Values above
                // 15 lose their upper bits in the byte cast.
                this.SendRemote_cp[16] = (byte)(ch_uc << 4);
                this.SendRemote_cp[48] = baudrate_uc;
                this.SendRemote_cp[49] = parity_uc;
                this.SendRemote_cp[50] = flow_uc;
                // The CRC covers bytes 0–63 and is stored at 64 and 65.
                ushort crc = this.m_Com.calc_crc(this.SendRemote_cp, (ushort)(len - 2));
                this.SendRemote_cp[(int)(len - 2)] = (byte)((int)((crc & 255) % 256));
                this.SendRemote_cp[(int)(len - 1)] = (byte)(crc / 256 & 255);
                this.m_Com.ReadFlash();
                this.m_Com.DirectCmd(this.SendRemote_cp, len);
                if (this.CmdRecv2(1) != 1)
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                // An exception returns 0, the same value as a failed exchange.
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Sends a 96-byte outer frame with command byte 50 carrying a source ID (bytes 8–11), a
        /// 128 marker at byte 13 and a destination ID (bytes 14–17). Both ID arrays need at least 4
        /// bytes. It returns 1 on a reply and 0 on failure or exception, without resends.
        /// </summary>
        public int Cmd32_UartSend(byte[] SrcID_cp, byte[] DstID_cp)
        {
            short len = 96;
            try
            {
                int i = 0;
                while (i < 256)
                {
                    this.SendRemote_cp[i] = 0;
                    i++;
                }
                this.SendRemote_cp[0] = 85;
                this.SendRemote_cp[1] = 170;
                this.SendRemote_cp[2] = (byte)(len & 255);
                this.SendRemote_cp[3] = (byte)(len >> 8 & 255);
                this.SendRemote_cp[4] = 50;
                this.SendRemote_cp[5] = 112;
                this.SendRemote_cp[6] = this.TrsScan_st.TxNo_uc++;
                this.SendRemote_cp[7] = (byte)((int)(this.SendRemote_cp[0] + this.SendRemote_cp[1] + this.SendRemote_cp[2] + this.SendRemote_cp[3] + this.SendRemote_cp[4] + this.SendRemote_cp[5] + this.SendRemote_cp[6]));
                for (i = 0; i < 4; i++)
                {
                    this.SendRemote_cp[i + 8] = SrcID_cp[i];
                }
                this.SendRemote_cp[13] = 128;
                for (i = 0; i < 4; i++)
                {
                    this.SendRemote_cp[i + 14] = DstID_cp[i];
                }
                // The CRC covers bytes 0–93 and is stored at 94 and 95.
                ushort crc = this.m_Com.calc_crc(this.SendRemote_cp, (ushort)(len - 2));
                this.SendRemote_cp[(int)(len - 2)] = (byte)((int)((crc & 255) % 256));
                this.SendRemote_cp[(int)(len - 1)] = (byte)(crc / 256 & 255);
                this.m_Com.ReadFlash();
                this.m_Com.DirectCmd(this.SendRemote_cp, len);
                if (this.CmdRecv2(1) != 1)
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Returns 0 before any 7D exchange has recognised a model, otherwise 1 or 2.
        /// </summary>
        public int Trs_GetRfSort()
        {
            return this.m_H001_ZB24;
        }
        /// <summary>
        /// Time_ul and Seq_uc are used by Trs_TransmitOpen. AckID_cp is allocated with 4 bytes by
        /// both constructors.
        /// </summary>
        private struct TransmitInfo_st
        {
            public byte Seq_uc;
            public byte RxNo_uc;
            public byte AckNo_uc;
            public byte[] AckID_cp;
            public uint Time_ul;
        }
        /// <summary>
        /// TxNo_uc is the outer-frame counter, which wraps from 255 to 0. Buff_cp is allocated as
        /// 32 rows of 6 bytes by both constructors.
        /// </summary>
        private struct TrsSendScan_st
        {
            public byte TxNo_uc;
            public byte Count_uc;
            public byte Put_uc;
            public byte Get_uc;
            public byte[,] Buff_cp;
        }
    }
}
