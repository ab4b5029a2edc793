/*
 * Holds the application's one TCP connection and passes itself to the dispenser actions dialog, so
 * later windows can reach the public socket s and txtLastResponse. Connect builds an IPv4 stream
 * socket from the address and port boxes. On success it disables itself, so the socket is opened
 * only once. Any failure shows the exception message and leaves the button enabled for another
 * try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace CyriRio
{
    /// <summary>
    /// Main window. Connect opens the one socket to the PCC that every window sends its commands
    /// through, and each reply shows in the last-response box.
    /// </summary>
    public class frmMain : Form
    {
        public Socket s;
        public TextBox txtLastResponse;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblPort;
        private TextBox txtPort;
        private Button bt_Connect;
        private Label lblDispenser;
        private NumericUpDown nudDispenser;
        private Button bt_DispenserActions;
        private Label lblLastResponse;
        private Button bt_Close;
        private IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
        }

        private void bt_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Convert.ToInt32 throws a FormatException on non-numeric text such as "50a0", and
                // the catch below shows its message.
                s.Connect(txtAddress.Text, Convert.ToInt32(txtPort.Text));
                bt_Connect.Text = "Connected";
                bt_Connect.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bt_DispenserActions_Click(object sender, EventArgs e)
        {
            // The spinner's decimal value, 0 to 99 with a default of 1, becomes the dispenser
            // number.
            new frmDispenserActions(Convert.ToInt32(nudDispenser.Value), this).ShowDialog();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.bt_Connect = new System.Windows.Forms.Button();
            this.lblDispenser = new System.Windows.Forms.Label();
            this.nudDispenser = new System.Windows.Forms.NumericUpDown();
            this.bt_DispenserActions = new System.Windows.Forms.Button();
            this.lblLastResponse = new System.Windows.Forms.Label();
            this.txtLastResponse = new System.Windows.Forms.TextBox();
            this.bt_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDispenser)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblAddress.Location = new System.Drawing.Point(12, 9);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress.Location = new System.Drawing.Point(12, 32);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(160, 27);
            this.txtAddress.TabIndex = 0;
            this.txtAddress.Text = "127.0.0.1";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblPort.Location = new System.Drawing.Point(178, 9);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPort.Location = new System.Drawing.Point(178, 32);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(160, 27);
            this.txtPort.TabIndex = 1;
            this.txtPort.Text = "5000";
            // 
            // bt_Connect
            // 
            this.bt_Connect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Connect.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Connect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Connect.Location = new System.Drawing.Point(344, 12);
            this.bt_Connect.Name = "bt_Connect";
            this.bt_Connect.Size = new System.Drawing.Size(160, 45);
            this.bt_Connect.TabIndex = 2;
            this.bt_Connect.Text = "Connect";
            this.bt_Connect.UseVisualStyleBackColor = false;
            this.bt_Connect.Click += new System.EventHandler(this.bt_Connect_Click);
            // 
            // lblDispenser
            // 
            this.lblDispenser.AutoSize = true;
            this.lblDispenser.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispenser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblDispenser.Location = new System.Drawing.Point(12, 69);
            this.lblDispenser.Name = "lblDispenser";
            this.lblDispenser.Text = "Dispenser";
            // 
            // nudDispenser
            // 
            this.nudDispenser.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudDispenser.Location = new System.Drawing.Point(12, 92);
            this.nudDispenser.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudDispenser.Name = "nudDispenser";
            this.nudDispenser.Size = new System.Drawing.Size(160, 27);
            this.nudDispenser.TabIndex = 3;
            this.nudDispenser.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // bt_DispenserActions
            // 
            this.bt_DispenserActions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_DispenserActions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_DispenserActions.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_DispenserActions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_DispenserActions.Location = new System.Drawing.Point(344, 74);
            this.bt_DispenserActions.Name = "bt_DispenserActions";
            this.bt_DispenserActions.Size = new System.Drawing.Size(160, 45);
            this.bt_DispenserActions.TabIndex = 4;
            this.bt_DispenserActions.Text = "Dispenser Actions";
            this.bt_DispenserActions.UseVisualStyleBackColor = false;
            this.bt_DispenserActions.Click += new System.EventHandler(this.bt_DispenserActions_Click);
            // 
            // lblLastResponse
            // 
            this.lblLastResponse.AutoSize = true;
            this.lblLastResponse.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastResponse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblLastResponse.Location = new System.Drawing.Point(12, 131);
            this.lblLastResponse.Name = "lblLastResponse";
            this.lblLastResponse.Text = "Last Response";
            // 
            // txtLastResponse
            // 
            this.txtLastResponse.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastResponse.Location = new System.Drawing.Point(12, 154);
            this.txtLastResponse.Multiline = true;
            this.txtLastResponse.Name = "txtLastResponse";
            this.txtLastResponse.ReadOnly = true;
            this.txtLastResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLastResponse.Size = new System.Drawing.Size(492, 160);
            this.txtLastResponse.TabIndex = 5;
            // 
            // bt_Close
            // 
            this.bt_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Close.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Close.Location = new System.Drawing.Point(344, 326);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(160, 45);
            this.bt_Close.TabIndex = 6;
            this.bt_Close.Text = "Close";
            this.bt_Close.UseVisualStyleBackColor = false;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(103)))), ((int)(((byte)(118)))));
            this.ClientSize = new System.Drawing.Size(515, 383);
            this.ControlBox = false;
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.txtLastResponse);
            this.Controls.Add(this.lblLastResponse);
            this.Controls.Add(this.bt_DispenserActions);
            this.Controls.Add(this.nudDispenser);
            this.Controls.Add(this.lblDispenser);
            this.Controls.Add(this.bt_Connect);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reader Test Tools";
            ((System.ComponentModel.ISupportInitialize)(this.nudDispenser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
