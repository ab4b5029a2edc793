/*
 * Offers actions for one dispenser number picked in the main window. The constructor stores that
 * number and the main form. Readers passes both, plus this form, to FrmReaders as a modal dialog,
 * so the reader window receives the main form whose socket and response box are public.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyriRio
{
    /// <summary>
    /// Actions for the dispenser chosen in the main window; Readers opens the test window for its
    /// reader.
    /// </summary>
    public class frmDispenserActions : Form
    {
        frmMain main;
        private Button bt_Readers;
        private Button bt_Close;
        private int readerid = 0;
        private IContainer components = null;

        public frmDispenserActions(int readerid, frmMain main)
        {
            InitializeComponent();
            // Fixed for the life of this form; every Readers click reuses it, and it comes from
            // the main window's spinner, 0 to 99.
            this.readerid = readerid;
            this.main = main;
        }

        private void bt_Readers_Click(object sender, EventArgs e)
        {
            FrmReaders frmReaders = new FrmReaders(readerid, main, this);
            frmReaders.ShowDialog();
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
            this.bt_Readers = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_Readers
            // 
            this.bt_Readers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Readers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Readers.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Readers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Readers.Location = new System.Drawing.Point(12, 12);
            this.bt_Readers.Name = "bt_Readers";
            this.bt_Readers.Size = new System.Drawing.Size(160, 45);
            this.bt_Readers.TabIndex = 0;
            this.bt_Readers.Text = "Readers";
            this.bt_Readers.UseVisualStyleBackColor = false;
            this.bt_Readers.Click += new System.EventHandler(this.bt_Readers_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.bt_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Close.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.bt_Close.Location = new System.Drawing.Point(178, 12);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(160, 45);
            this.bt_Close.TabIndex = 1;
            this.bt_Close.Text = "Close";
            this.bt_Close.UseVisualStyleBackColor = false;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // frmDispenserActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(103)))), ((int)(((byte)(118)))));
            this.ClientSize = new System.Drawing.Size(350, 69);
            this.ControlBox = false;
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Readers);
            this.Name = "frmDispenserActions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dispenser Actions";
            this.ResumeLayout(false);

        }
    }
}
