namespace CyriRio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Net.Sockets;
    using System.IO;
    using System.Windows.Forms;

    public class FrmEMV : Form
    {
        frmMain main;
        FrmReaders parent;
        Button bt_GetAppSelected;
        Button bt_ClearAppSelected;
        Button bt_GetOAR;
        Button bt_ClearOAR;
        Button bt_GetTransResult;
        Button bt_ClearTransResult;
        Button bt_ContinueTransaction;
        Button bt_CompleteTransaction;
        Button btClose;
        Button btExtStatus;
        Button bt_GetPINEntry;
        Button bt_ClearPINEntry;
        Button bt_PromptPIN;
        Button bt_appdatacmds;
        /// <summary>
        /// required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        int readerid = 00;

        /// <summary>
        /// main frmEMV constructor
        /// </summary>
        /// <param name="readerid"></param>
        public FrmEMV(int readerid, frmMain main, FrmReaders parent)
        {
            InitializeComponent();

            this.readerid = readerid;
            this.main = main;
            this.parent = parent;
        }

        private List<string> SortEMVTags(string rawstr)
        {
            List<string> tags = new List<string>();

            int length = 0;
            int valueLength = 0;

            for (int j = 0; j < rawstr.Length; j += 2)
            {
                try
                {
                    if (Char.ToUpper(rawstr[j + 1]) == 'F' && rawstr[j] != '4')
                    {
                        valueLength = Convert.ToInt32(rawstr.Substring(j + 4, 2), 16);
                        length = (valueLength * 2) + 6;
                        tags.Add(rawstr.Substring(j, length));
                    }
                    else
                    {
                        valueLength = Convert.ToInt32(rawstr.Substring(j + 2, 2), 16);
                        length = (valueLength * 2) + 4;
                        tags.Add(rawstr.Substring(j, length));
                    }
                    j += length - 2;
                }
                catch (Exception)
                {
                    break;
                }
            }

            return tags;
        }

        private void bt_GetAppSelected_Click(object sender, System.EventArgs e)
        {
            try
            {
                string output = SendPCCCommand("*MAR", true);

                if (String.IsNullOrEmpty(output) || output[0] == 21)
                    MessageBox.Show("[NAK]");
                else
                {
                    string results = $"Len: {output.Length}\nRecv: {output}";

                    int receivedID = int.Parse(output.Substring(2, 2));
                    int atrLength = int.Parse(output.Substring(4, 2));
                    string atrData = output.Substring(6, atrLength);
                    int last = atrLength + 6;
                    int tagLen = int.Parse(output.Substring(last, 4));
                    last += 4;
                    string emvtags = output.Substring(last, tagLen);

                    results += $"\n\nTerminal ID: {receivedID}";
                    results += $"\nAtrData ({atrLength}): {atrData}";
                    results += $"\nEMV Tags ({tagLen}): {emvtags}";

                    //start sorting tags
                    List<string> tags = SortEMVTags(emvtags);
                    results += "\n\nSorted Tags:";
                    foreach (string t in tags)
                    {
                        results += $"\n{t}";
                    }

                    MessageBox.Show(results);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Get App Selected Error: {ex.Message}");
            }
        }

        private void bt_ClearAppSelected_Click(object sender, System.EventArgs e)
        {
            SendPCCCommand("*MAC", true);
        }

        private void bt_GetOAR_Click(object sender, System.EventArgs e)
        {
            try
            {
                string output = SendPCCCommand("*MOR", true);

                if (String.IsNullOrEmpty(output) || output[0] == 21)
                    MessageBox.Show("[NAK]");
                else
                {
                    string results = $"Len: {output.Length}\nRecv: {output}";

                    int receivedID = int.Parse(output.Substring(2, 2));
                    int atrLength = int.Parse(output.Substring(4, 2));
                    string atrData = output.Substring(6, atrLength);
                    int last = atrLength + 6;
                    int tagLen = int.Parse(output.Substring(last, 4));
                    last += 4;
                    string emvtags = output.Substring(last, tagLen);

                    results += $"\n\nTerminal ID: {receivedID}";
                    results += $"\nAtrData ({atrLength}): {atrData}";
                    results += $"\nEMV Tags ({tagLen}): {emvtags}";

                    //start sorting tags
                    List<string> tags = SortEMVTags(emvtags);
                    results += "\n\nSorted Tags:";
                    foreach (string t in tags)
                    {
                        results += $"\n{t}";
                    }

                    MessageBox.Show(results);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Get Online Approval Request Error: {ex.Message}");
            }
        }

        private void bt_ClearOAR_Click(object sender, System.EventArgs e)
        {
            SendPCCCommand("*MOC", true);
        }

        private void bt_GetTransResult_Click(object sender, System.EventArgs e)
        {
            try
            {
                string output = SendPCCCommand("*MTR", true);

                if (String.IsNullOrEmpty(output) || output[0] == 21)
                    MessageBox.Show("[NAK]");
                else
                {
                    string results = $"Len: {output.Length}\nRecv: {output}";

                    int receivedID = int.Parse(output.Substring(2, 2));
                    char approval = output[4];
                    char failreason = output[5];
                    char askedpin = output[6];
                    int atrLength = int.Parse(output.Substring(7, 2));
                    string atrData = output.Substring(9, atrLength);
                    int last = atrLength + 9;
                    int tagLen = int.Parse(output.Substring(last, 4));
                    last += 4;
                    string emvtags = output.Substring(last, tagLen);

                    results += $"\n\nTerminal ID: {receivedID}";
                    results += $"\nApproval: {approval}";
                    results += $"\nFailReason: {failreason}";
                    results += $"\nAskedForPIN: {askedpin}";
                    results += $"\nAtrData ({atrLength}): {atrData}";
                    results += $"\nEMV Tags ({tagLen}): {emvtags}";

                    //start sorting tags
                    List<string> tags = SortEMVTags(emvtags);
                    results += "\n\nSorted Tags:";
                    foreach (string t in tags)
                    {
                        results += $"\n{t}";
                    }

                    MessageBox.Show(results);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Get Transaction Result Error: {ex.Message}");
            }
        }

        private void bt_ClearTransResult_Click(object sender, System.EventArgs e)
        {
            SendPCCCommand("*MTC", true);
        }

        private void bt_ContinueTransaction_Click(object sender, System.EventArgs e)
        {
            SendPCCCommand($"*MN{readerid.ToString("00")}", true);
        }

        private void bt_CompleteTransaction_Click(object sender, System.EventArgs e)
        {
            string emvTags = "";
            if (MessageBox.Show("Would you like to enter custom EMV Tags", "EMV Tags", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                using (frmInputBox frm = new frmInputBox("EMV Tags", "Enter EMV Tags to send with command", "8A023030"))
                    frm.ShowDialog();

                if (General.wasInputBoxCancelled)
                    return;

                emvTags = General.inputboxresult;
            }

            //extra parameter "EMV Tags"
            SendPCCCommand($"*MM{readerid.ToString("00")}{emvTags.Length.ToString("0000")}{emvTags.ToUpper()}", true);
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        public string SendPCCCommand(string command, bool getRaw = false)
        {
            string returnvalue;
            try
            {
                string cmdstr = Convert.ToChar(2).ToString() + command + Convert.ToChar(3).ToString();
                ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                byte[] bytes = encoding.GetBytes(cmdstr);
                byte chkbyte = calculateCheckDigit(bytes);
                cmdstr += ((char)chkbyte).ToString();
                bytes = encoding.GetBytes(cmdstr);
                main.s.Send(bytes);
                System.Threading.Thread.Sleep(200);
                byte[] inStream = new byte[8192];
                main.s.Receive(inStream);
                string value = ByteArrayToCharString(inStream);
                if (!getRaw)
                    value = StripPCCPacket(value);
                if (String.IsNullOrEmpty(value) || value[0] == 21)
                    main.txtLastResponse.Text = "[NAK]";
                else if (value[0] == 6)
                    main.txtLastResponse.Text = "[ACK]";
                else
                    main.txtLastResponse.Text = value;
                returnvalue = value;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                returnvalue = string.Empty;
            }
            return returnvalue;
        }
        private string StripPCCPacket(string received)
        {
            string returnvalue;
            try
            {
                string temp = received;
                if (temp.Length > 0)
                {
                    int index = temp.IndexOf(Convert.ToChar(2));
                    if (index < 0)
                    {
                        index = 1;
                    }
                    temp = temp.Substring(index);
                    char checkchar = temp[temp.Length - 1];
                    temp = temp.Substring(0, temp.Length - 1);
                    ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                    byte[] bytes = encoding.GetBytes(temp);
                    byte cdigit = calculateCheckDigit(bytes);
                    if (cdigit == checkchar || checkchar == Convert.ToChar(3))
                    {
                        if (temp.IndexOf((char)3) < 0) temp += checkchar;
                        index = temp.IndexOf((char)2);
                        temp = temp.Substring(index + 1);
                        index = temp.LastIndexOf((char)3);
                        temp = temp.Substring(0, index);
                    }
                    else
                    {
                        temp = string.Empty;
                    }
                }
                returnvalue = temp;
            }
            catch (Exception e)
            {
                try
                {
                    File.AppendAllText("PCC_ERROR.txt", e.Message + e.StackTrace + " [" + received + "] " + System.DateTime.Now.ToString() + System.Environment.NewLine);
                }
                catch (Exception)
                {

                }
                returnvalue = string.Empty;
            }
            return returnvalue;
        }
        private string ByteArrayToCharString(byte[] input)
        {
            string result;
            try
            {
                string rstring = string.Empty;
                for (int i = 0; i < input.Length; i++)
                {
                    byte b = input[i];
                    if (b == 0)
                    {
                        break;
                    }
                    rstring += ((char)b).ToString();
                }
                result = rstring.Trim();
            }
            catch (Exception)
            {
                result = string.Empty;
            }
            return result;
        }
        private byte calculateCheckDigit(byte[] bytes)
        {
            byte checksum = 0;
            try
            {
                bool first = true;
                for (int i = 0; i < bytes.Length; i++)
                {
                    byte b = bytes[i];
                    if (first)
                    {
                        checksum = b;
                        first = false;
                    }
                    else
                    {
                        checksum += b;
                    }
                }
                checksum = (byte)(0 - checksum);
                checksum &= 127;
            }
            catch (Exception)
            {
            }
            return checksum;
        }

        private void btExtStatus_Click(object sender, System.EventArgs e)
        {
            string output = SendPCCCommand("*Y", false);

            if (output.Length < 5)
                return;

            byte s1 = (byte)output[0];
            byte s2 = (byte)output[1];
            byte s3 = (byte)output[2];
            byte s4 = (byte)output[3];
            byte s5 = (byte)output[4];

            string results = output + "\n";

            results += "\ns1:\n";
            results += $"Barcode Que Full: {((s1 & 0b00100000) != 0)}\n";
            results += $"Barcode Que Empty: {((s1 & 0b00010000) != 0)}\n";
            results += $"Cash Que Full: {((s1 & 0b00001000) != 0)}\n";
            results += $"Cash Que Empty: {((s1 & 0b00000100) != 0)}\n";
            results += $"Card Que Full: {((s1 & 0b00000010) != 0)}\n";
            results += $"Card Que Empty: {((s1 & 0b00000001) != 0)}\n";

            results += "\ns2:\n";
            results += $"Key Config Que Full: {((s2 & 0b00100000) != 0)}\n";
            results += $"Key Config Que Empty: {((s2 & 0b00010000) != 0)}\n";
            results += $"Key Que Full: {((s2 & 0b00001000) != 0)}\n";
            results += $"Key Que Empty: {((s2 & 0b00000100) != 0)}\n";
            results += $"Display Que Full: {((s2 & 0b00000010) != 0)}\n";
            results += $"Display Que Empty: {((s2 & 0b00000001) != 0)}\n";

            results += "\ns3:\n";
            results += $"Packet Out Que Full: {((s3 & 0b00100000) != 0)}\n";
            results += $"Packet Out Que Empty: {((s3 & 0b00010000) != 0)}\n";
            results += $"Packet In Full: {((s3 & 0b00001000) != 0)}\n";
            results += $"Packet In Empty: {((s3 & 0b00000100) != 0)}\n";
            results += $"Print Que Full: {((s3 & 0b00000010) != 0)}\n";
            results += $"Print Que Empty: {((s3 & 0b00000001) != 0)}\n";

            results += "\ns4:\n";
            results += $"EMV Application Selected Que Full: {((s4 & 0b00100000) != 0)}\n";
            results += $"EMV Application Selected Que Empty: {((s4 & 0b00010000) != 0)}\n";
            results += $"EMV Online Approval Request Que Full: {((s4 & 0b00001000) != 0)}\n";
            results += $"EMV Online Approval Request Que Empty: {((s4 & 0b00000100) != 0)}\n";
            results += $"EMV Transaction Result Que Full: {((s4 & 0b00000010) != 0)}\n";
            results += $"EMV Transaction Result Que Empty: {((s4 & 0b00000001) != 0)}\n";

            results += "\ns5:\n";
            results += $"PIN Entry Que Full: {((s5 & 0b00100000) != 0)}\n";
            results += $"PIN Entry Que Empty: {((s5 & 0b00010000) != 0)}\n";
            results += $"APDU Que Full: {((s5 & 0b00001000) != 0)}\n";
            results += $"APDU Que Empty: {((s5 & 0b00000100) != 0)}\n";
            results += $"PIN Block Que Full: {((s5 & 0b00000010) != 0)}\n";
            results += $"PIN Block Que Empty: {((s5 & 0b00000001) != 0)}\n";


            MessageBox.Show(results);
        }

        private void bt_PromptPIN_Click(object sender, System.EventArgs e)
        {
            SendPCCCommand($"S{readerid.ToString("00")}Seds0440106", true);
        }

        private void bt_GetPINEntry_Click(object sender, System.EventArgs e)
        {
            try
            {
                string output = SendPCCCommand("*PR", true);

                if (String.IsNullOrEmpty(output) || output[0] == 21)
                {
                    MessageBox.Show("[NAK]");
                    return;
                }

                string deviceID = output.Substring(2, 2);
                bool pinCancelled = output[4] == '1';
                int pinBlockLength = Convert.ToInt32(output.Substring(5, 2), 16);
                string pinBlock = output.Substring(7, pinBlockLength);
                int nextPos = 7 + pinBlockLength;
                int ksnLength = Convert.ToInt32(output.Substring(nextPos, 2), 16);
                nextPos += 2;
                string ksn = output.Substring(nextPos, ksnLength);

                string results = "\tPIN Entry\n";
                results += $"Device ID: {deviceID}\n";
                results += $"Cancelled: {(pinCancelled ? "true" : "false")}\n";
                results += $"PIN Block ({pinBlockLength}): {pinBlock}\n";
                results += $"KSN ({ksnLength}): {ksn}\n";

                MessageBox.Show(results);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_ClearPINEntry_Click(object sender, System.EventArgs e)
        {
            SendPCCCommand("*PC", true);
        }

        private void bt_appdatacmds_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmEMVAppData frm = new FrmEMVAppData(readerid, main, this))
                    frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bt_GetAppSelected = new System.Windows.Forms.Button();
            this.bt_ClearAppSelected = new System.Windows.Forms.Button();
            this.bt_GetOAR = new System.Windows.Forms.Button();
            this.bt_ClearOAR = new System.Windows.Forms.Button();
            this.bt_GetTransResult = new System.Windows.Forms.Button();
            this.bt_ClearTransResult = new System.Windows.Forms.Button();
            this.bt_ContinueTransaction = new System.Windows.Forms.Button();
            this.bt_CompleteTransaction = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.btExtStatus = new System.Windows.Forms.Button();
            this.bt_GetPINEntry = new System.Windows.Forms.Button();
            this.bt_ClearPINEntry = new System.Windows.Forms.Button();
            this.bt_PromptPIN = new System.Windows.Forms.Button();
            this.bt_appdatacmds = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_GetAppSelected
            // 
            this.bt_GetAppSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_GetAppSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_GetAppSelected.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_GetAppSelected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_GetAppSelected.Location = new System.Drawing.Point(13, 13);
            this.bt_GetAppSelected.Name = "bt_GetAppSelected";
            this.bt_GetAppSelected.Size = new System.Drawing.Size(160, 45);
            this.bt_GetAppSelected.TabIndex = 0;
            this.bt_GetAppSelected.Text = "Get App Selected";
            this.bt_GetAppSelected.UseVisualStyleBackColor = false;
            this.bt_GetAppSelected.Click += new System.EventHandler(this.bt_GetAppSelected_Click);
            // 
            // bt_ClearAppSelected
            // 
            this.bt_ClearAppSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ClearAppSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ClearAppSelected.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_ClearAppSelected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ClearAppSelected.Location = new System.Drawing.Point(13, 64);
            this.bt_ClearAppSelected.Name = "bt_ClearAppSelected";
            this.bt_ClearAppSelected.Size = new System.Drawing.Size(160, 45);
            this.bt_ClearAppSelected.TabIndex = 1;
            this.bt_ClearAppSelected.Text = "Clear App Selected";
            this.bt_ClearAppSelected.UseVisualStyleBackColor = false;
            this.bt_ClearAppSelected.Click += new System.EventHandler(this.bt_ClearAppSelected_Click);
            // 
            // bt_GetOAR
            // 
            this.bt_GetOAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_GetOAR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_GetOAR.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.bt_GetOAR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_GetOAR.Location = new System.Drawing.Point(13, 115);
            this.bt_GetOAR.Name = "bt_GetOAR";
            this.bt_GetOAR.Size = new System.Drawing.Size(160, 45);
            this.bt_GetOAR.TabIndex = 2;
            this.bt_GetOAR.Text = "Get Online Appr. Req.";
            this.bt_GetOAR.UseVisualStyleBackColor = false;
            this.bt_GetOAR.Click += new System.EventHandler(this.bt_GetOAR_Click);
            // 
            // bt_ClearOAR
            // 
            this.bt_ClearOAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ClearOAR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ClearOAR.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.bt_ClearOAR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ClearOAR.Location = new System.Drawing.Point(13, 166);
            this.bt_ClearOAR.Name = "bt_ClearOAR";
            this.bt_ClearOAR.Size = new System.Drawing.Size(160, 45);
            this.bt_ClearOAR.TabIndex = 3;
            this.bt_ClearOAR.Text = "Clear Online Appr. Req.";
            this.bt_ClearOAR.UseVisualStyleBackColor = false;
            this.bt_ClearOAR.Click += new System.EventHandler(this.bt_ClearOAR_Click);
            // 
            // bt_GetTransResult
            // 
            this.bt_GetTransResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_GetTransResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_GetTransResult.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.bt_GetTransResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_GetTransResult.Location = new System.Drawing.Point(13, 217);
            this.bt_GetTransResult.Name = "bt_GetTransResult";
            this.bt_GetTransResult.Size = new System.Drawing.Size(160, 45);
            this.bt_GetTransResult.TabIndex = 4;
            this.bt_GetTransResult.Text = "Get Transaction Result";
            this.bt_GetTransResult.UseVisualStyleBackColor = false;
            this.bt_GetTransResult.Click += new System.EventHandler(this.bt_GetTransResult_Click);
            // 
            // bt_ClearTransResult
            // 
            this.bt_ClearTransResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ClearTransResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ClearTransResult.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.bt_ClearTransResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ClearTransResult.Location = new System.Drawing.Point(13, 268);
            this.bt_ClearTransResult.Name = "bt_ClearTransResult";
            this.bt_ClearTransResult.Size = new System.Drawing.Size(160, 45);
            this.bt_ClearTransResult.TabIndex = 5;
            this.bt_ClearTransResult.Text = "Clear Transaction Result";
            this.bt_ClearTransResult.UseVisualStyleBackColor = false;
            this.bt_ClearTransResult.Click += new System.EventHandler(this.bt_ClearTransResult_Click);
            // 
            // bt_ContinueTransaction
            // 
            this.bt_ContinueTransaction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ContinueTransaction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ContinueTransaction.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.bt_ContinueTransaction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ContinueTransaction.Location = new System.Drawing.Point(179, 13);
            this.bt_ContinueTransaction.Name = "bt_ContinueTransaction";
            this.bt_ContinueTransaction.Size = new System.Drawing.Size(160, 45);
            this.bt_ContinueTransaction.TabIndex = 6;
            this.bt_ContinueTransaction.Text = "Continue Transaction";
            this.bt_ContinueTransaction.UseVisualStyleBackColor = false;
            this.bt_ContinueTransaction.Click += new System.EventHandler(this.bt_ContinueTransaction_Click);
            // 
            // bt_CompleteTransaction
            // 
            this.bt_CompleteTransaction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_CompleteTransaction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CompleteTransaction.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.bt_CompleteTransaction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_CompleteTransaction.Location = new System.Drawing.Point(179, 64);
            this.bt_CompleteTransaction.Name = "bt_CompleteTransaction";
            this.bt_CompleteTransaction.Size = new System.Drawing.Size(160, 45);
            this.bt_CompleteTransaction.TabIndex = 7;
            this.bt_CompleteTransaction.Text = "Complete Transaction";
            this.bt_CompleteTransaction.UseVisualStyleBackColor = false;
            this.bt_CompleteTransaction.Click += new System.EventHandler(this.bt_CompleteTransaction_Click);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.btClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btClose.Location = new System.Drawing.Point(345, 268);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(160, 45);
            this.btClose.TabIndex = 8;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btExtStatus
            // 
            this.btExtStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.btExtStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExtStatus.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btExtStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btExtStatus.Location = new System.Drawing.Point(345, 12);
            this.btExtStatus.Name = "btExtStatus";
            this.btExtStatus.Size = new System.Drawing.Size(160, 45);
            this.btExtStatus.TabIndex = 9;
            this.btExtStatus.Text = "Get Status";
            this.btExtStatus.UseVisualStyleBackColor = false;
            this.btExtStatus.Click += new System.EventHandler(this.btExtStatus_Click);
            // 
            // bt_GetPINEntry
            // 
            this.bt_GetPINEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_GetPINEntry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_GetPINEntry.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.bt_GetPINEntry.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_GetPINEntry.Location = new System.Drawing.Point(179, 217);
            this.bt_GetPINEntry.Name = "bt_GetPINEntry";
            this.bt_GetPINEntry.Size = new System.Drawing.Size(160, 45);
            this.bt_GetPINEntry.TabIndex = 10;
            this.bt_GetPINEntry.Text = "Get PIN Entry";
            this.bt_GetPINEntry.UseVisualStyleBackColor = false;
            this.bt_GetPINEntry.Click += new System.EventHandler(this.bt_GetPINEntry_Click);
            // 
            // bt_ClearPINEntry
            // 
            this.bt_ClearPINEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ClearPINEntry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ClearPINEntry.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.bt_ClearPINEntry.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ClearPINEntry.Location = new System.Drawing.Point(179, 268);
            this.bt_ClearPINEntry.Name = "bt_ClearPINEntry";
            this.bt_ClearPINEntry.Size = new System.Drawing.Size(160, 45);
            this.bt_ClearPINEntry.TabIndex = 11;
            this.bt_ClearPINEntry.Text = "Clear PIN Entry";
            this.bt_ClearPINEntry.UseVisualStyleBackColor = false;
            this.bt_ClearPINEntry.Click += new System.EventHandler(this.bt_ClearPINEntry_Click);
            // 
            // bt_PromptPIN
            // 
            this.bt_PromptPIN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_PromptPIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PromptPIN.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.bt_PromptPIN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_PromptPIN.Location = new System.Drawing.Point(179, 166);
            this.bt_PromptPIN.Name = "bt_PromptPIN";
            this.bt_PromptPIN.Size = new System.Drawing.Size(160, 45);
            this.bt_PromptPIN.TabIndex = 12;
            this.bt_PromptPIN.Text = "Prompt for PIN";
            this.bt_PromptPIN.UseVisualStyleBackColor = false;
            this.bt_PromptPIN.Click += new System.EventHandler(this.bt_PromptPIN_Click);
            // 
            // bt_appdatacmds
            // 
            this.bt_appdatacmds.BackColor = System.Drawing.Color.DarkBlue;
            this.bt_appdatacmds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_appdatacmds.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.bt_appdatacmds.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_appdatacmds.Location = new System.Drawing.Point(345, 64);
            this.bt_appdatacmds.Name = "bt_appdatacmds";
            this.bt_appdatacmds.Size = new System.Drawing.Size(160, 45);
            this.bt_appdatacmds.TabIndex = 13;
            this.bt_appdatacmds.Text = "App data commands";
            this.bt_appdatacmds.UseVisualStyleBackColor = false;
            this.bt_appdatacmds.Click += new System.EventHandler(this.bt_appdatacmds_Click);
            // 
            // FrmEMV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(103)))), ((int)(((byte)(118)))));
            this.ClientSize = new System.Drawing.Size(516, 334);
            this.ControlBox = false;
            this.Controls.Add(this.bt_appdatacmds);
            this.Controls.Add(this.bt_PromptPIN);
            this.Controls.Add(this.bt_ClearPINEntry);
            this.Controls.Add(this.bt_GetPINEntry);
            this.Controls.Add(this.btExtStatus);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.bt_CompleteTransaction);
            this.Controls.Add(this.bt_ContinueTransaction);
            this.Controls.Add(this.bt_ClearTransResult);
            this.Controls.Add(this.bt_GetTransResult);
            this.Controls.Add(this.bt_ClearOAR);
            this.Controls.Add(this.bt_GetOAR);
            this.Controls.Add(this.bt_ClearAppSelected);
            this.Controls.Add(this.bt_GetAppSelected);
            this.Name = "FrmEMV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EMV Reader Test Tools";
            this.ResumeLayout(false);

        }
    }
}
