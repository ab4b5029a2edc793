/*
 * Shows a dialog that gathers a Secure Prompt's timeout, three single-character settings and a
 * min/max pair. The constructor raises General.wasInputBoxCancelled before the form is shown, and
 * only the OK handler lowers it. The caller checks the flag and General.inputboxresult after
 * ShowDialog returns, then reads the remaining fields through the getters while it still holds the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyriRio
{
    /// <summary>
    /// Asks for the fields of a Secure Prompt. OK leaves the Timeout text in
    /// General.inputboxresult and the other fields in the getters; Cancel, or closing any other
    /// way, leaves General.wasInputBoxCancelled set.
    /// </summary>
    public class FrmSPInputBox : Form
    {
        private Label lblTimeout;
        private TextBox txtTimeout;
        private Label lblEcho;
        private TextBox txtEcho;
        private Label lblDES;
        private TextBox txtDES;
        private Label lblControl;
        private TextBox txtControl;
        private Label lblMin;
        private TextBox txtMin;
        private Label lblMax;
        private TextBox txtMax;
        private Button bt_OK;
        private Button bt_Cancel;
        private IContainer components = null;

        public FrmSPInputBox()
        {
            InitializeComponent();
            // Raised before the form is shown, so every exit path except OK leaves it set.
            General.wasInputBoxCancelled = true;
        }

        public char GetEcho()
        {
            // The Echo, DES and Control boxes have MaxLength 1, so the first character is the
            // whole entry, e.g. the default "e".
            return FirstChar(txtEcho);
        }

        public char GetDES()
        {
            return FirstChar(txtDES);
        }

        public char GetControl()
        {
            return FirstChar(txtControl);
        }

        public string GetMin()
        {
            // Min and Max come back as raw, unparsed text, e.g. the defaults "1" and "6".
            return txtMin.Text;
        }

        public string GetMax()
        {
            return txtMax.Text;
        }

        /// <summary>
        /// An emptied one-character box gives a space.
        /// </summary>
        private char FirstChar(TextBox box)
        {
            return box.Text.Length > 0 ? box.Text[0] : ' ';
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Stored before the flag is cleared, so a caller that sees the flag false always finds
            // the Timeout text already in place.
            General.inputboxresult = txtTimeout.Text;
            General.wasInputBoxCancelled = false;
            Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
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
            this.lblTimeout = new System.Windows.Forms.Label();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.lblEcho = new System.Windows.Forms.Label();
            this.txtEcho = new System.Windows.Forms.TextBox();
            this.lblDES = new System.Windows.Forms.Label();
            this.txtDES = new System.Windows.Forms.TextBox();
            this.lblControl = new System.Windows.Forms.Label();
            this.txtControl = new System.Windows.Forms.TextBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblTimeout.Location = new System.Drawing.Point(12, 9);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Text = "Timeout";
            // 
            // txtTimeout
            // 
            this.txtTimeout.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimeout.Location = new System.Drawing.Point(12, 32);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(160, 27);
            this.txtTimeout.TabIndex = 0;
            this.txtTimeout.Text = "44";
            // 
            // lblEcho
            // 
            this.lblEcho.AutoSize = true;
            this.lblEcho.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEcho.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblEcho.Location = new System.Drawing.Point(178, 9);
            this.lblEcho.Name = "lblEcho";
            this.lblEcho.Text = "Echo";
            // 
            // txtEcho
            // 
            this.txtEcho.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEcho.Location = new System.Drawing.Point(178, 32);
            this.txtEcho.MaxLength = 1;
            this.txtEcho.Name = "txtEcho";
            this.txtEcho.Size = new System.Drawing.Size(160, 27);
            this.txtEcho.TabIndex = 1;
            this.txtEcho.Text = "e";
            // 
            // lblDES
            // 
            this.lblDES.AutoSize = true;
            this.lblDES.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDES.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblDES.Location = new System.Drawing.Point(12, 67);
            this.lblDES.Name = "lblDES";
            this.lblDES.Text = "DES";
            // 
            // txtDES
            // 
            this.txtDES.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDES.Location = new System.Drawing.Point(12, 90);
            this.txtDES.MaxLength = 1;
            this.txtDES.Name = "txtDES";
            this.txtDES.Size = new System.Drawing.Size(160, 27);
            this.txtDES.TabIndex = 2;
            this.txtDES.Text = "d";
            // 
            // lblControl
            // 
            this.lblControl.AutoSize = true;
            this.lblControl.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblControl.Location = new System.Drawing.Point(178, 67);
            this.lblControl.Name = "lblControl";
            this.lblControl.Text = "Control";
            // 
            // txtControl
            // 
            this.txtControl.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtControl.Location = new System.Drawing.Point(178, 90);
            this.txtControl.MaxLength = 1;
            this.txtControl.Name = "txtControl";
            this.txtControl.Size = new System.Drawing.Size(160, 27);
            this.txtControl.TabIndex = 3;
            this.txtControl.Text = "s";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblMin.Location = new System.Drawing.Point(12, 125);
            this.lblMin.Name = "lblMin";
            this.lblMin.Text = "Min";
            // 
            // txtMin
            // 
            this.txtMin.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMin.Location = new System.Drawing.Point(12, 148);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(160, 27);
            this.txtMin.TabIndex = 4;
            this.txtMin.Text = "1";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblMax.Location = new System.Drawing.Point(178, 125);
            this.lblMax.Name = "lblMax";
            this.lblMax.Text = "Max";
            // 
            // txtMax
            // 
            this.txtMax.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMax.Location = new System.Drawing.Point(178, 148);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(160, 27);
            this.txtMax.TabIndex = 5;
            this.txtMax.Text = "6";
            // 
            // bt_OK
            // 
            this.bt_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_OK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_OK.Location = new System.Drawing.Point(12, 187);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(160, 45);
            this.bt_OK.TabIndex = 6;
            this.bt_OK.Text = "OK";
            this.bt_OK.UseVisualStyleBackColor = false;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Cancel.Location = new System.Drawing.Point(178, 187);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(160, 45);
            this.bt_Cancel.TabIndex = 7;
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = false;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // FrmSPInputBox
            // 
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(103)))), ((int)(((byte)(118)))));
            this.ClientSize = new System.Drawing.Size(350, 244);
            this.ControlBox = false;
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.txtControl);
            this.Controls.Add(this.lblControl);
            this.Controls.Add(this.txtDES);
            this.Controls.Add(this.lblDES);
            this.Controls.Add(this.txtEcho);
            this.Controls.Add(this.lblEcho);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.lblTimeout);
            this.Name = "FrmSPInputBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Secure Prompt";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
