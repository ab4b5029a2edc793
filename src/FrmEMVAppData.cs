/*
 * A Windows Forms dialog that sends fixed EMV setup commands to a reader through the parent FrmEMV
 * form's SendPCCCommand and reports each reply in a message box. The two "send" handlers build a
 * command from a three-character code, the reader id as two digits, and a run of fields, each
 * written as a tag letter, a two-digit length and the value. The other handlers send a bare
 * three-character code. A non-empty reply whose first character is 0x15 counts as a refusal; any
 * other non-empty reply counts as accepted, and a null or empty reply shows nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyriRio
{
    public class FrmEMVAppData : Form
    {
        private frmMain main;
        /// <summary>
        /// Every command in this form goes through this form's SendPCCCommand, so the replies and
        /// any errors come from there.
        /// </summary>
        private FrmEMV parent;
        private Button bt_SendAppData;
        private Button bt_SendPubKey;
        private Button bt_Status;
        private Button bt_ClearPubKey;
        private Button bt_ClearAppData;
        private Button bt_Finish;
        private Button bt_Close;

        /// <summary>
        /// Used only in the *RA and *RB commands; the status, clear and finish commands carry no
        /// reader id.
        /// </summary>
        private int readerid = 0;
        IContainer components = null;

        /// <summary>
        /// InitializeComponent wires the click handlers before the fields are set, which is
        /// harmless because the handlers read them only when clicked.
        /// </summary>
        public FrmEMVAppData(int readerid, frmMain main, FrmEMV parent)
        {
            InitializeComponent();
            this.readerid = readerid;
            this.main = main;
            this.parent = parent;
        }

        void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Status
        private void bt_Status_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other handlers, this one is wrapped in try/catch because it parses
                // fields out of the reply.
                string response = parent.SendPCCCommand("*RS", true);
                if (response != null && response.Length > 0)
                {
                    if (response[0] == (char)0x15) MessageBox.Show("NOK");
                    else
                    {
                        // Expects at least nine characters: two leading ones, two digits for each
                        // count, then three flag characters. A shorter reply or non-digit counts
                        // throws here, and the catch below shows the error.
                        string payload = response.Substring(2, response.Length - 2);
                        // For example, a payload of "0301010" gives 3 terminals sending app data
                        // and 1 sending public keys, then the flags '0', '1', '0'.
                        int numsendingappdata = Convert.ToInt32(payload.Substring(0, 2));
                        int numsendingpubkey = Convert.ToInt32(payload.Substring(2, 2));
                        char loading      = payload[4];
                        char saving       = payload[5];
                        char gotnewdata   = payload[6];
                    
                        string msg = "Status Response:\n";
                        msg += "\nTerminals Sending App Data: " + numsendingappdata;
                        msg += "\nTerminals Sending Pub Keys: " + numsendingpubkey;
                        // Only the character '1' reads as true; any other character, including a
                        // space, is shown as false.
                        msg += "\nIs Loading: " + (loading == '1' ? "true" : "false");
                        msg += "\nIs Saving: " + (saving == '1' ? "true" : "false");
                        msg += "\nDid get new data: " + (gotnewdata == '1' ? "true" : "false");

                        MessageBox.Show(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // Send App Data
        private void bt_SendAppData_Click(object sender, EventArgs e)
        {
            // The "00" format pads to at least two digits, so reader 5 becomes "05", but reader
            // 123 becomes "123" and the prefix grows by one character.
            string READERID = readerid.ToString("00");

            string AID  = "A000000003";        // AID
            string LABEL= "VISA CREDIT";       // Label
            string PRI  = "1010";              // Priority/ASI
            string TAC1 = "84";                // TAC Denial
            string TAC2 = "D84000A800";        // TAC Online
            string TAC3 = "0010000000";        // TAC Default
            string FLOOR= "D84004F800";        // Floor Limit
            string TDOL = "9F3704";            // TDOL
            string DDOL = "9F02065F2A029A039C0195059F3704"; // DDOL
            string ACQ  = "01";                // Acquirer ID
            string TLE  = "0";                 // Terminal Transaction Limit Flag
            string TLF  = "0";                 // Terminal Floor Limit Flag
            string THRESHOLD = "99";           // Threshold Value (leave at "99")
            string TPMAX     = "99";           // Target Percentage (leave at "99")
            bool ADDTLPIN = false;             // Support Additional CVM

            // With reader 3 the command starts "*RA03A10A000000003B11VISA CREDIT": each tag is
            // followed by its value's length in two digits, then the value itself.
            string cmd = "*RA" + READERID;
            // The length counts characters of the string, not bytes, so a hex field of 10
            // characters is sent with length "10".
            cmd += "A" + AID.Length.ToString("00") + AID;
            cmd += "B" + LABEL.Length.ToString("00") + LABEL;
            cmd += "C" + PRI.Length.ToString("00") + PRI;
            cmd += "D" + TAC1.Length.ToString("00") + TAC1;
            cmd += "E" + TAC2.Length.ToString("00") + TAC2;
            cmd += "F" + TAC3.Length.ToString("00") + TAC3;
            cmd += "G" + FLOOR.Length.ToString("00") + FLOOR;
            cmd += "H" + TDOL.Length.ToString("00") + TDOL;
            cmd += "I" + DDOL.Length.ToString("00") + DDOL;
            cmd += "J" + ACQ.Length.ToString("00") + ACQ;
            cmd += "K" + TLE.Length.ToString("00") + TLE;
            cmd += "L" + TLF.Length.ToString("00") + TLF;
            cmd += "M" + THRESHOLD.Length.ToString("00") + THRESHOLD;
            cmd += "N" + TPMAX.Length.ToString("00") + TPMAX;
            // ADDTLPIN is fixed at false above, so this field is always sent as "P01N".
            string ADDTL = "N";
            if (ADDTLPIN) ADDTL = "Y";
            cmd += "P" + ADDTL.Length.ToString("00") + ADDTL;

            string response = parent.SendPCCCommand(cmd, true);
            if (response != null && response.Length > 0)
            {
                // Only the first character of the reply is checked; anything after it is ignored.
                if (response[0] == (char)0x15) MessageBox.Show("NAK");
                else MessageBox.Show("ACK");
            }
        }

        // Send Pub Key
        private void bt_SendPubKey_Click(object sender, EventArgs e)
        {
            string READERID = readerid.ToString("00");

            string AID  = "A000000003";     // AID
            string CAPKI = "01";            // Cert Auth Key Index (hex)
            string ALGO  = "03";            // Arithmetic Algo (hex)
            string MODLEN= "01";            // Mod Len (hex)
            string EXP   = "01";            // Exponent (hex)
            string CHK   = "D34A6A776011C7E7CE3AEC5F03AD2F8CFC5503CC";  // Checksum
            string MOD   = "C696034213D7D8546984579D1D0F0EA519CFF8DEFFC429354CF3A871A6F7183F1228DA5C7470C055387100CB935A712C4E2864DF5D64BA93FE7E63E71F25B1E5F5298575EBE1C63AA617706917911DC2A75AC28B251C7EF40F2365912490B939BCA2124A30A28F54402C34AECA331AB67E1E79B285DD5771B5D9FF79EA630B75";

            // Uses the same tag, length and value layout as the app data command, with tags A and
            // Q through V.
            string cmd = "*RB" + READERID;
            cmd += "A" + AID.Length.ToString("00") + AID;
            cmd += "Q" + CAPKI.Length.ToString("00") + CAPKI;
            cmd += "R" + ALGO.Length.ToString("00") + ALGO;
            cmd += "S" + MODLEN.Length.ToString("00") + MODLEN;
            cmd += "T" + EXP.Length.ToString("00") + EXP;
            cmd += "U" + CHK.Length.ToString("00") + CHK;
            // The modulus length is written with three digits rather than two, so a value longer
            // than 99 characters still fits its length field.
            cmd += "V" + MOD.Length.ToString("000") + MOD;

            string response = parent.SendPCCCommand(cmd, true);
            if (response != null && response.Length > 0)
            {
                if (response[0] == (char)0x15) MessageBox.Show("NAK");
                else MessageBox.Show("ACK");
            }
        }

        // Clear PubKeys
        private void bt_ClearPubKey_Click(object sender, EventArgs e)
        {
            // No reader id or fields are added; the command is the bare code.
            string response = parent.SendPCCCommand("*RC", true);
            if (response != null && response.Length > 0)
            {
                if (response[0] == (char)0x15) MessageBox.Show("NAK");
                else MessageBox.Show("ACK");
            }
        }

        // App Data Clear
        private void bt_ClearAppData_Click(object sender, EventArgs e)
        {
            string response = parent.SendPCCCommand("*RD", true);
            if (response != null && response.Length > 0)
            {
                if (response[0] == (char)0x15) MessageBox.Show("NAK");
                else MessageBox.Show("ACK");
            }
        }

        // Finish/Save
        private void bt_Finish_Click(object sender, EventArgs e)
        {
            // Sent as a bare code, like the clear commands, with the same reply check.
            string response = parent.SendPCCCommand("*RF", true);
            if (response != null && response.Length > 0)
            {
                if (response[0] == (char)0x15) MessageBox.Show("NAK");
                else MessageBox.Show("ACK");
            }
        }

        /// <summary>
        /// Disposes the components container only during explicit disposal, then lets the base Form
        /// release its own resources.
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
        /// Creates seven flat buttons in two columns with the same colours, font and 160 by 45
        /// size, and wires each button's Click to its handler. ControlBox is turned off, so the
        /// Close button is the on-screen way to dismiss the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_SendAppData = new System.Windows.Forms.Button();
            this.bt_SendPubKey = new System.Windows.Forms.Button();
            this.bt_Status = new System.Windows.Forms.Button();
            this.bt_ClearPubKey = new System.Windows.Forms.Button();
            this.bt_ClearAppData = new System.Windows.Forms.Button();
            this.bt_Finish = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.bt_SendAppData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_SendAppData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SendAppData.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_SendAppData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_SendAppData.Location = new System.Drawing.Point(12, 12);
            this.bt_SendAppData.Name = "bt_SendAppData";
            this.bt_SendAppData.Size = new System.Drawing.Size(160, 45);
            this.bt_SendAppData.TabIndex = 0;
            this.bt_SendAppData.Text = "Send App Data";
            this.bt_SendAppData.UseVisualStyleBackColor = false;
            this.bt_SendAppData.Click += new System.EventHandler(this.bt_SendAppData_Click);
            this.bt_SendPubKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_SendPubKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SendPubKey.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_SendPubKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_SendPubKey.Location = new System.Drawing.Point(12, 63);
            this.bt_SendPubKey.Name = "bt_SendPubKey";
            this.bt_SendPubKey.Size = new System.Drawing.Size(160, 45);
            this.bt_SendPubKey.TabIndex = 1;
            this.bt_SendPubKey.Text = "Send Public Key";
            this.bt_SendPubKey.UseVisualStyleBackColor = false;
            this.bt_SendPubKey.Click += new System.EventHandler(this.bt_SendPubKey_Click);
            this.bt_Status.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Status.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_Status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Status.Location = new System.Drawing.Point(178, 12);
            this.bt_Status.Name = "bt_Status";
            this.bt_Status.Size = new System.Drawing.Size(160, 45);
            this.bt_Status.TabIndex = 2;
            this.bt_Status.Text = "Get Status";
            this.bt_Status.UseVisualStyleBackColor = false;
            this.bt_Status.Click += new System.EventHandler(this.bt_Status_Click);
            this.bt_ClearPubKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ClearPubKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ClearPubKey.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_ClearPubKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ClearPubKey.Location = new System.Drawing.Point(12, 114);
            this.bt_ClearPubKey.Name = "bt_ClearPubKey";
            this.bt_ClearPubKey.Size = new System.Drawing.Size(160, 45);
            this.bt_ClearPubKey.TabIndex = 3;
            this.bt_ClearPubKey.Text = "Clear Public Keys";
            this.bt_ClearPubKey.UseVisualStyleBackColor = false;
            this.bt_ClearPubKey.Click += new System.EventHandler(this.bt_ClearPubKey_Click);
            this.bt_ClearAppData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_ClearAppData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ClearAppData.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_ClearAppData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_ClearAppData.Location = new System.Drawing.Point(12, 165);
            this.bt_ClearAppData.Name = "bt_ClearAppData";
            this.bt_ClearAppData.Size = new System.Drawing.Size(160, 45);
            this.bt_ClearAppData.TabIndex = 4;
            this.bt_ClearAppData.Text = "Clear App Data";
            this.bt_ClearAppData.UseVisualStyleBackColor = false;
            this.bt_ClearAppData.Click += new System.EventHandler(this.bt_ClearAppData_Click);
            this.bt_Finish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Finish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Finish.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_Finish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Finish.Location = new System.Drawing.Point(12, 216);
            this.bt_Finish.Name = "bt_Finish";
            this.bt_Finish.Size = new System.Drawing.Size(160, 45);
            this.bt_Finish.TabIndex = 5;
            this.bt_Finish.Text = "Signal Finish/Save";
            this.bt_Finish.UseVisualStyleBackColor = false;
            this.bt_Finish.Click += new System.EventHandler(this.bt_Finish_Click);
            this.bt_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Close.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.bt_Close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Close.Location = new System.Drawing.Point(178, 216);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(160, 45);
            this.bt_Close.TabIndex = 6;
            this.bt_Close.Text = "Close";
            this.bt_Close.UseVisualStyleBackColor = false;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(103)))), ((int)(((byte)(118)))));
            this.ClientSize = new System.Drawing.Size(354, 281);
            this.ControlBox = false;
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Finish);
            this.Controls.Add(this.bt_ClearAppData);
            this.Controls.Add(this.bt_ClearPubKey);
            this.Controls.Add(this.bt_Status);
            this.Controls.Add(this.bt_SendPubKey);
            this.Controls.Add(this.bt_SendAppData);
            this.Name = "FrmEMVAppData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EMV Application Data Commands";
            this.ResumeLayout(false);
        }
    }
}
