/*
 * Drives a serial link to a wireless device: it opens the port, frames and writes commands, and
 * reassembles replies. Outgoing frames carry a 13-byte header (0x0F 0x5A start marker, total
 * length, message type, sequence number, four-byte destination and source IDs). Send builds this
 * header directly in m_SendBuf, and the *CmdSend methods build it through the st_UART_IF overlay
 * and StructToByte. Every write passes through m_SendBuf, whose sequence byte ResponseCheck later
 * compares with the reply. Replies are gathered either by RecvJob, a state machine the caller
 * polls through a status variable, or by ComIF_ReciveFrom, which keeps its own parsing state
 * between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Security;
using System.IO.Ports;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Wireless232c_SetupTool
{
    public class Class_ComIF
    {
        /// <summary>
        /// Explicit offsets overlay the byte image of a frame. The multi-byte fields _Start, DstID
        /// and SrcID share storage with their single-byte aliases, so on a little-endian machine
        /// _Start_Byte0 is the low byte. Offsets 0 to 12 form the 13-byte header. _ByteParamEnd at
        /// offset 2047 makes the marshaled size 2048, the same size as the buffers it is copied to
        /// and from.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct st_UART_IF
        {
            [FieldOffset(0)]
            public ushort _Start;
            [FieldOffset(0)]
            public byte _Start_Byte0;
            [FieldOffset(1)]
            public byte _Start_Byte1;
            [FieldOffset(2)]
            public byte _Len;
            [FieldOffset(3)]
            public byte _MsgID;
            [FieldOffset(4)]
            public byte _MsgNo;
            [FieldOffset(5)]
            public uint DstID;
            [FieldOffset(5)]
            public byte _DstID_Byte0;
            [FieldOffset(6)]
            public byte _DstID_Byte1;
            [FieldOffset(7)]
            public byte _DstID_Byte2;
            [FieldOffset(8)]
            public byte _DstID_Byte3;
            [FieldOffset(9)]
            public uint SrcID;
            [FieldOffset(9)]
            public byte _SrcID_Byte0;
            [FieldOffset(10)]
            public byte _SrcID_Byte1;
            [FieldOffset(11)]
            public byte _SrcID_Byte2;
            [FieldOffset(12)]
            public byte _SrcID_Byte3;
            [FieldOffset(13)]
            public byte _ByteParam0;
            [FieldOffset(2047)]
            public byte _ByteParamEnd;
        }
        SerialPort m_ComPort;
        /// <summary>
        /// Scratch image of sSendPacket. StructToByte writes the whole 2048-byte struct here, so
        /// this array must stay at least that long.
        /// </summary>
        private byte[] m_TmpBuf = new byte[2048];
        /// <summary>
        /// Holds the last frame written by any send method. Byte 4, the sequence number, is what
        /// ResponseCheck compares against.
        /// </summary>
        public byte[] m_SendBuf = new byte[2048];
        /// <summary>
        /// Receive buffer that RecvJob fills from index 0 and ReadFlash zeroes. ByteToStruct copies
        /// all 2048 bytes of it into sRecvPacket.
        /// </summary>
        public byte[] m_RecvBuf = new byte[2048];
        /// <summary>
        /// 0x01 while a port is open and 0x00 otherwise. These are the only two values the class
        /// writes.
        /// </summary>
        public int m_PortOpen;
        /// <summary>
        /// Sequence number stamped by Send. Because it is a byte it wraps from 255 back to 0.
        /// </summary>
        private byte m_MsgNo_INC;
        private st_UART_IF sSendPacket = new st_UART_IF();
        private st_UART_IF sRecvPacket = new st_UART_IF();
        /// <summary>
        /// Next write index into m_RecvBuf for RecvJob. Each RecvJob call resets it to 0 in state
        /// 1.
        /// </summary>
        private int m_recv_len;
        /// <summary>
        /// Measures time since RecvJob state 1, for the 300 ms or 3000 ms timeout.
        /// </summary>
        Stopwatch m_sw = new Stopwatch();

        public string m_TmpFileName = "";
        public string m_SaveFileName = "";
        public string m_EquipName = "";
        public string m_ComName = "";
        public int m_NewCreate;
        /// <summary>
        /// Header_cp, RecvSeq_uc and header_cnt carry ComIF_ReciveFrom's partial header, parse
        /// state and fill position from one call to the next.
        /// </summary>
        byte[] Header_cp = new byte[13];
        byte RecvSeq_uc;
        int header_cnt;

        /// <summary>
        /// Starts with no port and the closed flag set.
        /// </summary>
        public Class_ComIF()
        {
            m_ComPort = null;
            m_PortOpen = 0x00;
            int size = Marshal.SizeOf(typeof(st_UART_IF));
        }

        /// <summary>
        /// Closes any port already open, then opens the named port at 38400 baud, 8 data bits, no
        /// parity, one stop bit, with 2000 ms read and write timeouts. It returns -1 and leaves
        /// m_ComPort null if creating or opening the port throws. On success it discards input
        /// already waiting, marks the port open and returns 0.
        /// </summary>
        public int OpenPort(string _ComPortName)
        {
            if (m_PortOpen == 0x01)
            {
                ClosePort();
            }
            try
            {
                m_ComPort = new SerialPort(_ComPortName, 38400, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                m_ComPort.Open();
                m_ComPort.WriteTimeout = 2000;
                m_ComPort.ReadTimeout = 2000;
            }
            catch (System.Exception)
            {
                m_ComPort = null;
                return -1;
            }
            ReadFlash();
            m_PortOpen = 0x01;
            return 0;
        }

        /// <summary>
        /// Same sequence as the 38400-baud overload, but with caller-chosen baud rate and parity
        /// and with RTS raised. It returns -1 on any exception during setup, and m_PortOpen is then
        /// 0x00 because ClosePort cleared it or it was never set.
        /// </summary>
        public int OpenPort(string _ComPortName, int baudrate, System.IO.Ports.Parity parity)
        {
            if (m_PortOpen == 0x01)
            {
                ClosePort();
            }
            try
            {
                m_ComPort = new SerialPort(_ComPortName, baudrate, parity, 8, System.IO.Ports.StopBits.One);
                m_ComPort.Open();
                m_ComPort.WriteTimeout = 2000;
                m_ComPort.ReadTimeout = 2000;
                m_ComPort.RtsEnable = true;
            }
            catch (System.Exception)
            {
                return -1;
            }
            ReadFlash();
            m_PortOpen = 0x01;
            return 0;
        }

        /// <summary>
        /// Does nothing unless the port is flagged open, so a second call is harmless. Errors from
        /// Close or Dispose are swallowed, and the port reference and flag are cleared either way.
        /// </summary>
        public void ClosePort()
        {
            if (m_PortOpen == 0x01)
            {
                try
                {
                    m_ComPort.Close();
                    m_ComPort.Dispose();
                }
                catch (System.Exception)
                {
                }
                m_ComPort = null;
                m_PortOpen = 0x00;
            }
        }
        /// <summary>
        /// Copies the first _length bytes into m_SendBuf, so _length may not exceed 2048 or
        /// _SendData's length, and writes them unchanged. Returns 0x01 on success and -1 when the
        /// port is closed or the write throws, for example after the 2000 ms write timeout.
        /// DirectCmd below behaves identically.
        /// </summary>
        public int DirctSend(byte[] _SendData, int _length)
        {
            if (m_PortOpen != 0x01)
            {
                return -1;
            }
            for (int i = 0; i < _length; i++)
            {
                m_SendBuf[i] = _SendData[i];
            }
            try
            {
                m_ComPort.Write(m_SendBuf, 0, _length);
            }
            catch (System.Exception)
            {
                return -1;
            }
            FileLog(m_SendBuf, _length, "<<");
            return 0x01;
        }
        public int DirectCmd(byte[] _SendData, int _length)
        {
            if (m_PortOpen != 0x01)
            {
                return -1;
            }
            for (int i = 0; i < _length; i++)
            {
                m_SendBuf[i] = _SendData[i];
            }
            try
            {
                m_ComPort.Write(m_SendBuf, 0, _length);
            }
            catch (System.Exception)
            {
                return -1;
            }
            FileLog(m_SendBuf, _length, "<<");
            return 0x01;
        }
        /// <summary>
        /// Prefixes the payload with a 13-byte header and writes both, returning 0 on success and
        /// -1 on failure, unlike DirctSend's 0x01. The payload must be at least 12 bytes long
        /// because its bytes 8 to 11 become the destination ID. Example: a 20-byte payload gives
        /// LEN 33 and writes 33 bytes.
        /// </summary>
        public int Send(byte[] _SendData, int _length)
        {
            int i;

            if (m_PortOpen != 0x01)
            {
                return -1;
            }

            m_SendBuf[0] = 0x0F;			    // 電文Start1
            m_SendBuf[1] = 0x5A;			    // 電文Start2
            // LEN counts header plus payload in one byte, so a payload over 242 bytes wraps; for
            // example 243 + 13 becomes 0.
            m_SendBuf[2] = (byte)(_length + 13);// LEN
            m_SendBuf[3] = 0x11;			    // MsgType:OpenCmd
            m_SendBuf[4] = m_MsgNo_INC++;		// MsgID
            m_SendBuf[5] = _SendData[8];		// DstID
            m_SendBuf[6] = _SendData[9];	    //   
            m_SendBuf[7] = _SendData[10];	    //   
            m_SendBuf[8] = _SendData[11];	    //   
            m_SendBuf[9] = 0xFF;			    // SrcID:broadCast
            m_SendBuf[10] = 0xFF;			    //    　 :
            m_SendBuf[11] = 0xFF;			    //    　 :
            m_SendBuf[12] = 0xFF;			    //    　 :

            int send_len = 13;
            for (i = 0; i < _length; i++)
            {
                m_SendBuf[send_len] = _SendData[i];
                send_len++;
            }

            try
            {
                m_ComPort.Write(m_SendBuf, 0, _length + 13);
            }
            catch (System.Exception)
            {
                return -1;
            }
            FileLog(m_SendBuf, _length + 13, "<<");
            return 0;
        }
        /// <summary>
        /// Reads and discards everything waiting on the port in chunks of up to 256 bytes until
        /// BytesToRead is 0, ignoring read errors. It then zeroes m_RecvBuf. This keeps stale bytes
        /// from being parsed as the reply to the next command. With no port it returns without
        /// touching the buffer.
        /// </summary>
        public void ReadFlash()
        {
            byte[] readbu = new byte[256];
            int ReadLength;

            if (m_ComPort == null)
                return;
            if (m_ComPort.BytesToRead != 0)
            {
                try
                {
                    do
                    {
                        ReadLength = m_ComPort.BytesToRead;
                        if (ReadLength > 256)
                            ReadLength = 256;
                        m_ComPort.Read(readbu, 0, readbu.Length);
                    } while (m_ComPort.BytesToRead != 0);
                }
                catch (System.Exception)
                {
                }
            }

            for (int i = 0; i < 2048; i++)		// buffer clear
                m_RecvBuf[i] = 0;

            return;
        }
        /// <summary>
        /// Returns 1 when the reply's message type (byte 3) is 0 or 0x11 and its sequence number
        /// (byte 4) equals the one last written in m_SendBuf. Otherwise it returns 0.
        /// </summary>
        public short ResponseCheck()
        {
            if (m_RecvBuf[3] != 0 && m_RecvBuf[3] != 0x11)
            {
                return 0;
            }
            if (m_RecvBuf[4] != m_SendBuf[4])
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Advances one step per call; the caller sets sta to 1 and keeps calling. State 1 clears
        /// the buffer and starts a 300 ms stopwatch, state 2 hunts for a start marker, and states 3
        /// and 4 read the rest of a 0x0F5A or 0x55AA frame. It ends with 0 on success, -7777 when
        /// the frame check fails, -8888 on timeout and -9999 on an exception. Any other sta value
        /// returns without change.
        /// </summary>
        public void RecvJob(ref int sta)
        {
            try
            {
                int len, i;

                switch (sta)
                {
                    case 1://runninresg................
                        for (i = 0; i < m_RecvBuf.Length - 1; i++)
                        {
                            m_RecvBuf[i] = 0x00;
                        }
                        m_recv_len = 0;
                        m_sw.Stop(); m_sw.Reset(); m_sw.Start();
                        sta++;
                        break; ;
                    case 2:
                        {
                            // Waits for at least 4 bytes before scanning, so the marker reads
                            // below find their next bytes already buffered.
                            if (m_ComPort.BytesToRead >= 4)
                            {
                                // On an unknown marker m_recv_len stays put, and the two-byte window
                                // at offset 0 slides by one byte per call, so the scan resynchronises.
                                m_RecvBuf[m_recv_len] = m_RecvBuf[m_recv_len + 1];
                                m_ComPort.Read(m_RecvBuf, m_recv_len + 1, 1);
                                if (m_RecvBuf[0] == 0x0f && m_RecvBuf[1] == 0x5a)
                                {
                                    // Keeps the two marker bytes, then reads the one-byte LEN into
                                    // index 2; m_recv_len becomes 3.
                                    m_recv_len += 2;
                                    m_ComPort.Read(m_RecvBuf, m_recv_len, 1);
                                    m_recv_len += 1;
                                    sta = 3;
                                }
                                else if (m_RecvBuf[0] == 0x55 && m_RecvBuf[1] == 0xAA)
                                {
                                    // Keeps the marker, then reads a two-byte little-endian total
                                    // length into indexes 2 and 3; m_recv_len becomes 4.
                                    m_recv_len += 2;
                                    m_ComPort.Read(m_RecvBuf, m_recv_len, 2);
                                    m_recv_len += 2;
                                    sta = 4;
                                }
                                else
                                {
                                }
                            }
                        }
                        break; ;
                    case 3:
                        // LEN counts the whole frame, and 3 bytes (marker and LEN) are already
                        // held. Example: LEN 14 reads 11 more bytes, for 14 in all.
                        len = m_RecvBuf[2] - 3;
                        if (m_ComPort.BytesToRead >= len)
                        {
                            m_ComPort.Read(m_RecvBuf, m_recv_len, len);
                            m_recv_len += len;

                            // Returns after finishing so that the timeout check below cannot
                            // overwrite the result.
                            ByteToStruct(ref sRecvPacket, m_RecvBuf, 2048);
                            if (ResponseCheck() == 0x01)
                            {
                                sta = 0;
                            }
                            else
                            {
                                sta = -7777;
                            }
                            FileLog(m_RecvBuf, (short)m_RecvBuf[2], ">>");
                            return;
                        }
                        break;
                    case 4:
                        // Total frame length in little-endian order; for example bytes 0x10 0x00
                        // give 16, so 12 more bytes are read after the 4 already held.
                        len = ((int)m_RecvBuf[2] + ((int)m_RecvBuf[3] << 8));
                        if (m_ComPort.BytesToRead >= len - 4)
                        {
                            m_ComPort.Read(m_RecvBuf, m_recv_len, len - 4);
                            m_recv_len += len - 4;

                            ByteToStruct(ref sRecvPacket, m_RecvBuf, 2048);

                            // The last two bytes of the frame are a CRC-16 over everything before
                            // them, stored low byte first.
                            ushort temp_crc = calc_crc(m_RecvBuf, (ushort)(len - 2));
                            if (m_RecvBuf[len - 2] == (byte)(temp_crc & 0x00ff)
                                && m_RecvBuf[len - 1] == (byte)((temp_crc >> 8) & 0x00ff))
                            {
                                sta = 0;
                            }
                            else
                            {
                                sta = -7777;
                            }
                            FileLog(m_RecvBuf, (short)m_RecvBuf[2], ">>");
                            return;
                        }
                        break;
                    default:
                        return;
                }

                // Runs only for calls that did not finish a frame, so a step still waiting for
                // bytes eventually ends with -8888.
                if (m_sw.ElapsedMilliseconds >= 300)
                {
                    m_sw.Stop();
                    sta = -8888;
                }
            }
            catch (Exception e)
            {
                sta = -9999;
            }
        }
        /// <summary>
        /// Variant for replies of a known length without a start marker. State 2 waits until Len
        /// bytes are buffered, reads them without any check and sets sta to 0. The timeout is 3000
        /// ms instead of 300 ms.
        /// </summary>
        public void RecvJob(ref int sta, int Len)// レスポンスレングス指定バージョン
        {
            try
            {
                int len, i;

                switch (sta)
                {
                    case 1://runninresg................
                        for (i = 0; i < m_RecvBuf.Length - 1; i++)
                        {
                            m_RecvBuf[i] = 0x00;
                        }
                        m_recv_len = 0;
                        m_sw.Stop(); m_sw.Reset(); m_sw.Start();
                        sta++;
                        break;
                    case 2:
                        {
                            len = Len;
                            if (m_ComPort.BytesToRead >= len)
                            {
                                m_ComPort.Read(m_RecvBuf, m_recv_len, len);
                                m_recv_len += len;

                                ByteToStruct(ref sRecvPacket, m_RecvBuf, 2048);
                                sta = 0;
                                return;
                            }
                        }
                        break;
                    default:
                        return;
                }

                if (m_sw.ElapsedMilliseconds >= 3000)
                {
                    m_sw.Stop();
                    sta = -8888;
                }
            }
            catch (Exception e)
            {
                sta = -9999;
            }
        }
        /// <summary>
        /// Fills the 13-byte header in sSendPacket, with DstID and SrcID each needing at least 4
        /// bytes. It drains stale input, marshals the struct into m_TmpBuf and sends only the first
        /// 13 bytes. The sent copy in m_SendBuf is what ResponseCheck later compares to.
        /// </summary>
        public int Zb24DevCmdSend(byte Cmd, byte SeqNo, byte[] DstID, byte[] SrcID)
        {
            sSendPacket._Start_Byte0 = 0x0F;
            sSendPacket._Start_Byte1 = 0x5a;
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
            ReadFlash();
            StructToByte(m_TmpBuf, sSendPacket, sSendPacket._Len);
            DirctSend(m_TmpBuf, sSendPacket._Len);
            return 0x01;
        }
        /// <summary>
        /// Same as Zb24DevCmdSend, but the frame is 14 bytes with a trailing parameter byte of 0.
        /// </summary>
        public int H001DevCmdSend(byte Cmd, byte SeqNo, byte[] DstID, byte[] SrcID)
        {
            sSendPacket._Start_Byte0 = 0x0F;
            sSendPacket._Start_Byte1 = 0x5a;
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
            sSendPacket._ByteParam0 = 0x00;
            ReadFlash();
            StructToByte(m_TmpBuf, sSendPacket, sSendPacket._Len);
            DirctSend(m_TmpBuf, sSendPacket._Len);
            return 0x01;
        }
        // 2 byte CRC を計算する
        // 引数: unsigned char * - 走査するバイトシーケンス
        //       ushort - バイトシーケンスの長さ
        // 戻り値: unsigned short - CRC16
        //
        public ushort calc_crc(byte[] buf_cp, ushort len_us)
        {
            // Bitwise CRC-16 with reflected polynomial 0xA001, initial value 0 and no final XOR,
            // the CRC-16/ARC parameters, taking each byte least significant bit first. Example:
            // the single byte 0x01 gives 0xC0C1, which is sent as 0xC1 then 0xC0.
            ushort crc_us = 0;
            for (ushort i = 0; i < len_us; i++)
            {
                byte byte_uc = buf_cp[i];
                for (byte k = 0; k < 8; k++)
                {
                    byte crcup_uc = (byte)(crc_us);
                    if (((byte_uc ^ crcup_uc) & 0x01) != 0)
                    {
                        crc_us = (ushort)((crc_us >> 1) ^ 0xa001);
                    }
                    else
                    {
                        crc_us = (ushort)(crc_us >> 1);
                    }
                    byte_uc = (byte)((byte_uc) >> 1);
                }
            }
            return crc_us;
        }
        public void FileLog(byte[] _SendData, int _length, string str)
        {
            string _strSend = "";

            _strSend = Encoding.ASCII.GetString(_SendData);
            byte[] _SendData_Stream;
            _SendData_Stream = new byte[_length];
            for (int i = 0; i < _length; i++)
            {
                _SendData_Stream[i] = _SendData[i];
            }
            _strSend = ToHexString(_SendData_Stream);
        }
        /// <summary>
        /// Each byte becomes two lowercase hex digits and a space, with a leading 0 added below 16.
        /// For example 0x0A becomes "0a ". An exception such as a null array yields "".
        /// </summary>
        public string ToHexString(byte[] bytes) // 0xae00cf => "ae 00 cf "
        {
            try
            {
                var hex = new StringBuilder(bytes.Length * 2);

                foreach (byte b in bytes)
                {
                    if (b < 16)
                    {
                        hex.Append("0");
                    }

                    hex.Append(Convert.ToString(b, 16) + " ");
                }

                return hex.ToString();
            }
            catch (Exception e)
            {
            }

            return "";
        }


        /// <summary>
        /// Returns the payload length copied into Data_cp and puts the sender's four-byte source ID
        /// into ID_cp. It returns -1 when no frame completes before the port has no bytes waiting.
        /// A partial header survives between calls in Header_cp, header_cnt and RecvSeq_uc.
        /// </summary>
        public short ComIF_ReciveFrom(byte[] ID_cp, byte[] Data_cp, byte Length_uc)
        {
            short rtn_length;

            rtn_length = -1;
            if (m_ComPort == null)
                return rtn_length;

            while (m_ComPort.BytesToRead != 0)
            {
                switch (RecvSeq_uc)
                {
                    // Drops bytes one at a time until 0x0F lands at index 0.
                    case 0:
                        {
                            m_ComPort.Read(Header_cp, header_cnt, 1);
                            if (Header_cp[0] == 0x0f)
                            {
                                header_cnt++;
                                RecvSeq_uc++;
                            }
                        }
                        break;
                    case 1:
                        {
                            m_ComPort.Read(Header_cp, header_cnt, 1);
                            if (Header_cp[1] == 0x5a)
                            {
                                header_cnt++;
                                RecvSeq_uc++;
                            }
                            else
                            {
                                // Any byte other than 0x5A after 0x0F restarts the search from the
                                // next byte.
                                header_cnt = 0;
                                RecvSeq_uc = 0;
                            }
                        }
                        break;
                    case 2:
                        {
                            int ReadFixLen;
                            ReadFixLen = 11;
                            // Needs at least 11 bytes before reading the rest of the
                            // 13-byte header.
                            if (m_ComPort.BytesToRead >= ReadFixLen)
                            {
                                m_ComPort.Read(Header_cp, header_cnt, ReadFixLen);
                                header_cnt += ReadFixLen;
                                RecvSeq_uc++;
                            }
                        }
                        break;
                    case 3:
                        {
                            int ReadVarLen;
                            // Payload length is LEN minus the 13-byte header. At most Length_uc
                            // bytes are copied; for example, LEN 20 with Length_uc 4 copies 4
                            // bytes and leaves 3 on the port for the next header search.
                            ReadVarLen = Header_cp[2] - 13;
                            if (m_ComPort.BytesToRead >= ReadVarLen)
                            {
                                if (Length_uc > ReadVarLen)
                                    rtn_length = (short)ReadVarLen;
                                else
                                    rtn_length = Length_uc;

                                m_ComPort.Read(Data_cp, 0, rtn_length);

                                ID_cp[0] = Header_cp[9];
                                ID_cp[1] = Header_cp[10];
                                ID_cp[2] = Header_cp[11];
                                ID_cp[3] = Header_cp[12];

                                header_cnt = 0;
                                RecvSeq_uc = 0;
                                return rtn_length;
                            }
                        }
                        break;
                }
            }
            return rtn_length;
        }
        /// <summary>
        /// Same 14-byte frame as H001DevCmdSend, but with the caller's parameter byte in position
        /// 13.
        /// </summary>
        public int CmdSend2(byte Cmd, byte SeqNo, byte[] DstID, byte[] SrcID, byte para)
        {
            sSendPacket._Start_Byte0 = 0x0F;
            sSendPacket._Start_Byte1 = 0x5a;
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
            sSendPacket._ByteParam0 = para;

            ReadFlash();
            StructToByte(m_TmpBuf, sSendPacket, sSendPacket._Len);
            DirctSend(m_TmpBuf, sSendPacket._Len);
            return 0x01;
        }

        /// <summary>
        /// Pins buffer so the garbage collector cannot move it, then marshals the whole struct into
        /// it. copy_byte_Len only gates the call, requiring it to be below 2048, and does not limit
        /// how many bytes are written, so buffer must be at least the struct's marshaled size.
        /// Marshaling errors are swallowed.
        /// </summary>
        public static void StructToByte<MY_TYPE>(byte[] buffer, MY_TYPE st_obj, int copy_byte_Len)
        {
            if (copy_byte_Len < 2048)
            {
                GCHandle A = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                try
                {
                    Marshal.StructureToPtr(st_obj, A.AddrOfPinnedObject(), false);
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    A.Free();
                }
            }
        }

        /// <summary>
        /// Pins a boxed copy of st_obj, overwrites its first copy_byte_Len bytes from buffer, reads
        /// it back into st_obj and returns the same value. When copy_byte_Len is over 2048, or the
        /// copy throws, st_obj is set to an all-zero struct and returned.
        /// </summary>
        public static MY_TYPE ByteToStruct<MY_TYPE>(ref MY_TYPE st_obj, byte[] buffer, int copy_byte_Len) where MY_TYPE : struct
        {
            if (copy_byte_Len <= 2048)
            {
                GCHandle A = GCHandle.Alloc(st_obj, GCHandleType.Pinned);
                try
                {
                    Marshal.Copy(buffer, 0, A.AddrOfPinnedObject(), copy_byte_Len);

                    st_obj = (MY_TYPE)Marshal.PtrToStructure(A.AddrOfPinnedObject(), typeof(MY_TYPE));
                    return (MY_TYPE)Marshal.PtrToStructure(A.AddrOfPinnedObject(), typeof(MY_TYPE));
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    A.Free();
                }
            }
            st_obj = default(MY_TYPE);
            return st_obj;
        }

    }
}
