/*
 * Drives a serial-attached radio dongle and keeps an in-memory mirror of a remote I/O network.
 * CMain finds a COM port through WMI, configures the radio module with 0x0F 0x5A command frames
 * and reads the replies through RecvJob and CmdRecv2. A background thread calls
 * Transmit.Trs_ReciveCommand, which pulls 0x55 0xAA frames from ComIF_ReciveFrom, checks them,
 * passes new ones to Virtual_IO.RmtCommand_analysis and stores them in a 100-slot ring that
 * IO_Read and AD_Read drain. Virtual_IO holds the port, mask and link tables that Set_Struct loads
 * from a backup file, and turns input edges into output changes or entries in Transmit's 32-slot
 * send queue. Public methods and the thread share the port under one writer lock.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Management;
using Microsoft.VisualBasic;


namespace Dx920Lib
{
    /// <summary>
    /// Owns the serial port, the shared send, receive and scratch buffers, the monitor data ring
    /// and one Transmit and one Virtual_IO instance. The constructor creates the two instances but
    /// leaves them unconnected. The public Open connects them to each other and to this object,
    /// then starts the receive thread.
    /// </summary>
    public class CMain
    {
        /******構造体*****/
        public class Com_40_St
        {
            public byte[] _Data1;	//コマンド1a で内容としてセット（０セット(端子情報)）
            public byte[] _Data2;	//コマンド1a で内容としてセット（１セット(端子情報)）
            public byte[] _Data3;	//コマンド1a で内容としてセット（２セット(端子情報)）

            /// <summary>
            /// Each array holds MAX_IO_AREA_C (30) bytes at one bit per terminal, so one set covers
            /// 240 terminals. This is the same 1..240 range that GetIO_Sub accepts.
            /// </summary>
            public Com_40_St()
            {
                _Data1 = new byte[MAX_IO_AREA_C];
                _Data2 = new byte[MAX_IO_AREA_C];
                _Data3 = new byte[MAX_IO_AREA_C];
            }
        }


        /// <summary>
        /// Receive and acknowledge bookkeeping for Transmit. Seq_uc selects the branch that
        /// Transmit_Main runs. RxNo_uc keeps byte 5 of the last accepted frame so that repeats can
        /// be dropped. AckNo_uc, when nonzero, makes the next send an acknowledge. Time_ul is a
        /// countdown that Transmit_Main lowers by 10 on each call.
        /// </summary>
        private struct TransmitInfo_st
        {
            public byte Seq_uc;             //シーケンス
            public byte RxNo_uc;            //受信Noセーブ
            public byte AckNo_uc;           //受信Acknowledge要求No.
            public byte[] AckID_cp;         //Acknowredge ID
            public UInt32 Time_ul;
        }
        /// <summary>
        /// Ring queue of outgoing commands. Put_uc is the next free row, Get_uc is the oldest row
        /// and Count_uc is the number queued. Both indexes wrap at TRS_SCANNING_C (32). TxNo_uc is
        /// the number stamped into byte 6 of queued frames.
        /// </summary>
        private struct TrsSendScan_st
        {
            public byte TxNo_uc;            //送信No.
            public byte Count_uc;           //送信バッファ登録数
            public byte Put_uc;             //送信バッファ登録位置
            public byte Get_uc;             //送信バッファ格納位置
            /// <summary>
            /// Trs_ScanningSave fills the columns in this order: 0 code, 1 device number, 2 output
            /// type, 3 address, 4 bit, 5 batch number. A zero in column 5 starts a new batch, and
            /// nonzero rows continue the batch above them.
            /// </summary>
            public byte[,] Buff_cp;         // [BUF_CODE][BUF_DEVNO][BUF_ADR][BUF_BIT][BUF_TYPE][BUF_NO]
        }

       

        /// <summary>
        /// OK and NG are returned only by ResponseCheck. The command methods return NORMAL (0) or
        /// ERROR (-1), so OK (1) and NORMAL are different values and must not be mixed in
        /// comparisons.
        /// </summary>
        public static readonly int OK = 1;
        public static readonly int NG = 0;
        public static readonly int NORMAL = 0;
        public static readonly int ERROR = -1;
        /// <summary>
        /// Size of every CMain send, receive and scratch buffer, and the largest frame length that
        /// DirctSend accepts.
        /// </summary>
        private static readonly int MAX_BUFF_SIZE_C = 1024;
        /// <summary>
        /// Number of attempts CmdRecv2 makes when retries are enabled: the first and second
        /// failures trigger a resend, and the third returns an error code.
        /// </summary>
        private static readonly int MAX_RETRY_C = 3;
        /// <summary>
        /// Milliseconds CmdRecv2 sleeps between RecvJob polls (WAIT_20) and before a resend
        /// (WAIT_100).
        /// </summary>
        private static readonly int WAIT_20	= 20;
        private static readonly int WAIT_100 = 100;
        /// <summary>
        /// RecvJob reports -8888 once its stopwatch, restarted in state 1, reaches 3000 ms while a
        /// reply is still incomplete.
        /// </summary>
        private static readonly long ELAPSED_MILLISECONDS_CMP_VALUE = 3000;

        /// <summary>
        /// A port has 8 bits and there are 30 ports, which gives IO_MAX_C = 240 terminals.
        /// GetIO_Sub maps terminal n to port (n-1)/8 and bit (n-1)%8.
        /// </summary>
        public const ushort MAX_IO_BIT_C = 8;
        public const int IO_MAX_C = 240;
        public const int MAX_IO_AREA_C = 30;



        //-----------------------------------------------------------------------------
        //■　送信関係
        //-----------------------------------------------------------------------------
        public class Transmit
        {
            //-----------------------------------------------------------------------------
            //■　定数定義
            //-----------------------------------------------------------------------------
            private const byte TRS_SCANNING_C = 32;          //フラッシュ状態変化送信バッファ内最大登録数
            /// <summary>
            /// Transmit_Main dispatches only TRS_RECV_EN, TRS_SEND_EN and TRS_SENDCHK_EN.
            /// Trs_TransmitOpen is the only code that moves to TRS_SETUP_EN, and nothing in this
            /// class dispatches TRS_OPEN_EN.
            /// </summary>
            private const byte TRS_OPEN_EN = 0;              //送信クエリー宛先ID収集終了待ち状態
            private const byte TRS_SETUP_EN = 1;             //送信クエリー宛先ID収集終了待ち状態
            private const byte TRS_RECV_EN = 2;              //受信待ち状態
            private const byte TRS_SEND_EN = 3;              //送信可能状態
            private const byte TRS_SENDCHK_EN = 4;           //送信完了チェック
            private const byte OK_C = 1;
            private const sbyte NG_C = (-1);
            private const byte NOP_C = 0;

            //-----------------------------------------------------------------------------
            //■　構造体定義
            //-----------------------------------------------------------------------------
            //通信情報
            private TransmitInfo_st Transmit_st;

            //送信スキャン検出排他制御
            private TrsSendScan_st TrsScan_st;

            //-----------------------------------------------------------------------------
            //■　変数定義
            //-----------------------------------------------------------------------------
            public System.IO.Ports.SerialPort m_com;
            /// <summary>
            /// Set by Transmit_Init2. Trs_ReciveCommand hands every new, valid frame to this object
            /// for analysis.
            /// </summary>
            public Virtual_IO m_vir;          // CMain.Virtual_IO
            public CMain m_main;

            /// <summary>
            /// Trs_ReciveCommand sets this to 1 when a 2-byte payload arrives, and
            /// Trs_RF_SendAction clears it before serving the queue. Trs_SendCompelete_Check treats
            /// 1 as the answer to the last send.
            /// </summary>
            private short RespRecv_sh;                               //レスポンス受信フラグ
            /// <summary>
            /// ComIF_ReciveFrom is asked for at most 255 bytes, so a payload always fits this
            /// 256-byte buffer.
            /// </summary>
            private byte[] RecvRemote_cp = new byte[256];            //受信バッファ
            /// <summary>
            /// Trs_AcknowledgeSend and Trs_ScanInPort_Send build frames here. The largest 0x41
            /// frame, with 32 entries, needs 14 + 32*4 + 2 = 144 bytes.
            /// </summary>
            private byte[] SendRemote_cp = new byte[256];		    //送信バッファ
            private byte[] Trs_ID_cp = new byte[4];                  //送信IDセーブバッファ
            /// <summary>
            /// Starts as 32 null slots. Transmit_Init2 replaces it with Virtual_IO's own array, so
            /// rows that Virtual_IO_Init or Set_Struct later replace or fill are seen here as well.
            /// </summary>
            public Virtual_IO.RFIO_DEVLINK_ST[] RfDeviceLink_st = new Virtual_IO.RFIO_DEVLINK_ST[32];      //子機リンク情報
            private byte[] Command2ABuf_cp = new byte[32];          // 現在の端子状態バッファ
                                                                           



            //-----------------------------------------------------------------------------
            //■　コンストラクター
            //-----------------------------------------------------------------------------
            public Transmit()
            {
                // 32 queue rows of six columns, matching TRS_SCANNING_C and the column order
                // written by Trs_ScanningSave.
                this.TrsScan_st.Buff_cp = new byte[32, 6];
                this.Transmit_st.AckID_cp = new byte[4];
                // A new instance starts in the receiving state, so the first Transmit_Main call
                // reads before anything is sent.
                this.Transmit_st.Seq_uc = TRS_RECV_EN;
            }


            /// <summary>
            /// Must run before Transmit_Main or Trs_ReciveCommand, because both dereference m_main
            /// and m_vir. Sharing the device-link array keeps the device IDs and port addresses
            /// here in step with what Set_Struct loads.
            /// </summary>
            public void Transmit_Init2(CMain _main , System.IO.Ports.SerialPort _com , Virtual_IO _vir)
            {
                this.m_com = _com; 
                this.m_vir = _vir;
                this.m_main = _main;
                this.RfDeviceLink_st = _vir.RfDeviceLink_st;
                Transmit_st.Seq_uc = TRS_RECV_EN;
            }
            /// <summary>
            /// Clears only the three references. The queue, TxNo_uc and RxNo_uc keep their values,
            /// and a later Transmit_Init2 resets only Seq_uc.
            /// </summary>
            public void Transmit_UnInit2()
            {
                this.m_com = null;
                this.m_vir = null;
                this.m_main  = null; 
            }


            //-----------------------------------------------------------------------------
            //■　送受信データー処理
            //-----------------------------------------------------------------------------
            private short Remort_ReciveFrom(byte Ch_uc, byte[] ID_cp, byte[] Data_cp, byte Len_uc)
            {
	            short ret_sh = 0;

                return ret_sh;
            }
            private short Remort_SendTo(byte Ch_uc, byte[] ID_cp, byte[] Data_cp, byte Len_uc)
            {
	            short ret_sh = 0;

                return ret_sh;
            }

            //-----------------------------------------------------------------------------
            //■　Edgeパケット作成
            //-----------------------------------------------------------------------------
            public byte Trs_EdgeCheck_MakePacket(byte[] Data_cp, byte Code_uc, byte Length_uc)
            {
                // Length_uc counts the body bytes after the 8-byte header, so Size_uc is the
                // offset where the CRC goes. Example: Length_uc 10 puts the CRC at bytes 18 and
                // 19, sets byte 2 to 20 and returns 20. The caller must fill bytes 0, 1, 3, 5, 6
                // and the body beforehand.
                byte Size_uc = (byte)(Length_uc + 8);

                // The code and the total length are written before the header sum so that the sum
                // covers them.
                Data_cp[4] = Code_uc;
                Data_cp[2] = (byte)(Size_uc + 2);

                // Byte 7 becomes the modulo-256 sum of bytes 0..6, the same test
                // Trs_Check_PacketData applies on receipt.
                Data_cp[7] = 0x00;
                for (byte idx_uc = 0; idx_uc < 7; idx_uc++)
                    Data_cp[7] += Data_cp[idx_uc];

                // The CRC covers bytes 0..Size_uc-1 and is stored low byte first. Data_cp
                // therefore needs at least Size_uc+2 bytes.
                UInt16 getCrero = m_main.calc_crc(Data_cp, Size_uc);
                Data_cp[Size_uc] = (byte)(getCrero & 0x00FF);
                Data_cp[Size_uc + 1] = (byte)((getCrero & 0xFF00) >> 8);
                Size_uc += 2;
                return Size_uc;
            }

            //-----------------------------------------------------------------------------
            //■　レスポンスパケット作成
            //-----------------------------------------------------------------------------
            private byte Trs_Acknowledge_MakePacket(byte[] Data_cp, byte Code_uc)
            {
                // Acknowledge frames have a fixed 14-byte header and body with bytes 12 and 13
                // zeroed. The method sets byte 2 to 16 and returns 16, CRC included.
                byte Size_uc = 14;

                Data_cp[4] = Code_uc;
                Data_cp[2] = (byte)(Size_uc + 2);

                Data_cp[7] = 0x00;
                Data_cp[12] = 0x00;
                Data_cp[13] = 0x00;
                for (byte idx_uc = 0; idx_uc < 7; idx_uc++)
                    Data_cp[7] += Data_cp[idx_uc];

                //checksum計算
                UInt16 getCrero = m_main.calc_crc(Data_cp, Size_uc );
                Data_cp[Size_uc] = (byte)(getCrero & 0x00FF);
                Data_cp[Size_uc + 1] = (byte)((getCrero & 0xFF00) >> 8);
                Size_uc += (byte)2;

                return  Size_uc;
            }

            /// <summary>
            /// Queues one row at Put_uc, or drops it silently when 32 rows are already pending.
            /// No_uc 0 starts a batch. Nonzero values mark continuation rows, which
            /// Trs_ScanInPort_Send packs into the same 0x41 frame and Trs_ScanningDelete removes
            /// together.
            /// </summary>
            public void Trs_ScanningSave(byte Code_uc, byte DevNo_uc, byte Adr_uc, byte Bit_uc, byte OutType_uc , byte No_uc)
            {
	            byte portAdr_uc = 0;

	            if(!(TrsScan_st.Count_uc >= TRS_SCANNING_C))
	            {
		            TrsScan_st.Buff_cp[TrsScan_st.Put_uc,0 ] = Code_uc;
		            TrsScan_st.Buff_cp[TrsScan_st.Put_uc, 1 ] = DevNo_uc;
		            TrsScan_st.Buff_cp[TrsScan_st.Put_uc,2 ] = OutType_uc;
		            for(int idx_uc = 0;idx_uc < DevNo_uc;idx_uc++)
		            {
			            portAdr_uc += RfDeviceLink_st[idx_uc].PortSize_uc;
		            }
		            TrsScan_st.Buff_cp[TrsScan_st.Put_uc, 3 ] = Adr_uc;
		            TrsScan_st.Buff_cp[TrsScan_st.Put_uc, 4 ] = Bit_uc;
		            TrsScan_st.Buff_cp[TrsScan_st.Put_uc, 5] = No_uc;
		            // Count_uc and Put_uc advance together, and Put_uc wraps from 31 to 0, so the
		            // array works as a ring.
		            TrsScan_st.Count_uc++;
		            TrsScan_st.Put_uc++;
		            if(TrsScan_st.Put_uc >= TRS_SCANNING_C)
		            {
			            TrsScan_st.Put_uc = 0;
		            }
	            }
            }

            /// <summary>
            /// Removes the oldest row unconditionally, then every following row whose batch number
            /// is nonzero, which mirrors how Trs_ScanInPort_Send gathers a batch. Example: queued
            /// batch numbers 0,1,2,0 lose the first three rows, and Get_uc stops on the fourth.
            /// Does nothing when the queue is empty.
            /// </summary>
            private void Trs_ScanningDelete()
            {
	            if(0 != TrsScan_st.Count_uc)
	            {
		            TrsScan_st.Count_uc--;
		            TrsScan_st.Get_uc++;
		            if(TrsScan_st.Get_uc >= TRS_SCANNING_C)
		            {
			            TrsScan_st.Get_uc = 0;
		            }
		            // Stops at the next batch start (column 5 equal to 0) or when the queue is
		            // empty.
		            while(0 != TrsScan_st.Count_uc)
		            {
			            if(0 != TrsScan_st.Buff_cp[TrsScan_st.Get_uc,5])
			            {
				            TrsScan_st.Count_uc--;
				            TrsScan_st.Get_uc++;
				            if(TrsScan_st.Get_uc >= TRS_SCANNING_C)
				            {
					            TrsScan_st.Get_uc = 0;
				            }
			            }
			            else
			            {
				            break;
			            }
		            }
		            // TxNo_uc advances once per deletion and skips 0, so it cycles through 1..255.
		            // Outgoing frames carry it in byte 6, and an incoming 0x2f acknowledge must
		            // echo it.
		            TrsScan_st.TxNo_uc++;
		            if(0 == TrsScan_st.TxNo_uc)
		            {
			            TrsScan_st.TxNo_uc = 1;//0は優先指示
		            }
	            }

            }

            /// <summary>
            /// Returns 0 for every device number. In Inp_LinkOut_Search, pdign is therefore 0 and
            /// the Trs_PendingMove calls there are skipped.
            /// </summary>
            public byte Trs_PendingCheck(byte devno_uc)
            {
                byte getIsPength = 0;


                return getIsPength;
            }



            public void Trs_PendingMove()
            {
            }

            /// <summary>
            /// Accepts a frame only if all of these hold: it is at least 8 bytes long, its length
            /// byte lies between 2 and the received length, it starts with 0x55 0xAA, byte 7 equals
            /// the 8-bit sum of bytes 0..6, and the CRC of the first Data_cp[2]-2 bytes matches the
            /// last two received bytes, low byte first. Returns 1 on success and -1 otherwise.
            /// </summary>
            private short Trs_Check_PacketData(byte[] Data_cp, short len_sh)
            {
	            short Res_sh = (-1);
	            byte SumCheck_uc;
	            byte loop_uc;	
	            UInt16 Crc_us;

	            // The test Data_cp[2] <= len_sh keeps the CRC length inside the received bytes
	            // before calc_crc runs.
	            if ((len_sh >= 8) && (Data_cp[2] >= 2) && (Data_cp[2] <= len_sh) && (Data_cp[0] == 0x55) && (Data_cp[1] == 0xaa))
	            {
		            SumCheck_uc = 0x00;
		            // Example: header bytes 55 AA 10 00 41 05 03 sum to 0x158, so byte 7 must be
		            // 0x58.
		            for (loop_uc = 0; loop_uc < 7; loop_uc++)
		            {
			            SumCheck_uc += Data_cp[loop_uc];
		            }
		            if(SumCheck_uc == Data_cp[7])
		            {
				        // The CRC length comes from the frame's own length byte, while the
				        // expected CRC is read from the end of the received data. The two agree
				        // when the length byte equals len_sh.
				        Crc_us = m_main.calc_crc(Data_cp, (UInt16)(Data_cp[2] - 2));
			            if ((( Data_cp[len_sh - 2] == (byte)(Crc_us & 0x00ff))) && (Data_cp[len_sh - 1] == (byte)((Crc_us & 0xff00) >> 8)))
			            {
				            Res_sh = 1;
			            }
		            }
	            }
	            return Res_sh;
            }


            /// <summary>
            /// Returns 0 while Time_ul is still counting down. Once it reaches 0, sets a 500
            /// countdown, moves to TRS_SETUP_EN and returns 1.
            /// </summary>
            private short Trs_TransmitOpen(byte Ch_uc)
            {
                short RespSts_sh = 0;

                if (Transmit_st.Time_ul == 0)
                {
                    if(RespSts_sh == (-1))
                    {
	                    Transmit_st.Time_ul = 100 ;
	                    RespSts_sh = 0;
                    }
                    else
                    {
	                    //正常に応答が帰ってくれば送信を待つ
	                    Transmit_st.Time_ul = 500 ;
	                    Transmit_st.Seq_uc = TRS_SETUP_EN;
	                    RespSts_sh = 1;
                    }
                }
                else
                {
                    RespSts_sh = 0;
                }

                return RespSts_sh;
            }

            private short Trs_TransmitSetup(byte Ch_uc)
            {
	            byte[] ID_cp = new byte[4] ;
                short RespSts_sh = 0;

                return RespSts_sh;
            }

            /// <summary>
            /// Reads at most one frame payload per call, then always leaves the state machine in
            /// TRS_SEND_EN and returns 1, whether anything arrived or an exception was logged.
            /// Transmit_Main calls it, and CMain.RecvThread also calls it directly while holding
            /// the writer lock.
            /// </summary>
            public short Trs_ReciveCommand()
            {
	            short Len_sh = 0;
	            byte[] Id_cp = new byte[4];

                try
                {
                    // Len_sh stays -1 while no complete frame is buffered. Id_cp receives the
                    // 4-byte sender ID from bytes 9..12 of the serial header.
                    Len_sh = m_main.ComIF_ReciveFrom(Id_cp, RecvRemote_cp, 255);

                    if ((Len_sh > 0) && Len_sh != (-1))
                    {
                        short addlen = Trs_Check_PacketData(RecvRemote_cp, Len_sh);

                        if (addlen != (-1))
                        {
                            // Code 0x2f is an acknowledge. It counts only when byte 6 equals the
                            // current TxNo_uc; the countdown is then cleared and the head batch
                            // leaves the queue.
                            if (RecvRemote_cp[4] == 0x2f)
                            {
                                if (TrsScan_st.TxNo_uc == RecvRemote_cp[6])
                                {
                                    //acknowledge 受信
                                    Transmit_st.Time_ul = 0;
                                    Trs_ScanningDelete();
                                }

                            }
                            else
                            {
                                // Byte 5 carries the sender's sequence number. A frame repeating
                                // the last accepted number is treated as a resend and dropped, so
                                // analysis and stocking happen once per number. RxNo_uc starts at
                                // 0, so the first frame after start whose byte 5 is 0 is dropped
                                // as well.
                                if (Transmit_st.RxNo_uc != RecvRemote_cp[5])
                                {

                                    Transmit_st.RxNo_uc = RecvRemote_cp[5];
                                    // The analysis runs before the frame is stocked, so the Com40
                                    // images are already updated when IO_Read can see the stored
                                    // copy. DataStock copies the frame into its own ring slot, so
                                    // this buffer can be reused by the next call.
                                    m_vir.RmtCommand_analysis(Id_cp, RecvRemote_cp, (UInt16)Len_sh);
                                    Transmit_st.Time_ul = 0;

                                    //-----------------------------------------------
                                    // 参照画面 IO監視・AD監視データ保存
                                    //-----------------------------------------------
                                    m_main.DataStock(RecvRemote_cp);

                                }
                            }
                        }
                        else
                        {
                            // A 2-byte payload always fails the 8-byte minimum of
                            // Trs_Check_PacketData. It is taken as a bare reply and sets
                            // RespRecv_sh for Trs_SendCompelete_Check.
                            if (Len_sh == 2)
                            {
                                RespRecv_sh = 1;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_main.WriteLine(ex.Message);
                }

                // Every call ends here, so the next Transmit_Main call tries to send even when
                // nothing was received.
                Transmit_st.Seq_uc = TRS_SEND_EN;

                return (1);
            }

            /// <summary>
            /// Answers the last accepted frame. Byte 6 echoes RxNo_uc, and bytes 8..11 carry
            /// AckID_cp, which CMain.Send also copies into the serial header as the destination. On
            /// success it waits 100 in TRS_SENDCHK_EN and returns 1. On failure it returns -1 and
            /// leaves Seq_uc unchanged.
            /// </summary>
            private short Trs_AcknowledgeSend(byte Ch_uc)
            {
                SendRemote_cp[0] = 0x55;
                SendRemote_cp[1] = 0xaa;
                SendRemote_cp[2] = 0x00;
                SendRemote_cp[3] = 0x00;
                SendRemote_cp[5] = 0x70; //2.4G使用 Acknowledgeパケット作成
                SendRemote_cp[6] = Transmit_st.RxNo_uc;
                SendRemote_cp[7] = 0x00;
                SendRemote_cp[8] = Transmit_st.AckID_cp[0];
                SendRemote_cp[9] = Transmit_st.AckID_cp[1];
                SendRemote_cp[10] = Transmit_st.AckID_cp[2];
                SendRemote_cp[11] = Transmit_st.AckID_cp[3];
                byte getlen = Trs_Acknowledge_MakePacket(SendRemote_cp, 0x2f);

                // CMain.Send returns only 0 or -1, so any other value than -1 means the frame was
                // written.
                short ret_sh = (short)m_main.Send(SendRemote_cp, getlen);
                if (ret_sh != -1)
                {
                    //正常に送信登録を行えば、応答を待つ
                    Transmit_st.Time_ul = 100 ;
                    Transmit_st.Seq_uc = TRS_SENDCHK_EN;
                    ret_sh = 1;
                }
                else
                {
                    ret_sh = -1;
                }
                return ret_sh;
            }

            /// <summary>
            /// Sends the batch at the head of the queue as one frame. For code 0x41, byte 12 is the
            /// device number, byte 13 the entry count, and four bytes per entry follow from 14
            /// (output type, address, bit, batch number). Other codes send one address and bit at
            /// 14..15, with 0xFF in bytes 12 and 13. On success: TRS_SENDCHK_EN, countdown 100,
            /// batch removed. On failure or an empty queue: -1 and TRS_RECV_EN.
            /// </summary>
            public short Trs_ScanInPort_Send(byte Ch_uc)
            {
	            short 		Ret_sh;
	            int 		i;
	            byte		getCode;
	            byte		getDevno;
	            byte		getid;
	            byte   		getsize;
	            byte		getcnt;

	            // Only a non-empty queue builds a frame; byte 2 and byte 4 are filled later by
	            // Trs_EdgeCheck_MakePacket.
	            if(!(TrsScan_st.Count_uc == 0))
	            {
		            //-----------------------------------------------
		            // 送信IDセット、要求パケット作成
		            //-----------------------------------------------
		            getCode = TrsScan_st.Buff_cp[TrsScan_st.Get_uc,0 ];
		            getDevno = TrsScan_st.Buff_cp[TrsScan_st.Get_uc,1 ];
		            SendRemote_cp[0] = 0x55;
		            SendRemote_cp[1] = 0xaa;
		            SendRemote_cp[2] = 0x00;
		            SendRemote_cp[3] = 0x00;
		            SendRemote_cp[5] = 0x70;	//2.4G使用 
		            SendRemote_cp[6] = TrsScan_st.TxNo_uc;
		            SendRemote_cp[7] = 0x00;

		            //-----------------------------------------------
		            // 送信IDセット、要求パケットOUT型
		            //-----------------------------------------------
		            if(!(getCode != 0x41))
		            {
			            SendRemote_cp[12] = getDevno;
			            getid = TrsScan_st.Get_uc;
			            SendRemote_cp[13] = 0xff;
			            SendRemote_cp[14] = TrsScan_st.Buff_cp[getid,2];
			            SendRemote_cp[15] = TrsScan_st.Buff_cp[getid,3];
			            SendRemote_cp[16] = TrsScan_st.Buff_cp[getid,4];
			            SendRemote_cp[17] = TrsScan_st.Buff_cp[getid,5];
			            // Collects following rows while their batch number is nonzero, wrapping
			            // the row index at 32, so i ends as the number of entries packed. Example:
			            // a head row plus two continuation rows gives i = 3, getsize = 18 and body
			            // bytes 14..25. The frame is 28 bytes, and CMain.Send writes 41 bytes
			            // after adding its 13-byte header.
			            for(i = 1;i < TrsScan_st.Count_uc;i++)
			            {
				            getid++;
				            if(getid >= TRS_SCANNING_C)
				            {
					            getid = 0;
				            }
				            if(0 != TrsScan_st.Buff_cp[getid,5])//追加送信データが有効
				            {
					            SendRemote_cp[(14 + (i * 4))] = TrsScan_st.Buff_cp[getid,2];
					            SendRemote_cp[(15 + (i * 4))] = TrsScan_st.Buff_cp[getid,3];
					            SendRemote_cp[(16 + (i * 4))] = TrsScan_st.Buff_cp[getid,4];
					            SendRemote_cp[(17 + (i * 4))] = TrsScan_st.Buff_cp[getid,5];
				            }
				            else
				            {
					            break;
				            }
			            }
			            SendRemote_cp[13] = (byte)i;
			            getsize = (byte)(6 + (i*4));
			            // Device number 0xFF uses the all-0xFF destination ID. Any other number
			            // must index a filled RfDeviceLink_st row, whose ID for channel Ch_uc
			            // becomes the destination.
			            if((0xff == getDevno))
			            {
				            SendRemote_cp[8] = 0xff;
				            SendRemote_cp[9] = 0xff;
				            SendRemote_cp[10] = 0xff;
				            SendRemote_cp[11] = 0xff;
				            getcnt = Trs_EdgeCheck_MakePacket(SendRemote_cp, getCode, getsize);
				            Ret_sh = (short)m_main.Send(SendRemote_cp, getcnt);//エッジ検出を送信
			            }
			            else
			            {
				            SendRemote_cp[8] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,0];
				            SendRemote_cp[9] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,1];
				            SendRemote_cp[10] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,2];
				            SendRemote_cp[11] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,3];
                            getcnt = Trs_EdgeCheck_MakePacket(SendRemote_cp, getCode, getsize);
                            Ret_sh = (short)m_main.Send(SendRemote_cp, getcnt);//エッジ検出を送信
			            }
		            }
		            else //優先指示
		            {
			            // Non-0x41 rows, the 0x42 and 0x43 entries queued by the scanners, take
			            // the destination from the row's device number even when it is 0. They
			            // send a fixed 8-byte body, 18 bytes in all.
			            SendRemote_cp[8] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,0];
			            SendRemote_cp[9] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,1];
			            SendRemote_cp[10] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,2];
			            SendRemote_cp[11] = RfDeviceLink_st[getDevno].ID_uc[Ch_uc,3];
			            SendRemote_cp[12] = 0xFF;
			            SendRemote_cp[13] = 0xFF;
			            SendRemote_cp[14] = TrsScan_st.Buff_cp[TrsScan_st.Get_uc,3];
			            SendRemote_cp[15] = TrsScan_st.Buff_cp[TrsScan_st.Get_uc,4];
                        // Sets the head row's batch column before sending. Trs_ScanningDelete
                        // removes the head row whatever this column holds.
                        TrsScan_st.Buff_cp[TrsScan_st.Get_uc, 5] = 1;
			            getsize = 8;
                        getcnt = Trs_EdgeCheck_MakePacket(SendRemote_cp, getCode, getsize);
                        Ret_sh = (short)m_main.Send(SendRemote_cp, getcnt);//エッジ検出を送信
		            }

		            //-----------------------------------------------
		            // ラッチ、配列関係
		            //-----------------------------------------------
		            if(Ret_sh != (-1))
		            {
			            // The batch is dequeued as soon as the serial write succeeds, before any
			            // acknowledge arrives. That deletion also advances TxNo_uc.
			            Transmit_st.Time_ul = 100 ;
			            Transmit_st.Seq_uc = TRS_SENDCHK_EN;
			            Ret_sh = 1;
			            Trs_ScanningDelete();
		            }
		            else
		            {
			            Transmit_st.Seq_uc = TRS_RECV_EN;
			            Ret_sh =  (-1);
		            }
	            }
	            else
	            {
		            Transmit_st.Seq_uc = TRS_RECV_EN;
		            Ret_sh =  (-1);
	            }
	            return  Ret_sh;
            }

            /// <summary>
            /// A pending acknowledge (AckNo_uc nonzero) takes priority over queued commands.
            /// Otherwise the queue is served only after Time_ul has run out. RespRecv_sh is then
            /// cleared and the countdown set to 50, which replaces the 100 set inside
            /// Trs_ScanInPort_Send and applies even when the queue was empty. If time remains, the
            /// machine returns to receiving with -1.
            /// </summary>
            private short Trs_RF_SendAction(byte Ch_uc)
            {
	            short Ret_sh = 0;

                try
                {
                    if (!(Transmit_st.AckNo_uc == 0))
                    {
                        Ret_sh = Trs_AcknowledgeSend(Ch_uc);
                    }
                    else
                    {
                        if (Transmit_st.Time_ul == 0)
                        {
                            Ret_sh = Trs_ScanInPort_Send(Ch_uc);
                            RespRecv_sh = 0;
                             Transmit_st.Time_ul = 50;
                        }
                        else
                        {
                            Transmit_st.Seq_uc = TRS_RECV_EN;
                            Ret_sh = (-1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_main.WriteLine(ex.Message);
                }
	            return  Ret_sh;
            }

            /// <summary>
            /// Returns to receiving in two ways. When RespRecv_sh is 1, it clears any acknowledge
            /// request, starts a 100 countdown and returns 0. When the countdown has expired
            /// without that flag, it returns -1. Otherwise it returns 0 and stays, so Transmit_Main
            /// calls it again.
            /// </summary>
            private short Trs_SendCompelete_Check(byte Ch_uc)
            {
	            short Ret_sh = 0;

                Ret_sh = 0;
                if (RespRecv_sh == 1)
                {
                    if (Transmit_st.AckNo_uc != 0)
                    {
                        Transmit_st.AckNo_uc = 0;
                    }
                    else
                    {
                        // 割り込みでは登録しない
                    }
                    Transmit_st.Time_ul = 100 ;
                    Transmit_st.Seq_uc = TRS_RECV_EN;
                }
                else
                {
                    if (Transmit_st.Time_ul == 0)
                    {
                        Transmit_st.Seq_uc = TRS_RECV_EN;
                        Ret_sh = (-1);
                    }
                    else
                    {
                        Ret_sh = 0;
                    }
                }
	            return  Ret_sh;
            }


            /// <summary>
            /// One tick of the transmit state machine, meant to be called periodically. Each call
            /// lowers the countdown by 10, so a value of 100 lasts ten calls. Exceptions from the
            /// step are logged through m_main and not rethrown.
            /// </summary>
            public void Transmit_Main()
            {

                try
                {
                    //-----------------------------------------------
                    // タイマー系
                    //-----------------------------------------------
                    if (Transmit_st.Time_ul >= 10)
                    {
                        Transmit_st.Time_ul -= 10;
                    }

                    // The state is read once, so a step that changes Seq_uc takes effect on the
                    // next call.
                    byte getSeq = Transmit_st.Seq_uc;
                    switch (getSeq)
                    {
                        case TRS_RECV_EN:           //受信待ち状態
                            {
                                var ret_sh = Trs_ReciveCommand();
                            }
                            break;
                        case TRS_SEND_EN:           //送信可能状態
                            {
                                var ret_sh = Trs_RF_SendAction(0);
                            }
                            break;
                        case TRS_SENDCHK_EN:        //送信完了チェック
                            {
                                var ret_sh = Trs_SendCompelete_Check(0);
                            }
                            break;

                        // TRS_OPEN_EN and TRS_SETUP_EN land here and do nothing in this loop.
                        default:
                            break;
                    }

                }
                catch (Exception e)
                {
                    m_main.WriteLine(e.Message);
                }

            }

            /// <summary>
            /// Uses the same fixed 16-byte layout as Trs_Acknowledge_MakePacket. It sets the code
            /// and the length byte 16, zeroes bytes 12 and 13, sums bytes 0..6 into byte 7 and
            /// appends the CRC of the first 14 bytes. Destination bytes 8..11 must already be in
            /// Data_cp.
            /// </summary>
            public byte Trs_MakePacket(byte[] Data_cp, byte Code_uc, byte[] DstID)
            {
                byte Size_uc = 14;

                Data_cp[4] = Code_uc;
                Data_cp[2] = (byte)(Size_uc + 2);//len

                Data_cp[7] = 0x00;
                Data_cp[12] = 0x00;
                Data_cp[13] = 0x00;
                for (byte idx_uc = 0; idx_uc < 7; idx_uc++)
                    Data_cp[7] += Data_cp[idx_uc];


                //checksum計算
                UInt16 getCrero = m_main.calc_crc(Data_cp, (byte)Size_uc);
                Data_cp[Size_uc] = (byte)(getCrero & 0x00FF);
                Data_cp[Size_uc + 1] = (byte)((getCrero & 0xFF00) >> 8);
                Size_uc += 2;
                return Size_uc;
            }

        }


        //-----------------------------------------------------------------------------
        //■　Dx920ドングル I/O仮想展開ファイル
        //-----------------------------------------------------------------------------
        /*****************************************/
        /* Definition of constnt value           */
        /*****************************************/
        //モジュールセレクト
        public class Virtual_IO
        {
            //-----------------------------------------------------------------------------
            //■　定数
            //-----------------------------------------------------------------------------
            public const byte MY_IO_SEL_C = (254);
            /// <summary>
            /// Byte offsets inside a received frame: 5 transmit sequence, 6 response sequence, 8
            /// destination ID, 12 destination number, 13 source number, 14 source ID, 18 first data
            /// byte. RmtCommand_analysis reads its counts and flags from byte 18.
            /// </summary>
            public const int PH_TXSEQ_C = (5);
            public const int PH_RESTX_C = (6);
            public const int PD_DSTID_C = (8);
            public const int PD_DSTNO_C = (12);
            public const int PD_SRCNO_C = (13);
            public const int PD_SRCID_C = (14);
            public const int PD_DTTOP_C = (18);
            public const int MAX_IO_AREA_C = 30;
            public const int MAX_IO_PORT_C = 240;
            public const UInt16 MAX_IO_BIT_C = 8;
            public const int MAX_OUTP_PTN_C = 36;
            /// <summary>
            /// The value 0x20 also serves as the set code in OutType_Convert and Rmt_ScannigSave,
            /// and as the not-found result of Trs_DeviceNumber.
            /// </summary>
            public const int MAX_HANDLE_LINK_C = 32;
            public const int MAX_AD_AREA_C = 4;

            //バックアップデータアドレス
            public const int E2_BK_CONFIG_C = 8;
            /// <summary>
            /// Each offset adds the size of the block before it, giving 8, 12, 14, 22, 46, 70 and
            /// 86.
            /// </summary>
            public const int E2_BK_PORTDIR_C = (E2_BK_CONFIG_C + 4);
            public const int E2_BK_DEVLINK_C = (E2_BK_PORTDIR_C + 2);
            public const int E2_BK_LINKLINE_C = (E2_BK_DEVLINK_C + 8);
            public const int E2_BK_JOINOUT_C = (E2_BK_LINKLINE_C + 24);
            public const int E2_BK_OUTSIGN_C = (E2_BK_JOINOUT_C + 24);
            public const int E2_BK_OUTPATR_C = (E2_BK_OUTSIGN_C + 16);

            //-----------------------------------------------------------------------------
            //■　構造体定義
            //-----------------------------------------------------------------------------
            public class RFIO_TERM_INFO_ST
            {
                public byte[] Mark_uc;            //親子機00ffマーク
                public byte DevNo_uc;             //デバイス番号
                public byte WavePower_uc;         //出力パワー
                public byte WaveFreq1_uc;         //無線周波数１
                public byte WaveFreq2_uc;         //無線周波数２
                public byte TxChSel1_uc;          //モード１送信チャンネル
                public byte TxChSel2_uc;          //モード２送信チャンネル
                public byte SysType_uc;          //システム種別
                public byte Repeater_uc;         //中継対象
                public byte[] RepeID1_cp;         //中継対象ID1
                public byte[] RepeID2_cp;         //中継対象ID2
                public byte[] AllocMyID_cp;       //割り当て済み本機ID
                public byte[] AllocMyID2_cp;      //割り当て済み本機ID2
                public byte[] Reserve2_uc;           //予備
                public byte Unit_uc;              //コントロールユニット実装数
                public byte UnSlot_uc;            //ユニット内スロット数
                public byte[] Reserve3_uc;           //末尾予備

                /// <summary>
                /// Allocates every array member, so Set_Struct and CMain can write into a fresh
                /// instance without null checks.
                /// </summary>
                public RFIO_TERM_INFO_ST()
                {
                    Mark_uc = new byte[2];
                    RepeID1_cp = new byte[4];
                    RepeID2_cp = new byte[4];
                    AllocMyID_cp = new byte[4];
                    AllocMyID2_cp = new byte[4];
                    Reserve2_uc = new byte[12]; 
                    Reserve3_uc = new byte[9];
                }
            }

            public class RFIO_DEVLINK_ST
            {
                /// <summary>
                /// Row 0 and row 1 hold the device's ID on the two radio channels.
                /// Trs_ScanInPort_Send picks a row by channel, and Trs_DeviceNumber matches either
                /// row.
                /// </summary>
                public byte[,] ID_uc;              //IDリスト1（開放式）
                /// <summary>
                /// First port of this device in the 30-port virtual space. Trs_DevPortAdrSearch and
                /// the 0x42 handler add offsets to it.
                /// </summary>
                public byte PortAdr_uc;           //ポートアドレス
                /// <summary>
                /// Number of 8-bit ports the device has. Init_ioParam treats 0xFF as the end of the
                /// device list.
                /// </summary>
                public byte PortSize_uc;          //ポートサイズ
                public byte PortSts_uc;           //ポート状態

                public RFIO_DEVLINK_ST()
                {
                    ID_uc = new byte[2 ,4 ];
                }
            }

            public struct IICPORT_DIR_ST
            {
                /// <summary>
                /// In Init_ioParam a set bit gives the terminal _Direction 0 and a clear bit gives
                /// _Direction 1.
                /// </summary>
                public byte Dir_uc;               //データー方向設定
                public byte default_uc;           //初期出力値
            }

            /// <summary>
            /// Maps a remote device's input bit to a local output. Rm_Inp_To_LinkOut matches
            /// RFDevNo_uc and the low 6 bits of RFInAdr_uc and uses its top two bits as the
            /// triggering edges. An RFInAdr_uc of 0xFF ends the table.
            /// </summary>
            public struct IN_JOINOUT_ST
            {
                public byte RFDevNo_uc;                     //RF入力端子デバイス番号
                public byte RFInAdr_uc;                    //RF入力端子アドレス
                public byte RFInBit_uc;                    //RF入力端子ビットポジション
                public byte OutAdr_uc;                    //出力端子アドレス
                public byte OutBit_uc;                    //出力端子ビットポジション
                public byte OutType_uc;                   //出力タイプ
            }

            //リンク線定義構造定義
            public struct LINKLINE_OUT_ST
            {
                /// <summary>
                /// The low bits are the local input port and bits 0xC0 the edges that trigger the
                /// rule. A value of 0xFF ends the table for Inp_LinkOut_Search.
                /// </summary>
                public byte InAdr_uc;                     //内部入力端子アドレス
                public byte InBit_uc;                    //内部入力端子ビットポジション
                /// <summary>
                /// MY_IO_SEL_C (254) means this unit's own outputs. Any other value indexes
                /// RfDeviceLink_st and the send flags in Inp_LinkOut_Search.
                /// </summary>
                public byte JoinRFIO_uc;                 //接続先デバイス番号
                public byte JoinAdr_uc;                  //出力端子アドレス
                public byte JoinBit_uc;                  //出力端子ビットポジション
                /// <summary>
                /// Bit 0x80 allows forwarding to a remote device. The low nibble and bit 0x10 pass
                /// through OutType_Convert.
                /// </summary>
                public byte OutType_uc;                  //出力タイプ
            }

            /// <summary>
            /// Filled by backup record 0x36. Delay_us and Cycle_us are assembled little-endian from
            /// two bytes each.
            /// </summary>
            public struct OUT_PATTERN_ST
            {
                public byte Type_uc;                       //パターン形態
                public byte Reserve_uc;                    //予備
                public UInt16 Delay_us;                    //ディレイ時間
                public UInt16 Cycle_us;                    //サイクル時間
                public byte Duty_uc;                     //サイクル回数
                public byte Count_uc;                    //パターン回数
            }

            //出力端子定義構造定義
            public struct OUT_SIGNTYPE_ST
            {
                public byte Adr_uc;                        //端子アドレス
                public byte Bit_uc;                        //ビットポジション
                public byte OutType_uc;                    //出力タイプ
                public byte PattNo_uc;                     //パターン番号
            }

            /// <summary>
            /// Seq_uc drives Remote_io_link_main. Remote_io_link_init clears all three fields.
            /// </summary>
            private struct RMIO_LINK_ST
            {
                public byte Seq_uc;          //シーケンス
                public byte Status_uc;          //ステータス
                public byte Error_uc;           //エラー
            }


            //-----------------------------------------------------------------------------
            //■　変数定義
            //-----------------------------------------------------------------------------
            private CMain m_main;
            /// <summary>
            /// Destination of the commands the scanners queue; set by Virtual_IO_Init2.
            /// </summary>
            private Transmit m_trns;
            /// <summary>
            /// Filled from record 0x30 of the backup file: the two channel numbers come from the
            /// two nibbles of one byte, the power from the byte before it.
            /// </summary>
            public int m_ChNum1;
            public int m_ChNum2;
            public int m_Power;
            public int m_SeiSlotNum_uc;

            //CCPワーク変数
            private byte[] Outp_Data_cp = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_Cで定義
            //ラインワーク変数
            RMIO_LINK_ST RmIoLink_st = new RMIO_LINK_ST();
            /// <summary>
            /// Bits set here stop local input edges from being acted on in InternalPort_Scanning.
            /// MyIO_Port_Operation sets and clears them with codes 4 and 8.
            /// </summary>
            private byte[] My_InMask_cp = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_Cで定義
            /// <summary>
            /// Bits set here protect local outputs from being changed by MyIO_Port_Operation. Codes
            /// 1 and 2 set and clear them.
            /// </summary>
            private byte[] My_OutMask_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義
            /// <summary>
            /// Last known remote input level per virtual port. RmInp_Edge_cp holds the bits that
            /// changed and still await Remote_Port_Scanning.
            /// </summary>
            private byte[] RmInp_Now_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義
            private byte[] RmInp_Edge_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義
            /// <summary>
            /// Remote input and output masks kept by ExtIO_Port_Operation. Masked input bits
            /// produce no edges, and masked output bits are not queued.
            /// </summary>
            private byte[] RmExt_InMask_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義
            private byte[] RmExt_OutMask_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義
            /// <summary>
            /// Wanted remote output levels, and the levels last queued. Remote_OutPort_Sending
            /// queues a 0x43 for every port where the two differ.
            /// </summary>
            private byte[] RmOutp_Now_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義
            private byte[] RmOutp_Old_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義
            private byte[] RmExchg_Tbl_cp = new byte[MAX_IO_AREA_C];//MAX_IO_AREA_Cで定義

            //仮想RF_IO関係
            public int m_VirtualPortN = 0;
            /// <summary>
            /// 31 terminal configuration slots, indexed by the record's device number minus one
            /// (record 0x30).
            /// </summary>
            public RFIO_TERM_INFO_ST[] Rf_TermConfig_st = new RFIO_TERM_INFO_ST[31]; //psに定義
            public byte[] My_ID_cp = new byte[4]; //固有ID リモート機器のID
            /// <summary>
            /// Number of control slots, from record 0x30. Init_ioParam and GetContIOMax count eight
            /// contact terminals per slot.
            /// </summary>
            public byte SlotNum_uc = 0;
            /// <summary>
            /// Per-port edge and level latches. The Inp_*Write functions set them, and
            /// InternalPort_Scanning reads HighEdge as rising and LowEdge as falling edges.
            /// </summary>
            public byte[] LowEdge_cp = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_C
            public byte[] HighEdge_cp = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_C
            public byte[] LowLevel_cp = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_C
            public byte[] HighLevel_cp = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_C
            /// <summary>
            /// Latest contact and terminal images from 0x40 frames, stored inverted. GetIO_Sub
            /// reads group 1 for contacts and the OR of groups 2 and 3 for terminals.
            /// </summary>
            public byte[] Com40_1_Data_byte = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_C 
            public byte[] Com40_2_Data_byte = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_C 
            public byte[] Com40_3_Data_byte = new byte[MAX_IO_AREA_C]; //MAX_IO_AREA_C 
            /// <summary>
            /// Four 12-bit values decoded from 0x48 frames.
            /// </summary>
            public UInt16[] Com48_data_us = new UInt16[4]; //4グループのAD値

            //-----------------------------------------------------------------------------
            //■　参照画面データ
            //-----------------------------------------------------------------------------
            public byte[] MonitorDstID_cp = new byte[4]; //参照画面ID
            public byte[] Moinitor_CH1_ID_cp = new byte[4];//参照画面CH1のID
            public byte[] Moinitor_CH2_ID_cp = new byte[4];//参照画面CH2のID
            /// <summary>
            /// Per-device channel IDs from record 0x30. Init_ioParam copies them into each
            /// terminal's ioParam_St.
            /// </summary>
            public byte[,] Term_CH1_DeviceID = new byte[MAX_HANDLE_LINK_C, 4]; //MAX_HANDLE_LINK_C MAX_IO_AREA_C
            public byte[,] Term_CH2_DeviceID = new byte[MAX_HANDLE_LINK_C, 4]; //MAX_HANDLE_LINK_C MAX_IO_AREA_C
            /// <summary>
            /// Number of monitor port-direction rows loaded. Record 0x31 sets it to row+1, and once
            /// it reaches 32 further rows are ignored.
            /// </summary>
            public byte Monitor_IIC_PortDir_WP_cp = 0; //末尾アドレス

            public IICPORT_DIR_ST[,] Monitor_IIC_PortDir_st = new IICPORT_DIR_ST[MAX_HANDLE_LINK_C, MAX_IO_AREA_C];    //IICポート構造体配列


            //-----------------------------------------------------------------------------
            //■　電波設定データ
            //-----------------------------------------------------------------------------
            public RFIO_TERM_INFO_ST Rf_MyConfig_st = new RFIO_TERM_INFO_ST();     //本機設定(無線子機として)　RF_TERM_INFO_ST
            /// <summary>
            /// 32 device link rows shared with Transmit. Block b of record 0x32 fills rows
            /// 8b..8b+7.
            /// </summary>
            public RFIO_DEVLINK_ST[] RfDeviceLink_st = new RFIO_DEVLINK_ST[MAX_HANDLE_LINK_C]; //アロケーション構造体 90
            public IICPORT_DIR_ST[] IIC_PortDir_st = new IICPORT_DIR_ST[MAX_IO_AREA_C]; //IICポート構造体配列
            /// <summary>
            /// 240 link rules from record 0x33, twelve per block.
            /// </summary>
            public LINKLINE_OUT_ST[] LinkLine_Out_st = new LINKLINE_OUT_ST[MAX_IO_PORT_C];  //リンク線出力情報 アンロード
            /// <summary>
            /// 240 join rules from record 0x34, using the same twelve-per-block layout.
            /// </summary>
            public IN_JOINOUT_ST[] InJoin_Out_st = new IN_JOINOUT_ST[MAX_IO_PORT_C]; //他子機出力転送情報 アンロード
            public OUT_SIGNTYPE_ST[] OutSignType_st = new OUT_SIGNTYPE_ST[MAX_IO_AREA_C]; //出力型情報
            /// <summary>
            /// Record 0x36 writes ten patterns per block, so blocks 0..2 fill these 30 entries. A
            /// higher block raises an index exception that Set_Struct logs.
            /// </summary>
            public OUT_PATTERN_ST[] OutPattern_st = new OUT_PATTERN_ST[MAX_IO_AREA_C]; //出力パターン情報

            //-------------------------------------------------------------------------
            //■　初期化関数
            //-------------------------------------------------------------------------
            public Virtual_IO()
            {
                Virtual_IO_Init();
            }

            /// <summary>
            /// Recreates the terminal configuration and device link objects, zeroes the three Com40
            /// images and the monitor row count. Link rules, join rules, masks, port directions and
            /// patterns keep their contents. It runs from the constructor and again from
            /// Virtual_IO_Init2, so device rows loaded before that call are replaced with empty
            /// ones.
            /// </summary>
            public void Virtual_IO_Init()
            {

                for (int idx_uc = 0; idx_uc < 31; idx_uc++)
                {
                    Rf_TermConfig_st[idx_uc] = new RFIO_TERM_INFO_ST();
                }

                for (int idx_uc = 0; idx_uc < MAX_HANDLE_LINK_C; idx_uc++)
                {
                    RfDeviceLink_st[idx_uc] = new RFIO_DEVLINK_ST();
                    RfDeviceLink_st[idx_uc].ID_uc = new byte[2, 4];
                }

                for (int idx_uc = 0; idx_uc < Com40_1_Data_byte.Length; idx_uc++)
                {
                    Com40_1_Data_byte[idx_uc] = 0x00;
                    Com40_2_Data_byte[idx_uc] = 0x00;
                    Com40_3_Data_byte[idx_uc] = 0x00;
                }

                Monitor_IIC_PortDir_WP_cp = 0;
            }


            //-------------------------------------------------------------------------
            //■　他 関数
            //-------------------------------------------------------------------------
            public void Virtual_IO_Init2(CMain _main, Transmit _trn)
            {
                // CMain.Open calls this after Transmit_Init2. Transmit already holds this object's
                // RfDeviceLink_st array, so it sees the new rows that Virtual_IO_Init puts into
                // it.
                this.m_main = _main;
                this.m_trns = _trn;
                Virtual_IO_Init();
            }

            /// <summary>
            /// Drops both references. The tables keep their contents until the next initialisation.
            /// </summary>
            public void Virtual_IO_UnInit2()
            {
                m_main = null;
                m_trns = null;
            }

            //内部IO　ラッチテーブル更新　待機用
            public byte Inp_LowEdgeRead(byte PortAdr_uc)
            {
                byte ret_uc;
                ret_uc = LowEdge_cp[PortAdr_uc];
                return (byte)(ret_uc);
            }

            //内部IO　ラッチテーブル更新　待機用
            public byte Inp_HighEdgeRead(byte PortAdr_uc)
            {
                byte ret_uc;
                ret_uc = HighEdge_cp[PortAdr_uc];
                return (byte)(ret_uc);
            }

            public void Inp_LowEdgeClear(byte PortAdr_uc, byte edge_uc)
            {
                // Clears only the bits passed in. An edge latched after the read and not included
                // in edge_uc survives for the next scan.
                LowEdge_cp[PortAdr_uc] &= (byte)~edge_uc;
            }

            public void Inp_HighEdgeClear(byte PortAdr_uc, byte edge_uc)
            {
                HighEdge_cp[PortAdr_uc] &= (byte)~edge_uc;
            }


            //ラインスキャン用　遠隔入力端子レベル取得関数
            public byte Inp_HighLevelRead(byte PortAdr_uc)
            {
                byte ret_uc;
                ret_uc = HighLevel_cp[PortAdr_uc];
                return (byte)(ret_uc);
            }

            //ラインスキャン用　入力端子エッジラッチ関数
            public void Inp_LowEdgeWrite(byte PortAdr_uc, byte Bit_uc)
            {
                // Bit_uc is a bit position from 0 to 7, not a mask, unlike the edge-clear
                // functions that take a mask.
                LowEdge_cp[PortAdr_uc] |= (byte)(1 << Bit_uc);
            }

            //ラインスキャン用　入力端子エッジラッチ関数
            public void Inp_HighEdgeWrite(byte PortAdr_uc, byte Bit_uc)
            {
                HighEdge_cp[PortAdr_uc] |= (byte)(1 << Bit_uc);
            }

            //ラインスキャン用　入力端子レベルラッチ関数
            public void Inp_HighLevelWrite(byte PortAdr_uc, byte Bit_uc)
            {
                HighLevel_cp[PortAdr_uc] |= (byte)(1 << Bit_uc);
            }

            public void Inp_LowLevelWrite(byte PortAdr_uc, byte Bit_uc)
            {
                // A low level is stored by clearing the bit in HighLevel_cp, which therefore holds
                // the current level of every input. Inp_HighLevelRead returns it.
                HighLevel_cp[PortAdr_uc] &= (byte)~(1 << Bit_uc);
            }

            //内部出力端子データ取得用
            public byte Outp_DataRead(byte PortAdr_uc)
            {
                byte ret_uc;

                // Local output image, one byte per port, changed by MyIO_Port_Operation.
                ret_uc = Outp_Data_cp[PortAdr_uc];
                return (byte)(ret_uc);
            }

            //バックアップログの再構成
            public void Set_Struct(byte[] Buf_cp)
            {
                // Buf_cp is a backup record with its first four bytes stripped (see
                // MonitorFileRead). Buf_cp[0] is therefore the record code, and every offset below
                // is four less than the offset in the record. An index error is caught and logged,
                // and fields written before it stay written.
                byte MyBit_uc;
                byte Offset1_uc;
                try
                {

                    switch (Buf_cp[0])
                    {
                        //[00] :本機設定(ドングルID FC/CH情報 ChSW情報) 4バイトID 
                        case 0x30:
                            // Byte 15 is 0 for the dongle's own record and a 1-based device number
                            // for any other device.
                            if (Buf_cp[15] == 0)
                            {
                                //ドングルID
                                My_ID_cp[0] = Buf_cp[4];
                                // The dongle's own ID comes from bytes 4..7, and its two channel
                                // IDs from 29..32 and 33..36.
                                My_ID_cp[1] = Buf_cp[5];
                                My_ID_cp[2] = Buf_cp[6];
                                My_ID_cp[3] = Buf_cp[7];

                                //FC/CHデータ
                                Moinitor_CH1_ID_cp[0] = Buf_cp[29];
                                Moinitor_CH1_ID_cp[1] = Buf_cp[30];
                                Moinitor_CH1_ID_cp[2] = Buf_cp[31];
                                Moinitor_CH1_ID_cp[3] = Buf_cp[32];

                                Moinitor_CH2_ID_cp[0] = Buf_cp[33];
                                Moinitor_CH2_ID_cp[1] = Buf_cp[34];
                                Moinitor_CH2_ID_cp[2] = Buf_cp[35];
                                Moinitor_CH2_ID_cp[3] = Buf_cp[36];

                                //制御ユニット数
                                SlotNum_uc = (byte)(Buf_cp[50] + Buf_cp[51] + Buf_cp[52] + Buf_cp[53] + Buf_cp[54] + Buf_cp[55]);
                                // SlotNum_uc has just been set to the modulo-256 sum of bytes
                                // 50..55. Example: 2,2,1,0,0,0 gives 5 slots, that is 40 contact
                                // terminals.
                                m_SeiSlotNum_uc = SlotNum_uc;
                                m_Power = Buf_cp[16];
                                // Example: byte 0x35 gives m_ChNum1 3 and m_ChNum2 5. The terminal
                                // branch below stores the low nibble in WaveFreq1_uc and the high
                                // nibble in WaveFreq2_uc.
                                m_ChNum1 = (Buf_cp[17] >> 4) & 0x0F;
                                m_ChNum2 = Buf_cp[17] & 0x0F;
                            }
                            else
                            {
                                //IDと通信DevNoの取得
                                //FC/CHデータ
                                byte getDevno = (byte)Buf_cp[15];
                                // Converts the 1-based device number to a row. Values above 32
                                // throw on the ID tables, and the exception ends the record.
                                getDevno -= 1;

                                 Term_CH1_DeviceID[getDevno, 0] = Buf_cp[29];
                                 Term_CH1_DeviceID[getDevno, 1] = Buf_cp[30];
                                 Term_CH1_DeviceID[getDevno, 2] = Buf_cp[31];
                                 Term_CH1_DeviceID[getDevno, 3] = Buf_cp[32];

                                Term_CH2_DeviceID[getDevno, 0] = Buf_cp[33];
                                Term_CH2_DeviceID[getDevno, 1] = Buf_cp[34];
                                Term_CH2_DeviceID[getDevno, 2] = Buf_cp[35];
                                Term_CH2_DeviceID[getDevno, 3] = Buf_cp[36];

                                byte getIndex;
                                getIndex = (byte)(Buf_cp[15] - (byte)1);
                                // DevNo_uc keeps the 0-based row, not the number found in the
                                // record.
                                Rf_TermConfig_st[getIndex].DevNo_uc = getIndex;
                                Rf_TermConfig_st[getIndex].WavePower_uc = Buf_cp[16];
                                Rf_TermConfig_st[getIndex].WaveFreq1_uc = (byte)(Buf_cp[17] & 0x0f);
                                Rf_TermConfig_st[getIndex].WaveFreq2_uc = (byte)((Buf_cp[17] & 0xf0) >> 4);
                                Rf_TermConfig_st[getIndex].Unit_uc = Buf_cp[49];
                                Rf_TermConfig_st[getIndex].UnSlot_uc = (byte)(Buf_cp[50] + Buf_cp[51] + Buf_cp[52] + Buf_cp[53] + Buf_cp[54] + Buf_cp[55]);

                            }
                            break;
	                    case 0x31:
                                // Byte 8 is 0 for the dongle's own port directions and a 1-based
                                // device number for a monitored device.
                                if (Buf_cp[8] == 0)
                                {
                                    for (int Offset_C = 0; Offset_C < MAX_IO_AREA_C; Offset_C++)
                                    {
                                        // Port k has its direction at byte 15+2k and its default
                                        // at 16+2k, for k from 0 to 29. Example: port 3 uses bytes
                                        // 21 and 22.
                                        IIC_PortDir_st[Offset_C].Dir_uc = Buf_cp[Offset_C * 2 + 10 + 5];
                                        IIC_PortDir_st[Offset_C].default_uc = Buf_cp[Offset_C * 2 + 11 + 5];
                                    }
                                }
                                else
                                {
                                    // Rows are accepted until the row count reaches 32. The row
                                    // written comes from byte 8, not from the count.
                                    if (!(Monitor_IIC_PortDir_WP_cp >= MAX_HANDLE_LINK_C))
                                    {
                                          //IIC-48
                                        Offset1_uc = (byte)(Buf_cp[8] - (byte)1);
                                        for (int Offset_C = 0; Offset_C < MAX_IO_AREA_C; Offset_C++)
                                        {
                                            Monitor_IIC_PortDir_st[Offset1_uc, Offset_C].Dir_uc = Buf_cp[Offset_C * 2 + 10 + 5];
                                            Monitor_IIC_PortDir_st[Offset1_uc, Offset_C].default_uc = Buf_cp[Offset_C * 2 + 11 + 5];
                                        }
                                        Monitor_IIC_PortDir_WP_cp = (byte)(Offset1_uc + 1);
                                    }
                                }
                            break;
	                    case 0x32:
                            // Only the dongle's own device link table is loaded; a record with
                            // nonzero byte 8 changes nothing.
                            if (Buf_cp[8] == 0)
                            {
                                // The block number is the low 7 bits of byte 14. Each block fills
                                // eight rows of 10 bytes each, starting at byte 15. Example: block
                                // 1, entry 2 writes row 10 from bytes 35..44. Blocks above 3 go
                                // past the 32 rows and throw.
                                MyBit_uc = (byte)(Buf_cp[14] & 0x7f);
                                for (int Offset_C = 0; Offset_C < 8; Offset_C++)
                                {
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[0, 0] = Buf_cp[Offset_C * 10 + 10 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[0, 1] = Buf_cp[Offset_C * 10 + 11 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[0, 2] = Buf_cp[Offset_C * 10 + 12 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[0, 3] = Buf_cp[Offset_C * 10 + 13 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[1, 0] = Buf_cp[Offset_C * 10 + 14 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[1, 1] = Buf_cp[Offset_C * 10 + 15 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[1, 2] = Buf_cp[Offset_C * 10 + 16 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].ID_uc[1, 3] = Buf_cp[Offset_C * 10 + 17 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].PortAdr_uc = Buf_cp[Offset_C * 10 + 18 + 5];
                                    RfDeviceLink_st[MyBit_uc * 8 + Offset_C].PortSize_uc = Buf_cp[Offset_C * 10 + 19 + 5];
                                }
                            }
                            break;
	                    case 0x33:
	                        // Twelve 6-byte link rules per block, starting at byte 15. Block b
	                        // fills rules 12b..12b+11, so blocks 0..19 cover all 240. Example:
	                        // block 2, entry 5 is rule 29, read from bytes 45..50.
	                        MyBit_uc = (byte)(Buf_cp[14] & 0x7f);
	                        for(int Offset_C = 0; Offset_C < 12; Offset_C++)
                            {
                                LinkLine_Out_st[MyBit_uc * 12 + Offset_C].InAdr_uc = Buf_cp[Offset_C * 6 + 10 + 5];
                                LinkLine_Out_st[MyBit_uc * 12 + Offset_C].InBit_uc = Buf_cp[Offset_C * 6 + 11 + 5];
                                LinkLine_Out_st[MyBit_uc * 12 + Offset_C].JoinRFIO_uc = Buf_cp[Offset_C * 6 + 12 + 5];
                                LinkLine_Out_st[MyBit_uc * 12 + Offset_C].JoinAdr_uc = Buf_cp[Offset_C * 6 + 13 + 5];
                                LinkLine_Out_st[MyBit_uc * 12 + Offset_C].JoinBit_uc = Buf_cp[Offset_C * 6 + 14 + 5];
                                LinkLine_Out_st[MyBit_uc * 12 + Offset_C].OutType_uc = Buf_cp[Offset_C * 6 + 15 + 5];
                            }
                            break;
	                    case 0x34:
	                        // Same layout as record 0x33, written into the join table instead.
	                        MyBit_uc = (byte)(Buf_cp[14] & 0x7f);
	                        for(int Offset_C = 0; Offset_C < 12; Offset_C++)
                            {
                                InJoin_Out_st[MyBit_uc * 12 + Offset_C].RFDevNo_uc = Buf_cp[Offset_C * 6 + 10 + 5];
                                InJoin_Out_st[MyBit_uc * 12 + Offset_C].RFInAdr_uc = Buf_cp[Offset_C * 6 + 11 + 5];
                                InJoin_Out_st[MyBit_uc * 12 + Offset_C].RFInBit_uc = Buf_cp[Offset_C * 6 + 12 + 5];
                                InJoin_Out_st[MyBit_uc * 12 + Offset_C].OutAdr_uc = Buf_cp[Offset_C * 6 + 13 + 5];
                                InJoin_Out_st[MyBit_uc * 12 + Offset_C].OutBit_uc = Buf_cp[Offset_C * 6 + 14 + 5];
                                InJoin_Out_st[MyBit_uc * 12 + Offset_C].OutType_uc = Buf_cp[Offset_C * 6 + 15 + 5];
                            }
                            break;
                        // Record 0x35 is accepted and changes nothing.
                        case 0x35:
                            break;
                        case 0x36:
                            // Ten 8-byte patterns per block from byte 15. Delay and cycle are
                            // 16-bit little-endian; for example bytes 0xE8 0x03 give 1000.
                            MyBit_uc = (byte)(Buf_cp[14] & 0x7f);
                            for (int Offset_C = 0; Offset_C < 10; Offset_C++)
                            {
                                OutPattern_st[MyBit_uc * 10 + Offset_C].Type_uc = Buf_cp[Offset_C * 8 + 10 + 5];
                                OutPattern_st[MyBit_uc * 10 + Offset_C].Reserve_uc = Buf_cp[Offset_C * 8 + 11 + 5];
                                OutPattern_st[MyBit_uc * 10 + Offset_C].Delay_us = (UInt16)(Buf_cp[Offset_C * 8 + 12 + 5] + (Buf_cp[Offset_C * 8 + 13 + 5] << 8));

                                OutPattern_st[MyBit_uc * 10 + Offset_C].Cycle_us = (UInt16)(Buf_cp[Offset_C * 8 + 14 + 5] + (Buf_cp[Offset_C * 8 + 15 + 5] << 8));
                                OutPattern_st[MyBit_uc * 10 + Offset_C].Duty_uc = Buf_cp[Offset_C * 8 + 16 + 5];
                                OutPattern_st[MyBit_uc * 10 + Offset_C].Count_uc = Buf_cp[Offset_C * 8 + 17 + 5];

                            }
                            break;
                        default:
                        break;
                    }

                }
                catch (Exception e)
                {
                    // Errors are reported through the owner's WriteLine, so m_main must have been
                    // set by Virtual_IO_Init2 for the report to reach it.
                    m_main.WriteLine(e.Message);
                }
            }

            //-----------------------------------------------------------------------------
            //■　Edgeデータパケット作成
            //-----------------------------------------------------------------------------
            private byte OutType_Convert(byte Edge_uc, byte OutType_uc)
            {
                // Turns a rule's output type and the edge seen into a MyIO_Port_Operation code,
                // keeping the low nibble (the mask bits). Both top bits set gives toggle (0xC0). A
                // rising edge (0x80) gives set 0x20, or reset 0x10 when the rule has bit 0x10. A
                // falling edge (0x40) gives the opposite. Example: type 0x05 yields 0x25 on a
                // rising edge and 0x15 on a falling edge. With no edge, only the mask nibble
                // remains.
                byte RetOutType_uc;

                // & binds tighter than |, so the toggle result is 0xC0 combined with the low
                // nibble.
                if ((OutType_uc & 0xc0) == (byte)0XC0)
                    RetOutType_uc = (byte)((byte)0xC0 | OutType_uc & 0x0f);
                else if ((Edge_uc & 0x80) != 0)
                {
                    if ((OutType_uc & 0x10) != 0)
                        RetOutType_uc = (byte)((OutType_uc & 0x0f) | 0x10);
                    else
                        RetOutType_uc = (byte)((OutType_uc & 0x0f) | (byte)MAX_HANDLE_LINK_C);
                }
                else if ((Edge_uc & 0x40) != 0)
                {
                    if ((OutType_uc & 0x10) != 0)
                        RetOutType_uc = (byte)((OutType_uc & 0x0f) | (byte)MAX_HANDLE_LINK_C);
                    else
                        RetOutType_uc = (byte)((OutType_uc & 0x0f) | 0x10);
                }
                else
                    RetOutType_uc = (byte)(OutType_uc & 0x0f);

                return RetOutType_uc;
            }

            /// <summary>
            /// Applies one code to local port OpeAdr_uc, using its low 6 bits and ignoring ports of
            /// 30 or more. A code with bit 4 or 8 changes only the input mask (4 sets, 8 clears)
            /// and leaves outputs alone. Otherwise the bits not protected by My_OutMask_cp are
            /// toggled (0xC0), reset (0x10) or set (0x20); 0x00 and 0x30 leave them. Bits 1 and 2
            /// then set or clear the output mask.
            /// </summary>
            private void MyIO_Port_Operation(byte OpeAdr_uc, byte OutBit_uc, byte OutCode_uc)
            {
                OpeAdr_uc &= (byte)0x3f;
                if (OpeAdr_uc < MAX_IO_AREA_C)
                {
                    if ((OutCode_uc & 12) != 0)
                    {   /* マスクオペレーション Set or Track*/
                        if ((OutCode_uc & 4) != 0)
                            My_InMask_cp[OpeAdr_uc] |= OutBit_uc;
                        if ((OutCode_uc & 8) != 0)
                            My_InMask_cp[OpeAdr_uc] &= (byte)~OutBit_uc;
                    }
                    else
                    {    /* 出力ライン操作 */
                        byte tmp_port_wd = OutBit_uc;
                        // Example: bits 0x03 with an output mask of 0x01 leave only 0x02 free to
                        // change.
                        OutBit_uc &= (byte)(~My_OutMask_cp[OpeAdr_uc]);

                        if ((OutCode_uc & (byte)0xC0) == (byte)0XC0)
                        {
                            Outp_Data_cp[OpeAdr_uc] = (byte)(Outp_Data_cp[OpeAdr_uc] ^ OutBit_uc); //トグルは別扱い
                        }
                        else
                        {
                            switch (OutCode_uc & 0x30)
                            {
                                case 16://リセット
                                    Outp_Data_cp[OpeAdr_uc] &= (byte)~OutBit_uc;
                                    break;
                                case 32://セット
                                    Outp_Data_cp[OpeAdr_uc] |= OutBit_uc;
                                    break;
                            }
                        }

                        // The mask update runs after the output change and uses the saved
                        // tmp_port_wd. A code that both sets bits and protects them therefore
                        // changes them first and locks them against later codes.
                        if ((OutCode_uc & 3) != 0)
                        {
                            if ((OutCode_uc & 1) != 0) My_OutMask_cp[OpeAdr_uc] |= tmp_port_wd;
                            if ((OutCode_uc & 2) != 0) My_OutMask_cp[OpeAdr_uc] &= (byte)~tmp_port_wd;
                        }
                    }
                }

            }

            /* （待機用）リンク線　外部出力ライン操作 */
            private void ExtIO_Port_Operation(byte VirPort_uc, byte OutBit_uc, byte OutType_uc)
            {
                // Only the remote masks change here: bits 1 and 2 for outputs, bits 4 and 8 for
                // inputs. The wanted output levels are updated separately by Rmt_ScannigSave.
                VirPort_uc &= (byte)0x3f;

                if (VirPort_uc < MAX_IO_AREA_C)
                {
                    //出力マスク
                    if ((OutType_uc & 3) != 0)
                    {
                        if ((OutType_uc & 1) != 0)
                            RmExt_OutMask_cp[VirPort_uc] |= OutBit_uc;
                        if ((OutType_uc & 2) != 0)
                            RmExt_OutMask_cp[VirPort_uc] &= (byte)(~OutBit_uc);
                    }

                    //入力マスク
                    if ((OutType_uc & 12) != 0)
                    {
                        if ((OutType_uc & 4) != 0)
                            RmExt_InMask_cp[VirPort_uc] |= OutBit_uc;
                        if ((OutType_uc & 8) != 0)
                            RmExt_InMask_cp[VirPort_uc] &= (byte)(~OutBit_uc);
                    }
                }
            }

            //リモート　オールデータ転送
            private void Rm_Inp_To_LinkOut(byte DevNo_uc, byte Adr_uc, byte Bit_uc, byte Edge_uc)
            {
                // Walks the 240 join rules for rules of device DevNo_uc whose port (low 6 bits of
                // RFInAdr_uc) equals Adr_uc. Each such rule fires when its edge bits include
                // Edge_uc and its bit mask overlaps Bit_uc. The walk stops at the first
                // non-matching rule with RFInAdr_uc 0xFF.
                for (byte Index = 0; Index < MAX_IO_PORT_C; Index++) /* リンク線の出力ワーク変数の検索 */
                {
                    if (((InJoin_Out_st[Index].RFInAdr_uc & 0x3f) == Adr_uc) && (InJoin_Out_st[Index].RFDevNo_uc == DevNo_uc))
                    {	/* 内入外出の変数とヒットした時 */
                        if (((InJoin_Out_st[Index].RFInAdr_uc & Edge_uc & 0xC0) != 0) && ((InJoin_Out_st[Index].RFInBit_uc & Bit_uc) != 0))
                        {
                            byte port_sel_uc = OutType_Convert((byte)(Edge_uc & (byte)0xC0), InJoin_Out_st[Index].OutType_uc);
                            MyIO_Port_Operation(InJoin_Out_st[Index].OutAdr_uc, InJoin_Out_st[Index].OutBit_uc, port_sel_uc);
                        }
                    }
                    else
                    {
                        if (InJoin_Out_st[Index].RFInAdr_uc == (byte)0xFF)
                            break;  /* パケットの終わり */
                    }
                }
            }

            /// <summary>
            /// Copies up to len_uc bytes from buf_cp, starting at _start_addr, into the remote
            /// input image from port adr_uc onward, stopping after port 29. No edges are recorded,
            /// so this sets a baseline.
            /// </summary>
            private void RmInp_Data_Initial(byte[] buf_cp, byte adr_uc, byte len_uc, int _start_addr = 0)
            {
                byte off_uc = adr_uc; //オフセット
                byte idx_uc = 0;

                while (off_uc < (byte)MAX_IO_AREA_C)
                {
                    if (!(idx_uc >= len_uc))
                    {
                        RmInp_Now_cp[off_uc] = buf_cp[idx_uc + _start_addr];
                    }
                    else
                    {
                        break;
                    }

                    off_uc++;
                    idx_uc++;
                }
            }

            /// <summary>
            /// Same copy as RmInp_Data_Initial, but first records in RmInp_Edge_cp the bits that
            /// differ from the stored level, minus the bits in RmExt_InMask_cp. A masked bit's new
            /// level is still stored, so unmasking it later raises no stale edge.
            /// </summary>
            private void RmInp_Data_Update(byte[] buf_cp, byte VirPort_uc, byte len_uc, int _start_addr = 0)
            {
                byte off_uc = VirPort_uc; //オフセット
                byte idx_uc = 0;

                while (off_uc < MAX_IO_AREA_C)
                {
                    if (!(idx_uc >= len_uc))
                    {
                        RmInp_Edge_cp[off_uc] = (byte)((RmInp_Now_cp[off_uc]) ^ buf_cp[idx_uc + _start_addr]);
                        RmInp_Edge_cp[off_uc] &= (byte)~RmExt_InMask_cp[off_uc];
                        RmInp_Now_cp[off_uc] = buf_cp[idx_uc + _start_addr];
                    }
                    else
                    {
                        break;
                    }

                    off_uc++;
                    idx_uc++;
                }
            }

            /// <summary>
            /// Single-port form of RmInp_Data_Update: records changed, unmasked bits as edges and
            /// stores the new level.
            /// </summary>
            private void Rem_InPort_ScanningSave(byte VirPort_uc, byte Rminp_uc)
            {
                RmInp_Edge_cp[VirPort_uc] = (byte)(RmInp_Now_cp[VirPort_uc] ^ Rminp_uc);
                RmInp_Edge_cp[VirPort_uc] &= (byte)~RmExt_InMask_cp[VirPort_uc];
                RmInp_Now_cp[VirPort_uc] = Rminp_uc;
            }

            /// <summary>
            /// Updates the wanted remote output image. Bit 0x20 sets the bits, so code 0x30 sets
            /// too; otherwise bit 0x10 clears them. Toggle codes 0xC0..0xCF have neither bit and
            /// change nothing here.
            /// </summary>
            private void Rmt_ScannigSave(byte Adr_uc, byte Bit_uc, byte Code_uc)
            {
                if ((Code_uc & MAX_HANDLE_LINK_C) == (byte)MAX_HANDLE_LINK_C)
                {
                    RmOutp_Now_cp[Adr_uc] |= Bit_uc;
                }
                else if ((Code_uc & 0x10) == 16)
                {
                    RmOutp_Now_cp[Adr_uc] &= (byte)~Bit_uc;
                }
                else
                {
                    //何もしない
                }
            }



            #region チェック
            /// <summary>
            /// Finds the device row whose channel-0 or channel-1 ID ends in the same two bytes as
            /// ID_cp, searching rows 0..30 only. Returns MAX_HANDLE_LINK_C (32) when none match.
            /// Only ID bytes 2 and 3 are compared, so IDs that share those bytes resolve to the
            /// lower row.
            /// </summary>
            private byte Trs_DeviceNumber(byte[] ID_cp)
            {
                byte devno_uc = 0;
                byte idx_uc;
                for (idx_uc = 0; idx_uc < 31; idx_uc++)
                {
                    if ((RfDeviceLink_st[idx_uc].ID_uc[0, 3] == ID_cp[3]) && (RfDeviceLink_st[idx_uc].ID_uc[0, 2] == ID_cp[2]))
                    {
                        devno_uc = idx_uc;
                        break;
                    }
                    else if ((RfDeviceLink_st[idx_uc].ID_uc[1, 3] == ID_cp[3]) && (RfDeviceLink_st[idx_uc].ID_uc[1, 2] == ID_cp[2]))
                    {
                        devno_uc = idx_uc;
                        break;
                    }
                    else
                    {
                        //何もしない
                    }
                }

                if (idx_uc == 31)
                {
                    devno_uc = MAX_HANDLE_LINK_C;
                }

                return devno_uc;
            }

            /// <summary>
            /// Maps a virtual port to a device and an offset. If device 0's PortAdr_uc is nonzero,
            /// every port goes to device 0 unchanged. Otherwise the first device whose successor
            /// starts above the port is chosen. Example: starts 0, 4, 10 and port 6 give device 1,
            /// offset 2.
            /// </summary>
            private void Trs_DevPortAdrSearch(byte VirPort_uc, ref byte Dev_cp, ref byte Offset_uc)
            {
                byte Dev_uc;

                if (!(RfDeviceLink_st[(int)0].PortAdr_uc == 0))
                {
                    Dev_cp = 0;
                    Offset_uc = VirPort_uc;
                }
                else
                {
                    for (Dev_uc = 0; Dev_uc < 31; Dev_uc++)
                    {
                        if (VirPort_uc < RfDeviceLink_st[Dev_uc + 1].PortAdr_uc)
                            break;
                    }
                    Dev_cp = (byte)(Dev_uc);
                    Offset_uc = (byte)(VirPort_uc - RfDeviceLink_st[(int)Dev_uc].PortAdr_uc);
                }
            }

            //-----------------------------------------------------------------------------
            //■　受信パケット解析
            //-----------------------------------------------------------------------------
            public void RmtCommand_analysis(byte[] RcvID_cp, byte[] Buf_cp, UInt16 Len_us) //子機はOK
            {
                // Dispatches on code byte 4 of a payload that Trs_Check_PacketData has already
                // accepted; RcvID_cp is the sender ID from the serial header. Codes 0x30..0x36 and
                // 0x43 are accepted and ignored.
                byte Code_uc = Buf_cp[4];

                switch (Code_uc)
                {

                    case (0x30):    // 端子情報データ
                    case (0x31):    // 端子情報データ
                    case (0x32):    // 端子情報データ
                    case (0x33):    // 端子情報データ
                    case (0x34):    // 端子情報データ
                    case (0x35):    // 端子情報データ
                    case (0x36):    // 端子情報データ
                        break;
                    case 0x40:
                        // Monitor data is accepted only when bytes 2 and 3 of the sender ID match
                        // MonitorDstID_cp, which IO_MonitorStart sets.
                        if (!((MonitorDstID_cp[3] != RcvID_cp[3]) || (MonitorDstID_cp[2] != RcvID_cp[2])))//参照画面から端子状態受信
                        {
                            byte Group_uc = 0;

                            // Byte 18 flags which 30-byte groups follow from byte 19, packed
                            // without gaps: 0x01 contacts, 0x04 and 0x08 the two terminal groups.
                            // Example: 0x09 puts contacts at 19..48 and the second terminal group
                            // at 49..78. Every byte is inverted as it is stored.
                            byte reg = Buf_cp[18];
                            if ((reg & 0x01) == 0x01)
                            {
                                for (int i = 0; i <(int)MAX_IO_AREA_C; i++)
                                {
                                    Com40_1_Data_byte[i] = (byte)~Buf_cp[19 + (Group_uc * 30) + i];
                                }

                                Group_uc++;
                            }

                            if ((reg & 0x04) ==0x04)
                            {
                                for (int i = 0; i < (int)MAX_IO_AREA_C; i++)
                                {
                                    Com40_2_Data_byte[i] = (byte)~Buf_cp[19 + (Group_uc * 30) + i];
                                }
                                Group_uc++;
                            }

                            if ((reg & 0x08)== 0x08)
                            {
                                for (int i = 0; i < (int)MAX_IO_AREA_C; i++)
                                {
                                    Com40_3_Data_byte[i] = (byte)~Buf_cp[19 + (Group_uc * 30) + i];
                                }
                                Group_uc++;
                            }

                        }
                        break;

                    case 0x41: //親機からの出力操作コマンドを受け取った場合の処理
                        {
                            byte Grp;
                            // Byte 18 is the entry count. Entry g occupies 19+4g as code, port and
                            // bits. The loop also stops before any entry whose bits byte would lie
                            // at or past Len_us or the buffer end.
                            for (Grp = 0; (Grp < Buf_cp[18]) && ((21 + (Grp * 4)) < Len_us) && ((21 + (Grp * 4)) < Buf_cp.Length); Grp++)
                            {
                                MyIO_Port_Operation(Buf_cp[(20 + (Grp * 4))], Buf_cp[(21 + (Grp * 4))], Buf_cp[(19 + (Grp * 4))]);
                            }
                        }
                        break;
                    case 0x42:   //外部入力ラインの情報である。
                        {
                            // An unknown sender gives 32, which fails the length test and ends
                            // processing.
                            byte devno_uc = Trs_DeviceNumber(RcvID_cp);
                            if (devno_uc >= RfDeviceLink_st.Length)
                            {
                                break;
                            }
                            // The port is the sender's first port plus the low 6 bits of byte 19,
                            // and the top two bits of byte 19 are the edge. Example: PortAdr 4 and
                            // byte 0x82 give port 6 on a rising edge.
                            byte Adr_uc = (byte)(RfDeviceLink_st[(int)devno_uc].PortAdr_uc + (Buf_cp[19] & 0x3F));
                            if (Adr_uc >= RmExt_InMask_cp.Length)
                            {
                                break;
                            }
                            byte Edge_uc = (byte)(Buf_cp[19] & 0xC0);

                            byte InBit_uc = Buf_cp[20];
                            // Bits blocked by the remote input mask are dropped, and nothing
                            // happens when none remain.
                            InBit_uc &= (byte)~RmExt_InMask_cp[(int)Adr_uc];
                            if (!(InBit_uc == 0x00))
                            {
                                Rm_Inp_To_LinkOut(devno_uc, Adr_uc, InBit_uc, Edge_uc);
                            }
                        }
                        break;
                    case 0x43: //状態確認要求(対象がRFAI-W466F Hで、モニター転送付時のみの動作）
                               //self-sts = 10000000b	内部用FLASH READ/WRITE不良
                               //self-sts = 01000000b	2-4GモジュールRAM READ/WRITE不良
                               //self-sts = 00100000b	2-4Gモジュール接続不良
                               //self-sts = 00010000b	RS232C接続不良
                               //self-sts = 00001000b	周波数データ不整合
                        break;
                    case 0x48://参照画面から端子状態受信無線参照
                        {
                            if (!((MonitorDstID_cp[3] != RcvID_cp[3]) || (MonitorDstID_cp[2] != RcvID_cp[2])))
                            {
                                byte Group_uc;
                                byte wk;
                                byte[] tdata = new byte[8];

                                // Bits 0..3 of byte 18 flag four groups of two bytes each,
                                // starting at byte 19. The value takes the low nibble of the first
                                // byte as its high part, so bytes 0x1A 0x34 give 0xA34 (2612).
                                wk = Buf_cp[18];
                                for (Group_uc = 0; Group_uc < 4; Group_uc++)
                                {
                                    if ((wk & (1 << Group_uc)) != 0)
                                    {
                                        //ct32-model用
                                        Com48_data_us[Group_uc] = (UInt16)((Buf_cp[19 + Group_uc * 2] & 0x0f) << 8);
                                        Com48_data_us[Group_uc] |= Buf_cp[20 + Group_uc * 2];

                                        //2-4G本体へ渡すためのデータ
                                        //各グループ２バイトずつのデータを順番に突っ込んでいく
                                        tdata[Group_uc * 2] = Buf_cp[19 + Group_uc * 2];
                                        tdata[Group_uc * 2 + 1] = Buf_cp[20 + Group_uc * 2];
                                    }
                                }
                            }
                            break;

                        }
                    default:
                        break;

                }
            }

            /// <summary>
            /// Fires the link rules for a local input change. Adr_uc carries the port in its low
            /// bits and the edge in 0x80 (rising) or 0x40 (falling); Bit_uc is the changed bit.
            /// Rules for MY_IO_SEL_C change local outputs at once. Rules for another device with
            /// type bit 0x80 update that device's remote masks. The first such rule per device then
            /// queues a 0x41 batch holding itself and every later matching rule for the same
            /// device, so Trs_ScanInPort_Send sends them in one frame.
            /// </summary>
            private void Inp_LinkOut_Search(byte Adr_uc, byte Bit_uc)
            {
                // One flag per device, so each device gets at most one batch per call. Later rules
                // for a device already handled are skipped by the continue below.
                byte[] Send_uc = new byte[MAX_HANDLE_LINK_C];
                for (int i = 0; i < 32; i++)
                {
                    Send_uc[i] = 0;
                }

                byte Index = 0;
                for (; Index < MAX_IO_PORT_C; Index++)
                {
                    // Ports are compared on their low 5 bits only.
                    if ((LinkLine_Out_st[Index].InAdr_uc & 0x1F) == (Adr_uc & 0x1F))
                    {
                        if (((LinkLine_Out_st[Index].InAdr_uc & Adr_uc & (byte)0xC0) != 0) &&
                            ((LinkLine_Out_st[Index].InBit_uc & Bit_uc) != 0))
                        {
                            if (LinkLine_Out_st[Index].JoinRFIO_uc == MY_IO_SEL_C)
                            {		/* 本機にリンク線で繋がっている */
                                byte port_sel_uc = OutType_Convert((byte)(Adr_uc & 0xC0), LinkLine_Out_st[Index].OutType_uc);
                                MyIO_Port_Operation(LinkLine_Out_st[Index].JoinAdr_uc, LinkLine_Out_st[Index].JoinBit_uc, port_sel_uc);
                            }
                            else
                            {
                                if (!((LinkLine_Out_st[Index].OutType_uc & 0x80) == 0))
                                {
                                    byte port_sel_uc = OutType_Convert((byte)(Adr_uc & 0xC0), LinkLine_Out_st[Index].OutType_uc);

                                    // The remote port is the target device's first virtual port
                                    // plus the rule's port. OutMask_uc keeps the rule's bits that
                                    // RmExt_OutMask_cp does not protect, and it is computed before
                                    // ExtIO_Port_Operation changes that mask.
                                    byte Adr_uc2 = (byte)(RfDeviceLink_st[LinkLine_Out_st[Index].JoinRFIO_uc].PortAdr_uc + LinkLine_Out_st[Index].JoinAdr_uc);
                                    byte OutMask_uc = (byte)(LinkLine_Out_st[Index].JoinBit_uc & ~RmExt_OutMask_cp[Adr_uc2]);
                                    ExtIO_Port_Operation(Adr_uc2, LinkLine_Out_st[(int)Index].JoinBit_uc, port_sel_uc);

                                    byte JoinRFIO_uc = LinkLine_Out_st[Index].JoinRFIO_uc;


                                    if (!(Send_uc[JoinRFIO_uc] != 0x00))
                                    {
                                        Send_uc[JoinRFIO_uc] = 1;
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    UInt32 pdign = m_trns.Trs_PendingCheck(JoinRFIO_uc);
                                    byte Pend_uc = 0;

                                    // A rule is queued only when some of its bits are unprotected
                                    // and its code is not a mask operation (bits 4 and 8). The
                                    // first queued rule gets batch number 0 and later ones nonzero
                                    // numbers. If this rule is not queued, Pend_uc stays 0 and the
                                    // next queued rule starts the batch.
                                    if ((OutMask_uc != 0x00) && ((port_sel_uc & (byte)0x0C) == 0))
                                    {
                                        Rmt_ScannigSave(LinkLine_Out_st[Index].JoinAdr_uc, LinkLine_Out_st[Index].JoinBit_uc, port_sel_uc);
                                        m_trns.Trs_ScanningSave(0x41, LinkLine_Out_st[Index].JoinRFIO_uc, LinkLine_Out_st[Index].JoinAdr_uc, LinkLine_Out_st[Index].JoinBit_uc, port_sel_uc, Pend_uc);
                                        Pend_uc = (byte)1;
                                        if (!(pdign == 0x00))
                                        {
                                            m_trns.Trs_PendingMove();
                                        }
                                    }

                                    // Inner scan over the rest of the table for rules of the same
                                    // device that match port, edge and bit, without the 0x80 type
                                    // check. It stops at a 0xFF terminator.
                                    byte Next_uc = (byte)(Index + 1);
                                    for (; Next_uc < MAX_IO_PORT_C; Next_uc++)
                                    {
                                        if (!(JoinRFIO_uc != LinkLine_Out_st[Next_uc].JoinRFIO_uc))
                                        {
                                            if ((LinkLine_Out_st[Next_uc].InAdr_uc & 31) == (Adr_uc & 31))
                                            {//ビットと端子まではあってるかチェック
                                                if ((LinkLine_Out_st[Next_uc].InAdr_uc	& Adr_uc & 192) != 0)
                                                {
                                                    if (!((LinkLine_Out_st[Next_uc].InBit_uc & Bit_uc) == 0x00))
                                                    {
                                                        port_sel_uc = OutType_Convert((byte)(Adr_uc & (byte)0xC0), LinkLine_Out_st[Next_uc].OutType_uc);
                                                        Adr_uc2 = (byte)(RfDeviceLink_st[LinkLine_Out_st[Next_uc].JoinRFIO_uc].PortAdr_uc + LinkLine_Out_st[Next_uc].JoinAdr_uc);
                                                        OutMask_uc = (byte)(LinkLine_Out_st[Next_uc].JoinBit_uc & ~RmExt_OutMask_cp[Adr_uc2]);
                                                        ExtIO_Port_Operation(Adr_uc2, LinkLine_Out_st[Next_uc].JoinBit_uc, port_sel_uc);
                                                        if ((OutMask_uc != 0x00) && ((port_sel_uc & 0x0C) == 0x00))
                                                        { //ここでフラッシュへの端子変化を送信指定する
                                                            Rmt_ScannigSave(LinkLine_Out_st[Next_uc].JoinAdr_uc, LinkLine_Out_st[Next_uc].JoinBit_uc, port_sel_uc);
                                                            m_trns.Trs_ScanningSave(0x41, LinkLine_Out_st[(int)Next_uc].JoinRFIO_uc, LinkLine_Out_st[(int)Next_uc].JoinAdr_uc, LinkLine_Out_st[(int)Next_uc].JoinBit_uc, port_sel_uc , Pend_uc);
                                                            if (pdign != 0x00)
                                                            {
                                                                m_trns.Trs_PendingMove();
                                                            }
                                                            Pend_uc++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (LinkLine_Out_st[Next_uc].InAdr_uc == 0xff) break;
                                    }
                                }
                            }
                        }
                    }

                    // A rule with InAdr_uc 0xFF ends the table.
                    if (LinkLine_Out_st[Index].InAdr_uc == 0xff)
                        break;
                }
            }
            #endregion

            //-----------------------------------------------------------------------------
            //■　一括ｱﾌﾟﾘ対応のライン処理
            //-----------------------------------------------------------------------------
            private void InternalPort_Scanning()
            {
                // Consumes the local edge latches of all 30 ports, rising edges first and then
                // falling, skipping bits in My_InMask_cp. Rf_MyConfig_st.SysType_uc routes each
                // edge bit. Any of its low 5 bits set queues a 0x43 with the port's current level.
                // Otherwise bit 0x40 queues a 0x42 carrying port plus edge and the bit. Otherwise
                // the local link rules run through Inp_LinkOut_Search.
                byte Port_uc, Check_uc;
                byte port_status_uc, HighLevel_uc;
                for (Port_uc = 0; Port_uc < MAX_IO_AREA_C; Port_uc++)
                {
                    port_status_uc = (byte)(Inp_HighEdgeRead(Port_uc) & 255);
                    // Latch bits are cleared even when they are masked, so a masked edge is
                    // discarded rather than kept for later.
                    Inp_HighEdgeClear(Port_uc, port_status_uc);
                    port_status_uc &= (byte)~My_InMask_cp[Port_uc];

                    if (!(port_status_uc == 0x00))
                    {
                        // Walks the masks 1, 2, 4 .. 0x80. The byte shift wraps to 0 after 0x80,
                        // which ends the loop.
                        for (Check_uc = 1; Check_uc != 0; Check_uc = (byte)(Check_uc << 1))
                        {
                            if (!((port_status_uc & Check_uc) == 0))
                            {
                                if (!((Rf_MyConfig_st.SysType_uc & (byte)0x1F) == 0))
                                {		/* リフレッシュ */
                                    HighLevel_uc = Inp_HighLevelRead(Port_uc);
                                    m_trns.Trs_ScanningSave(0x43, (byte)0x00, Port_uc, HighLevel_uc, (byte)0x00, (byte)0x00);
                                }
                                else if (!((Rf_MyConfig_st.SysType_uc & (byte)0x40) == 0))
                                {
                                    // Rising edges are flagged with 0x80 in the address byte, and
                                    // falling edges with 0x40 further below. OutType_Convert and
                                    // the link tables read the same convention.
                                    m_trns.Trs_ScanningSave(0x42, 0x00, (byte)(Port_uc | (byte)0x80), (byte)(port_status_uc & Check_uc), 0, 0);
                                }
                                else
                                {
                                    /* 未接続 */
                                    Inp_LinkOut_Search((byte)(Port_uc | 0x80), (byte)(port_status_uc & Check_uc));
                                }
                            }
                        }
                    }

                    port_status_uc = (byte)(Inp_LowEdgeRead(Port_uc) & 255);
                    Inp_LowEdgeClear(Port_uc, port_status_uc);
                    port_status_uc &= (byte)~(My_InMask_cp[Port_uc]);
                    if (!(port_status_uc == 0x00))
                    {
                        for (Check_uc = 1; Check_uc != 0; Check_uc = (byte)(Check_uc << 1))
                        {
                            if (!((port_status_uc & Check_uc) == 0))
                            {
                                if (!((Rf_MyConfig_st.SysType_uc & 0x1F) == 0))
                                {		/* リフレッシュ */
                                    HighLevel_uc = Inp_HighLevelRead(Port_uc);
                                    m_trns.Trs_ScanningSave(0x43, 0x00, Port_uc, HighLevel_uc, 0x00, 0x00);
                                }
                                else if (!((Rf_MyConfig_st.SysType_uc & (byte)0x40) == 0))
                                {
                                    m_trns.Trs_ScanningSave(0x42, 0x00, (byte)(Port_uc | 0x40), (byte)((port_status_uc & Check_uc)), 0x00, 0x00);
                                }
                                else
                                {
                                    Inp_LinkOut_Search((byte)(Port_uc | 0x40), (byte)(port_status_uc & Check_uc));
                                }
                            }
                        }
                    }
                }
            }

            private void Remote_Port_Scanning()
            {
                // For each remote port with pending edge bits, the direction comes from the
                // current level: high means rising (0x80), low means falling (0x40). The virtual
                // port is converted to a device and offset, the join rules run, and the edge bit
                // is cleared.
                byte Adr_uc = 0;
                byte Offset_uc = 0;
                byte Port;

                for (Port = 0; Port < MAX_IO_AREA_C; Port++)
                {
                    if (!(RmInp_Edge_cp[Port] == 0x00))
                    {
                        byte Check_uc = (byte)1;
                        for (; ; )
                        {
                            if (!((RmInp_Edge_cp[Port] & Check_uc) == 0))
                            {
                                if (!((Check_uc & RmInp_Now_cp[Port]) == 0))
                                {
                                    Trs_DevPortAdrSearch(Port, ref Adr_uc, ref Offset_uc);
                                    Rm_Inp_To_LinkOut(Adr_uc, Offset_uc, Check_uc, (byte)0x80);	/* エッジ検出 立上げ */
                                }
                                else
                                {
                                    Trs_DevPortAdrSearch(Port, ref Adr_uc, ref Offset_uc);
                                    Rm_Inp_To_LinkOut(Adr_uc, Offset_uc, Check_uc, (byte)0x40);	/* エッジ検出 立ち下げ */
                                }
                                RmInp_Edge_cp[Port] &= (byte)~Check_uc;
                            }
                            Check_uc = (byte)(Check_uc << 1);
                            if (Check_uc == 0x00)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            private void Remote_OutPort_Sending()
            {
                // Queues a 0x43 carrying the whole wanted byte for each port whose wanted outputs
                // differ from the last queued value, then records that value as sent.
                byte Adr_uc = 0;
                byte Offset_uc = 0;
                byte Port;
                for (Port = 0; Port < MAX_IO_AREA_C; Port++)
                {
                    if (!(RmOutp_Now_cp[Port] == RmOutp_Old_cp[Port]))
                    {
                        Trs_DevPortAdrSearch(Port, ref Adr_uc, ref Offset_uc);
                        byte port_status = RmOutp_Now_cp[Port];
                        m_trns.Trs_ScanningSave(0x43, Adr_uc, Offset_uc, port_status, (byte)0, (byte)0);
                        RmOutp_Old_cp[Port] = RmOutp_Now_cp[Port];
                    }
                }
            }

            //-----------------------------------------------------------------------------
            //■　リモートIOリンクテーブル処理
            //-----------------------------------------------------------------------------
            private void Remote_io_link_init(byte systype_uc)
            {
                // Resets the link sequence, stores the system type and clears all masks. The input
                // and output images start at 0xFF, so every line counts as high and no edge is
                // pending.
                RmIoLink_st.Seq_uc = 0;	/* 初期化シーケンス0 */
                RmIoLink_st.Status_uc = 0;
                RmIoLink_st.Error_uc = 0;
                Rf_MyConfig_st.SysType_uc = systype_uc;
                for (byte idx_uc = 0; idx_uc < MAX_IO_AREA_C; idx_uc++)
                {
                    My_InMask_cp[idx_uc] = 0x00;
                    My_OutMask_cp[idx_uc] = 0x00;
                    RmInp_Now_cp[idx_uc] = 0xFF;
                    RmOutp_Now_cp[idx_uc] = 0xFF;
                    RmInp_Edge_cp[idx_uc] = 0x00;
                    RmExt_InMask_cp[idx_uc] = 0x00;
                    RmExt_OutMask_cp[idx_uc] = 0x00;


                    RmOutp_Now_cp[idx_uc] = 0xFF;
                    RmOutp_Old_cp[idx_uc] = 0xFF;
                }
            }

            /// <summary>
            /// Each call does one step. The first call only leaves state 0, and after that calls
            /// alternate between the remote edge scan and the local edge scan.
            /// </summary>
            public void Remote_io_link_main()
            {
                byte Seq_uc = RmIoLink_st.Seq_uc;

                switch (Seq_uc)
                {
                    case 0:	/* アロケーション宣言状態無し */
                        RmIoLink_st.Seq_uc = 1;
                        break;
                        /*================================================================================
                        　遠隔入力処理
                        ================================================================================*/
                    case 1:
                        Remote_Port_Scanning();//リモートIOのポートを監視
                        RmIoLink_st.Seq_uc = 2;
                        break;
                        /*================================================================================
                        　横入力処理
                        ================================================================================*/
                    case 2:
                        InternalPort_Scanning();
                        RmIoLink_st.Seq_uc = 1;
                        break;
                }
            }
        }



        /// <summary>
        /// Describes one terminal for GetContIOParam and GetTermIOParam: both channel IDs, the
        /// device row (_PartsNo), two names from the terminal name file, port, bit mask, direction
        /// (1 when the port-direction bit is clear), and a 0-based index that the getters return
        /// plus one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ioParam_St
        {
            public byte _CH1_DID_1;
            public byte _CH1_DID_2;
            public byte _CH1_DID_3;
            public byte _CH1_DID_4;
            public byte _CH2_DID_1;
            public byte _CH2_DID_2;
            public byte _CH2_DID_3;
            public byte _CH2_DID_4;
            public byte _PartsNo;
            public string _EquipName;
            public string _TermName;
            public byte _Address;
            public byte _Bit;
            public byte _Direction;
            public byte _PortNo;
        }


        /// <summary>
        /// 14-byte command header kept in wire order by Sequential, Pack = 1. H001DevCmdSend
        /// marshals its first 13 or 14 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct st_UART_IF
        {
            //ラジオボタン　ST_UART_IFヘッダー
            public byte _Start_Byte0;
            public byte _Start_Byte1;
            public byte _Len;
            public byte _MsgID;
            public byte _MsgNo;
            public byte _DstID_Byte0;
            public byte _DstID_Byte1;
            public byte _DstID_Byte2;
            public byte _DstID_Byte3;
            public byte _SrcID_Byte0;
            public byte _SrcID_Byte1;
            public byte _SrcID_Byte2;
            public byte _SrcID_Byte3;
            public byte _Param0;
        }

        #region 定義

        //送信用メッセージ番号カウント
        public int m_SeqNo = 0;

        /// <summary>
        /// Message number placed in byte 4 by Send and ModuleDataSend_11; it wraps from 255 to 0.
        /// The module commands number their frames from m_SeqNo, which is cast to a byte the same
        /// way.
        /// </summary>
        public byte m_MsgNo_INC = 0;
        /// <summary>
        /// Held low byte first. Open packs it as (SystemID[1] &lt;&lt; 8) | SystemID[0], and the
        /// write commands emit the low byte first, so the bytes go out in this array order.
        /// </summary>
        public byte[] SystemID = new byte[2] { 0xDE, 0xA1 };

        public st_UART_IF sSendPacket = new st_UART_IF();

        //送信系　=====================================
        public byte[] m_TmpStruct = new byte[MAX_BUFF_SIZE_C];
        /// <summary>
        /// Scratch frame for GeneralCommandSend, CommandSend_d8 and the monitor requests, used
        /// under the writer lock.
        /// </summary>
        public byte[] m_TmpBuf = new byte[MAX_BUFF_SIZE_C];
        /// <summary>
        /// Frame buffer for Send, ModuleDataSend_11 and the module commands. It is shared, so
        /// callers hold the writer lock while they build and send.
        /// </summary>
        public byte[] m_SendBuf = new byte[MAX_BUFF_SIZE_C];//送信バッファ
        //受信系　=====================================
        public byte[] m_RecvBuf = new byte[MAX_BUFF_SIZE_C];//受信バッファ
        //物理系　=====================================
        public System.IO.Ports.SerialPort m_ComPort = null;
        /// <summary>
        /// Created in the constructor and connected to the port and Virtual_IO by the public Open.
        /// </summary>
        public Transmit m_transmit;
        public System.Threading.Thread WorkThread;
        /// <summary>
        /// True only between a successful private Open and Close. DirctSend, Send and the module
        /// commands check it before touching the port.
        /// </summary>
        public bool m_PortOpen;
        private string m_LastErrorMessage;
        //排他アクセス用
        private ReaderWriterLock m_rwLock = new ReaderWriterLock();

        /// <summary>
        /// Unused by the code shown here; Transmit has its own receive buffer.
        /// </summary>
        private byte[] RecvRemote_cp = new byte[MAX_BUFF_SIZE_C];            //受信バッファ
        /// <summary>
        /// DirctSend copies every frame here before writing it. CmdRecv2 resends from here on
        /// retry, and ResponseCheck compares byte 4 of this buffer with the reply.
        /// </summary>
        private byte[] SendRemote_cp = new byte[MAX_BUFF_SIZE_C];		    //送信バッファ

        /// <summary>
        /// Write position in m_RecvBuf while RecvJob assembles a reply.
        /// </summary>
        private int m_recv_len = 0;
        /// <summary>
        /// Restarted by RecvJob state 1; its elapsed time drives the 3000 ms timeout.
        /// </summary>
        private Stopwatch m_sw = new Stopwatch();
        //---2-4G設定情報の構造体　設定内容読出し・書込みで使用する---//
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SettingModuleData_St
        {
            /// <summary>
            /// With Pack = 1 the struct is 23 bytes: nine single bytes, then fields of 2, 4, 4, 2
            /// and 2 bytes in little-endian order. This is exactly the body that
            /// SettingModuleWrite_2A writes at bytes 13..35 and that SettingModuleRead_29 copies
            /// from m_RecvBuf[13].
            /// </summary>
            public byte Power_by;//0
            public byte Channel_by;//1
            public byte RF_Baud_by;//2
            public byte CS_Mode_by;//3
            public byte Cmd_Enable_by;//4
            public byte Rsp_Enable_by;//5
            public byte Retry_Count_by;//6
            public byte Uart_Baud_by;//7
            public byte Sleep_Time_by;//8
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 Rcv_Time_us;//9-10
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 Forward_ID1_ui;//11-14
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 Forward_ID2_ui;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 System_ID_us;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 Product_ID_us;//23-24

        }
        /// <summary>
        /// The module settings that the public Open reads, changes and writes back.
        /// </summary>
        public SettingModuleData_St SetMod_St=new SettingModuleData_St() ;

        /// <summary>
        /// Same 23-byte packed layout as SettingModuleData_St.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TargetModuleSendData_St
        {
            public byte Power_by;
            public byte Channel_by;
            public byte RF_Baud_by;
            public byte CS_Mode_by;
            public byte Cmd_Enable_by;
            public byte Rsp_Enable_by;
            public byte Retry_Count_by;
            public byte Uart_Baud_by;
            public byte Sleep_Time_by;
            public UInt16 Rcv_Time_us;
            public UInt32 Forward_ID1_ui;
            public UInt32 Forward_ID2_ui;
            public UInt16 System_ID_us;
            public UInt16 Product_ID_us;
        }

        /// <summary>
        /// The four radio bytes that RfModuleWrite_21 sends at bytes 13..16.
        /// </summary>
        public struct RfWriteData_St
        {
            public byte Power_by;
            public byte Channel_by;
            public byte RF_Baud_by;
            public byte CS_Mode_by;
        }

        #endregion

        #region 端子名リスト关系の定数と変数
        //コントロールWP会用
        public byte[] m_RecvCom40 = new byte[MAX_IO_AREA_C];

        public int m_VirtualPortN = 0;
        //仮想ポート展開
        public int[] m_PtAdrs = new int[MAX_IO_AREA_C];
        public int m_PtAdrsCnt = 0;
        #endregion

        #region 参照画面用　IO監視・AD監視

        //---コマンド受信の構造体でヘッダー部---//
        public int RecvSeq_uc;
        /// <summary>
        /// Bytes of Header_cp filled so far. Together with RecvSeq_uc it lets ComIF_ReciveFrom
        /// resume a partly received frame on the next call.
        /// </summary>
        public int header_cnt;
        /// <summary>
        /// 13-byte serial header: marker at 0..1, total length at 2, sender ID at 9..12.
        /// </summary>
        public byte[] Header_cp = new byte[13];

        //---参照画面でデータを保管するテーブル---//
        public byte[,] m_IoDataStock = new byte[STK_MAX, STK_LEN];
        /// <summary>
        /// Read and write indexes of the ring; equal values mean empty. DataStock advances the read
        /// index when a write makes them equal, so at most 99 records are unread.
        /// </summary>
        public int m_IoDataStockRdPnt = 0;
        public int m_IoDataStockWrPnt = 0;

        //---参照画面用ioparam構造体(モジュールによって定義が異なるので定義しなおし）---//
        private ioParam_St[] m_Cont_ioParam;
        private int m_TermMax = 0;
        private ioParam_St[] m_Term_ioParam;

        public int m_IoMonStatus = 0;
        public int m_AdMonStatus = 0;

        /// <summary>
        /// The ring holds 100 frames of up to 256 bytes. DataStock copies as many bytes as a
        /// frame's length byte says, which always fits.
        /// </summary>
        public const int STK_MAX = 100;
        public const int STK_LEN = 256;

        /// <summary>
        /// Copy of the last stocked frame, used by DataStock to skip repeated 0x40 data.
        /// </summary>
        private byte[] m_CmpData = new byte[STK_LEN];
        #endregion

        #region 参照画面用定義
        public class MonitorStart_St
        {
            public byte _MessageID;
            public byte[] _DeviceID;

            public MonitorStart_St()
            {
                _DeviceID = new byte[4];
            }

        }
        /// <summary>
        /// The eight _Time bytes go into bytes 13..20 of the 0xC8 request, and _Ch into byte 12.
        /// </summary>
        public class Com_Mon_AD_St
        {
            public byte _MessageID;
            public byte[] _DeviceID;
            public byte _Ch;
            public byte[] _Time;

            public Com_Mon_AD_St()
            {
                _DeviceID = new byte[4];
                _Time = new byte[8];
            }

        }
        #endregion

        #region デバッグ用
        /// <summary>
        /// Creates the Transmit and Virtual_IO pair but leaves them unconnected. The public Open
        /// connects them once the port is configured.
        /// </summary>
        public CMain()
        {
            m_transmit = new Transmit();
            m_virtual_io = new Virtual_IO();
            m_ComPort = null;
            m_PortOpen = false;
            m_LastErrorMessage = "";
        }


        private bool m_logOnOff = true;
        /// <summary>
        /// Runs on the finalizer thread and only disposes the port. Stopping the receive thread is
        /// left to Close.
        /// </summary>
        ~CMain()
        {
            try
            {
                if (m_ComPort != null)
                {
                    m_ComPort.Dispose();
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            m_ComPort = null;
            m_PortOpen = false;
        }
        /// <summary>
        /// Writes the message to the debug output, prefixed with the caller's file name and line
        /// taken from the stack frame one level up. Without debug symbols the name is empty and the
        /// line is 0. Any failure is swallowed.
        /// </summary>
        public void WriteLine(string mesStr)
        {
            try
            {
                System.Diagnostics.StackFrame objSCallStack = new System.Diagnostics.StackFrame(1, true);

                string strFileName = objSCallStack.GetFileName();
                strFileName = System.IO.Path.GetFileName(strFileName);

                int i_SrcLineNumber = objSCallStack.GetFileLineNumber();

                System.Diagnostics.Debug.WriteLine(strFileName + ":" + i_SrcLineNumber + "[" + mesStr + "]");
            }
            catch (Exception)
            {
            }

        }

        public void LogOnOff(bool _onf)
        {
            m_logOnOff = _onf;
        }

        /// <summary>
        /// When logging is on, writes the first _length bytes as hex to the debug output, tagged
        /// with the caller's file and line. Example: bytes 0x0F 0x5A appear as "0f 5a ".
        /// </summary>
        public void Log(byte[] _SendData, int _length, string str)
        {   
            if(!m_logOnOff) return;

            try
            {
                string ss = "";
                ss = System.Text.Encoding.ASCII.GetString(_SendData);

                byte[] tmp = new byte[_length];
                for (int i = 0; i < _length; i++)
                    tmp[i] = _SendData[i];

                ss = ToHexString(tmp);

                System.Diagnostics.StackFrame objSCallStack = new System.Diagnostics.StackFrame(1, true);

                string strFileName = objSCallStack.GetFileName();
                strFileName = System.IO.Path.GetFileName(strFileName);

                int i_SrcLineNumber = objSCallStack.GetFileLineNumber();

                System.Diagnostics.Debug.WriteLine(strFileName + ":" + i_SrcLineNumber + " Log[" + ss + "]");
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
        }



        /// <summary>
        /// Each byte becomes two lowercase hex digits and a space, with a leading zero for values
        /// below 0x10. Returns an empty string if anything throws, for example on a null array.
        /// </summary>
        public  string ToHexString(byte[] bytes)
        {
            try
            {
                StringBuilder hexadecimal = new StringBuilder(bytes.Length * 2);
                foreach (byte b in bytes)
                {
                    if (b < 0x10)
                    {
                        hexadecimal.Append('0');
                    }
                    hexadecimal.Append(System.Convert.ToString(b, 16) + " ");
                }
                return hexadecimal.ToString();
            }
            catch (Exception)
            {
            }
            return "";

        }
        #endregion

        //-----------------------------------------------------------------------------
        //■
        //■　送受信データーCRC計算
        //-----------------------------------------------------------------------------
        public UInt16 calc_crc(byte[] buf_cp, UInt16 len_us)
        {
            // Bitwise CRC-16 over the first len_us bytes, least significant bit first, with the
            // reflected polynomial 0xA001 and a start value of 0. Example: the single byte 0x01
            // gives 0xC0C1, which the frame builders store as 0xC1 followed by 0xC0.
            UInt16 Crc_us = 0;
            UInt16 loop1_us, loop2_us;
            byte wk1, wk2;

            for (loop1_us = 0; loop1_us < len_us; loop1_us++)
            {
                wk1 = buf_cp[loop1_us];
                for (loop2_us = 0; loop2_us < 8; loop2_us++)
                {
                    wk2 = (byte)Crc_us;

                    // Compares the next input bit with the CRC's low bit. When they differ, the
                    // CRC is shifted and XORed with the polynomial; otherwise it is only shifted.
                    if (((wk1 ^ wk2) & 0x01) == 1)
                    {
                        Crc_us = (UInt16)((Crc_us >> 1) ^ 0xA001);
                    }
                    else
                    {
                        Crc_us = (UInt16)(Crc_us >> 1);
                    }
                    wk1 = (byte)(wk1 >> 1);
                }
            }
            return (Crc_us);
        }

        /// <summary>
        /// Takes the writer lock with no timeout unless this thread already holds it, so nesting
        /// never raises the lock count above one. A nested MyThreadRelease therefore frees the lock
        /// for the outer caller as well.
        /// </summary>
        public void MyThreadLock()
        {
            if (!m_rwLock.IsWriterLockHeld)
            {
                m_rwLock.AcquireWriterLock(-1);
            }

        }

        /// <summary>
        /// Releases only when this thread holds the lock, so calling it without a matching lock is
        /// harmless.
        /// </summary>
        public void MyThreadRelease()
        {

             if (m_rwLock.IsWriterLockHeld)
            {
                m_rwLock.ReleaseWriterLock();
            }

        }


        //-----------------------------------------------------------------------------
        //■　構造体をbyte配列に変換する関数
        //-----------------------------------------------------------------------------
        public static void byteToStruct<T>(byte[] buffer, int pos, int typeLen, ref T result)
        {
            // Copies typeLen bytes from buffer[pos] into unmanaged memory and marshals them into a
            // T. Throws when pos+typeLen passes the buffer end. PtrToStructure reads
            // Marshal.SizeOf(T) bytes from the allocation, so typeLen must not be smaller than
            // that.
            int endPos = pos + typeLen;
            if ( endPos > buffer.Length)
            {
                throw new Exception("サイズ不正[endPos," + endPos.ToString() + "][buflen," + buffer.Length.ToString() + "]");
            }
            
            IntPtr buf = System.Runtime.InteropServices.Marshal.AllocHGlobal(typeLen);

            try
            {
                    // メモリ上に buffer をコピー
                    System.Runtime.InteropServices.Marshal.Copy(buffer, pos, buf, typeLen);

                    // buf を Tにキャストして result に代入
                    result = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(buf, typeof(T));
            }
            finally
            {
                if (IntPtr.Zero != buf)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(buf);
                }
            }
        }

        public void structToByte<T>(T obj, int typeLen, byte[] buffer, int pos)
        {
            // Allocates at least Marshal.SizeOf(T) bytes so that StructureToPtr fits even when
            // typeLen is shorter, then copies only the first typeLen bytes into buffer at pos.
            // H001DevCmdSend uses this to send 13 of st_UART_IF's 14 bytes.
            int endPos = pos + typeLen;
            if (endPos > buffer.Length)
            {
                throw new Exception("サイズ不正[endPos," + endPos.ToString() + "][buflen," + buffer.Length.ToString() + "]");
            }

            IntPtr buf = System.Runtime.InteropServices.Marshal.AllocHGlobal(Math.Max(typeLen, Marshal.SizeOf(typeof(T))));

            try
            {
                // メモリ上に buffer をコピー
                System.Runtime.InteropServices.Marshal.StructureToPtr(obj, buf, false);
                System.Runtime.InteropServices.Marshal.Copy(buf, buffer, pos, typeLen);
            }
            finally
            {
                if (IntPtr.Zero != buf)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(buf);
                }
            }
        }

        //-----------------------------------------------------------------------------
        //■　物理層
        //-----------------------------------------------------------------------------
        private int Open(string _ComPortName, int baudrate, System.IO.Ports.Parity parity)
        {

            // Opens the named port with 8 data bits, one stop bit and the given parity, and sets
            // read and write timeouts of 2000 ms. On failure the half-made port is disposed, the
            // message is kept for GetLastError and ERROR is returned.
            try
            {   
                // Close also aborts the receive thread, so reopening always stops it first.
                if( m_PortOpen == true ){
                    Close();
                }
                m_ComPort = new System.IO.Ports.SerialPort( _ComPortName, baudrate, parity, 8, System.IO.Ports.StopBits.One);
                
                m_ComPort.Open();
                m_ComPort.WriteTimeout = 2000;
                m_ComPort.ReadTimeout = 2000;
                m_PortOpen = true;
                return NORMAL;

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                if ( m_ComPort != null ) {
                    try {
                        m_ComPort.Dispose();
                        m_ComPort = null;
                    }
                    catch(Exception ee) {
                        WriteLine(ee.Message);
                    }
                }
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
        }

        
        
        /// <summary>
        /// Aborts the receive thread and waits for it to end before taking the lock. Aborting first
        /// lets RecvThread's finally give the lock back before Close waits for it. Then closes and
        /// disposes the port. Errors are kept for GetLastError, and the lock is released in
        /// finally.
        /// </summary>
        public void Close()
        {
            try
            {
                if(WorkThread != null){
	                if(WorkThread.IsAlive == true){
		                WorkThread.Abort();
		                while(WorkThread.IsAlive == true){
		                	System.Threading.Thread.Sleep(1);
		                }
	                }
                }

                MyThreadLock();

                if (m_ComPort != null)
                {
                    m_ComPort.Close();
                    m_ComPort.Dispose();
                    m_ComPort = null;
                }


                m_PortOpen = false;
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                m_LastErrorMessage = ex.Message;
            }
            finally
            {
                MyThreadRelease();
            }
        }

        //シリアルポート制御
        public int DirctSend(byte[] _SendData, int _length)
        {
            // Writes a complete frame unchanged. Returns 0 when written, 1 when the port is
            // closed, 2 when the frame is longer than 1024 bytes and 3 on an exception. The frame
            // stays in SendRemote_cp for CmdRecv2's resends and for ResponseCheck.
            if (m_PortOpen == false)
            {
                return 1;//既にポートが閉じている
            }

            if( _length > MAX_BUFF_SIZE_C )
            {
                return 2;//送信サイズが大きすぎる
            }

            try
            {
                for (int i = 0; i < _length; i++)
                {
                    SendRemote_cp[i] = _SendData[i];
                }
                m_ComPort.Write(SendRemote_cp, 0, _length);
                Log(SendRemote_cp, _length, ">>");

                return NORMAL;
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                return 3;//例外発生
            }
            finally
            {
            }

        }

        /// <summary>
        /// One step of the reply reader, driven by CmdRecv2. State 1 clears the buffer and restarts
        /// the stopwatch. State 2 hunts for a start marker. State 3 reads a 0x0F 0x5A reply whose
        /// byte 2 is the total length. State 4 reads a 0x55 0xAA frame with a 16-bit length in
        /// bytes 2..3. Ends with 0 on success, -7777 on a bad length or check, -8888 after 3000 ms
        /// and -9999 on an exception.
        /// </summary>
        private void RecvJob(ref int sta)
        {
            try
            {
                switch (sta)
                {
                    case 1:     //初期化
                        //-----------------------------------------
                        //受信バッファをゼロクリア
                        //-----------------------------------------
                        for (int i = 0; i < (m_RecvBuf.Length - 1); i++)
                        {
                            m_RecvBuf[i] = 0;
                        }

                        m_recv_len = 0;

                        //-----------------------------------------
                        //スリープタイマー停止
                        //-----------------------------------------
                        m_sw.Stop();
                        //-----------------------------------------
                        //スリープタイマーリセット
                        //-----------------------------------------
                        m_sw.Reset();
                        //-----------------------------------------
                        //スリープタイマースタート
                        //-----------------------------------------
                        m_sw.Start();

                        sta++;

                        break;

                    case 2: //ヘッダー部読み出し exp.( F0 5A 0D 08 90 -- -- -- -- ...
                        // Waits until four bytes are buffered, although each call consumes only
                        // one, so the marker and its length bytes can be read without blocking.
                        if (m_ComPort.BytesToRead >= 4)
                        {    //ヘッダー長は4バイトの為、受信データが4byte来るまで待機する
                            // The two-byte window at offset 0 slides by one byte per call, so an
                            // unknown marker does not hide the next frame.
                            m_RecvBuf[m_recv_len] = m_RecvBuf[m_recv_len + 1];
                            m_ComPort.Read(m_RecvBuf, m_recv_len + 1, 1);
                            if ((m_RecvBuf[0] == 0x0f) && (m_RecvBuf[1] == 0x5a))
                            {
                                // Reads the length byte, so three bytes are held when state 3
                                // starts.
                                m_recv_len += 2;
                                m_ComPort.Read(m_RecvBuf, m_recv_len, 1);
                                m_recv_len = m_recv_len + 1;
                                sta = 3;
                            }
                            else if ((m_RecvBuf[0] == 0x55) && (m_RecvBuf[1] == 0xaa))
                            {
                                m_recv_len += 2;
                                // Reads the two length bytes, so four bytes are held when state 4
                                // starts.
                                m_ComPort.Read(m_RecvBuf, m_recv_len, 2);
                                m_recv_len = m_recv_len + 2;
                                sta = 4;
                            }
                            else
                            {

                                //未対応なのでダメ
                            }
                        }
                        break;

                    case 3://通常な通信用
                        // Example: a length byte of 0x10 leaves 13 bytes to read, ending with
                        // m_recv_len at 16. ResponseCheck then decides between 0 and -7777, and a
                        // negative size fails at once.
                        int Size_i = m_RecvBuf[2] - 3; //受信完了時のm_recv_len =12
                        if (Size_i < 0)
                        {
                            sta = -7777;
                            return;
                        }
                        if (m_ComPort.BytesToRead >= Size_i)
                        {
                            m_ComPort.Read(m_RecvBuf, m_recv_len, Size_i);
                            m_recv_len += Size_i;           //受信完了時のm_recv_len =12 + Size_i

                            if (ResponseCheck() == OK) //レスポンスチェック正常
                            {
                                sta = 0;    //受信完了
                            }
                            else//レスポンスチェック異常
                            {
                                sta = -7777;
                            }
                            Log(m_RecvBuf, m_RecvBuf[2], "<<");
                            return;
                        }
                        break;

                    //リモート用レスポンスチェック処理含む
                    case 4:
                        // Example: bytes 2..3 of 0x20 0x00 give 32, so 28 more bytes are read, and
                        // the CRC of bytes 0..29 must equal bytes 30..31, low byte first.
                        int getlen = (m_RecvBuf[2] + (m_RecvBuf[3] << 8));
                        // Lengths outside 4..1024 end the read at once instead of indexing outside
                        // the buffer.
                        if (getlen < 4 || getlen > m_RecvBuf.Length)
                        {
                            sta = -7777;
                            return;
                        }
                        if (m_ComPort.BytesToRead >= getlen - 4)
                        {
                            m_ComPort.Read(m_RecvBuf, m_recv_len, (getlen - 4));
                            m_recv_len += (getlen - 4);
                            UInt16 crc = calc_crc(m_RecvBuf, (UInt16)(getlen - 2));

                            if ((m_RecvBuf[getlen - 2] == (byte)(crc & 0x00ff)) && (m_RecvBuf[getlen - 1] == (byte)((crc & 0xff00) >> 8)))
                            {
                                sta = 0; //正常
                            }
                            else
                            {
                                sta = -7777;
                            }
                            Log(m_RecvBuf, m_RecvBuf[2], "<<");
                            return;
                        }
                        break;

                    default:
                        return;
                }

                //タイムアウトチェック
                if (m_sw.ElapsedMilliseconds >= ELAPSED_MILLISECONDS_CMP_VALUE) 
                {
                    // Completed reads in states 3 and 4 return before this check, so the timeout
                    // only ends a reply that is still incomplete.
                    m_sw.Stop();
                    sta = -8888;
                }

            }
            catch (Exception e)
            {
                WriteLine(e.Message);
                sta = -9999;
            }
            finally
            {
            }
        }

        //リードバッファに溜まってる残りのデータ
        public void ReadFlash()
        {
            // Clears m_RecvBuf and discards whatever waits in the port's input buffer, in reads of
            // up to 256 bytes, so the next reply is not mixed with stale bytes. The module
            // commands call it before sending.
            for (int i = 0; i < MAX_BUFF_SIZE_C; i++)
            {
                m_RecvBuf[i] = 0;
            }

            if (m_ComPort == null)
            {
                return;
            }

            byte[] tmp = new byte[STK_LEN];
            try
            {
                if (m_ComPort.BytesToRead != 0)
                {
                    while (true)
                    {
                        int Size_i = m_ComPort.BytesToRead;
                        if (Size_i > STK_LEN)
                        {
                            Size_i = STK_LEN;
                        }

                        m_ComPort.Read(tmp, 0, tmp.Length);
                        if (m_ComPort.BytesToRead == 0)
                        {
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
            }
        }


        /// <summary>
        /// Polls RecvJob every 20 ms until a reply is complete. With RetryNone 0 the first failure
        /// returns at once; otherwise the frame in SendRemote_cp is resent after 100 ms and reading
        /// restarts, and the third failure returns. Results: 0 reply received, 1 bad reply (-7777),
        /// 2 timeout (-8888), 3 exception (-9999). Callers turn 1 and 2 into 4 and 5.
        /// </summary>
        public int CmdRecv2(int RetryNone = 0)
        {
            int Retry = 0;

            int state = 1;
            byte[] tmpBuf = new byte[4];

            try
            {
                while (state != 0)
                {
                    RecvJob(ref state);

                    if (state < 0)
                    {
                        switch (state)
                        {
                            // With retries on, Retry reaches 3 on the third failure, so two
                            // resends are made. Each resend uses byte 2 of the stored frame as its
                            // length, which is the whole-frame length for 0x0F 0x5A commands.
                            case (-9999):
                                //リトライ回数0の時は繰り返さない
                                if (RetryNone == 0 || ++Retry == MAX_RETRY_C)
                                {
                                    return 3;
                                }

                                //一回WAIT_100msecまつ
                                System.Threading.Thread.Sleep(WAIT_100);

                                //同じところにもう一度送る
                                DirctSend(SendRemote_cp, SendRemote_cp[2]);

                                //受信待機に再び戻る
                                state = 1;
                                break;

                            case (-8888):
                                //リトライ回数0の時は繰り返さない
                                if (RetryNone == 0 || ++Retry == MAX_RETRY_C)
                                {
                                    return 2;
                                }

                                //一回WAIT_100msecまつ
                                System.Threading.Thread.Sleep(WAIT_100);

                                //同じところにもう一度送る
                                DirctSend(SendRemote_cp, SendRemote_cp[2]);

                                //受信待機に再び戻る
                                state = 1;
                                break;

                            case (- 7777):
                                //リトライ回数0の時は繰り返さない
                                if (RetryNone == 0 || ++Retry == MAX_RETRY_C)
                                {
                                    return 1;
                                }

                                //一回WAIT_100msecまつ
                                System.Threading.Thread.Sleep(WAIT_100);

                                //同じところにもう一度送る
                                DirctSend(SendRemote_cp, SendRemote_cp[2]);

                                //受信待機に再び戻る
                                state = 1;
                                break;
                        }
                    }


                    System.Threading.Thread.Sleep(WAIT_20);

                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                return 3;
            }

            return NORMAL;

        }

        /// <summary>
        /// A reply counts as valid when byte 3 is 0x00 or 0x11 and byte 4 repeats byte 4 of the
        /// last frame sent, its message or sequence number. Returns OK (1) or NG (0), not NORMAL.
        /// </summary>
        private int ResponseCheck()
        {
            try
            {
                if (!((m_RecvBuf[3] == 0x00) || (m_RecvBuf[3] == 0x11)))
                {
                    return NG;
                }
                if (!(m_RecvBuf[4] == SendRemote_cp[4]))
                {
                    return NG;
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                return NG;
            }
            return OK;
        }


        //指定コマンド送信
        //
        public int H001DevCmdSend(byte _Cmd, byte _SeqNo, byte[] _DstID, byte[] _SrcID , int _Flag)
        {
            //送信データ作成
            sSendPacket._Start_Byte0 = 0x0F;
            // Builds a header-only command. _Flag 1 sends 14 bytes including _Param0 (0); any
            // other flag sends 13 bytes without it, and byte 2 carries that length. The input
            // buffer is drained first, and the DirctSend result (0..3) is returned.
            sSendPacket._Start_Byte1 = 0x5A;
            sSendPacket._Len = 0x0e; //サイズはメッセージによって可変
            sSendPacket._MsgID = _Cmd;
            sSendPacket._MsgNo = _SeqNo;
            sSendPacket._DstID_Byte0 = _DstID[0];
            sSendPacket._DstID_Byte1 = _DstID[1];
            sSendPacket._DstID_Byte2 = _DstID[2];
            sSendPacket._DstID_Byte3 = _DstID[3];

            sSendPacket._SrcID_Byte0 = _SrcID[0];
            sSendPacket._SrcID_Byte1 = _SrcID[1];
            sSendPacket._SrcID_Byte2 = _SrcID[2];
            sSendPacket._SrcID_Byte3 = _SrcID[3];

            //Param0のみ可変項目
            sSendPacket._Param0 = 0x00; //default:0x00  代入:0x01

            if (_Flag == 1)
            {
                sSendPacket._Len = 0x0e;
            }
            else
            {
                sSendPacket._Len = 0x0d;
            }

            //構造体を送信用バイト配列に変換
            this.ReadFlash();
            // Only the first _Len bytes of the marshalled header reach SendRemote_cp, which is
            // what drops _Param0 for 13-byte commands.
            structToByte<st_UART_IF>(sSendPacket, sSendPacket._Len, SendRemote_cp, 0);
            int retSend = this.DirctSend(SendRemote_cp, sSendPacket._Len);
            return retSend;
        }



        public Virtual_IO m_virtual_io ;
        /// <summary>
        /// Prepares Virtual_IO before a backup file is replayed. It creates fresh terminal
        /// configurations and device link rows, clears the monitor row count and this class's port
        /// address list and Com40 copy. The new device rows go into the array Transmit shares.
        /// </summary>
        private void Virtual_IO_Init()
        {
            m_virtual_io.Rf_MyConfig_st.RepeID1_cp = new byte[4];
            m_virtual_io.Rf_MyConfig_st.RepeID2_cp = new byte[4];
            m_virtual_io.Rf_MyConfig_st.Reserve2_uc = new byte[20];
            m_virtual_io.Rf_MyConfig_st.Reserve3_uc = new byte[12];

            for (int i = 0; i < MAX_IO_AREA_C; i++)
            {
                m_PtAdrs[i] = 0;
            }

            m_PtAdrsCnt = 0;

            for (int ii = 0; ii < 31; ii++)
            {
                m_virtual_io.Rf_TermConfig_st[ii] = new Virtual_IO.RFIO_TERM_INFO_ST();
            }

            for (int ii = 0; ii < 32; ii++)
            {
                m_virtual_io.RfDeviceLink_st[ii] = new Virtual_IO.RFIO_DEVLINK_ST();
                m_virtual_io.RfDeviceLink_st[ii].ID_uc = new byte[2, 4];
            }



            for (int ii = 0; ii < m_RecvCom40.Length; ii++)
            {
                m_RecvCom40[ii] = 0;

            }

            m_virtual_io.Monitor_IIC_PortDir_WP_cp = 0;
        }




        /// <summary>
        /// Waits up to about one second (100 polls of 10 ms) for 33 bytes: a 13-byte serial header
        /// followed by a 20-byte frame. Success needs all of these: a good CRC of the frame's first
        /// 18 bytes in bytes 18..19, both start markers, frame code 0x2F, sender ID bytes 9..12
        /// equal to _Id, and frame byte 6 equal to _SeqNo. Anything else, including fewer bytes,
        /// gives ERROR. Bytes beyond 33 stay in the port.
        /// </summary>
        public int AckWait(byte _SeqNo, byte[] _Id)
        {
            byte[] m_TmpBuf = Enumerable.Repeat((byte)0, 40).ToArray<byte>();
            byte[] m_tmpBuf = Enumerable.Repeat((byte)0, 40).ToArray<byte>();

            //33バイト待つ
            for (int i = 0; i < STK_MAX; i++)
            {
                if (m_ComPort.BytesToRead >= (int)33)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
            }

            if (m_ComPort.BytesToRead >= (int)33)
            {   //20byteに調整する
                try
                {
                    m_ComPort.Read(m_TmpBuf, 0, 33);
                    for (int i = 0; i < 20; i++)
                    {
                        m_tmpBuf[i] = m_TmpBuf[i + 13];

                    }

                    UInt16 crc = calc_crc(m_tmpBuf, (ushort)18);

                    if ((m_tmpBuf[(int)18] == (byte)(crc & (ushort)255)) && (m_tmpBuf[(int)19] == (byte)((crc >> 8) & (ushort)255)))
                    {

                        // The decimal constants are the two markers: 15 and 90 are 0x0F 0x5A, 85
                        // and 170 are 0x55 0xAA, and 47 below is 0x2F.
                        if ((m_TmpBuf[0] == (byte)15) && (m_TmpBuf[1] == (byte)90) && (m_TmpBuf[13] == (byte)85) && (m_TmpBuf[14] == (byte)170))
                        {
                            if ((m_TmpBuf[17] == (byte)47) && (m_TmpBuf[9] == _Id[0]) && (m_TmpBuf[10] == _Id[1]) && (m_TmpBuf[11] == _Id[2]) && (m_TmpBuf[12] == _Id[3]))
                            {
                                if (m_TmpBuf[19] == _SeqNo)
                                {//シーケンス番号、IDまであってれば、それ以外は無視
                                    return NORMAL;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    WriteLine(ex.Message);
                }
            }

            return ERROR;
        }


        //-----------------------------------------------------------------------------
        //■　Dx920ドングルレベルのデータ生成
        //-----------------------------------------------------------------------------
        public byte MakePacket(byte[] Data_cp)
        {
            // Finishes a 16-byte inner frame in place. The caller fills bytes 0..12 except 2 and
            // 7. This method zeroes byte 13, sets byte 2 to 16 and byte 7 to the sum of bytes
            // 0..6, puts the CRC of bytes 0..13 into bytes 14..15 and returns 16.
            byte Size_uc = 14;

            Data_cp[2] = (byte)(Size_uc + 2);//MLENG

            Data_cp[7] = 0x00;
            Data_cp[13] = 0x00;
            for (byte idx_uc = 0; idx_uc < 7; idx_uc++)
                Data_cp[7] += Data_cp[idx_uc];


            //checksum計算
            UInt16 getCrero = calc_crc(Data_cp, (byte)Size_uc);
            Data_cp[Size_uc] = (byte)(getCrero & 0x00FF);
            Data_cp[Size_uc + 1] = (byte)((getCrero & 0xFF00) >> 8);
            Size_uc += 2;
            return Size_uc;
        }

        /// <summary>
        /// Non-blocking reader for 0x0F 0x5A frames that carry a data payload. Its state lives in
        /// RecvSeq_uc and header_cnt, so a frame may arrive over several calls. States 0 and 1 hunt
        /// for the two marker bytes, state 2 reads the other 11 header bytes, and state 3 reads the
        /// payload of length byte 2 minus 13. Returns the payload length copied into Data_cp, with
        /// the sender ID in ID_cp, or -1 while incomplete or when no port exists.
        /// </summary>
        public Int16 ComIF_ReciveFrom( byte[] ID_cp , byte[] Data_cp , byte Length_uc)
        {
            Int16 len_sh = (-1);

            if (m_ComPort == null)
            {
                return len_sh;
            }

            while (m_ComPort.BytesToRead != 0)
            {
                switch (RecvSeq_uc)
                {
                    case 0:
                        // Bytes other than 0x0F are dropped one at a time until a marker appears.
                        m_ComPort.Read(Header_cp, header_cnt, 1);
                        if (Header_cp[0] == (byte)0x0f)
                        {
                            header_cnt = (byte)(header_cnt + 1);
                            RecvSeq_uc = (byte)(RecvSeq_uc + 1);
                        }
                        break;
                    case 1:
                        m_ComPort.Read(Header_cp, header_cnt, 1);
                        if (Header_cp[1] == (byte)0x5a)
                        {
                            header_cnt = (byte)(header_cnt + 1);
                            RecvSeq_uc = (byte)(RecvSeq_uc + 1);
                        }
                        else
                        {
                            header_cnt = 0; RecvSeq_uc = 0;
                        }
                        break;
                    case 2:
                        int Size_c = 11;
                        // Needs more than 11 bytes, that is at least one payload byte as well,
                        // before it takes the header.
                        if (m_ComPort.BytesToRead > Size_c)
                        {
                            m_ComPort.Read(Header_cp, header_cnt, Size_c);
                            header_cnt = (byte)(header_cnt + Size_c);
                            RecvSeq_uc = (byte)(RecvSeq_uc + 1);
                        }
                        else
                        {
                            return len_sh;
                        }
                        break;
                    case 3:
                        // Example: a length byte of 0x1D (29) gives a 16-byte payload.
                        Size_c = Header_cp[2] - 13;
                        // A length below 13 restarts the hunt without reading the claimed payload.
                        if (Size_c < 0)
                        {
                            header_cnt = 0;
                            RecvSeq_uc = 0;
                            break;
                        }
                        if (m_ComPort.BytesToRead >= Size_c)
                        {
                            // A payload longer than Length_uc is cut to Length_uc. The remaining
                            // bytes stay in the port and are scanned as candidates for the next
                            // marker.
                            if (Length_uc <= Size_c)
                                len_sh = Length_uc;
                            else
                                len_sh = (Int16)Size_c;
                            m_ComPort.Read(Data_cp, 0, len_sh);
                            ID_cp[0] = Header_cp[9];
                            ID_cp[1] = Header_cp[10];
                            ID_cp[2] = Header_cp[11];
                            ID_cp[3] = Header_cp[12];
                            header_cnt = 0;
                            RecvSeq_uc = 0;
                            return len_sh;
                        }
                        return len_sh;
                }
            }
            return len_sh;
        }

        //シリアルポート制御
        public int Send(byte[] _SendData, int _length)
        {
            // Wraps a data frame in the 13-byte serial header and writes it directly, not through
            // DirctSend, so SendRemote_cp is left alone. The header holds the total length, type
            // 0x11, a rolling message number, the destination from frame bytes 8..11 and a source
            // of FF FF FF FF. Returns -1 when the port is closed or on a write error, else 0.
            // Example: a 16-byte frame goes out as 29 bytes with length byte 29.
            if (m_PortOpen == false)
            {
                return -1; //既にポートが閉じている
            }

            m_SendBuf[0] = 0x0F;
            m_SendBuf[1] = 0x5A;
            // The length byte holds only values up to 255, so frames longer than 242 bytes would
            // not fit it.
            m_SendBuf[2] = (byte)(_length + 13);
            m_SendBuf[3] = 0x11;
            m_SendBuf[4] = m_MsgNo_INC++;

            m_SendBuf[5] = _SendData[8];
            m_SendBuf[6] = _SendData[9];
            m_SendBuf[7] = _SendData[10];
            m_SendBuf[8] = _SendData[11];

            //ブロードキャストにしておてこないのであったらコメントを外す
            //ただし、278の関数は再接続動作になるので、最後の手段でやるとよい。
            m_SendBuf[9] = 0xFF;
            m_SendBuf[10] = 0xFF;
            m_SendBuf[11] = 0xFF;
            m_SendBuf[12] = 0xFF;

            int pt = 13;
            for (int i = 0; i < _length; i++)
            {
                m_SendBuf[pt++] = _SendData[i];
            }

            try
            {
                m_ComPort.Write(m_SendBuf, 0, _length + 13);

            }
            catch (Exception e)
            {
                Console.Write( e.Message );
                return -1;
            }
            Log(m_SendBuf, _length+13, "<<");
            return 0;
        }

        //-----------------------------------------------------------------------------
        //■　Dx920ドングル異常切分け時にフラッシュからIOを再ロードする処理
        //-----------------------------------------------------------------------------
        internal int Dongle_DefDataWrite()
        {
            // Reads the current module settings with command 0x29, then writes them back with
            // 0x2A. Bytes 13..16 are replaced with fixed values and bytes 32..33 with SystemID,
            // while bytes 17..31 and 34..35 come from the reply. Each reply is awaited for about
            // 100 ms and must carry 0 in byte 3. Returns NORMAL, ERROR or a DirctSend code.
            byte PacketLen_uc = 0x24;
            byte[] m_tmpBuf = Enumerable.Repeat((byte)0, 40).ToArray<byte>();
            byte[] m_TmpBuf = Enumerable.Repeat((byte)0, 40).ToArray<byte>();

            //バックアップ62byte分のデータを固定でセット
            byte[] dst  = new byte[] { 0xff, 0xff, 0xff ,0xff};
            byte[] src  = new byte[] { 0xff, 0xff, 0xff	,0xff};
            int Ret_i = ERROR;
            try
            {
                if (H001DevCmdSend(0x29, (byte)m_SeqNo++, dst, src, 1) == ERROR)
                {
                    return ERROR;
                }

                for (int i = 0; i < 10; i++)
                {
                    if (m_ComPort.BytesToRead >= (int)36)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (m_ComPort.BytesToRead != 0)
                {
                    // Reads whatever is buffered, up to 40 bytes, into the scratch array before
                    // checking the status byte.
                    m_ComPort.Read(m_TmpBuf, 0, m_TmpBuf.Length);
                    if (m_TmpBuf[3] != 0)
                    {
                        return ERROR;
                    }
                }
                else
                {
                    return ERROR;
                }

                m_SendBuf[0] = 0x0F;
                m_SendBuf[1] = 0x5A;
                m_SendBuf[2] = PacketLen_uc;
                m_SendBuf[3] = 0x2A;
                m_SendBuf[4] = (byte)m_SeqNo++;
                m_SendBuf[5] = (byte)0xff;
                m_SendBuf[6] = (byte)0xff;
                m_SendBuf[7] = (byte)0xff;
                m_SendBuf[8] = (byte)0xff;
                m_SendBuf[9] = (byte)0xff;
                m_SendBuf[10] = (byte)0xff;
                m_SendBuf[11] = (byte)0xff;
                m_SendBuf[12] = (byte)0xff;
                m_SendBuf[13] = 0x03;
                m_SendBuf[14] = 0x21;
                m_SendBuf[15] = 0x07;
                m_SendBuf[16] = 0x01;
                m_SendBuf[17] = m_TmpBuf[17];
                m_SendBuf[18] = m_TmpBuf[18];
                m_SendBuf[19] = m_TmpBuf[19];
                m_SendBuf[20] = m_TmpBuf[20];
                m_SendBuf[21] = m_TmpBuf[21];
                m_SendBuf[22] = m_TmpBuf[22];
                m_SendBuf[23] = m_TmpBuf[23];
                m_SendBuf[24] = m_TmpBuf[24];
                m_SendBuf[25] = m_TmpBuf[25];
                m_SendBuf[26] = m_TmpBuf[26];
                m_SendBuf[27] = m_TmpBuf[27];
                m_SendBuf[28] = m_TmpBuf[28];
                m_SendBuf[29] = m_TmpBuf[29];
                m_SendBuf[30] = m_TmpBuf[30];
                m_SendBuf[31] = m_TmpBuf[31];
                m_SendBuf[32] = SystemID[0];  //SystemID 0xDE
                m_SendBuf[33] = SystemID[1];  //SystemID 0xA1
                m_SendBuf[34] = m_TmpBuf[34];
                m_SendBuf[35] = m_TmpBuf[35];

                this.ReadFlash();
                int Ret_tbl = this.DirctSend(m_SendBuf, PacketLen_uc);
                Ret_i = Ret_tbl;
                if (Ret_tbl != NORMAL)
                {
                    return Ret_i;
                }
                Ret_i = ERROR;

                for (int i = 0; i < 10; i++)
                {
                    if (m_ComPort.BytesToRead >= (int)13)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (m_ComPort.BytesToRead != 0)
                {
                    m_ComPort.Read(m_TmpBuf, 0, m_TmpBuf.Length);
                    if (m_TmpBuf[3] == (byte)NORMAL)
                    {
                        Ret_i = NORMAL;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                m_LastErrorMessage = ex.Message;
                Ret_i = ERROR;
            }
            return Ret_i;
        }







        #region "モジュール設定系コマンド"

        /// <summary>
        /// Sends a data frame through the dongle under the writer lock, wrapped the same way as
        /// Send. It waits first for the dongle's reply with CmdRecv2 and then for the remote
        /// acknowledge with AckWait, matched against frame byte 5 and frame bytes 8..11 (m_SendBuf
        /// 18 and 21..24). A failed CmdRecv2 does not skip the AckWait: its mapped code 4 or 5 is
        /// returned only when the acknowledge arrives, otherwise ERROR.
        /// </summary>
        public int ModuleDataSend_11(byte[] _SendData, byte _Length)
        {
            int ret = NORMAL;

            byte[] tmpAckID_cp = new byte[4];
            try
            {
                if (m_PortOpen == false)
                {
                    return (int)1; //既にポートが閉じている
                }



                MyThreadLock();
                
                m_SendBuf[0] = 0x0F;
                m_SendBuf[1] = 0x5A;
                m_SendBuf[2] = (byte)(_Length + 13);
                m_SendBuf[3] = 0x11;
                m_SendBuf[4] = m_MsgNo_INC++;
                m_SendBuf[5] = _SendData[8];
                m_SendBuf[6] = _SendData[9];
                m_SendBuf[7] = _SendData[10];
                m_SendBuf[8] = _SendData[11];

                //ブロードキャストにしておてこないのであったらコメントを外す
                //ただし、278の関数は再接続動作になるので、最後の手段でやるとよい。
                //送信先は構造体データ内の送信先指定値を送る
                m_SendBuf[9] = 0xFF;
                m_SendBuf[10] = 0xFF;
                m_SendBuf[11] = 0xFF;
                m_SendBuf[12] = 0xFF;

                int pt = 13;
                for (int i = 0; i < _Length; i++)
                {
                    m_SendBuf[pt++] = _SendData[i];
                }

                int Ret = this.DirctSend(m_SendBuf, m_SendBuf[2]);

                ret = Ret;
                if (Ret != NORMAL)
                {
                    return ret;
                }

                var retack = this.CmdRecv2(1);

                ret = retack;

                if (ret != NORMAL)
                {
                    if (ret == 1)
                    {
                        ret = 4;
                    }
                    if (ret == 2)
                    {
                        ret = 5;
                    }
                }

                var Seq_uc = m_SendBuf[18];

                tmpAckID_cp[0] = m_SendBuf[21];
                tmpAckID_cp[1] = m_SendBuf[22];
                tmpAckID_cp[2] = m_SendBuf[23];
                tmpAckID_cp[3] = m_SendBuf[24];

                if (AckWait(Seq_uc, tmpAckID_cp) == ERROR)
                {
                    return ERROR;
                }

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                ret = ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return ret;
        }


        /// <summary>
        /// Returns 1 when the port is closed and ERROR otherwise, taking and releasing the lock
        /// without writing to the port.
        /// </summary>
        public int ModuleDataSend_13(byte[] _Data_cp, byte _Length)
        {
            int ret = ERROR;

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
            MyThreadRelease();
            }

            return ret;
        }


        /// <summary>
        /// Sends the 13-byte header-only command 0x16. On a good reply, returns the reply's first
        /// data byte, m_RecvBuf[13], in _Res. Returns 0, 1 when the port is closed, 3 on an
        /// exception in CmdRecv2, 4 for a bad reply and 5 for a timeout.
        /// </summary>
        public int EnergyDetectRead_16(ref byte _Res)
        {
            int Ret = NORMAL;

            byte[] dst = new byte[] { 0xff, 0xff, 0xff,0xff};
            byte[] src = new byte[] { 0xff, 0xff, 0xff,0xff};

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();
                this.ReadFlash();
                int ret = this.H001DevCmdSend(0x16, (byte)m_SeqNo++, dst, src, 0);
                if (ret == ERROR)
                {
                    return ERROR;
                }
                var getack = this.CmdRecv2(1);
                Ret = getack;

                if (getack == NORMAL)
                {
                    _Res = m_RecvBuf[13];
                }
                else
                {
                    if (Ret == 1)
                    {
                        Ret = 4;//シーケンスエラー
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;//アクノレッジエラー
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
            MyThreadRelease();
            }
            return Ret;
            //_Res 00h : 正常*	– 1ch～14chモード共に
            //      0Bh : RF入力エラー	– 1ch～14chモード共に
            //      C0h : CS送信リトライオーバー	– 1ch～14chモード共に
            //      C4h : 非搬送wave検出	– 例外1-2
        }




        /// <summary>
        /// Returns 1 when the port is closed and ERROR otherwise, taking and releasing the lock
        /// without writing to the port.
        /// </summary>
        public int CommandSend_17(byte _Data_ID, byte[] _Send_Data, byte _Len)
        {
            int ret = (int)ERROR;

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();


            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
                MyThreadRelease();
            }

            return ret;
            //_Result	00h : 正常	– 1ch～14chモード共に
            //          0Bh : RF入力エラー	– 1ch～14chモード共に
            //          C0h : CS送信リトライオーバー	– 1ch～14chモード共に
            //          C4h : 非搬送wave検出　– 例外1-2
        }




        /// <summary>
        /// Writes the four radio bytes with command 0x21 in a 17-byte frame (13-byte header plus
        /// four data bytes), then waits for the reply with retries. A failed write returns its
        /// DirctSend code; otherwise the result is 0, 3, 4 or 5 from the reply.
        /// </summary>
        public int RfModuleWrite_21(RfWriteData_St _st)
        {
            int ret = NORMAL;

            byte PacketLen_uc = 0x11; //17バイト
            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();

                m_SendBuf[0] = 0x0F;
                m_SendBuf[1] = 0x5A;
                m_SendBuf[2] = PacketLen_uc;
                m_SendBuf[3] = 0x21;
                m_SendBuf[4] = (byte)m_SeqNo++;
                m_SendBuf[5] = (byte)0xff;
                m_SendBuf[6] = (byte)0xff;
                m_SendBuf[7] = (byte)0xff;
                m_SendBuf[8] = (byte)0xff;
                m_SendBuf[9] = (byte)0xff;
                m_SendBuf[10] = (byte)0xff;
                m_SendBuf[11] = (byte)0xff;
                m_SendBuf[12] = (byte)0xff;
                m_SendBuf[13] = _st.Power_by;
                m_SendBuf[14] = _st.Channel_by;
                m_SendBuf[15] = _st.RF_Baud_by;
                m_SendBuf[16] = _st.CS_Mode_by;

                this.ReadFlash();

                int Ret = this.DirctSend(m_SendBuf, PacketLen_uc);
                ret = Ret;
                if (Ret != NORMAL)
                {
                    return ret;
                }

                var getack = this.CmdRecv2(1);
                ret = getack;
                if (ret != NORMAL)
                {
                    if (ret == 1)
                    {
                        ret = 4;
                    }
                    if (ret == 2)
                    {
                        ret = 5;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
            MyThreadRelease();
            }
            return ret;
        }




        /// <summary>
        /// Same exchange as EnergyDetectRead_16 with command 0x24; the reply's first data byte is
        /// returned in _Rssi.
        /// </summary>
        public int RssiRead_24(ref byte _Rssi)
        {
            int Ret = NORMAL;
            byte[] dst = new byte[] { 0xff, 0xff, 0xff ,0xff};
            byte[] src = new byte[] { 0xff, 0xff, 0xff ,0xff};

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();
                this.ReadFlash();
                int ret = H001DevCmdSend(0x24, (byte)m_SeqNo++, dst, src,0);
                if (ret == ERROR)
                {
                    return ERROR;
                }
                var getack = this.CmdRecv2(1);
                Ret = getack;

                if (getack == NORMAL)
                {
                    _Rssi = m_RecvBuf[13];
                }
                else
                {
                    if (Ret == 1)
                    {
                        Ret = 4;
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
            MyThreadRelease();
            }
            return Ret;
        }


        /// <summary>
        /// Reads the settings with command 0x29 and copies the 23-byte block from reply byte 13
        /// into _st. m_RecvBuf was zeroed before the exchange, so the tail of a short reply fills
        /// _st with zeros.
        /// </summary>
        public int SettingModuleRead_29(ref SettingModuleData_St _st)
        {
            int Ret = NORMAL;
            byte[] dst = new byte[] { 0xff, 0xff, 0xff ,0xff};
            byte[] src = new byte[] { 0xff, 0xff, 0xff	,0xff};

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();
                this.ReadFlash();
                int ret = H001DevCmdSend(0x29, (byte)m_SeqNo++, dst, src, 1);
                if (ret == ERROR)
                {
                    return ERROR;
                }
                var getack = this.CmdRecv2(1);

                Ret = getack;

                if (getack == NORMAL)
                {
                    var dataLen = (byte)(m_RecvBuf[2] - 8);
                    var targetSize = (byte)(m_RecvBuf[2] - 13);
                    if (Marshal.SizeOf(_st) < targetSize)
                    {
                        byteToStruct<SettingModuleData_St>(m_RecvBuf, 13, Marshal.SizeOf(_st), ref _st);
                    }
                    else
                    {
                        byteToStruct<SettingModuleData_St>(m_RecvBuf, 13, Marshal.SizeOf(_st), ref _st);
                    }
                    
                }
                else
                {
                    if (Ret == 1)
                    {
                        Ret = 4;
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
            MyThreadRelease();
            }
            return Ret;
        }

        /// <summary>
        /// Serialises _st field by field, little-endian, into a 36-byte 0x2A frame whose body
        /// matches the struct's packed layout, then waits for the reply. The reply is marshalled
        /// into the local copy _st, because the struct is passed by value.
        /// </summary>
        public int SettingModuleWrite_2A(SettingModuleData_St _st)
        {
            int Ret = NORMAL;
            byte PacketLen_uc = 0x24; //36バイト

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();
                this.ReadFlash();

                m_SendBuf[0] = 0x0F;
                m_SendBuf[1] = 0x5A;
                m_SendBuf[2] = PacketLen_uc;
                m_SendBuf[3] = 0x2A;
                m_SendBuf[4] = (byte)m_SeqNo++;
                m_SendBuf[5] = (byte)0xff;
                m_SendBuf[6] = (byte)0xff;
                m_SendBuf[7] = (byte)0xff;
                m_SendBuf[8] = (byte)0xff;
                m_SendBuf[9] = (byte)0xff;
                m_SendBuf[10] = (byte)0xff;
                m_SendBuf[11] = (byte)0xff;
                m_SendBuf[12] = (byte)0xff;
                m_SendBuf[13] = _st.Power_by;
                m_SendBuf[14] = _st.Channel_by;
                m_SendBuf[15] = _st.RF_Baud_by;
                m_SendBuf[16] = _st.CS_Mode_by;
                m_SendBuf[17] = _st.Cmd_Enable_by;
                m_SendBuf[18] = _st.Rsp_Enable_by;
                m_SendBuf[19] = _st.Retry_Count_by;
                m_SendBuf[20] = _st.Uart_Baud_by;
                m_SendBuf[21] = _st.Sleep_Time_by;
                m_SendBuf[22] = (byte)(_st.Rcv_Time_us & 0xff);
                m_SendBuf[23] = (byte)((_st.Rcv_Time_us >> 8) & 0xff);
                m_SendBuf[24] = (byte)(_st.Forward_ID1_ui & 0xff);
                m_SendBuf[25] = (byte)((_st.Forward_ID1_ui >> 8) & 0xff);
                m_SendBuf[26] = (byte)((_st.Forward_ID1_ui >> 16) & 0xff);
                m_SendBuf[27] = (byte)((_st.Forward_ID1_ui >> 24) & 0xff);
                m_SendBuf[28] = (byte)(_st.Forward_ID2_ui & 0xff);
                m_SendBuf[29] = (byte)((_st.Forward_ID2_ui >> 8) & 0xff);
                m_SendBuf[30] = (byte)((_st.Forward_ID2_ui >> 16) & 0xff);
                m_SendBuf[31] = (byte)((_st.Forward_ID2_ui >> 24) & 0xff);
                m_SendBuf[32] = (byte)(_st.System_ID_us & 0xff);//SystemID 0xDE
                m_SendBuf[33] = (byte)((_st.System_ID_us >> 8) & 0xff);//SystemID 0xA1
                m_SendBuf[34] = (byte)(_st.Product_ID_us & 0xff);
                m_SendBuf[35] = (byte)((_st.Product_ID_us >> 8) & 0xff);

                int Ret_tbl = this.DirctSend(m_SendBuf, PacketLen_uc);
                Ret = Ret_tbl;
                if (Ret != NORMAL)
                {
                    return Ret;
                }

                var getack = this.CmdRecv2(1);
                Ret = getack;

                if (getack == NORMAL)
                {
                    var dataLen = (byte)(m_RecvBuf[2] - 8);
                    var targetSize = (byte)(m_RecvBuf[2] - 13);
                    if (Marshal.SizeOf(_st) < targetSize)
                    {
                        byteToStruct<SettingModuleData_St>(m_RecvBuf, 13, Marshal.SizeOf(_st), ref _st);
                    }
                    else
                    {
                        byteToStruct<SettingModuleData_St>(m_RecvBuf, 13, Marshal.SizeOf(_st), ref _st);
                    }
                }
                else
                {
                    if (Ret == 1)
                    {
                        Ret = 4;//シーケンスエラー
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;//アクノレッジエラー
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
                MyThreadRelease();
            }
            return Ret;
        }

        /// <summary>
        /// 31 bytes when packed: the 23-byte settings layout followed by a 4-byte device ID and two
        /// 16-bit firmware fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DefaultModuleData_St
        {
            public byte Power_by;
            public byte Channel_by;
            public byte RF_Baud_by;
            public byte CS_Mode_by;
            public byte Cmd_Enable_by;
            public byte Rsp_Enable_by;
            public byte Retry_Count_by;
            public byte Uart_Baud_by;
            public byte Sleep_Time_by;
            public UInt16 Rcv_Time_us;
            public UInt32 Forward_ID1_ui;
            public UInt32 Forward_ID2_ui;
            public UInt16 System_ID_us;
            public UInt16 Product_ID_us;
            public UInt32 Device_ID_ui;
            public UInt16 FW_ID_us;
            public UInt16 FW_Ver_us;
        }
        /// <summary>
        /// Same 23-byte layout as SettingModuleData_St, written by DefaultModuleWrite_7E.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DefaultModuleWriteData_St
        {
            public byte Power_by;
            public byte Channel_by;
            public byte RF_Baud_by;
            public byte CS_Mode_by;
            public byte Cmd_Enable_by;
            public byte Rsp_Enable_by;
            public byte Retry_Count_by;
            public byte Uart_Baud_by;
            public byte Sleep_Time_by;
            public UInt16 Rcv_Time_us;
            public UInt32 Forward_ID1_ui;
            public UInt32 Forward_ID2_ui;
            public UInt16 System_ID_us;
            public UInt16 Product_ID_us;
        }


        /// <summary>
        /// Reads with command 0x7D and copies 31 bytes from reply byte 13 into _st; the result
        /// codes match SettingModuleRead_29.
        /// </summary>
        public int DefaultModuleRead_7D(ref DefaultModuleData_St _st)
        {
            int Ret = NORMAL;
            var dst = new byte[] { 0xff, 0xff, 0xff, 0xff };
            var src = new byte[] { 0xff, 0xff, 0xff, 0xff };

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();
                this.ReadFlash();
                int ret = this.H001DevCmdSend(0x7D, (byte)m_SeqNo++, dst, src,1);
                if (ret == ERROR)
                {
                    return ERROR;
                }
                var retcmd = this.CmdRecv2(1);
                Ret = retcmd;

                if (retcmd == NORMAL)
                {

                    byteToStruct<DefaultModuleData_St>(m_RecvBuf, 13, Marshal.SizeOf(_st), ref _st);
                }
                else
                {
                    if (Ret == 1)
                    {
                        Ret = 4;//Ackシーケンスエラー
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;//Ackアクノレッジエラー
                    }
                }

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
                MyThreadRelease();
            }
            return Ret;
        }


        /// <summary>
        /// Writes the 23-byte default settings with command 0x7E in a 36-byte frame, using the same
        /// body layout as 0x2A. The result codes match the other module writes.
        /// </summary>
        public int DefaultModuleWrite_7E(DefaultModuleWriteData_St _st)
        {
            int Ret = NORMAL;

            var PacketLen_uc = new byte[]{ 0x24 }; //36バイト

            try
            {
                if (m_PortOpen == false)
                {
                    return 1;//既にポートが閉じている
                }

                MyThreadLock();
                this.ReadFlash();

                m_SendBuf[0] = 0x0F;
                m_SendBuf[1] = 0x5A;
                m_SendBuf[2] = PacketLen_uc[0];
                m_SendBuf[3] = 0x7E;
                m_SendBuf[4] = (byte)m_SeqNo++;
                m_SendBuf[5] = 0xff;
                m_SendBuf[6] = 0xff;
                m_SendBuf[7] = 0xff;
                m_SendBuf[8] = 0xff;
                m_SendBuf[9] = 0xff;
                m_SendBuf[10] = 0xff;
                m_SendBuf[11] = 0xff;
                m_SendBuf[12] = 0xff;
                m_SendBuf[13] = _st.Power_by;
                m_SendBuf[14] = _st.Channel_by;
                m_SendBuf[15] = _st.RF_Baud_by;
                m_SendBuf[16] = _st.CS_Mode_by;
                m_SendBuf[17] = _st.Cmd_Enable_by;			//通信モード
                m_SendBuf[18] = _st.Rsp_Enable_by;
                m_SendBuf[19] = _st.Retry_Count_by;
                m_SendBuf[20] = _st.Uart_Baud_by;
                m_SendBuf[21] = _st.Sleep_Time_by;
                m_SendBuf[22] = (byte)(_st.Rcv_Time_us & 0xff);
                m_SendBuf[23] = (byte)((_st.Rcv_Time_us >> 8) & 0xff);
                m_SendBuf[24] = (byte)(_st.Forward_ID1_ui & 0xff);
                m_SendBuf[25] = (byte)((_st.Forward_ID1_ui >> 8) & 0xff);
                m_SendBuf[26] = (byte)((_st.Forward_ID1_ui >> 16) & 0xff);
                m_SendBuf[27] = (byte)((_st.Forward_ID1_ui >> 24) & 0xff);
                m_SendBuf[28] = (byte)(_st.Forward_ID2_ui & 0xff);
                m_SendBuf[29] = (byte)((_st.Forward_ID2_ui >> 8) & 0xff);
                m_SendBuf[30] = (byte)((_st.Forward_ID2_ui >> 16) & 0xff);
                m_SendBuf[31] = (byte)((_st.Forward_ID2_ui >> 24) & 0xff);
                m_SendBuf[32] = (byte)(_st.System_ID_us & 0xff);//SystemID 0xDE
                m_SendBuf[33] = (byte)((_st.System_ID_us >> 8) & 0xff);//SystemID 0xA1
                m_SendBuf[34] = (byte)(_st.Product_ID_us & 0xff);
                m_SendBuf[35] = (byte)((_st.Product_ID_us >> 8) & 0xff);

                var retsend = this.DirctSend(m_SendBuf, PacketLen_uc[0]);
                Ret = retsend;

                if (retsend != NORMAL)
                {
                    return Ret;
                }

                var retcmd = this.CmdRecv2(1);
                Ret = retcmd;

                if (Ret != NORMAL)
                {
                    if (Ret == 1)
                    {
                        Ret = 4;//シーケンスエラー
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;//アクノレッジエラー
                    }
                }

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
            MyThreadRelease();
            }
            return Ret;
        }

        /// <summary>
        /// Reads the UART settings with command 0x7F; the reply's data bytes 13 and 14 give the
        /// baud code and flow control.
        /// </summary>
        public int UART_Read_7F(ref byte _Baud, ref byte _Flow)
        {
            int Ret = NORMAL;
            byte[] dst = new byte[]{0xff, 0xff, 0xff ,0xff};
            byte[] src = new byte[]{0xff, 0xff, 0xff	,0xff};

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();

                this.ReadFlash();
                var getH001 = this.H001DevCmdSend(0x7F, (byte)m_SeqNo++, dst, src, 0);
                if (getH001 == ERROR)
                {
                    return ERROR;
                }
                var getack = this.CmdRecv2(1);
                Ret = getack;

                if (Ret == NORMAL)
                {
                    _Baud = m_RecvBuf[13];
                    _Flow = m_RecvBuf[14];
                }
                else
                {
                    if (Ret == 1)
                    {
                        Ret = 4;
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
                MyThreadRelease();
            }
            return Ret;
        }


        /// <summary>
        /// Writes the baud code and flow control with command 0x75. The length byte 0x0F is the
        /// 13-byte header plus these two bytes.
        /// </summary>
        public int UART_Write_75(byte _Baud, byte _Flow)
        {
            int Ret = NORMAL;
            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();
                this.ReadFlash();

                m_SendBuf[0] = 0x0F;
                m_SendBuf[1] = 0x5A;
                m_SendBuf[2] = 0x0F;
                m_SendBuf[3] = 0x75;
                m_SendBuf[4] = (byte)m_SeqNo++;
                m_SendBuf[5] = 0xff;
                m_SendBuf[6] = 0xff;
                m_SendBuf[7] = 0xff;
                m_SendBuf[8] = 0xff;
                m_SendBuf[9] = 0xff;
                m_SendBuf[10] = 0xff;
                m_SendBuf[11] = 0xff;
                m_SendBuf[12] = 0xff;
                m_SendBuf[13] = _Baud;
                m_SendBuf[14] = _Flow;

                var retsend = this.DirctSend(m_SendBuf, m_SendBuf[2]);
                Ret = retsend;

                if (retsend != NORMAL)
                {
                    return Ret;
                }

                var getack = this.CmdRecv2(1);
                Ret = getack;

                if (getack != NORMAL)
                {
                    if (Ret == 1)
                    {
                        Ret = 4;
                    }
                    if (Ret == 2)
                    {
                        Ret = 5;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
            }
            finally
            {
                MyThreadRelease();
            }
            return Ret;
        }
        #endregion

        #region "コマンド送信系"

        /// <summary>
        /// Sends a 16-byte inner frame that holds only a code and a destination; byte 5 is the
        /// rolling m_SeqNo. MakePacket adds length, header sum and CRC, and Send wraps the frame
        /// with the serial header addressed to _DstID. Returns 0, 1 when the port is closed, or -1
        /// on a failed write or exception. No reply is awaited.
        /// </summary>
        public int GeneralCommandSend(byte command_code, byte[] _DstID)
        {
            int ret = NORMAL;


            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();

                //コード指定のみ
                m_TmpBuf[0] = 0x55;
                m_TmpBuf[1] = 0xaa;
                m_TmpBuf[2] = 0x00;
                m_TmpBuf[3] = 0x00;
                m_TmpBuf[4] = command_code; 
                m_TmpBuf[5] = (byte)m_SeqNo++;
                m_TmpBuf[6] = 0x00;
                m_TmpBuf[7] = 0x00;
                m_TmpBuf[8] = _DstID[0];
                m_TmpBuf[9] = _DstID[1];
                m_TmpBuf[10] = _DstID[2];
                m_TmpBuf[11] = _DstID[3];
                m_TmpBuf[12] = 0x00;
       
                byte getLen = MakePacket(m_TmpBuf);

                int ret_int = Send(m_TmpBuf, getLen);
                ret = ret_int;

                if (ret != NORMAL)
                {
                    return ret;
                }


            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                ret = ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return ret;
        }

        /// <summary>
        /// Builds a 16-byte inner frame with code 0xD8, byte 5 fixed at 0x70, the sequence number
        /// in byte 6 and the channel choice in byte 12, then writes it with DirctSend, without the
        /// 13-byte serial header that Send adds. Returns the DirctSend result, or ERROR on an
        /// exception.
        /// </summary>
        public int CommandSend_d8(byte _ch_select, byte[] _DstID)
        {
            int ret = NORMAL;

            var PacketLen_uc = 0x10;

            try
            {
                if (m_PortOpen == false)
                {
                    return 1; //既にポートが閉じている
                }

                MyThreadLock();


                //コード指定のみ
                m_TmpBuf[0] = 0x55;
                m_TmpBuf[1] = 0xaa;
                m_TmpBuf[2] = (byte)PacketLen_uc;
                m_TmpBuf[3] = 0x00;
                m_TmpBuf[4] = 0xd8;
                m_TmpBuf[5] = 0x70;
                m_TmpBuf[6] = (byte)m_SeqNo++;
                m_TmpBuf[7] = 0x00;
                m_TmpBuf[8] = _DstID[0];
                m_TmpBuf[9] = _DstID[1];
                m_TmpBuf[10] = _DstID[2];
                m_TmpBuf[11] = _DstID[3];
                m_TmpBuf[12] = _ch_select;

                byte getLen = this.MakePacket(m_TmpBuf);

                int ret_int  = this.DirctSend(m_TmpBuf, getLen);
                ret = ret_int;

                if (ret != NORMAL)
                {
                    return ret;
                }

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                ret = ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return ret;
        }
        #endregion

        #region "バックアップファイル再現方法"

        //--------------------------------------------------------------------------
        // ファイルから仮想端子のCCPとラインの情報を再現する
        // Init_ioParamで端子名も再現する
        //
        //--------------------------------------------------------------------------
        public int MonitorFileRead(string _file_name_str)
        {
            // Rebuilds the virtual I/O tables from a backup file, then loads the terminal names
            // from the file with the same name and extension .jpn. Returns NORMAL, or ERROR with
            // the reason kept for GetLastError.
            byte[] _Datas = new byte[0x0800];

            try
            {
                MyThreadLock();

                if (File.Exists(_file_name_str) != true)
                {
                    throw new Exception("MonitorFileRead：指定されたバイナリーファイルはありません。");
                }

                string _FileName = Path.GetFileName(_file_name_str);

                //ファイル読み込み開始
                FileStream _oFile = new FileStream(_file_name_str, FileMode.Open, FileAccess.Read);
                int _FileSize = (int)_oFile.Length;

                //仮想
                this.Virtual_IO_Init();

                // Records follow each other: 0x55 0xAA, a length byte covering the whole record,
                // one more byte, then the body. The loop stops at the first other marker or when
                // the counted length is used up.
                while (_FileSize > 0)
                {
                    int _len = 4;
                    _oFile.Read(_Datas, 0, _len);

                    if (_Datas[0] == (byte)0x55 && _Datas[1] == (byte)0xAA)
                    {
                        _len = _Datas[2];
                        // The body is read into index 0, over the 4-byte header just read, so
                        // Set_Struct sees record byte 4 at Buf_cp[0]. Example: a record of length
                        // 0x50 leaves 76 bytes in _Datas[0..75].
                        _oFile.Read(_Datas, 0, _len - 4);
                        m_virtual_io.Set_Struct(_Datas);
                        _FileSize -= _len;
                    }
                    else
                    {
                        break;
                    }
                }

                //Tempを閉じる
                _oFile.Close();

                // Example: a.bin becomes a.jpn in the same folder.
                string tmpFileName = Path.ChangeExtension(_file_name_str, ".jpn");

                if (this.Init_ioParam(tmpFileName) != NORMAL)
                {
                    throw new Exception("MonitorFileRead：端子名ファイルの読み込みができませんでした。");
                }

                return NORMAL;

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                m_LastErrorMessage = ex.Message;
            }
            finally
            {
                MyThreadRelease();
            }
            return ERROR;
        }

        /* 機能		：IOパラメータ変数の格納											*/
        /* 引数		：端子名ファイル名												*/
        /* 帰値		：OK => 0 /NG => 1											*/
        private int Init_ioParam(string _FileName)
        {
            // Builds the terminal descriptions from the .jpn file, read as Shift_JIS, one line per
            // terminal: first SlotNum_uc*8 contact lines, then PortSize_uc*8 lines for each device
            // in order. Lines that do not split into exactly three comma fields leave their entry
            // at defaults, and fields 1 and 2 become the names. Returns 0, or 1 when the file is
            // missing or reading fails, for example when the file runs out of lines.
            int ret_i = 0;
            int i, j;
            int port, bit;
            if (!File.Exists(_FileName))
            {
                return (1);
            }

            StreamReader sr = new StreamReader(_FileName, Encoding.GetEncoding("shift_jis"));

            try
            {
                m_Cont_ioParam = null;
                m_TermMax = 0;
                m_Term_ioParam = null;

                //I/O を配列に格納
                m_Cont_ioParam = new ioParam_St[m_virtual_io.SlotNum_uc * 8];

                //子機の端子数を集計
                int termPorts = 0;
                // Devices are counted up to the first PortSize_uc of 0xFF, at most 32, and
                // m_TermMax keeps that count.
                for (i = 0; i < 32; i++)
                {
                    if (m_virtual_io.RfDeviceLink_st[i].PortSize_uc == 0xff)
                    {
                        break;
                    }
                    termPorts += m_virtual_io.RfDeviceLink_st[i].PortSize_uc;
                }
                m_TermMax = i;
                m_Term_ioParam = new ioParam_St[termPorts * 8];

                for (i = 0; i < m_virtual_io.SlotNum_uc * 8; i++)
                {

                    // Example: index 13 is port 1, bit 5, stored as the mask 0x20.
                    port = i / 8;
                    bit = i % 8;

                    {
                        String tmp;
                        tmp = sr.ReadLine();

                        string[] list;
                        list = tmp.Split(',');

                        //変数を格納できるかチェック
                        if (list.Length != 3)
                        {
                            // continue skips the rest of the iteration, so address, bit, direction
                            // and index stay zero for a malformed contact line.
                            continue;
                        }

                        m_Cont_ioParam[i]._CH1_DID_1 = m_virtual_io.Moinitor_CH1_ID_cp[0];
                        m_Cont_ioParam[i]._CH1_DID_2 = m_virtual_io.Moinitor_CH1_ID_cp[1];
                        m_Cont_ioParam[i]._CH1_DID_3 = m_virtual_io.Moinitor_CH1_ID_cp[2];
                        m_Cont_ioParam[i]._CH1_DID_4 = m_virtual_io.Moinitor_CH1_ID_cp[3];

                        m_Cont_ioParam[i]._CH2_DID_1 = m_virtual_io.Moinitor_CH2_ID_cp[0];
                        m_Cont_ioParam[i]._CH2_DID_2 = m_virtual_io.Moinitor_CH2_ID_cp[1];
                        m_Cont_ioParam[i]._CH2_DID_3 = m_virtual_io.Moinitor_CH2_ID_cp[2];
                        m_Cont_ioParam[i]._CH2_DID_4 = m_virtual_io.Moinitor_CH2_ID_cp[3];

                        m_Cont_ioParam[i]._PartsNo = 0;            /* available only Parent */

                        //端子名ファイルの内容をコピー
                        m_Cont_ioParam[i]._EquipName = list[1];
                        m_Cont_ioParam[i]._TermName = list[2];
                    }

                    m_Cont_ioParam[i]._Address = (byte)port;
                    m_Cont_ioParam[i]._Bit = (byte)(1 << bit);
                    // The direction comes from the dongle's own port-direction table; a clear bit
                    // yields _Direction 1 and a set bit 0.
                    if ((m_virtual_io.IIC_PortDir_st[port].Dir_uc & (1 << bit)) == 0)
                    {
                        m_Cont_ioParam[i]._Direction = 1;
                    }
                    else
                    {
                        m_Cont_ioParam[i]._Direction = 0;
                    }

                    m_Cont_ioParam[i]._PortNo = (byte)i;
                }

                //TermにIO関係格納
                int cnt = 0;
                for (i = 0; i < m_TermMax; i++)
                {
                    // cnt numbers terminal lines across all devices and advances for skipped lines
                    // too, keeping the entries aligned with the file.
                    for (j = 0; j < m_virtual_io.RfDeviceLink_st[i].PortSize_uc * 8; j++, cnt++)
                    {
                        port = j / 8;
                        bit = j % 8;


                        {
                            String tmp;
                            tmp = sr.ReadLine();

                            string[] list;
                            list = tmp.Split(',');

                            //変数を格納できるかチェック
                            if (list.Length != 3)
                            {
                                continue;
                            }


                            m_Term_ioParam[cnt]._CH1_DID_1 = m_virtual_io.Term_CH1_DeviceID[i, 0];
                            m_Term_ioParam[cnt]._CH1_DID_2 = m_virtual_io.Term_CH1_DeviceID[i, 1];
                            m_Term_ioParam[cnt]._CH1_DID_3 = m_virtual_io.Term_CH1_DeviceID[i, 2];
                            m_Term_ioParam[cnt]._CH1_DID_4 = m_virtual_io.Term_CH1_DeviceID[i, 3];

                            m_Term_ioParam[cnt]._CH2_DID_1 = m_virtual_io.Term_CH2_DeviceID[i, 0];
                            m_Term_ioParam[cnt]._CH2_DID_2 = m_virtual_io.Term_CH2_DeviceID[i, 1];
                            m_Term_ioParam[cnt]._CH2_DID_3 = m_virtual_io.Term_CH2_DeviceID[i, 2];
                            m_Term_ioParam[cnt]._CH2_DID_4 = m_virtual_io.Term_CH2_DeviceID[i, 3];

                            m_Term_ioParam[cnt]._PartsNo = (byte)i;            /* available only Parent */

                            m_Term_ioParam[cnt]._EquipName = list[1];
                            m_Term_ioParam[cnt]._TermName = list[2];

                            m_Term_ioParam[cnt]._Address = (byte)port;
                            m_Term_ioParam[cnt]._Bit = (byte)(1 << bit);
                            if ((m_virtual_io.Monitor_IIC_PortDir_st[i, port].Dir_uc & (1 << bit)) == 0)
                            {
                                m_Term_ioParam[cnt]._Direction = 1;
                            }
                            else
                            {
                                m_Term_ioParam[cnt]._Direction = 0;
                            }

                            m_Term_ioParam[cnt]._PortNo = (byte)cnt;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ret_i = 1;
                m_LastErrorMessage = ex.Message;
            }
            finally
            {

                if (sr != null)
                {
                    sr.Dispose();
                }
            }
            return ret_i;
        }

        #endregion



        //--------------------------------------------------------------------------
        //■　IF内部で受け継ぐパブリック関数
        //--------------------------------------------------------------------------
        public int Open(int _RotSw, byte _Power, byte _CS_Mode ,int _DnglNo =1 )
        {
            // Finds the dongle among Plug and Play devices through WMI and opens it at 115200 baud
            // without parity. It reads the module settings, changes channel, power, RF rate,
            // carrier-sense mode and system ID, and writes them back. It then wires Transmit and
            // Virtual_IO to this object and starts the receive thread. The first device whose name
            // contains the adapter string is used, and ERROR is returned if none does.
            try
            {


                if (WorkThread != null)
                {
                    if (WorkThread.IsAlive == true)
                    {
                        WorkThread.Abort();
                        while (WorkThread.IsAlive == true)
                        {
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                }

                // Held for the whole setup. The nested Close and module commands take and release
                // the same lock.
                MyThreadLock();
                if (m_ComPort != null)
                {
                    this.Close();
                    m_transmit.Transmit_UnInit2();
                    m_virtual_io.Virtual_IO_UnInit2();

                }

                ManagementClass MgtClass;
                MgtClass = new ManagementClass("Win32_PnPEntity");
                try
                {
                    foreach (ManagementObject ManageObj in MgtClass.GetInstances())
                    {
                        string _sCaption = (string)ManageObj.GetPropertyValue("Name");
                        if (_sCaption == null)
                        {
                            continue;
                        }
                        else if (_sCaption.IndexOf("(COM") != -1)
                        {
                            string _sCOM;
                            try
                            {
                                // Takes the text between the '(' and the next ')'. For example,
                                // "USB Serial Port (COM4)" gives "COM4". A name without a closing
                                // parenthesis is skipped.
                                int _iCOM = _sCaption.IndexOf("(COM");
                                _iCOM = _iCOM + 1;
                                int _iCOM2 = _sCaption.IndexOf(")", _iCOM);
                                if (_iCOM2 == -1)
                                {
                                    continue;
                                }
                                _sCOM = _sCaption.Substring(_iCOM, _iCOM2 - _iCOM);
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            WriteLine(_sCaption + "," + _sCOM);
                            if (_sCaption.IndexOf("Silicon Labs CP210x") != -1)
                            {

                                //cp210のときはどこでもヒット
                                this.Close();
                                
                                if (this.Open(_sCOM, 115200, System.IO.Ports.Parity.None) == ERROR)
                                {
                                    throw new Exception("Open：COMポートのオープン失敗しました。");
                                }

                                //設定読み込み
                                if (this.SettingModuleRead_29(ref SetMod_St) != NORMAL) {
                                    throw new Exception("Open：モジュール設定読出しに失敗しました");
                                }

                                //ChをJPから変更する
                                SetMod_St.Channel_by = (byte)(_RotSw + 33);
                                if (_Power == 0)
                                {
                                    SetMod_St.Power_by = 0x02;//10mW
                                }
                                else
                                {
                                    SetMod_St.Power_by = 0x03;//20mW
                                }

                                SetMod_St.RF_Baud_by = 0x07;
                                // Because the second test has its own else, only _CS_Mode 1
                                // selects 0x5 and every other value ends with 0x1.
                                if (_CS_Mode == 0)
                                {
                                    SetMod_St.CS_Mode_by = 0x1;//CS3500
                                }
                                if (_CS_Mode == 1)
                                {
                                    SetMod_St.CS_Mode_by = 0x5;//非CS500
                                }
                                else
                                {
                                    SetMod_St.CS_Mode_by = 0x1;//CS3500
                                }

                                // Packs SystemID low byte first, giving 0xA1DE.
                                SetMod_St.System_ID_us = (ushort)((SystemID[1] << 8) | (SystemID[0]));

                                //モジュール設定
                                if (this.SettingModuleWrite_2A(SetMod_St) != NORMAL) {
                                    throw new Exception("Open：モジュール設定書込みに失敗しました。");	//#0001 
                                }
                                // Transmit_Init2 runs first, so Transmit already holds the
                                // Virtual_IO device array when Virtual_IO_Init2 refills it.
                                m_transmit.Transmit_Init2(this, m_ComPort, m_virtual_io);
                                m_virtual_io.Virtual_IO_Init2(this, m_transmit);

                                // A new Thread object is created whenever the old one is not
                                // running, because a finished thread cannot be started again.
                                if (WorkThread == null)
                                {
                                    WorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(RecvThread));
                                }
                                else if (WorkThread.IsAlive == false)
                                {
                                    WorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(RecvThread));
                                }

                                WorkThread.Start();

                                // The monitor ring starts empty for the new session.
                                m_IoDataStockRdPnt = 0;
                                m_IoDataStockWrPnt = 0;

                                return NORMAL;
                            }
                        }

                    }
                }
                finally
                {
                    ((IDisposable)MgtClass).Dispose();
                }

            }
            catch (Exception ex)
            {
                WriteLine(ex.Message);
                if (m_ComPort != null)
                {
                    try
                    {
                        m_ComPort.Dispose();
                        m_ComPort = null;
                    }
                    catch (Exception ee)
                    {
                        WriteLine(ee.Message);
                    }
                }
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            // Reached when no device name matched.
            return ERROR;
        }

        //エラーメッセージ取得
        public string GetLastError()
        {
            string GetMessage = m_LastErrorMessage;
            return GetMessage;
        }

        //接点I/O、端子状態取得
        public int GetContIO(int _PortNum, ref int _State)
        {
            // Terminal numbers are 1-based, from 1 to 240. Returns NORMAL with _State 0 or 1, or
            // ERROR with a message for GetLastError.
            int Ret = GetIO_Sub(_PortNum, ref _State, 0);
            return Ret;
        }

        public int GetTermIO(int _PortNum, ref int _State)
        {
            int Ret = GetIO_Sub(_PortNum, ref _State, 1);
            return Ret;
        }

        //I/O掃除の下請け
        private int GetIO_Sub(int _PortNum, ref int _State, int _Kind)
        {
            byte[] tmpdata = new byte[MAX_IO_AREA_C];
            byte[] tmpdata2 = new byte[MAX_IO_AREA_C];

            byte e2_bank;

            try
            {
                MyThreadLock();

                if (!(1 <= _PortNum && _PortNum <= IO_MAX_C))
                {
                    if (_Kind == 0)
                    {
                        throw new Exception("GetContIO：ポート数が範囲外です。");
                    }
                    else
                    {
                        throw new Exception("GetTermIO：ポート数が範囲外です。");
                    }
                }


                int port, bit;
                // Example: terminal 10 is port 1, bit 1 (mask 0x02).
                port = ((_PortNum - 1) / (int)MAX_IO_BIT_C);
                bit = ((_PortNum - 1) % (int)MAX_IO_BIT_C);

                // Contacts read the first 0x40 group. Terminals read the OR of the two terminal
                // groups, so a bit set in either group reads as 1.
                if (_Kind == 0) //接点IO
                {
                    e2_bank = m_virtual_io.Com40_1_Data_byte[port];
                }
                else
                {
                    e2_bank = (byte)(m_virtual_io.Com40_2_Data_byte[port] | m_virtual_io.Com40_3_Data_byte[port]);
                }

                byte tmp_byte;
                tmp_byte = (byte)(e2_bank & (1 << bit));
                if (tmp_byte != 0)
                {
                    _State = 1;
                }
                else
                {
                    _State = 0;
                }
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return NORMAL;
        }

        //接点I/O監視開始
        public int IO_MonitorStart(MonitorStart_St _St)
        {
            // Sends request 0xD0 to the given device as a 16-byte frame: header sum in byte 7,
            // device ID at 8..11 (which Send also uses as the destination) and the CRC of bytes
            // 0..13. On success, marks I/O monitoring active and records the ID so that 0x40 and
            // 0x48 frames from it are accepted.
            int RetInt = NORMAL;
            byte[] getid = new byte[4];

            try
            {
                MyThreadLock();

                //生成元で64h -> 48hに置き換わってた
                _St._MessageID = 0xD0;
                m_TmpBuf[0] = 0x55;
                m_TmpBuf[1] = 0xAA;
                m_TmpBuf[2] = 16;
                m_TmpBuf[3] = 0x00;
                m_TmpBuf[4] = _St._MessageID;
                int idx = (int)m_SeqNo++;
                m_TmpBuf[5] = (byte)idx;
                m_TmpBuf[6] = 0x00;
                // The header sum is computed inline by the same rule as MakePacket, and the cast
                // keeps its low 8 bits.
                m_TmpBuf[7] = (byte)(m_TmpBuf[0] + m_TmpBuf[1] + m_TmpBuf[2] + m_TmpBuf[3]
                    + m_TmpBuf[4] + m_TmpBuf[5] + m_TmpBuf[6]);
                m_TmpBuf[8] = _St._DeviceID[0];
                m_TmpBuf[9] = _St._DeviceID[1];
                m_TmpBuf[10] = _St._DeviceID[2];
                m_TmpBuf[11] = _St._DeviceID[3];
                m_TmpBuf[12] = 0x00;
                m_TmpBuf[13] = 0x00;

                UInt16 crc = calc_crc(m_TmpBuf, 14);
                m_TmpBuf[14] = (byte)(crc & 0x00ff);
                m_TmpBuf[15] = (byte)((crc & 0xff00) >> 8);

                int getRet = Send(m_TmpBuf, 16);

                RetInt = getRet;
                if (getRet != NORMAL)//失敗
                {
                    m_IoMonStatus = 0;
                    throw new Exception("IO_MonitorStart：送信に失敗しました。");
                }
                m_IoMonStatus = 1; //監視動作中
                m_virtual_io.MonitorDstID_cp[0] = _St._DeviceID[0];
                m_virtual_io.MonitorDstID_cp[1] = _St._DeviceID[1];
                m_virtual_io.MonitorDstID_cp[2] = _St._DeviceID[2];
                m_virtual_io.MonitorDstID_cp[3] = _St._DeviceID[3];

            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                RetInt = ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return RetInt;
        }

        //接点I/O停止
        public void IO_MonitorStop()
        {
            m_IoMonStatus = 0;
        }

        //AD監視開始
        public int AD_MonitorStart(Com_Mon_AD_St obj)
        {
            // Sends request 0xC8 as a 25-byte frame: channel at 12, eight time bytes at 13..20,
            // two zero bytes, and the CRC of bytes 0..22 at 23..24. Only m_AdMonStatus is set
            // here; the monitored ID is left as IO_MonitorStart stored it.
            int RetInt = NORMAL;
            byte[] getid = new byte[4];

            try
            {
                MyThreadLock();

                obj._MessageID = 0xC8;
                m_TmpBuf[0] = 0x55;
                m_TmpBuf[1] = 0xAA;
                m_TmpBuf[2] = 25; //最終的なバイト配列の長さ
                m_TmpBuf[3] = 0x00;
                m_TmpBuf[4] = obj._MessageID;
                int idx = (int)m_SeqNo++;
                m_TmpBuf[5] = (byte)idx; //メッセージNo
                m_TmpBuf[6] = 0x00;
                m_TmpBuf[7] = (byte)(m_TmpBuf[0] + m_TmpBuf[1] + m_TmpBuf[2] + m_TmpBuf[3]
           + m_TmpBuf[4] + m_TmpBuf[5] + m_TmpBuf[6]);
                m_TmpBuf[8] = obj._DeviceID[0];
                m_TmpBuf[9] = obj._DeviceID[1];
                m_TmpBuf[10] = obj._DeviceID[2];
                m_TmpBuf[11] = obj._DeviceID[3];
                m_TmpBuf[12] = obj._Ch;       //VIA
                m_TmpBuf[13] = obj._Time[0];  //リトリガ
                m_TmpBuf[14] = obj._Time[1];  //リトリガ
                m_TmpBuf[15] = obj._Time[2];  //リトリガ
                m_TmpBuf[16] = obj._Time[3];  //リトリガ
                m_TmpBuf[17] = obj._Time[4];  //リトリガ
                m_TmpBuf[18] = obj._Time[5];  //リトリガ
                m_TmpBuf[19] = obj._Time[6];  //リトリガ
                m_TmpBuf[20] = obj._Time[7];  //リトリガ
                m_TmpBuf[21] = 0x00;  //予備
                m_TmpBuf[22] = 0x00;  //予備

                //CRC計算
                UInt16 crc = calc_crc(m_TmpBuf, 23);
                m_TmpBuf[23] = (byte)(crc & 0x00ff);
                m_TmpBuf[24] = (byte)((crc & 0xff00) >> 8);

                //生データ送信開始
                int getRet = Send(m_TmpBuf, 25); //最終的なバイト配列の長さ

                RetInt = getRet;
                if (getRet != NORMAL)//失敗
                {
                    m_AdMonStatus = 0;
                    throw new Exception("AD_MonitorStart：送信に失敗しました。");
                }

                m_AdMonStatus = 1; //監視動作中

            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                RetInt = ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return RetInt;
        }

        public void AdMonStop()
        {
            m_AdMonStatus = 0;
        }

        /// <summary>
        /// Returns the oldest unread 0x40 record in the ring and leaves earlier records of other
        /// codes in place. _ContIO gets the contact group and _TermIO the OR of both terminal
        /// groups, each byte inverted; a group missing from the flags reads as zero. Returns
        /// NORMAL, 1 when no 0x40 record is waiting, or ERROR. Both arrays need 30 bytes and are
        /// zeroed first.
        /// </summary>
        public int IO_Read(byte[] _ContIO, byte[] _TermIO)
        {
            int WrPnt;
            int RdPnt;
            int DataExistFlg = 0;
            int Ret = 1;
            byte[] Work = new byte[STK_LEN];

            WrPnt = m_IoDataStockWrPnt;
            RdPnt = m_IoDataStockRdPnt;

            try
            {
                MyThreadLock();

                //出力データ初期化
                for (int i = 0; i < MAX_IO_AREA_C; i++)
                {
                    _ContIO[i] = 0; //接点
                    _TermIO[i] = 0; //端子
                }

                //未参照ポインタ検索
                while (RdPnt != WrPnt)
                {
                    // Byte 4 of a stocked frame is its code.
                    if (m_IoDataStock[RdPnt, 4] == (byte)0x40)
                    {
                        DataExistFlg = 1;
                        break;
                    }

                    RdPnt++;
                    if (RdPnt >= STK_MAX)
                        RdPnt = 0;
                }

                //データセット
                if (DataExistFlg == 1)
                {
                    int len = m_IoDataStock[RdPnt, 2];
                    byte reg = m_IoDataStock[RdPnt, 18];

                    byte Group = 0;
                    byte ack = 0;

                    if ((reg & 1) == 1)
                    {
                        //接点IO
                        for (int i = 0; i < MAX_IO_AREA_C; i++)
                        {
                            // Work keeps the three groups in fixed 30-byte slots (contacts,
                            // terminal group 1, terminal group 2), while the stock packs the
                            // present groups without gaps. Group tracks the source position and
                            // ack the slot. Example: flags 0x09 read contacts from byte 19 and
                            // terminal group 2 from byte 49 into slot 2.
                            Work[ack * MAX_IO_AREA_C + i] = (byte)~m_IoDataStock[RdPnt, 19 + Group * MAX_IO_AREA_C + i];
                        }
                        Group++;
                    }

                    ack++;

                    if ((reg & 4) == 4)
                    {
                        //端子IO1
                        for (int i = 0; i < MAX_IO_AREA_C; i++)
                        {
                            Work[ack * MAX_IO_AREA_C + i] = (byte)~m_IoDataStock[RdPnt, 19 + (Group * MAX_IO_AREA_C) + i];
                        }
                        Group++;
                    }

                    ack++;

                    if ((reg & 8) == 8)
                    {
                        //端子IO2
                        for (int i = 0; i < MAX_IO_AREA_C; i++)
                        {
                            Work[ack * MAX_IO_AREA_C + i] = (byte)~m_IoDataStock[RdPnt, 19 + Group * MAX_IO_AREA_C + i];
                        }
                        Group++;
                    }


                    // Zeroing the record, byte 0 included, marks it as consumed;
                    // NextReadPointorSet skips zeroed slots.
                    for (int i = 0; i < len; i++)
                    {
                        m_IoDataStock[RdPnt, i] = 0;
                    }

                    for (int i = 0; i < MAX_IO_AREA_C; i++)
                    {
                        _ContIO[i] = Work[i];         //接点
                    }

                    for (int i = 0; i < MAX_IO_AREA_C; i++)
                    {
                        _TermIO[i] = (byte)(Work[MAX_IO_AREA_C + i] | Work[(MAX_IO_AREA_C * 2) + i]);    //端子
                    }

                    //未参照ポインタセット
                    if (RdPnt == m_IoDataStockRdPnt)
                    {
                        // The shared read index moves only when the consumed record was at its
                        // head. A record found further on is just zeroed and skipped later.
                        m_IoDataStockRdPnt++;
                        if (m_IoDataStockRdPnt >= STK_MAX)
                        {
                            m_IoDataStockRdPnt = 0;
                        }
                    }

                    NextReadPointorSet();
                    Ret = NORMAL;
                }

            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return Ret;
        }

        /// <summary>
        /// Works like IO_Read for 0x48 records. Four values are built big-endian from bytes 19..26,
        /// using each whole first byte as the high part, and eight bytes from 27..34 go into _Date.
        /// Returns NORMAL, or ERROR when no record is waiting or on an exception.
        /// </summary>
        public int AD_Read(short[] _Ad, byte[] _Date)
        {
            int WrPnt;
            int RdPnt;
            int DataExistFlg = 0;
            int Ret = ERROR;
            byte[] Work = new byte[STK_LEN];

            WrPnt = m_IoDataStockWrPnt;
            RdPnt = m_IoDataStockRdPnt;

            try
            {
                MyThreadLock();

                //出力データ初期化
                for (int i = 0; i < 4; i++)
                {
                    _Ad[i] = 0;
                }

                //未参照ポインタ検索
                while (RdPnt != WrPnt)
                {
                    if (m_IoDataStock[RdPnt, 4] == (byte)0x48)
                    {
                        DataExistFlg = 1;
                        break;
                    }

                    RdPnt++;
                    if (RdPnt >= STK_MAX)
                        RdPnt = 0;
                }

                
                //データセット
                if (DataExistFlg == 1)
                {
                    int len = m_IoDataStock[RdPnt, 2];
                    byte reg = m_IoDataStock[RdPnt, 18];
                    _Ad[0] = (short)((m_IoDataStock[RdPnt, 19] << 8) | m_IoDataStock[RdPnt, 20]);
                    _Ad[1] = (short)((m_IoDataStock[RdPnt, 21] << 8) | m_IoDataStock[RdPnt, 22]);
                    _Ad[2] = (short)((m_IoDataStock[RdPnt, 23] << 8) | m_IoDataStock[RdPnt, 24]);
                    _Ad[3] = (short)((m_IoDataStock[RdPnt, 25] << 8) | m_IoDataStock[RdPnt, 26]);

                    for (int i = 0; i < 8; i++)
                    {
                        _Date[i] = (byte)m_IoDataStock[RdPnt, 27 + i];
                    }


                    for (int i = 0; i < len; i++)
                    {
                        m_IoDataStock[RdPnt, i] = 0;
                    }

                    //未参照ポインタセット
                    if (RdPnt == m_IoDataStockRdPnt)
                    {
                        m_IoDataStockRdPnt++;
                        if (m_IoDataStockRdPnt >= STK_MAX)
                        {
                            m_IoDataStockRdPnt = 0;
                        }
                    }

                    NextReadPointorSet();

                    Ret = NORMAL;
                }


            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
                MyThreadRelease();
            }
            return Ret;
        }

        //未参照ポインタセット
        private void NextReadPointorSet() //削除しない　物理層のポインタ
        {
            // Advances the read index over consumed (zeroed) slots until it reaches an unread
            // record or the write index.
            while (m_IoDataStockRdPnt != m_IoDataStockWrPnt)
            {
                if (m_IoDataStock[m_IoDataStockRdPnt, 0] != 0)
                {
                    break;
                }
                m_IoDataStockRdPnt++;
                if (m_IoDataStockRdPnt >= STK_MAX)
                {
                    m_IoDataStockRdPnt = 0;
                }
            }
        }

        //Dx920ドングル等のデバイス接続状態を取得する
        public void GetDongleState(ref int _Com, ref int _IoMon, ref int _AdMon) //デバイス接続状態
        {
            try
            {
                if (m_PortOpen == true)
                {
                    _Com = 1;
                }
                else
                {
                    _Com = 0;
                }
                _IoMon = m_IoMonStatus;  // IOモニター状態の取得
                _AdMon = m_AdMonStatus;  // ADモニター状態の取得
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return;
            }
            finally
            {
            }
        }

        //接点IOポイント数取得
        public int GetContIOMax(ref int _ioN)
        {
            try
            {
                // Eight contact terminals per control slot loaded from record 0x30.
                _ioN = (int)m_virtual_io.SlotNum_uc * (int)MAX_IO_BIT_C;
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
            }
            return NORMAL;
        }

        //端子状態格納関数
        public int GetContIOParam(int _PortNo, ref ioParam_St _St)
        {
            int _ioN = 0;
            try
            {
                // Valid numbers are 1..SlotNum_uc*8. m_Cont_ioParam must have been built by
                // MonitorFileRead; otherwise the access throws and ERROR is returned.
                _ioN = (int)m_virtual_io.SlotNum_uc * (int)MAX_IO_BIT_C;

                if (!(1 <= _PortNo && _ioN >= _PortNo))
                {
                    throw new Exception("GetContIOParam：ポート番号が範囲外です。");
                }

                int _Port = (_PortNo - 1);
                _St._CH1_DID_1 = m_Cont_ioParam[_Port]._CH1_DID_1;
                _St._CH1_DID_2 = m_Cont_ioParam[_Port]._CH1_DID_2;
                _St._CH1_DID_3 = m_Cont_ioParam[_Port]._CH1_DID_3;
                _St._CH1_DID_4 = m_Cont_ioParam[_Port]._CH1_DID_4;
                _St._CH2_DID_1 = m_Cont_ioParam[_Port]._CH2_DID_1;
                _St._CH2_DID_2 = m_Cont_ioParam[_Port]._CH2_DID_2;
                _St._CH2_DID_3 = m_Cont_ioParam[_Port]._CH2_DID_3;
                _St._CH2_DID_4 = m_Cont_ioParam[_Port]._CH2_DID_4;
                _St._PartsNo = m_Cont_ioParam[_Port]._PartsNo;
                _St._EquipName = m_Cont_ioParam[_Port]._EquipName;
                _St._TermName = m_Cont_ioParam[_Port]._TermName;
                _St._Address = m_Cont_ioParam[_Port]._Address;
                _St._Bit = m_Cont_ioParam[_Port]._Bit;
                _St._Direction = m_Cont_ioParam[_Port]._Direction;
                _St._PortNo = (byte)(m_Cont_ioParam[_Port]._PortNo + 1);  // 格納時に+1する
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
            }

            return NORMAL;
        }

        //アロケーションMax取得
        public int GetTermMax(ref int _TermNo)
        {
            try
            {
                _TermNo = m_TermMax;
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
            }
            return NORMAL;
        }

        //端子状態ポイント数取得
        public int GetTermIOMax(ref int _IoNo)
        {
            try
            {
                // Throws, and so returns ERROR, while no terminal name file has been loaded.
                _IoNo = m_Term_ioParam.Length;
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
            }
            return NORMAL;
        }

        //端子状態格納関数
        public int GetTermIOParam(int _PortNo, ref  ioParam_St _St)
        {
            int _ioN = 0;
            try
            {
                _ioN = (int)m_Term_ioParam.Length;
                if (!(1 <= _PortNo && _ioN >= _PortNo))
                {
                    throw new Exception("GetTermIOParam：ポート番号が範囲外です。");
                }

                int _Port = (_PortNo - 1);
                _St._CH1_DID_1 = m_Term_ioParam[_Port]._CH1_DID_1;
                _St._CH1_DID_2 = m_Term_ioParam[_Port]._CH1_DID_2;
                _St._CH1_DID_3 = m_Term_ioParam[_Port]._CH1_DID_3;
                _St._CH1_DID_4 = m_Term_ioParam[_Port]._CH1_DID_4;
                _St._CH2_DID_1 = m_Term_ioParam[_Port]._CH2_DID_1;
                _St._CH2_DID_2 = m_Term_ioParam[_Port]._CH2_DID_2;
                _St._CH2_DID_3 = m_Term_ioParam[_Port]._CH2_DID_3;
                _St._CH2_DID_4 = m_Term_ioParam[_Port]._CH2_DID_4;
                _St._PartsNo = m_Term_ioParam[_Port]._PartsNo;
                _St._EquipName = m_Term_ioParam[_Port]._EquipName;
                _St._TermName = m_Term_ioParam[_Port]._TermName;
                _St._Address = m_Term_ioParam[_Port]._Address;
                _St._Bit = m_Term_ioParam[_Port]._Bit;
                _St._Direction = m_Term_ioParam[_Port]._Direction;
                _St._PortNo = (byte)(m_Term_ioParam[_Port]._PortNo + 1); // 格納時に+1する
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return ERROR;
            }
            finally
            {
            }

            return NORMAL;
        }

        /// <summary>
        /// スレッドの受信処理
        /// </summary>
        public void RecvThread()
        {
            // Loops on the worker thread until the port is closed. Under the writer lock it lets
            // Transmit read and process at most one frame, then sleeps 20 ms. The lock is released
            // in finally, so an abort from Close does not leave it held.
            while (WorkThread.IsAlive)
            {
                MyThreadLock();
                try
                {
                    //トランスポートの受信処理
                    if (m_PortOpen == true)
                    {
                        //IO状態変化収集
                        m_transmit.Trs_ReciveCommand();
                    }
                }
                finally
                {
                    MyThreadRelease();
                }
                // Checked outside the lock, so a Close that ran meanwhile ends the loop after the
                // current pass.
                if (m_PortOpen == false)
                {
                    break;
                }
                System.Threading.Thread.Sleep(20);
            }

        }

        /// <summary>
        /// 参照画面用データ保存関数
        /// </summary>
        /// <param name="_Data"></param>
        public void DataStock(byte[] _Data)
        {
            // Appends a received frame to the 100-slot ring for IO_Read and AD_Read, copying as
            // many bytes as its length byte 2 says. A 0x40 frame whose group data, from byte 19 up
            // to the CRC, equals that of the last stored frame is skipped, so only changes are
            // stocked. When the write reaches the read index, the oldest record is dropped by
            // moving the read index on.
            int wp = m_IoDataStockWrPnt;
            int work = wp;
            int rp = m_IoDataStockRdPnt;
            int len = _Data[2];

            int cmp = 0;

            try
            {

                if (_Data[4] == 0x40)
                {
                    int pt = 19;
                    // Example: length 80 compares bytes 19..77, 59 bytes, leaving out the two CRC
                    // bytes.
                    int cnt = len - pt - 2;     //全グループのデータ（CRCを除く）
                    cmp = 0;
                    for (int i = 0; i < cnt; i++)
                    {
                        if (m_CmpData[i + pt] != _Data[i + pt])
                        {
                            cmp = 1;
                            break;
                        }
                    }
                    if (cmp == 0)
                    {
                        return;
                    }
                }

                // m_CmpData is overwritten by every stored frame, so a 0x40 frame is compared with
                // whatever was stored last, of any code.
                for (int i = 0; i < len; i++)
                {
                    m_CmpData[i] = _Data[i];
                    m_IoDataStock[m_IoDataStockWrPnt, i] = _Data[i];
                }

                m_IoDataStockWrPnt++;
                if (m_IoDataStockWrPnt >= STK_MAX)
                {
                    m_IoDataStockWrPnt = 0;
                }

                if (m_IoDataStockRdPnt == m_IoDataStockWrPnt)
                {
                    len = m_IoDataStock[m_IoDataStockRdPnt, 3];
                    for (int i = 0; i < len; i++)
                    {
                        m_IoDataStock[m_IoDataStockRdPnt, i] = 0;
                    }

                    //次の未参照が出せるように先頭を読み出した事にする。
                    m_IoDataStockRdPnt++;
                    if (m_IoDataStockRdPnt >= STK_MAX)
                    {
                        m_IoDataStockRdPnt = 0;
                    }

                    // Then skips slots that IO_Read or AD_Read have already consumed.
                    while (m_IoDataStockRdPnt != m_IoDataStockWrPnt)
                    {
                        if (m_IoDataStock[m_IoDataStockRdPnt, 0] != 0)
                        {
                            break;
                        }
                        m_IoDataStockRdPnt++;
                        if (m_IoDataStockRdPnt >= STK_MAX)
                        {
                            m_IoDataStockRdPnt = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                return;
            }
            finally
            {
            }
        }


    }
}
