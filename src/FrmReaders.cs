/*
 * Drives one reader through a text command protocol from a modal WinForms dialog: each button
 * builds a command string, most carrying the reader number as two digits, and passes it to
 * SendPCCCommand. SendPCCCommand frames it as STX, command, ETX and a 7-bit check character from
 * calculateCheckDigit, sends it with main.s.Send, waits 200 ms and reads one reply of up to 8192
 * bytes. The reply is either unwrapped and checked by StripPCCPacket or rendered raw by
 * MakeRecvDisplayable, and the text lands in main.txtLastResponse. Some handlers go on to decode
 * the reply into status bits, queue entries or card tracks shown in a message box. State shared
 * with the rest of the program runs through the main form given to the constructor and the static
 * General input box fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Net.Sockets;

namespace CyriRio
{
    public class FrmReaders : Form
    {
        /// <summary>
        /// Main form whose s member is used for every Send and Receive and whose txtLastResponse
        /// shows each reply; it is also handed on to FrmEMV.
        /// </summary>
        frmMain main;
        private Button bt_Close;
        private Button bt_SKData;
        private Button bt_SKClear;
        private Button bt_SKEnable;
        private Button bt_SKDisable;
        private Button br_rstatus;
        /// <summary>
        /// Reader number, formatted with "00" into commands: 3 becomes "03", while 123 stays "123"
        /// because the format only sets a minimum of two digits.
        /// </summary>
        private int readerid = 0;
        private Button bt_BarcodeData;
        private Button bt_BarcodeClear;
        private Button bt_BarcodeEnable;
        private Button bt_BarcodeDisable;
        private Button bt_ExtReaderStatus;
        private Button bt_EMV;
        private Button bt_SecurePrompt;
        private Button btGetKeyQue;
        private Button btClearKeyQue;
        private Button btGetCardQue;
        private Button btClearCardQue;
        private Button btKeyConfig;
        private Button btHeader1;
        private Button btHeader2;
        private Button btFooter1;
        private Button btFooter2;
        private Button btPrint1;
        private Button btPrint2;
        private Button btDisplay;
        private Button btEnableChipR;
        private Button btDisableChipR;
        private IContainer components = null;

        public FrmReaders(int readerid, frmMain main, frmDispenserActions parent)
        {
            InitializeComponent();
            this.readerid = readerid;
            this.main = main;
        }

        /// <summary>
        /// Worked frame for command "Y": STX 0x02, 'Y' 0x59 and ETX 0x03 sum to 0x5E,
        /// calculateCheckDigit gives 0x22, so the bytes sent are 02 59 03 22. Returns the stripped
        /// payload, or with getRaw the whole received text unstripped, including the NUL padding
        /// after the reply. Any exception while sending, receiving or displaying shows a message
        /// box and returns an empty string.
        /// </summary>
        public string SendPCCCommand(string command, bool getRaw = false)
        {
            try
            {
                string send = Convert.ToChar(2).ToString() + command + Convert.ToChar(3).ToString();
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] bytes = ascii.GetBytes(send);
                // The check covers STX, command and ETX, and is computed before the check
                // character itself is appended; the string is then encoded again so the sent bytes
                // include it.
                byte crccheck = calculateCheckDigit(bytes);
                send += ((char)crccheck).ToString();
                bytes = ascii.GetBytes(send);

                main.s.Send(bytes);
                // The reply is read by this one Receive call after a fixed 200 ms pause; the byte
                // count it returns is used only by the raw display path.
                System.Threading.Thread.Sleep(200);
                bytes = new byte[8192];
                int received = main.s.Receive(bytes);
                string recv = ByteArrayToCharString(bytes);

                if (!getRaw)
                {
                    // The stripped text replaces the last response even when it is empty after a
                    // failed check.
                    recv = StripPCCPacket(recv);
                    main.txtLastResponse.Text = recv;
                }
                else
                {
                    // The raw display is bounded by the received byte count, so the buffer's NUL
                    // padding is not shown.
                    main.txtLastResponse.Text = MakeRecvDisplayable(recv, received);
                }
                return recv;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return String.Empty;
        }

        /// <summary>
        /// Builds a readable copy of the first len characters: NAK and ACK appear as [NAK] and
        /// [ACK], other characters up to 32 (controls and space) as two hex digits in brackets, and
        /// the rest unchanged. For example, the bytes 06 02 41 20 give "[ACK] [02] A[20] ".
        /// </summary>
        private string MakeRecvDisplayable(string recv, int len)
        {
            string show = "";
            for (int i = 0; i < len; i++)
            {
                char x = recv[i];
                if (x == (char)(0x15))
                    show += "[NAK] ";
                else if (x == (char)(0x06))
                    show += "[ACK] ";
                else if (x <= 32)
                    show += "[" + BitConverter.ToString(new byte[] { Convert.ToByte(x) }) + "] ";
                else
                    show += x.ToString();
            }
            return (show);
        }

        /// <summary>
        /// Returns the payload between the first STX and the last ETX when the trailing check
        /// character matches, or an empty string otherwise. Tracing "\x02ABC\x03" plus its check
        /// character: the text from STX is split into that character and "\x02ABC\x03", the check
        /// over the latter matches, and "ABC" is returned. Any exception is logged and yields an
        /// empty string.
        /// </summary>
        private string StripPCCPacket(string received)
        {
            try
            {
                // The NULs of the unused receive buffer are cut, so the last character is the
                // reply's own.
                string s = received.TrimEnd('\0');

                // An empty or all-NUL buffer skips the parsing and comes back as the empty string.
                if (s.Length > 0)
                {
                    int startindex = s.IndexOf(Convert.ToChar(2));

                    // Not found (-1) becomes 1, so the first character is dropped. Otherwise STX
                    // itself is kept, so the check covers it as on the send side.
                    if (startindex < 0)
                    {
                        startindex = 1;
                    }

                    // A one-character reply without STX, such as a lone ACK, is empty after this
                    // cut, so reading its last character throws and the catch returns empty.
                    s = s.Substring(startindex);
                    char LRC = s[s.Length - 1];
                    s = s.Substring(0, s.Length - 1);

                    ASCIIEncoding ascii = new ASCIIEncoding();
                    byte[] bytes = ascii.GetBytes(s);
                    byte crccheck = calculateCheckDigit(bytes);

                    // The byte and the char compare as numbers; an ETX in the check position is
                    // accepted without a computed match.
                    if (crccheck == LRC || LRC == Convert.ToChar(3))
                    {
                        // Where ETX itself was taken as LRC above (no check character, or a zero
                        // one cut with the NULs), it is put back.
                        if (s.IndexOf('\x03') < 0) s += LRC;
                        // The payload starts after the first STX and ends before the last ETX, so
                        // an ETX inside the payload is kept.
                        int sindex = s.IndexOf('\x02');
                        s = s.Substring(sindex + 1);
                        int endindex = s.LastIndexOf('\x03');
                        s = s.Substring(0, endindex);
                    }
                    else
                    {
                        s = String.Empty;
                    }
                }

                return s;
            }
            catch (Exception e)
            {
                try
                {
                    // The message, stack trace, raw received text and a timestamp are appended to
                    // PCC_ERROR.txt in the working directory; a failure to write that file is
                    // swallowed so the empty string is still returned.
                    File.AppendAllText("PCC_ERROR.txt", e.Message + e.StackTrace + " [" + received + "] " + DateTime.Now.ToString() + Environment.NewLine);
                }
                catch (Exception)
                {

                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Maps every byte of the whole buffer to the char with the same code (0 to 255), so an
        /// 8192-byte buffer yields a string of about that length whose unused tail is NULs. Trim
        /// removes whitespace only, not NUL, so the padding survives here; StripPCCPacket cuts it
        /// and MakeRecvDisplayable stops at the received count. Leading whitespace is removed,
        /// which shifts every later position.
        /// </summary>
        private string ByteArrayToCharString(byte[] input)
        {
            try
            {
                string s = String.Empty;

                foreach (byte b in input)
                {
                    s += ((char)b).ToString();
                }
                return s.Trim();
            }
            catch (Exception)
            {

            }
            return String.Empty;
        }

        /// <summary>
        /// Sums all bytes modulo 256, negates the sum and keeps the low 7 bits; seeding with the
        /// first byte gives the same result as starting from zero. For 02 59 03 the sum is 0x5E,
        /// negation gives 0xA2 and the mask leaves 0x22. An empty array gives 0. The 7-bit result
        /// stays within ASCII, so ASCIIEncoding in SendPCCCommand encodes the appended check
        /// character unchanged.
        /// </summary>
        private byte calculateCheckDigit(byte[] bytes)
        {
            byte LRC = 0;
            try
            {
                var firstByte = true;

                foreach (byte b in bytes)
                {
                    if (firstByte)
                    {
                        LRC = b;
                        firstByte = false;
                    }
                    else
                    {
                        LRC += b;
                    }
                }

                LRC = (byte)(0 - LRC);
                LRC &= 0x7F;
            }
            catch (Exception)
            {
                
            }
            return LRC;
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt_SKData_Click(object sender, EventArgs e)
        {
            // The four soft key commands go out one after another, each waiting for its own reply;
            // for reader 3 the first is "*K03S3Test3". Only the last reply remains in
            // txtLastResponse.
            SendPCCCommand("*K" + readerid.ToString("00") + "S3Test3");
            SendPCCCommand("*K" + readerid.ToString("00") + "S4Test4");
            SendPCCCommand("*K" + readerid.ToString("00") + "S7Test7");
            SendPCCCommand("*K" + readerid.ToString("00") + "S8Test8");
        }

        private void bt_SKClear_Click(object sender, EventArgs e)
        {
            SendPCCCommand("*K" + readerid.ToString("00") + "C");
        }

        private void bt_SKEnable_Click(object sender, EventArgs e)
        {
            SendPCCCommand("*K" + readerid.ToString("00") + "E");
        }

        private void bt_SKDisable_Click(object sender, EventArgs e)
        {
            SendPCCCommand("*K" + readerid.ToString("00") + "D");
        }

        /// <summary>
        /// Decodes the first three characters of the "Y" reply, a command that carries no reader
        /// number; a shorter reply, including the empty result of a failed check, shows nothing. In
        /// each character, bits 0x01/0x02, 0x04/0x08 and 0x10/0x20 are the Empty/Full flags of one
        /// queue, labelled s1 to s3 for res[0] to res[2]; bits 0x40 and 0x80 are not shown. For
        /// example, '!' (0x21) in res[0] reports Barcode Que Full and Card Que Empty as True.
        /// </summary>
        private void br_rstatus_Click(object sender, EventArgs e)
        {
            string res = SendPCCCommand("Y");

            if (res.Length < 3)
                return;

            byte s0 = (byte)(res[0]);
            byte s1 = (byte)(res[1]);
            byte s2 = (byte)(res[2]);

            string result = res + "\n";

            result += "\ns1:\n";
            result += "Barcode Que Full: " + ((s0 & 0x20) != 0).ToString() + "\n";
            result += "Barcode Que Empty: " + ((s0 & 0x10) != 0).ToString() + "\n";
            result += "Cash Que Full: " + ((s0 & 0x08) != 0).ToString() + "\n";
            result += "Cash Que Empty: " + ((s0 & 0x04) != 0).ToString() + "\n";
            result += "Card Que Full: " + ((s0 & 0x02) != 0).ToString() + "\n";
            result += "Card Que Empty: " + ((s0 & 0x01) != 0).ToString() + "\n";

            result += "\ns2:\n";
            result += "Key Config Que Full: " + ((s1 & 0x20) != 0).ToString() + "\n";
            result += "Key Config Que Empty: " + ((s1 & 0x10) != 0).ToString() + "\n";
            result += "Key Que Full: " + ((s1 & 0x08) != 0).ToString() + "\n";
            result += "Key Que Empty: " + ((s1 & 0x04) != 0).ToString() + "\n";
            result += "Dispaly Que Full: " + ((s1 & 0x02) != 0).ToString() + "\n";
            result += "Dispaly Que Empty: " + ((s1 & 0x01) != 0).ToString() + "\n";

            result += "\ns3:\n";
            result += "Packet Out Que Full: " + ((s2 & 0x20) != 0).ToString() + "\n";
            result += "Packet Out Que Empty: " + ((s2 & 0x10) != 0).ToString() + "\n";
            result += "Packet In Full: " + ((s2 & 0x08) != 0).ToString() + "\n";
            result += "Packet In Empty: " + ((s2 & 0x04) != 0).ToString() + "\n";
            result += "Print Que Full: " + ((s2 & 0x02) != 0).ToString() + "\n";
            result += "Print Que Empty: " + ((s2 & 0x01) != 0).ToString() + "\n";

            MessageBox.Show(result);
        }

        private void bt_BarcodeData_Click(object sender, EventArgs e)
        {
            // An empty result, which also follows a failed check or a send error, is reported as
            // [NAK], the same as a reply whose first character is NAK.
            string res = SendPCCCommand("*LR");

            if (res == null || res.Length == 0 || res[0] == (char)0x15)
                MessageBox.Show("[NAK]");
            else
                MessageBox.Show("Len: " + res.Length + "\n" + res);
        }

        private void bt_BarcodeClear_Click(object sender, EventArgs e)
        {
            // Unlike the enable and disable commands, the clear command carries no reader number.
            SendPCCCommand("*LC");
        }

        private void bt_BarcodeEnable_Click(object sender, EventArgs e)
        {
            // Here the reader number follows the subcommand letter, as in "*LE03", whereas the
            // soft key commands put it before the letter.
            SendPCCCommand("*LE" + readerid.ToString("00"));
        }

        private void bt_BarcodeDisable_Click(object sender, EventArgs e)
        {
            SendPCCCommand("*LD" + readerid.ToString("00"));
        }

        /// <summary>
        /// Decodes the first three characters as br_rstatus does, plus a fourth (res[3]) holding
        /// three EMV queue flag pairs; a reply under four characters shows nothing.
        /// </summary>
        private void bt_ExtReaderStatus_Click(object sender, EventArgs e)
        {
            string res = SendPCCCommand("*Y");

            if (res.Length < 4)
                return;

            byte s0 = (byte)(res[0]);
            byte s1 = (byte)(res[1]);
            byte s2 = (byte)(res[2]);
            byte s3 = (byte)(res[3]);

            string result = res + "\n";

            result += "\ns1:\n";
            result += "Barcode Que Full: " + ((s0 & 0x20) != 0).ToString() + "\n";
            result += "Barcode Que Empty: " + ((s0 & 0x10) != 0).ToString() + "\n";
            result += "Cash Que Full: " + ((s0 & 0x08) != 0).ToString() + "\n";
            result += "Cash Que Empty: " + ((s0 & 0x04) != 0).ToString() + "\n";
            result += "Card Que Full: " + ((s0 & 0x02) != 0).ToString() + "\n";
            result += "Card Que Empty: " + ((s0 & 0x01) != 0).ToString() + "\n";

            result += "\ns2:\n";
            result += "Key Config Que Full: " + ((s1 & 0x20) != 0).ToString() + "\n";
            result += "Key Config Que Empty: " + ((s1 & 0x10) != 0).ToString() + "\n";
            result += "Key Que Full: " + ((s1 & 0x08) != 0).ToString() + "\n";
            result += "Key Que Empty: " + ((s1 & 0x04) != 0).ToString() + "\n";
            result += "Dispaly Que Full: " + ((s1 & 0x02) != 0).ToString() + "\n";
            result += "Dispaly Que Empty: " + ((s1 & 0x01) != 0).ToString() + "\n";

            result += "\ns3:\n";
            result += "Packet Out Que Full: " + ((s2 & 0x20) != 0).ToString() + "\n";
            result += "Packet Out Que Empty: " + ((s2 & 0x10) != 0).ToString() + "\n";
            result += "Packet In Full: " + ((s2 & 0x08) != 0).ToString() + "\n";
            result += "Packet In Empty: " + ((s2 & 0x04) != 0).ToString() + "\n";
            result += "Print Que Full: " + ((s2 & 0x02) != 0).ToString() + "\n";
            result += "Print Que Empty: " + ((s2 & 0x01) != 0).ToString() + "\n";

            result += "\ns4:\n";
            result += "EMV Application Selected Que Full: " + ((s3 & 0x20) != 0).ToString() + "\n";
            result += "EMV Application Selected Que Empty: " + ((s3 & 0x10) != 0).ToString() + "\n";
            result += "EMV Online Approval Request Que Full: " + ((s3 & 0x08) != 0).ToString() + "\n";
            result += "EMV Online Approval Request Que Empty: " + ((s3 & 0x04) != 0).ToString() + "\n";
            result += "EMV Transaction Result Que Full: " + ((s3 & 0x02) != 0).ToString() + "\n";
            result += "EMV Transaction Result Que Empty: " + ((s3 & 0x01) != 0).ToString() + "\n";

            MessageBox.Show(result);
        }

        /// <summary>
        /// Opens the EMV dialog modally for the same reader and main form; any exception while
        /// creating or showing it is ignored.
        /// </summary>
        private void bt_EMV_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEMV frmEMV = new FrmEMV(readerid, main, this);
                frmEMV.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// After FrmSPInputBox closes, the text in General.inputboxresult is taken as the timeout,
        /// together with three flag characters and the min and max lengths from the dialog. The
        /// timeout must be 0 to 999, each length 0 to 99, and min no greater than max; otherwise a
        /// message is shown and nothing is sent.
        /// </summary>
        private void bt_SecurePrompt_Click(object sender, EventArgs e)
        {
            FrmSPInputBox frm = new FrmSPInputBox();
            frm.ShowDialog();
            if (!General.wasInputBoxCancelled)
            {
                string prompt = General.inputboxresult;
                char echo = frm.GetEcho();
                char des = frm.GetDES();
                char control = frm.GetControl();
                string min = frm.GetMin();
                string max = frm.GetMax();
                int minlen = 0, maxlen = 0;
                int timeout = 0;

                frm.Close();

                try
                {
                    // A non-number or a value outside Int32 throws here or in the length
                    // conversions and lands in the catch below.
                    timeout = Convert.ToInt32(prompt);

                    if (timeout > 999 || timeout < 0)
                    {
                        MessageBox.Show("Error - Please enter a number between 0-999.");
                        return;
                    }

                    minlen = Convert.ToInt32(min);
                    if (minlen > 99 || minlen < 0)
                    {
                        MessageBox.Show("Error - Please enter a number between 0-99.");
                        return;
                    }
                    maxlen = Convert.ToInt32(max);
                    if (maxlen > 99 || maxlen < 0)
                    {
                        MessageBox.Show("Error - Please enter a number between 0-99.");
                        return;
                    }
                    if (minlen > maxlen)
                    {
                        MessageBox.Show("Error - Max len must be larger than min len.");
                        return;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error - Please only enter numbers.");
                    return;
                }

                // Fixed-width packing: with reader 1, flags e, d, c, timeout 30, min 4 and max 12
                // the command is "S01Sedc0300412".
                SendPCCCommand("S" + readerid.ToString("00") + "S" + echo.ToString() + des.ToString() + control.ToString() + timeout.ToString("000") + minlen.ToString("00") + maxlen.ToString("00"));
            }
        }

        private void btGetKeyQue_Click(object sender, EventArgs e)
        {
            try
            {
                // Raw mode returns the unstripped buffer text, so the parsing below works on
                // framing characters and NUL padding, and the NAK test looks at the first received
                // character.
                string res = SendPCCCommand("XR", true);

                if (res == null || res.Length == 0 || res[0] == (char)0x15)
                {
                    MessageBox.Show("No Key Entry in Queue");
                }
                else
                {
                    // Drops the first two characters and the last one, then reads two digits as
                    // the reader number; a non-digit pair throws a FormatException, which the
                    // catch shows.
                    res = res.Substring(2, res.Length - 3);

                    int reader = Convert.ToInt32(res.Substring(0, 2));
                    string key = "";

                    string sub = res.Substring(2, res.Length - 2);

                    // The key entry is everything after the reader digits up to the first NUL,
                    // which the unused buffer tail supplies when the reply itself has none.
                    for (int i = 0; i < sub.Length; i++)
                    {
                        char c = sub[i];
                        if (c == 0)
                        {
                            break;
                        }
                        key += c.ToString();
                    }


                    string show = "Reader: " + reader.ToString("00") + "\nKey Entry: " + key;

                    MessageBox.Show(show);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btClearKeyQue_Click(object sender, EventArgs e)
        {
            SendPCCCommand("XC");
        }

        private void btGetCardQue_Click(object sender, EventArgs e)
        {
            try
            {
                string res = SendPCCCommand("WR", true);

                if (res == null || res.Length == 0 || res[0] == (char)0x15)
                {
                    MessageBox.Show("No Card Entry in Queue");
                }
                else
                {
                    // Same framing cut and reader-number parse as btGetKeyQue_Click.
                    res = res.Substring(2, res.Length - 3);

                    int reader = Convert.ToInt32(res.Substring(0, 2));

                    string[] tracks = { "", "", "" };

                    int track = 0;

                    string sub = res.Substring(2, res.Length - 2);

                    // Text after the reader digits is split at NUL characters into three tracks,
                    // and the third NUL ends the loop, so the padding after the reply is never
                    // read. For "1234\0;5678\0\0..." the tracks are "1234", ";5678" and an empty
                    // third.
                    for (int i = 0; i < sub.Length; i++)
                    {
                        char c = sub[i];
                        if (c == 0)
                        {
                            track++;
                            if (track >= 3)
                            {
                                break;
                            }
                        }
                        else
                        {
                            tracks[track] += c.ToString();
                        }
                    }

                    string show = "Reader: " + reader.ToString("00") + "\nTrack1: " + tracks[0] + "\nTrack2: " + tracks[1] + "\nTrack3: " + tracks[2];

                    MessageBox.Show(show);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btClearCardQue_Click(object sender, EventArgs e)
        {
            SendPCCCommand("WC");
        }

        /// <summary>
        /// Yes asks for a custom string, and cancelling that input sends nothing; No sends the
        /// fixed default string; Cancel sends nothing. The chosen string follows "Z" and the
        /// two-digit reader number.
        /// </summary>
        private void btKeyConfig_Click(object sender, EventArgs e)
        {
            string keyconfig = "";

            DialogResult result = MessageBox.Show("Would you like to send your own Key Config?", "Key Config", MessageBoxButtons.YesNoCancel);

            if (result == DialogResult.Yes)
            {
                frmInputBox frm = new frmInputBox("Key Config", "Enter Key Config", "");
                frm.ShowDialog();
                if (!General.wasInputBoxCancelled)
                {
                    keyconfig = General.inputboxresult;
                }
                else
                {
                    return;
                }
            }
            else if (result == DialogResult.No)
            {
                keyconfig = "123@R456A@789NYL0EHCe";
            }
            else
            {
                return;
            }

            SendPCCCommand("Z" + readerid.ToString("00") + keyconfig);
        }

        /// <summary>
        /// Header, footer and receipt commands share one shape: "U", reader number, the letter H, F
        /// or R, then text with embedded newlines; the numbered variants differ only in their text.
        /// </summary>
        private void btHeader1_Click(object sender, EventArgs e)
        {
            SendPCCCommand("U" + readerid.ToString("00") + "H\n\n\nPrint Header 1\n\n\n");
        }

        private void btFooter1_Click(object sender, EventArgs e)
        {
            SendPCCCommand("U" + readerid.ToString("00") + "F\n\n\nPrint Footer 1\n\n\n\n\n\n");
        }

        private void btPrint1_Click(object sender, EventArgs e)
        {
            SendPCCCommand("U" + readerid.ToString("00") + "RTelroLia Test Receipt 1\nLine 1\nLine 2\nLine 3\nLine 4\nLine 5\nLine 6\nLine 7\nLine 8\nLine 9\nLine 10\nLine 11\nLine 12\nLine 13\nLine 14\nLine 15\n");
        }

        private void btHeader2_Click(object sender, EventArgs e)
        {
            SendPCCCommand("U" + readerid.ToString("00") + "H\n\n\nPrint Header 2\n\n\n");
        }

        private void btFooter2_Click(object sender, EventArgs e)
        {
            SendPCCCommand("U" + readerid.ToString("00") + "F\n\n\nPrint Footer 2\n\n\n\n\n\n");
        }

        private void btPrint2_Click(object sender, EventArgs e)
        {
            SendPCCCommand("U" + readerid.ToString("00") + "RTelroLia Test Receipt 2\nLine 1\nLine 2\nLine 3\nLine 4\nLine 5\nLine 6\nLine 7\nLine 8\nLine 9\nLine 10\nLine 11\nLine 12\nLine 13\nLine 14\nLine 15\n");
        }

        /// <summary>
        /// The text is followed by a NUL character before ETX, so that NUL is part of the checked
        /// and sent bytes; raw mode shows the reply with its ACK or NAK marker.
        /// </summary>
        private void btDisplay_Click(object sender, EventArgs e)
        {
            frmInputBox frm = new frmInputBox("Display", "Enter Display", "");
            frm.ShowDialog();
            if (!General.wasInputBoxCancelled)
            {
                string display = General.inputboxresult;

                SendPCCCommand("T" + readerid.ToString("00") + display + "\0", true);
            }
            else
            {
                return;
            }

        }

        /// <summary>
        /// Raw mode, as in btDisplay, so the reply is shown with its control characters marked
        /// rather than unwrapped; "E" enables and "D" disables.
        /// </summary>
        private void btEnableChipR_Click(object sender, EventArgs e)
        {
            SendPCCCommand("*N" + readerid.ToString("00") + "E", true);
        }

        private void btDisableChipR_Click(object sender, EventArgs e)
        {
            SendPCCCommand("*N" + readerid.ToString("00") + "D", true);
        }

        /// <summary>
        /// Disposes the designer container when one is present, then lets the base form release
        /// itself and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three columns of 160 by 45 buttons at x 12, 178 and 344, with the header,
        /// footer and print buttons split into 78-wide pairs, and wires each Click to its handler.
        /// ControlBox is false, so the title bar has no close box and bt_Close is the button that
        /// closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_Close = new System.Windows.Forms.Button();
            this.bt_SKData = new System.Windows.Forms.Button();
            this.bt_SKClear = new System.Windows.Forms.Button();
            this.bt_SKEnable = new System.Windows.Forms.Button();
            this.bt_SKDisable = new System.Windows.Forms.Button();
            this.br_rstatus = new System.Windows.Forms.Button();
            this.bt_BarcodeData = new System.Windows.Forms.Button();
            this.bt_BarcodeClear = new System.Windows.Forms.Button();
            this.bt_BarcodeEnable = new System.Windows.Forms.Button();
            this.bt_BarcodeDisable = new System.Windows.Forms.Button();
            this.bt_ExtReaderStatus = new System.Windows.Forms.Button();
            this.bt_EMV = new System.Windows.Forms.Button();
            this.bt_SecurePrompt = new System.Windows.Forms.Button();
            this.btGetKeyQue = new System.Windows.Forms.Button();
            this.btClearKeyQue = new System.Windows.Forms.Button();
            this.btGetCardQue = new System.Windows.Forms.Button();
            this.btClearCardQue = new System.Windows.Forms.Button();
            this.btKeyConfig = new System.Windows.Forms.Button();
            this.btHeader1 = new System.Windows.Forms.Button();
            this.btHeader2 = new System.Windows.Forms.Button();
            this.btFooter1 = new System.Windows.Forms.Button();
            this.btFooter2 = new System.Windows.Forms.Button();
            this.btPrint1 = new System.Windows.Forms.Button();
            this.btPrint2 = new System.Windows.Forms.Button();
            this.btDisplay = new System.Windows.Forms.Button();
            this.btEnableChipR = new System.Windows.Forms.Button();
            this.btDisableChipR = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_Close
            // 
            this.bt_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Close.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Close.Location = new System.Drawing.Point(344, 434);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(160, 45);
            this.bt_Close.TabIndex = 0;
            this.bt_Close.Text = "Close";
            this.bt_Close.UseVisualStyleBackColor = false;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // bt_SKData
            // 
            this.bt_SKData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_SKData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SKData.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SKData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_SKData.Location = new System.Drawing.Point(344, 12);
            this.bt_SKData.Name = "bt_SKData";
            this.bt_SKData.Size = new System.Drawing.Size(160, 45);
            this.bt_SKData.TabIndex = 1;
            this.bt_SKData.Text = "Soft Key Data";
            this.bt_SKData.UseVisualStyleBackColor = false;
            this.bt_SKData.Click += new System.EventHandler(this.bt_SKData_Click);
            // 
            // bt_SKClear
            // 
            this.bt_SKClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_SKClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SKClear.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SKClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_SKClear.Location = new System.Drawing.Point(344, 63);
            this.bt_SKClear.Name = "bt_SKClear";
            this.bt_SKClear.Size = new System.Drawing.Size(160, 45);
            this.bt_SKClear.TabIndex = 2;
            this.bt_SKClear.Text = "Soft Key Clear";
            this.bt_SKClear.UseVisualStyleBackColor = false;
            this.bt_SKClear.Click += new System.EventHandler(this.bt_SKClear_Click);
            // 
            // bt_SKEnable
            // 
            this.bt_SKEnable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_SKEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SKEnable.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SKEnable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_SKEnable.Location = new System.Drawing.Point(344, 114);
            this.bt_SKEnable.Name = "bt_SKEnable";
            this.bt_SKEnable.Size = new System.Drawing.Size(160, 45);
            this.bt_SKEnable.TabIndex = 3;
            this.bt_SKEnable.Text = "Soft Key Enable";
            this.bt_SKEnable.UseVisualStyleBackColor = false;
            this.bt_SKEnable.Click += new System.EventHandler(this.bt_SKEnable_Click);
            // 
            // bt_SKDisable
            // 
            this.bt_SKDisable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_SKDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SKDisable.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SKDisable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_SKDisable.Location = new System.Drawing.Point(344, 165);
            this.bt_SKDisable.Name = "bt_SKDisable";
            this.bt_SKDisable.Size = new System.Drawing.Size(160, 45);
            this.bt_SKDisable.TabIndex = 4;
            this.bt_SKDisable.Text = "Soft Key Disable";
            this.bt_SKDisable.UseVisualStyleBackColor = false;
            this.bt_SKDisable.Click += new System.EventHandler(this.bt_SKDisable_Click);
            // 
            // br_rstatus
            // 
            this.br_rstatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.br_rstatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.br_rstatus.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.br_rstatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.br_rstatus.Location = new System.Drawing.Point(12, 114);
            this.br_rstatus.Name = "br_rstatus";
            this.br_rstatus.Size = new System.Drawing.Size(160, 45);
            this.br_rstatus.TabIndex = 5;
            this.br_rstatus.Text = "Get Reader Status";
            this.br_rstatus.UseVisualStyleBackColor = false;
            this.br_rstatus.Click += new System.EventHandler(this.br_rstatus_Click);
            // 
            // bt_BarcodeData
            // 
            this.bt_BarcodeData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_BarcodeData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_BarcodeData.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_BarcodeData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_BarcodeData.Location = new System.Drawing.Point(178, 12);
            this.bt_BarcodeData.Name = "bt_BarcodeData";
            this.bt_BarcodeData.Size = new System.Drawing.Size(160, 45);
            this.bt_BarcodeData.TabIndex = 6;
            this.bt_BarcodeData.Text = "Get Barcode Data";
            this.bt_BarcodeData.UseVisualStyleBackColor = false;
            this.bt_BarcodeData.Click += new System.EventHandler(this.bt_BarcodeData_Click);
            // 
            // bt_BarcodeClear
            // 
            this.bt_BarcodeClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_BarcodeClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_BarcodeClear.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_BarcodeClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_BarcodeClear.Location = new System.Drawing.Point(178, 63);
            this.bt_BarcodeClear.Name = "bt_BarcodeClear";
            this.bt_BarcodeClear.Size = new System.Drawing.Size(160, 45);
            this.bt_BarcodeClear.TabIndex = 7;
            this.bt_BarcodeClear.Text = "Clear Top Barcode";
            this.bt_BarcodeClear.UseVisualStyleBackColor = false;
            this.bt_BarcodeClear.Click += new System.EventHandler(this.bt_BarcodeClear_Click);
            // 
            // bt_BarcodeEnable
            // 
            this.bt_BarcodeEnable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_BarcodeEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_BarcodeEnable.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_BarcodeEnable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_BarcodeEnable.Location = new System.Drawing.Point(178, 114);
            this.bt_BarcodeEnable.Name = "bt_BarcodeEnable";
            this.bt_BarcodeEnable.Size = new System.Drawing.Size(160, 45);
            this.bt_BarcodeEnable.TabIndex = 8;
            this.bt_BarcodeEnable.Text = "Enable Barcode";
            this.bt_BarcodeEnable.UseVisualStyleBackColor = false;
            this.bt_BarcodeEnable.Click += new System.EventHandler(this.bt_BarcodeEnable_Click);
            // 
            // bt_BarcodeDisable
            // 
            this.bt_BarcodeDisable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_BarcodeDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_BarcodeDisable.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_BarcodeDisable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_BarcodeDisable.Location = new System.Drawing.Point(178, 165);
            this.bt_BarcodeDisable.Name = "bt_BarcodeDisable";
            this.bt_BarcodeDisable.Size = new System.Drawing.Size(160, 45);
            this.bt_BarcodeDisable.TabIndex = 9;
            this.bt_BarcodeDisable.Text = "Disable Barcode";
            this.bt_BarcodeDisable.UseVisualStyleBackColor = false;
            this.bt_BarcodeDisable.Click += new System.EventHandler(this.bt_BarcodeDisable_Click);
            // 
            // bt_ExtReaderStatus
            // 
            this.bt_ExtReaderStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ExtReaderStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ExtReaderStatus.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ExtReaderStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ExtReaderStatus.Location = new System.Drawing.Point(12, 165);
            this.bt_ExtReaderStatus.Name = "bt_ExtReaderStatus";
            this.bt_ExtReaderStatus.Size = new System.Drawing.Size(160, 45);
            this.bt_ExtReaderStatus.TabIndex = 10;
            this.bt_ExtReaderStatus.Text = "Ext. Reader Status";
            this.bt_ExtReaderStatus.UseVisualStyleBackColor = false;
            this.bt_ExtReaderStatus.Click += new System.EventHandler(this.bt_ExtReaderStatus_Click);
            // 
            // bt_EMV
            // 
            this.bt_EMV.BackColor = System.Drawing.Color.Green;
            this.bt_EMV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_EMV.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_EMV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_EMV.Location = new System.Drawing.Point(12, 12);
            this.bt_EMV.Name = "bt_EMV";
            this.bt_EMV.Size = new System.Drawing.Size(160, 45);
            this.bt_EMV.TabIndex = 11;
            this.bt_EMV.Text = "EMV";
            this.bt_EMV.UseVisualStyleBackColor = false;
            this.bt_EMV.Click += new System.EventHandler(this.bt_EMV_Click);
            // 
            // bt_SecurePrompt
            // 
            this.bt_SecurePrompt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_SecurePrompt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SecurePrompt.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SecurePrompt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_SecurePrompt.Location = new System.Drawing.Point(344, 216);
            this.bt_SecurePrompt.Name = "bt_SecurePrompt";
            this.bt_SecurePrompt.Size = new System.Drawing.Size(160, 45);
            this.bt_SecurePrompt.TabIndex = 12;
            this.bt_SecurePrompt.Text = "Secure Prompt";
            this.bt_SecurePrompt.UseVisualStyleBackColor = false;
            this.bt_SecurePrompt.Click += new System.EventHandler(this.bt_SecurePrompt_Click);
            // 
            // btGetKeyQue
            // 
            this.btGetKeyQue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btGetKeyQue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGetKeyQue.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btGetKeyQue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btGetKeyQue.Location = new System.Drawing.Point(12, 216);
            this.btGetKeyQue.Name = "btGetKeyQue";
            this.btGetKeyQue.Size = new System.Drawing.Size(160, 45);
            this.btGetKeyQue.TabIndex = 13;
            this.btGetKeyQue.Text = "Get Key Que";
            this.btGetKeyQue.UseVisualStyleBackColor = false;
            this.btGetKeyQue.Click += new System.EventHandler(this.btGetKeyQue_Click);
            // 
            // btClearKeyQue
            // 
            this.btClearKeyQue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btClearKeyQue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClearKeyQue.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btClearKeyQue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btClearKeyQue.Location = new System.Drawing.Point(12, 267);
            this.btClearKeyQue.Name = "btClearKeyQue";
            this.btClearKeyQue.Size = new System.Drawing.Size(160, 45);
            this.btClearKeyQue.TabIndex = 14;
            this.btClearKeyQue.Text = "Clear Key Que";
            this.btClearKeyQue.UseVisualStyleBackColor = false;
            this.btClearKeyQue.Click += new System.EventHandler(this.btClearKeyQue_Click);
            // 
            // btGetCardQue
            // 
            this.btGetCardQue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btGetCardQue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGetCardQue.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btGetCardQue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btGetCardQue.Location = new System.Drawing.Point(12, 318);
            this.btGetCardQue.Name = "btGetCardQue";
            this.btGetCardQue.Size = new System.Drawing.Size(160, 45);
            this.btGetCardQue.TabIndex = 15;
            this.btGetCardQue.Text = "Get Card Que";
            this.btGetCardQue.UseVisualStyleBackColor = false;
            this.btGetCardQue.Click += new System.EventHandler(this.btGetCardQue_Click);
            // 
            // btClearCardQue
            // 
            this.btClearCardQue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btClearCardQue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClearCardQue.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btClearCardQue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btClearCardQue.Location = new System.Drawing.Point(12, 369);
            this.btClearCardQue.Name = "btClearCardQue";
            this.btClearCardQue.Size = new System.Drawing.Size(160, 45);
            this.btClearCardQue.TabIndex = 16;
            this.btClearCardQue.Text = "Clear Card Que";
            this.btClearCardQue.UseVisualStyleBackColor = false;
            this.btClearCardQue.Click += new System.EventHandler(this.btClearCardQue_Click);
            // 
            // btKeyConfig
            // 
            this.btKeyConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btKeyConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btKeyConfig.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btKeyConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btKeyConfig.Location = new System.Drawing.Point(12, 63);
            this.btKeyConfig.Name = "btKeyConfig";
            this.btKeyConfig.Size = new System.Drawing.Size(160, 45);
            this.btKeyConfig.TabIndex = 17;
            this.btKeyConfig.Text = "Key Config";
            this.btKeyConfig.UseVisualStyleBackColor = false;
            this.btKeyConfig.Click += new System.EventHandler(this.btKeyConfig_Click);
            // 
            // btHeader1
            // 
            this.btHeader1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btHeader1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btHeader1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btHeader1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btHeader1.Location = new System.Drawing.Point(178, 216);
            this.btHeader1.Name = "btHeader1";
            this.btHeader1.Size = new System.Drawing.Size(78, 45);
            this.btHeader1.TabIndex = 18;
            this.btHeader1.Text = "Header1";
            this.btHeader1.UseVisualStyleBackColor = false;
            this.btHeader1.Click += new System.EventHandler(this.btHeader1_Click);
            // 
            // btHeader2
            // 
            this.btHeader2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btHeader2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btHeader2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btHeader2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btHeader2.Location = new System.Drawing.Point(260, 216);
            this.btHeader2.Name = "btHeader2";
            this.btHeader2.Size = new System.Drawing.Size(78, 45);
            this.btHeader2.TabIndex = 19;
            this.btHeader2.Text = "Header2";
            this.btHeader2.UseVisualStyleBackColor = false;
            this.btHeader2.Click += new System.EventHandler(this.btHeader2_Click);
            // 
            // btFooter1
            // 
            this.btFooter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btFooter1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFooter1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btFooter1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btFooter1.Location = new System.Drawing.Point(178, 267);
            this.btFooter1.Name = "btFooter1";
            this.btFooter1.Size = new System.Drawing.Size(78, 45);
            this.btFooter1.TabIndex = 20;
            this.btFooter1.Text = "Footer1";
            this.btFooter1.UseVisualStyleBackColor = false;
            this.btFooter1.Click += new System.EventHandler(this.btFooter1_Click);
            // 
            // btFooter2
            // 
            this.btFooter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btFooter2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFooter2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btFooter2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btFooter2.Location = new System.Drawing.Point(260, 267);
            this.btFooter2.Name = "btFooter2";
            this.btFooter2.Size = new System.Drawing.Size(78, 45);
            this.btFooter2.TabIndex = 21;
            this.btFooter2.Text = "Footer2";
            this.btFooter2.UseVisualStyleBackColor = false;
            this.btFooter2.Click += new System.EventHandler(this.btFooter2_Click);
            // 
            // btPrint1
            // 
            this.btPrint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btPrint1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPrint1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPrint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btPrint1.Location = new System.Drawing.Point(178, 318);
            this.btPrint1.Name = "btPrint1";
            this.btPrint1.Size = new System.Drawing.Size(78, 45);
            this.btPrint1.TabIndex = 22;
            this.btPrint1.Text = "Print 1";
            this.btPrint1.UseVisualStyleBackColor = false;
            this.btPrint1.Click += new System.EventHandler(this.btPrint1_Click);
            // 
            // btPrint2
            // 
            this.btPrint2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btPrint2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPrint2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPrint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btPrint2.Location = new System.Drawing.Point(260, 318);
            this.btPrint2.Name = "btPrint2";
            this.btPrint2.Size = new System.Drawing.Size(78, 45);
            this.btPrint2.TabIndex = 23;
            this.btPrint2.Text = "Print 2";
            this.btPrint2.UseVisualStyleBackColor = false;
            this.btPrint2.Click += new System.EventHandler(this.btPrint2_Click);
            // 
            // btDisplay
            // 
            this.btDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDisplay.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btDisplay.Location = new System.Drawing.Point(344, 267);
            this.btDisplay.Name = "btDisplay";
            this.btDisplay.Size = new System.Drawing.Size(160, 45);
            this.btDisplay.TabIndex = 24;
            this.btDisplay.Text = "Display";
            this.btDisplay.UseVisualStyleBackColor = false;
            this.btDisplay.Click += new System.EventHandler(this.btDisplay_Click);
            // 
            // btEnableChipR
            // 
            this.btEnableChipR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btEnableChipR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEnableChipR.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btEnableChipR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btEnableChipR.Location = new System.Drawing.Point(344, 318);
            this.btEnableChipR.Name = "btEnableChipR";
            this.btEnableChipR.Size = new System.Drawing.Size(160, 45);
            this.btEnableChipR.TabIndex = 25;
            this.btEnableChipR.Text = "Enable Chip Reader";
            this.btEnableChipR.UseVisualStyleBackColor = false;
            this.btEnableChipR.Click += new System.EventHandler(this.btEnableChipR_Click);
            // 
            // btDisableChipR
            // 
            this.btDisableChipR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btDisableChipR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDisableChipR.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDisableChipR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btDisableChipR.Location = new System.Drawing.Point(344, 369);
            this.btDisableChipR.Name = "btDisableChipR";
            this.btDisableChipR.Size = new System.Drawing.Size(160, 45);
            this.btDisableChipR.TabIndex = 26;
            this.btDisableChipR.Text = "Disable Chip Reader";
            this.btDisableChipR.UseVisualStyleBackColor = false;
            this.btDisableChipR.Click += new System.EventHandler(this.btDisableChipR_Click);
            // 
            // FrmReaders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(103)))), ((int)(((byte)(118)))));
            this.ClientSize = new System.Drawing.Size(515, 482);
            this.ControlBox = false;
            this.Controls.Add(this.btDisableChipR);
            this.Controls.Add(this.btEnableChipR);
            this.Controls.Add(this.btDisplay);
            this.Controls.Add(this.btPrint2);
            this.Controls.Add(this.btPrint1);
            this.Controls.Add(this.btFooter2);
            this.Controls.Add(this.btFooter1);
            this.Controls.Add(this.btHeader2);
            this.Controls.Add(this.btHeader1);
            this.Controls.Add(this.btKeyConfig);
            this.Controls.Add(this.btClearCardQue);
            this.Controls.Add(this.btGetCardQue);
            this.Controls.Add(this.btClearKeyQue);
            this.Controls.Add(this.btGetKeyQue);
            this.Controls.Add(this.bt_SecurePrompt);
            this.Controls.Add(this.bt_EMV);
            this.Controls.Add(this.bt_ExtReaderStatus);
            this.Controls.Add(this.bt_BarcodeDisable);
            this.Controls.Add(this.bt_BarcodeEnable);
            this.Controls.Add(this.bt_BarcodeClear);
            this.Controls.Add(this.bt_BarcodeData);
            this.Controls.Add(this.br_rstatus);
            this.Controls.Add(this.bt_SKDisable);
            this.Controls.Add(this.bt_SKEnable);
            this.Controls.Add(this.bt_SKClear);
            this.Controls.Add(this.bt_SKData);
            this.Controls.Add(this.bt_Close);
            this.Name = "FrmReaders";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Readers";
            this.ResumeLayout(false);

        }
    }
}
