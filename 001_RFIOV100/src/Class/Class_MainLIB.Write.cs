/*
 * Builds the command 0x33 and 0x34 wiring-link messages for a controller, then either sends them
 * to the device or only writes them to a binary log file. FEVent_Cmd33_34_Sub reads the wiring
 * rows from the design table and finds the device that owns each end of a link. It keeps only the
 * links that match the command, packs each one into 6 bytes, and splits the packed entries into
 * 93-byte frames of 12 entries each. Every frame reuses the shared m_SendBuf and m_SeqNo, and in
 * send mode each frame must be acknowledged before the next one goes out.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace RFIO_V100.Class
{
    partial class Class_MainLIB
    {
        /***************************************/
        /* 装置への書込み(Form_00310)				*/
        /***************************************/
        public int FEVent_DataLog_Prc1()
        {
            string Fname = "";
            // Calls mode 1 with an empty name; Fname is passed by ref, but whatever the callee
            // puts there is not used here.
            return FEvent_DataLog_Prc2Sub(1, ref Fname);
        }

        /*******************/
        /* コマンド33/34		*/
        /*******************/
        //33:制御機の入力 → 制御機／端末機の出力 (InAdr,InBit,JoinRFIO,JoinAdr,JoinBit,OutType)
        //34:端末機の入力 → 制御機の出力 (RFDevNo,RFInAdr,RFInBit,OutAdr,OutBit,OutType)
        //宛先は制御機、１メッセージ６バイト×１２件、最後のメッセージは番号＋128、空きは0xFF
        public short FEVent_Cmd33_34_Sub(byte _Cmd, DataGridView _dgv, uint _used, string _Filename)
        {
            // The 93-byte frame is laid out as follows: bytes 0-7 are the header, 8-11 the unit
            // ID, 12 is zero, 13-17 stay 0xFF, 18 is the frame number, 19-90 hold 72 entry bytes
            // and 91-92 hold the CRC.
            short size = 93; /* メッセージサイズ */
            byte[] tmpbuf = new byte[4];
            // Holds up to 240 entries of 6 bytes; the loop below stops at 240, which caps the
            // output at 20 frames.
            byte[] Entry = new byte[240 * 6];
            int EntryCnt = 0;
            DataView dvDestTable = null;
            DataView dvInTable = null;
            DataView dvOutTable = null;

            try
            {
                // Column 1 of the first grid row is the controller's registration ID, and each
                // link end is compared against it.
                uint SeiId = System.Convert.ToUInt32(_dgv.Rows[0].Cells[1].Value);

                //配線データ（信号元 OPTION3_STR → 伝達先 相手端子）
                string SearchNameString = "配線設計_登録ID = '0' AND 型名 <> '*' AND 型名 <> '!'";
                // A failed search returns 0 at once and sends nothing; the two lookups inside the
                // loop behave the same way.
                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", SearchNameString, ref dvDestTable) == 0)
                {
                    return (0);
                }

                for (int loop = 0; loop < dvDestTable.Count && EntryCnt < 240; loop++)
                {
                    // OPTION3_STR holds the MYNO of the signal source and 相手端子 the MYNO of the
                    // destination; searching rows with a nonzero ID finds the device that owns
                    // each of them.
                    SearchNameString = "配線設計_登録ID <> '0' AND MYNO = " +
                                        System.Convert.ToUInt32(dvDestTable[loop]["OPTION3_STR"]);
                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", SearchNameString, ref dvInTable) == 0)
                    {
                        return (0);
                    }
                    SearchNameString = "配線設計_登録ID <> '0' AND MYNO = " +
                                        System.Convert.ToUInt32(dvDestTable[loop]["相手端子"]);
                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", SearchNameString, ref dvOutTable) == 0)
                    {
                        return (0);
                    }
                    // A link with either end missing is skipped without a message.
                    if (dvInTable.Count == 0 || dvOutTable.Count == 0)
                    {
                        continue;
                    }

                    uint InId = System.Convert.ToUInt32(dvInTable[0]["配線設計_登録ID"]);
                    uint OutId = System.Convert.ToUInt32(dvOutTable[0]["配線設計_登録ID"]);

                    //33は制御機の入力から、34は端末機の入力から制御機の出力へ
                    if (_Cmd == 0x33 && InId != SeiId) continue;
                    if (_Cmd == 0x34 && (InId == SeiId || OutId != SeiId)) continue;

                    //検知エッジ PARAM1:立上り(0x80) PARAM2:立下り(0x40)
                    byte Edge = 0;
                    // The edge bits are ORed into the address byte, so any port address that uses
                    // bit 0x80 or 0x40 would overlap them.
                    if (System.Convert.ToInt32(dvDestTable[loop]["PARAM1"]) != 0) Edge |= 0x80;
                    if (System.Convert.ToInt32(dvDestTable[loop]["PARAM2"]) != 0) Edge |= 0x40;

                    //装置内のポートアドレスとビット
                    uint InAdr = FEVent_GetPortAdrs(InId, System.Convert.ToUInt32(dvInTable[0][6]) - 1,
                                                    System.Convert.ToUInt32(dvInTable[0][7]) - 1);
                    // Columns 6 and 7 are 1-based and become 0-based here, and column 8 is a
                    // 1-based bit number looked up in m_Num2BitPos; a stored 0 gives index -1,
                    // which throws into the catch.
                    byte InBit = (byte)m_Num2BitPos[System.Convert.ToInt32(dvInTable[0][8]) - 1];
                    uint OutAdr = FEVent_GetPortAdrs(OutId, System.Convert.ToUInt32(dvOutTable[0][6]) - 1,
                                                    System.Convert.ToUInt32(dvOutTable[0][7]) - 1);
                    byte OutBit = (byte)m_Num2BitPos[System.Convert.ToInt32(dvOutTable[0][8]) - 1];

                    //端末番号（0x32 の並び）
                    int TanNo = 254;    //自機
                    // The terminal end is the output side for 0x33 and the input side for 0x34;
                    // 254 marks the controller itself, and -1 from the lookup aborts the whole
                    // command.
                    uint TanId = (_Cmd == 0x33) ? OutId : InId;
                    if (TanId != SeiId)
                    {
                        TanNo = FEVent_CountTanmatuNo((int)TanId);
                        if (TanNo == -1)
                        {
                            MessageBox.Show("IDが見つかりませんでした。",
                                                "メッセージ", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                            return (0);
                        }
                    }

                    // For 0x33 an entry is [addr|edge, bit, terminal no, out addr, out bit,
                    // OPTION2_STR]; for 0x34 the first three bytes become [terminal no, addr|edge,
                    // bit].
                    int w = EntryCnt * 6;
                    if (_Cmd == 0x33)
                    {
                        Entry[w + 0] = (byte)(InAdr | Edge);
                        Entry[w + 1] = InBit;
                        Entry[w + 2] = (byte)TanNo;
                    }
                    else
                    {
                        //端末機の入力は仮想ポートアドレス
                        InAdr += FEVent_GetVirtualPortAdrs(InId, _dgv);
                        // The virtual port offset was added to InAdr on the line above, before the
                        // edge bits are ORed in.
                        Entry[w + 0] = (byte)TanNo;
                        Entry[w + 1] = (byte)(InAdr | Edge);
                        Entry[w + 2] = InBit;
                    }
                    Entry[w + 3] = (byte)OutAdr;
                    Entry[w + 4] = OutBit;
                    // OPTION2_STR has to parse as a value from 0 to 255, otherwise ToByte throws
                    // into the catch.
                    Entry[w + 5] = System.Convert.ToByte(dvDestTable[loop]["OPTION2_STR"]);
                    EntryCnt++;
                }

                // This is a ceiling division, so 25 entries give (25+11)/12 = 3 frames; with zero
                // entries one frame is still sent, with every entry byte left at 0xFF.
                int FrameNum = (EntryCnt + 11) / 12;
                if (FrameNum == 0)
                {
                    FrameNum = 1;
                }

                for (int frame = 0; frame < FrameNum; frame++)
                {
                    // Filling the buffer with 0xFF first is what leaves bytes 13-17 and the unused
                    // entry slots at 0xFF.
                    for (int i = 0; i < 2048; i++)
                    {
                        m_SendBuf[i] = 0xFF;
                    }
                    m_SendBuf[0] = 0x55;
                    m_SendBuf[1] = 0xAA;							//同期バイト
                    m_SendBuf[2] = (byte)(size & 0x00FF);			//サイズの下位バイト
                    m_SendBuf[3] = (byte)((size >> 8) & 0x00FF);	//サイズの上位バイト
                    m_SendBuf[4] = _Cmd;							//メッセージＩＤ
                    m_SendBuf[5] = m_SeqNo++;						//シーケンス番号
                    m_SendBuf[6] = 0;								//サブアドレス
                    // The control byte is the sum of bytes 0-6, truncated to 8 bits.
                    m_SendBuf[7] = (byte)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                            m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);	//コントロールバイト

                    //制御機
                    string[] SetStrArr = Convert.ToString(_dgv.Rows[0].Cells[4].Value).Split('-');
                    // Column 4 holds four hex parts joined by '-', so "0A-1B-2C-3D" becomes 0x0A
                    // 0x1B 0x2C 0x3D; fewer than four parts throws.
                    m_SendBuf[8] = (byte)System.Convert.ToByte(SetStrArr[0], 16);	//UnitID1
                    m_SendBuf[9] = (byte)System.Convert.ToByte(SetStrArr[1], 16);	//UnitID2
                    m_SendBuf[10] = (byte)System.Convert.ToByte(SetStrArr[2], 16);	//UnitID3
                    m_SendBuf[11] = (byte)System.Convert.ToByte(SetStrArr[3], 16);	//UnitID4
                    m_SendBuf[12] = 0x00;

                    // The last frame adds 128 to its number, so three frames are numbered 0, 1 and
                    // 130.
                    m_SendBuf[18] = (byte)((frame == FrameNum - 1) ? frame + 128 : frame);
                    // With 25 entries, frame 2 copies only bytes 144-149 of Entry, and its other
                    // 66 entry bytes stay 0xFF.
                    for (int k = 0; k < 72 && frame * 72 + k < EntryCnt * 6; k++)
                    {
                        m_SendBuf[19 + k] = Entry[frame * 72 + k];
                    }

                    // The CRC covers the first 91 bytes and is stored low byte first.
                    UInt16 crc = (ushort)Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2));
                    m_SendBuf[91] = (byte)(crc & 0x00FF);
                    m_SendBuf[92] = (byte)((crc >> 8) & 0x00FF);

                    // Mode 2 only writes the frame to the log and never touches the device.
                    if (_used == 2)
                    {
                        Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                    }
                    else
                    {
                        Program.cComIF.ReadFlash();
                        Program.cComIF.Send(m_SendBuf, size);

                        // m_SeqNo has already been incremented, so the sequence number for AckWait
                        // is read back from byte 5; any failed receive or acknowledgement stops
                        // the remaining frames and returns 0.
                        if (FEVent_CmdRecv() != 1) return (0);

                        byte ts = m_SendBuf[5];
                        tmpbuf[0] = m_SendBuf[8];
                        tmpbuf[1] = m_SendBuf[9];
                        tmpbuf[2] = m_SendBuf[10];
                        tmpbuf[3] = m_SendBuf[11];
                        if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                        Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                    }
                }
            }
            catch (Exception eX)
            {
                // Parse, index and communication exceptions all end here, and the method returns 0
                // after the message is shown.
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (0);
            }
            return (1);
        }
    }
}
