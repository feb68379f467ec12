/*
 * Runs a serial link that carries frames made of the two start bytes 0x0F 0x5A, a length byte
 * counting the whole frame, a message ID, a message number, a four-byte destination ID and a
 * four-byte source ID, with parameters from offset 13. OpenPort must succeed before anything is
 * sent. DirctSend and the two DevCmdSend methods discard pending input and clear m_RecvBuf before
 * writing, and the outgoing frame is left in m_SendBuf. Replies are read either by polling loops
 * or by calling RecvJob repeatedly with a state variable, whose finished frame ResponseCheck
 * compares against m_SendBuf.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
namespace RFIO_V100.Class
{
    internal class Class_ComIF
    {
        /// <summary>
        /// Null while closed; OpenPort creates it and ClosePort disposes and clears it.
        /// </summary>
        private SerialPort m_ComPort;   //Serial Port Control
        /// <summary>
        /// 1 while the port is open and 0 otherwise; the send methods refuse to write unless it is
        /// 1.
        /// </summary>
        public int m_PortOpen;
        /// <summary>
        /// Scratch area for StructToByte, which writes the full 2048-byte st_UART_IF, so this
        /// buffer must stay at least that long.
        /// </summary>
        byte[] m_TmpBuf = new byte[2048];
        /// <summary>
        /// Holds the last frame built by Send or copied by DirctSend; ResponseCheck reads its
        /// message number and destination ID back from bytes 4 to 8.
        /// </summary>
        public byte[] m_SendBuf = new byte[2048];
        /// <summary>
        /// Filled byte by byte by RecvJob and zeroed by ReadFlash.
        /// </summary>
        public byte[] m_RecvBuf = new byte[2048];



        /// <summary>
        /// Shared by Zb24DevCmdSend and H001DevCmdSend, which overwrite the header fields on each
        /// call; sRecvPacket receives the frame parsed in RecvJob.
        /// </summary>
        st_UART_IF sSendPacket = new st_UART_IF();
        st_UART_IF sRecvPacket = new st_UART_IF();

        /// <summary>
        /// Message number used only by Send; the byte post-increment wraps from 255 to 0.
        /// </summary>
        byte m_MsgNo_INC;

        /// <summary>
        /// Number of valid bytes collected so far in m_RecvBuf during RecvJob.
        /// </summary>
        int m_recv_len;

        /// <summary>
        /// Restarted in RecvJob state 1 and compared against 5000 ms for the receive timeout.
        /// </summary>
        Stopwatch m_sw = new Stopwatch();
        /// <summary>
        /// Advanced twice per Dongle_DefDataWrite call, once for each frame it sends.
        /// </summary>
        byte m_SeqNo = 100;
        public string m_ComName = "";

        /// <summary>
        /// Copied into bytes 32 and 33 of the 0x2A frame in Dongle_DefDataWrite.
        /// </summary>
        byte[] SystemID = { 0xDE, 0xA1 };

        //通信用
        [StructLayout(LayoutKind.Explicit)]
        public struct st_UART_IF
        {
            /// <summary>
            /// The explicit offsets let the same bytes be read either as whole values or byte by
            /// byte, so _Start covers both start bytes.
            /// </summary>
            [FieldOffset(0)]
            public UInt16 _Start;//_Start[3];
            [FieldOffset(0)]
            public Byte _Start_Byte0;//_Start[3];
            [FieldOffset(1)]
            public Byte _Start_Byte1;//_Start[3];
            [FieldOffset(2)]
            public Byte _Len;            
            [FieldOffset(3)]
            public Byte _MsgID;
            [FieldOffset(4)]
            public Byte _MsgNo;
            /// <summary>
            /// DstID overlaps bytes 5 to 8 and SrcID overlaps bytes 9 to 12, so the header ends at
            /// 12 and parameters begin at 13.
            /// </summary>
            [FieldOffset(5)]
            public UInt32 DstID;
            [FieldOffset(5)]
            public Byte _DstID_Byte0;
            [FieldOffset(6)]
            public Byte _DstID_Byte1;
            [FieldOffset(7)]
            public Byte _DstID_Byte2;
            [FieldOffset(8)]
            public Byte _DstID_Byte3;
            [FieldOffset(9)]
            public UInt32 SrcID;
            [FieldOffset(9)]
            public Byte _SrcID_Byte0;
            [FieldOffset(10)]
            public Byte _SrcID_Byte1;
            [FieldOffset(11)]
            public Byte _SrcID_Byte2;
            [FieldOffset(12)]
            public Byte _SrcID_Byte3;
            [FieldOffset(13)]
            public Byte _ByteParam0;
            /// <summary>
            /// A byte at offset 2047 makes Marshal.SizeOf report 2048, so the struct matches the
            /// 2048-byte buffers used for marshalling.
            /// </summary>
            [FieldOffset(2047)]
            public Byte _ByteParamEnd;
        }

        /// <summary>
        /// The object starts closed; OpenPort must be called before any send or receive.
        /// </summary>
        public Class_ComIF()
        {
            m_ComPort = null;
            m_PortOpen = 0;
            int s = Marshal.SizeOf(typeof(st_UART_IF));
        }

        /// <summary>
        /// Closes any open port first, then opens the named port at 8 data bits, no parity and one
        /// stop bit; returns 0 on success and -1 on failure, leaving m_PortOpen at 0.
        /// </summary>
        public int OpenPort(string _ComPortName, string _ComSpeed)
        {
            if (m_PortOpen == 1)
            {
                ClosePort();
            }

            try
            {
                // A speed string such as "115200" becomes 115200; a non-numeric string throws here
                // and is reported through the catch as -1.
                int _ComSpeedInt = Convert.ToInt32(_ComSpeed);

                m_ComPort = new SerialPort(_ComPortName, _ComSpeedInt, Parity.None, 8, StopBits.One);
                m_ComPort.Open();
                // Read and write calls on the port give up after 2000 ms.
                m_ComPort.WriteTimeout = 2000;
                m_ComPort.ReadTimeout = 2000;
            }
            catch (Exception e)
            {
                Program.cDebugTools.WriteLine(e.Message);
                return (-1);
            }
            m_PortOpen = 1;
            return 0;
        }
        /// <summary>
        /// Does nothing unless the port is open, so calling it twice is harmless.
        /// </summary>
        public void ClosePort()
        {
            if (m_PortOpen == 1)
            {
                try
                {
                    m_ComPort.Close();
                    m_ComPort.Dispose();
                }
                catch(Exception e)
                {
                    Program.cDebugTools.WriteLine(e.Message);
                }

                // The state is reset even if Close or Dispose threw, so a later OpenPort starts
                // from a closed state.
                m_ComPort = null;
                m_PortOpen = 0;
            }
        }

        /// <summary>
        /// 送信
        /// </summary>
        /// <param name="_SendData"></param>
        /// <param name="_length"></param>
        /// <returns></returns>
        public int DirctSend(byte[] _SendData, int _length)
        {
            // Writes _length bytes unchanged after discarding pending input; returns 1 on success
            // and -1 if the port is closed or the write fails.
            if (m_PortOpen != 1)
            {
                return -1;
            }

            //受信データが残っていた場合は、バッファを削除
            ReadFlash();

            // The copy keeps the sent frame in m_SendBuf for ResponseCheck; _length must not
            // exceed either buffer's size.
            for (int li = 0; li < _length; li++)
            {
                m_SendBuf[li] = _SendData[li];
            }

            try
            {
                m_ComPort.Write(m_SendBuf, 0, _length);
            }
            catch (Exception e)
            {
                Program.cDebugTools.WriteLine(e.Message);
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Wraps _length payload bytes in a 13-byte header with message ID 0x11 and writes _length
        /// + 13 bytes; returns 0 on success, -1 on failure.
        /// </summary>
        public int Send(byte[] _SendData, int _length)
        {
            if (m_PortOpen != 1)
            {
                return -1;
            }

            m_SendBuf[0] = 0x0F;
            m_SendBuf[1] = 0x5a;
            // The length byte counts the header, so a 10-byte payload gives 23; the byte cast
            // wraps once _length goes above 242.
            m_SendBuf[2] = (byte)(_length + 13);
            m_SendBuf[3] = 0x11;
            m_SendBuf[4] = m_MsgNo_INC++;
            // The destination ID is read from payload bytes 8 to 11, so _SendData needs at least
            // 12 bytes even when _length is smaller.
            m_SendBuf[5] = _SendData[8];
            m_SendBuf[6] = _SendData[9];
            m_SendBuf[7] = _SendData[10];
            m_SendBuf[8] = _SendData[11];
            // The source ID is fixed at 0xFF in all four bytes.
            m_SendBuf[9] = 0xFF;
            m_SendBuf[10] = 0xFF;
            m_SendBuf[11] = 0xFF;
            m_SendBuf[12] = 0xFF;

            int j = 13;
            for (int li = 0; li < _length; li++)
            {
                m_SendBuf[j++] = _SendData[li];
            }

            try
            {
                m_ComPort.Write(m_SendBuf, 0, _length + 13);
            }
            catch (Exception e)
            {
                Program.cDebugTools.WriteLine(e.Message);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Empties the port's input buffer and zeroes m_RecvBuf, so bytes from an earlier exchange
        /// cannot be taken as the reply to the next frame.
        /// </summary>
        public void ReadFlash()
        {
            int read_len = 0;
            byte[] recv_buf = new byte[256];
            byte[] recv_org = new byte[512];

            if (m_ComPort == null)
            {
                return;
            }

            // Reading repeats until BytesToRead drops to zero, because more bytes may land while
            // earlier ones are being read.
            if (m_ComPort.BytesToRead != 0)
            {
                try
                {
                    do
                    {
                        read_len = m_ComPort.BytesToRead;
                        if (read_len > 256) { read_len = 256; }
                        m_ComPort.Read(recv_buf, 0, recv_buf.Length);
                    } while (m_ComPort.BytesToRead != 0);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Program.cDebugTools.WriteLine(e.Message);
                }
                recv_org[0] = 0;
                for (int li = 0; li < read_len; li++)
                {
                    recv_org[li + 1] = recv_buf[li];
                }
            }
            read_len = 0;
            // The buffer is zeroed even when nothing was pending, but not when the port object is
            // null, since that case returns first.
            for (int i = 0; i < 2048; i++)
            {
                m_RecvBuf[i] = 0;
            }
        }
        /// <summary>
        /// 応答を含めて、UART送信する
        /// </summary>
        /// <param name="_Ch"></param>
        /// <param name="_Pow"></param>
        /// <returns></returns>
        public int Dongle_DefDataWrite(
            byte _Ch,
            byte _Pow)
        {
            byte[] recv_org = new byte[40].ToArray();
            byte[] recv_buf = new byte[40].ToArray();
           
            // Both IDs are all 0xFF for the first request and for the frame built below.
            byte[] _Def_DstID = { 0xFF, 0xFF, 0xFF, 0xFF };
            byte[] _Def_SrcID = { 0xFF, 0xFF, 0xFF, 0xFF };
        
            try
            {

               int i = 0;

                // Sends command 41 with one zero parameter byte, then polls this object's port for
                // the reply.
                if (Program.cComIF.H001DevCmdSend((byte)41, m_SeqNo++, _Def_DstID, _Def_SrcID) == 0)
                {
                    return 0;
                }

                //応答
                for (i = 0; i < 10; i++)
                {
                    if (m_ComPort.BytesToRead >= 36)
                    {
                        break;
                    }
                    Thread.Sleep(10);
                }
                // The loop above waits up to about 100 ms for 36 bytes; whatever has arrived is
                // read, up to 40 bytes, and a nonzero message ID at byte 3 ends the call with 0.
                // If nothing arrived, the check is skipped and recv_buf stays zeroed.
                if (m_ComPort.BytesToRead != 0)
                {
                    m_ComPort.Read(recv_buf, 0, recv_buf.Length);
                    if (recv_buf[3] != 0) { return 0; }
                }

                // Builds a 36-byte frame with message ID 0x2A, a fresh sequence number and
                // all-0xFF destination and source IDs.
                m_SendBuf[0] = (byte)(0X0F);
                m_SendBuf[1] = (byte)(0X5A);
                m_SendBuf[2] = (byte)(36);
                m_SendBuf[3] = (byte)(0X2A);
 
                m_SendBuf[4] = m_SeqNo++;
                m_SendBuf[5] = (byte)(0XFF);
                m_SendBuf[6] = (byte)(0XFF);
                m_SendBuf[7] = (byte)(0XFF);
                m_SendBuf[8] = (byte)(0XFF);
                m_SendBuf[9] = (byte)(0XFF);
                m_SendBuf[10] = (byte)(0XFF);
                m_SendBuf[11] = (byte)(0XFF);
                m_SendBuf[12] = (byte)(0XFF);
 
                // Parameters start at offset 13: power, channel, then the fixed values 7 and 1.
                m_SendBuf[13] = (byte)(_Pow);
                m_SendBuf[14] = (byte)(_Ch);
                m_SendBuf[15] = (byte)(7);
                m_SendBuf[16] = (byte)(1);

                // Bytes 17 to 31, and later 34 and 35, are echoed from the reply to command 41, so
                // the device's own values pass back unchanged apart from power, channel and
                // SystemID.
                for (var k = 17; k <= 31; k++)
                {
                    m_SendBuf[k] = recv_buf[k];
                }

                m_SendBuf[32] = SystemID[0];
                m_SendBuf[33] = SystemID[1];
                m_SendBuf[34] = recv_buf[34];
                m_SendBuf[35] = recv_buf[35];

                //受信データが残っていた場合は、バッファを削除
                Program.cComIF.ReadFlash();

                if (Program.cComIF.DirctSend(m_SendBuf, (byte)36) == 0)
                {
                    return 0;
                }
                // Waits up to about 100 ms for a 13-byte reply; a nonzero message ID in it again
                // returns 0.
                for (i = 0; i < 10; i++)
                {
                    if (m_ComPort.BytesToRead >= 13)
                    {
                        break;
                    }
                    Thread.Sleep(10);
                }
                if (m_ComPort.BytesToRead != 0)
                {
                    m_ComPort.Read(recv_buf, 0, recv_buf.Length);
                    if (recv_buf[3] != 0) { return 0; }
                }
            }
            catch (Exception e)
            {
                // An exception is logged and shown in a dialog, and execution then continues to
                // the final return 1.
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached when no reply check failed, including when no reply bytes arrived at all.
            return 1;
        }
        /// <summary>
        /// Waits up to about one second, 100 polls of 10 ms, for a 33-byte reply; returns 1 only if
        /// its layout, CRC, ID and sequence number all match, and 0 otherwise.
        /// </summary>
        public int AckWait(byte _SeqNo, byte[] _Id)
        {
            byte[] recv_buf = new byte[40].ToArray();
            byte[] recv_org = new byte[40].ToArray();
            int i = 0;


            for (i = 0; i < 100; i++)
            {
                if (m_ComPort.BytesToRead >= 33)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
            }
            if (m_ComPort.BytesToRead >= 33)
            {
                //読み込む
                try
                {
                    m_ComPort.Read(recv_buf, 0, 33);
                    // Bytes 13 to 32 of the reply are copied out; the CRC covers their first 18
                    // bytes, and the last two carry the CRC low byte first.
                    for (i = 0; i < 20; i++)
                    {
                        recv_org[i] = recv_buf[13 + i];
                    }

                    // For example, a CRC of 0xC0C1 must appear as 0xC1 at reply byte 31 and 0xC0
                    // at byte 32.
                    UInt16 _crc = calc_crc(recv_org, 18);

                    //CRCがあった場合かつ、指令のシーケンスが正しい場合
                    if ((_crc >> 8) == recv_org[19] && ((_crc & 0x00FF)) == recv_org[18] &&
                        recv_buf[0] == 0x0f && recv_buf[1] == 0x5A && recv_buf[13] == 0x55 && //接続アンサー
                        recv_buf[14] == 0xAA && recv_buf[17] == 0x2f &&
                        recv_buf[9] == _Id[0] && recv_buf[10] == _Id[1] && recv_buf[11] == _Id[2] && recv_buf[12] == _Id[3] &&
                        recv_buf[19] == _SeqNo
                        )
                    {
                        // Besides the CRC, the reply must start with 0x0F 0x5A, have 0x55 0xAA at
                        // bytes 13 and 14 and 0x2F at byte 17, carry _Id in its source ID field
                        // and echo _SeqNo at byte 19.
                        return 1;
                    }

                }
                catch (Exception e)
                {
                    MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Program.cDebugTools.WriteLine(e.Message);
                }
            }
            //ACKが取れなくても終了する                   
            return (0);
        }


        /// <summary>
        /// Returns 1 when the frame in m_RecvBuf answers the frame in m_SendBuf and 0 otherwise;
        /// only message IDs 0x00 and 0x11 are accepted.
        /// </summary>
        public short ResponseCheck()
        {
            //0:指令制御送信
            //1:機能制御送信

            if ((m_RecvBuf[3] != 0) && (m_RecvBuf[3] != 0x11))
            {
                return (0);
            }

            // For ID 0x00 the message number must match, and the reply's source ID at bytes 9 to
            // 12 must equal the destination ID sent at bytes 5 to 8. An ID of 0x11 is accepted
            // without these checks.
            if (m_RecvBuf[3] == 0x00)
            {
                if (m_RecvBuf[4] != m_SendBuf[4])
                {
                    return (0);
                }
                if (m_RecvBuf[9] != m_SendBuf[5] ||
                    m_RecvBuf[10] != m_SendBuf[6] ||
                    m_RecvBuf[11] != m_SendBuf[7] ||
                    m_RecvBuf[12] != m_SendBuf[8])
                {

                    return (0);
                }
            }
            return (1);
        }

        /// <summary>
        /// 受信データアナライズメイン
        /// </summary>
        public void RecvJob(ref int sta)
        {
            // A state machine advanced by repeated calls: 1 clears and starts the timer, 2 hunts
            // for the start bytes, and 3 waits for the rest of the frame. It ends at 0 for a
            // matching reply, -7777 for a mismatch, -8888 after 5000 ms and -9999 on an exception;
            // other values return at once.
            try
            {
                switch (sta)
                {
                    //状態初期化
                    case 0 + 1:
                        {
                            // The loop stops one short of the end, so the last byte of m_RecvBuf
                            // is not cleared here.
                            for (int li = 0; li < m_RecvBuf.Length - 1; li++)
                            {
                                m_RecvBuf[li] = 0;
                            }
                            m_recv_len = 0;
                            m_sw.Stop();
                            m_sw.Reset();
                            m_sw.Start();
                            sta++;
                        }
                        break;
                    case 1 + 1:
                        //ヘッダ確認
                        if (m_ComPort.BytesToRead >= 3)
                        {
                            // The frame is accepted only when both start bytes match. Otherwise
                            // the two-byte window at offset 0 slides by one byte per call, so the
                            // scan resynchronises.
                            m_RecvBuf[m_recv_len] = m_RecvBuf[m_recv_len + 1];
                            m_ComPort.Read(m_RecvBuf, m_recv_len + 1, 1);
                            if ((m_RecvBuf[0] == 0x0f) && (m_RecvBuf[1] == 0x5A))
                            {
                                // Once both start bytes sit at offsets 0 and 1, the length byte is
                                // read into offset 2 and collection moves to state 3 with three
                                // bytes held.
                                m_recv_len += 2;
                                m_ComPort.Read(m_RecvBuf, m_recv_len, 1);
                                m_recv_len += 1;
                                sta = 3;
                            }
                        }
                        break;
                    case 2 + 1:
                        //長さ確認
                        if (m_ComPort.BytesToRead >= (m_RecvBuf[2] - 3))
                        {
                            // The length byte counts the whole frame, so with a length of 23 the
                            // state waits for 20 more bytes, reads them at offset 3 and ends with
                            // m_recv_len at 23. A length below 3 gives a negative count, which
                            // SerialPort.Read rejects with an exception, so sta becomes -9999.
                            m_ComPort.Read(m_RecvBuf, m_recv_len, m_RecvBuf[2] - 3);
                            m_recv_len += (m_RecvBuf[2] - 3);

                            // Copies the whole 2048-byte receive buffer into sRecvPacket so fields
                            // can be read by name.
                            ByteToStruct<st_UART_IF>(ref sRecvPacket, m_RecvBuf, 2048);

                            if (ResponseCheck() == 1)
                            {
                                //応答あり
                                sta = 0;
                            }
                            else
                            {
                                sta = -7777;
                            }
                            return;
                        }
                        break;
                    default: return;
                }
                // Reached only while a frame is incomplete; the 5000 ms are measured from state 1,
                // not from the last byte received.
                if (m_sw.ElapsedMilliseconds >= 5000)
                {
                    m_sw.Stop();
                    sta = -8888;
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.WriteLine(e.Message);
                sta = -9999;
            }
        }

        /// <summary>
        /// Builds a 13-byte header-only frame in sSendPacket, marshals it into m_TmpBuf and writes
        /// its first 13 bytes; returns 1 whatever the write result.
        /// </summary>
        public int Zb24DevCmdSend(byte Cmd, byte SeqNo, byte[] DstID, byte[] SrcID)
        {
            sSendPacket._Start_Byte0 = 0x0f;
            sSendPacket._Start_Byte1 = 0x5A;
            sSendPacket._Len = 13;
            sSendPacket._MsgID = Cmd;
            sSendPacket._MsgNo = SeqNo;
            sSendPacket._DstID_Byte0 = DstID[0];
            sSendPacket._DstID_Byte1 = DstID[1];
            sSendPacket._DstID_Byte2 = DstID[2];
            sSendPacket._DstID_Byte3 = DstID[3];
            sSendPacket._SrcID_Byte0 = SrcID[0];
            sSendPacket._SrcID_Byte1 = SrcID[1];
            sSendPacket._SrcID_Byte2 = SrcID[2];
            sSendPacket._SrcID_Byte3 = SrcID[3];

            // 送信している要素のデータが残っている可能性がある為に送る前に受信バッファからデータを捨てている。
            ReadFlash();

            // The whole struct is marshalled, but only _Len bytes go to DirctSend, so leftover
            // parameter bytes from earlier frames are never sent.
            StructToByte<st_UART_IF>(m_TmpBuf, sSendPacket, sSendPacket._Len);
            DirctSend(m_TmpBuf, sSendPacket._Len);
            return 1;
        }

        /// <summary>
        /// Same as Zb24DevCmdSend but with _Len 14 and a single zero parameter byte at offset 13.
        /// </summary>
        public int H001DevCmdSend(byte Cmd, byte SeqNo, byte[] DstID, byte[] SrcID)
        {
            sSendPacket._Start_Byte0 = 0x0f;
            sSendPacket._Start_Byte1 = 0x5A;
            sSendPacket._Len = 14;
            sSendPacket._MsgID = Cmd;
            sSendPacket._MsgNo = SeqNo;
            sSendPacket._DstID_Byte0 = DstID[0];
            sSendPacket._DstID_Byte1 = DstID[1];
            sSendPacket._DstID_Byte2 = DstID[2];
            sSendPacket._DstID_Byte3 = DstID[3];
            sSendPacket._SrcID_Byte0 = SrcID[0];
            sSendPacket._SrcID_Byte1 = SrcID[1];
            sSendPacket._SrcID_Byte2 = SrcID[2];
            sSendPacket._SrcID_Byte3 = SrcID[3];
            sSendPacket._ByteParam0 = 0;


            // 送信している要素のデータが残っている可能性がある為に送る前に受信バッファからデータを捨てている。
            ReadFlash();

            StructToByte<st_UART_IF>(m_TmpBuf, sSendPacket, sSendPacket._Len);
            DirctSend(m_TmpBuf, sSendPacket._Len);
            return 1;
        }
        /// <summary>
        /// Bitwise CRC with a zero start value: each data bit is taken low bit first, and when it
        /// differs from the register's low bit the shifted register is XORed with 0xA001. For the
        /// single byte 0x01 the eight steps give 0xC0C1, and a zero byte leaves a zero register
        /// unchanged.
        /// </summary>
        public UInt16 calc_crc(byte[] buf_cp, UInt16 len_us)
        {
            UInt16 crp_reg = 0;
            UInt16 i;
            for (i = 0; i < len_us; i++)
            {
                byte j = buf_cp[i];
                for (byte k = 0; k < 8; k++)
                {
                    byte lsb = (byte)crp_reg;
                    if (((j ^ lsb) & 0x01) == 0x01)
                    {
                        crp_reg = (UInt16)((crp_reg >> 1) ^ (0xA001));
                    }
                    else
                    {
                        crp_reg = (UInt16)((crp_reg >> 1));
                    }
                    j = (byte)((j >> 1));
                }
            }
            return (crp_reg);
        }


        public void FileLog(byte[] _SendData, int _length, string str)
        {
        }

        /// <summary>
        /// Appends the first _length bytes to FlName.bin and a hex line to FlName.txt in
        /// UseDataDirectory2, creating either file if needed.
        /// </summary>
        public void FileBinLog(byte[] _SendData, int _length,string FlName)
        {
            try
            {
                string DirName = Program.cSystemFile.UseDataDirectory2;
                string Logname = DirName + "\\" + FlName + ".bin";
                byte[] _BinData = new byte[_length];
                for (int i = 0; i < _length; i++)
                {
                    _BinData[i] = _SendData[i];
                }

                // 保存先フォルダが無い場合は指定してもらう
                if (!Directory.Exists(DirName))
                {
                    // If the directory is missing, the user picks a folder, which then replaces
                    // UseDataDirectory2 for later calls; cancelling returns without writing.
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "保存するフォルダを指定してください。";
                    fbd.RootFolder = Environment.SpecialFolder.Desktop;
                    fbd.SelectedPath = "C:\\";
                    fbd.ShowNewFolderButton = true;
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        Logname = fbd.SelectedPath + "\\" + FlName + ".bin";
                        DirName = fbd.SelectedPath;
                        Program.cSystemFile.UseDataDirectory2 = DirName;
                    }
                    else
                    {
                        return;
                    }
                }

                // バイナリファイルの書き込み
                if (File.Exists(Logname))
                {
                    FileStream _fileStream = new FileStream(Logname, FileMode.Append, FileAccess.Write);
                    _fileStream.Write(_BinData, 0, _BinData.Length);
                    _fileStream.Close();
                }
                else
                {
                    FileStream _fileStream = new FileStream(Logname, FileMode.Create, FileAccess.Write);
                    _fileStream.Write(_BinData, 0, _BinData.Length);
                    _fileStream.Close();
                }

                Logname = DirName + "\\" + FlName + ".txt";

                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                // テキストの書き込み
                string _textData = "";
                string _StrData = Encoding.ASCII.GetString(_SendData);
                // The text file gets one line per call, written in Shift_JIS.
                _textData = ToHexString(_BinData);
                if (File.Exists(Logname))
                {
                    File.AppendAllText(Logname, _textData + "\n", enc);
                }
                else
                {
                    File.WriteAllText(Logname, _textData + "\n", enc);
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.WriteLine(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends str to FileName.jpn in UseDataDirectory2, or creates the file, in Shift_JIS. The
        /// folder is not checked here, and exceptions reach the caller.
        /// </summary>
        public void FileWrite(string FileName, string str)
        {

            string ResFileName = Program.cSystemFile.UseDataDirectory2;

            ResFileName = ResFileName  + "\\" +FileName + ".jpn";

            // Shift_jis（シフトJIS）
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            if (File.Exists(ResFileName))
            {
                // ファイルを開く
                File.AppendAllText(ResFileName, str, enc);
                // ファイルを閉じる
            }
            else
            {
                File.WriteAllText(ResFileName, str, enc);
            }
        }
        /// <summary>
        /// Formats each byte as two lowercase hex digits followed by a space, so {0x0A, 0xFF}
        /// becomes "0a ff ". Any exception is logged and gives an empty string.
        /// </summary>
        public string ToHexString(byte[] bytes)
        {
            try
            {
                StringBuilder sb = new StringBuilder(bytes.Length * 2);
                foreach (byte b in bytes)
                {
                    if (b < 16)
                    {
                        sb.Append('0');
                    }
                    sb.Append(Convert.ToString(b, 16) + " ");
                }
                return sb.ToString();
            }
            catch (Exception exception)
            {
                Program.cDebugTools.WriteLine(exception.Message);
            }

            return "";
        }

        /// <summary>
        /// Writes the whole structure into the start of buffer; copy_byte_Len only gates the call
        /// and does not limit the size, so buffer must hold Marshal.SizeOf(MY_TYPE) bytes.
        /// </summary>
        public static void StructToByte<MY_TYPE>(byte[] buffer, MY_TYPE st_obj, int copy_byte_Len)
        {
            if (copy_byte_Len < 2048)
            {
                GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);

                try
                {
                    // Pinning keeps the array from moving while its address is used; the handle is
                    // freed in every case.
                    Marshal.StructureToPtr(st_obj, handle.AddrOfPinnedObject(), false);
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.WriteLine(ex.Message);
                }
                finally //省略可能
                {
                    handle.Free();
                }
            }
        }

        /// <summary>
        /// Copies copy_byte_Len bytes from buffer over a pinned copy of st_obj, then reads the
        /// result into st_obj and returns it. Lengths above 2048 or any exception give
        /// default(MY_TYPE).
        /// </summary>
        public static MY_TYPE ByteToStruct<MY_TYPE>(ref MY_TYPE st_obj, byte[] buffer, int copy_byte_Len)
        where MY_TYPE : struct
        {
            if (copy_byte_Len <= 2048)
            {
                // Allocating the handle boxes st_obj, so bytes are copied into the box and only
                // take effect through the PtrToStructure reads below.
                GCHandle handle = GCHandle.Alloc(st_obj, GCHandleType.Pinned);

                try
                {
                    Marshal.Copy(buffer, 0, handle.AddrOfPinnedObject(), copy_byte_Len);
                    st_obj = (MY_TYPE)Marshal.PtrToStructure(
                                    handle.AddrOfPinnedObject()
                                    , typeof(MY_TYPE));
                    return (MY_TYPE)Marshal.PtrToStructure(
                        handle.AddrOfPinnedObject()
                        , typeof(MY_TYPE));
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.WriteLine(ex.Message);
                }
                finally //省略可能
                {
                    handle.Free();
                }
            }
            // Reached only after a rejected length or an exception, since the success path returns
            // inside the try.
            st_obj = default(MY_TYPE);
            return st_obj;
        }
    }

}
