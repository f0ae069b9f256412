namespace wToneManager.Controls
{
    partial class TonePicker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TonePicker));
			this.cbTone = new System.Windows.Forms.ComboBox();
			this.btnPickTone = new System.Windows.Forms.Button();
			this.ibPlayStop = new WinMobControls.ImageButton();
			this.SuspendLayout();
			// 
			// cbTone
			// 
			this.cbTone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cbTone.Location = new System.Drawing.Point(0, 0);
			this.cbTone.Name = "cbTone";
			this.cbTone.Size = new System.Drawing.Size(140, 22);
			this.cbTone.TabIndex = 23;
			this.cbTone.SelectedIndexChanged += new System.EventHandler(this.cbTone_SelectedIndexChanged);
			// 
			// btnPickTone
			// 
			this.btnPickTone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPickTone.Location = new System.Drawing.Point(176, 0);
			this.btnPickTone.Name = "btnPickTone";
			this.btnPickTone.Size = new System.Drawing.Size(25, 20);
			this.btnPickTone.TabIndex = 22;
			this.btnPickTone.Text = "...";
			this.btnPickTone.Click += new System.EventHandler(this.btnPickTone_Click);
			// 
			// ibPlayStop
			// 
			this.ibPlayStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ibPlayStop.Enabled = false;
			this.ibPlayStop.Image = ((System.Drawing.Image)(resources.GetObject("ibPlayStop.Image")));
			this.ibPlayStop.Location = new System.Drawing.Point(146, 0);
			this.ibPlayStop.Name = "ibPlayStop";
			this.ibPlayStop.Size = new System.Drawing.Size(25, 21);
			this.ibPlayStop.TabIndex = 24;
			this.ibPlayStop.Tag = "P";
			this.ibPlayStop.Click += new System.EventHandler(this.ibPlayStop_Click);
			// 
			// TonePicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.ibPlayStop);
			this.Controls.Add(this.cbTone);
			this.Controls.Add(this.btnPickTone);
			this.Name = "TonePicker";
			this.Size = new System.Drawing.Size(201, 24);
			this.ResumeLayout(false);

        }

        #endregion

        private WinMobControls.ImageButton ibPlayStop;
        private System.Windows.Forms.ComboBox cbTone;
        private System.Windows.Forms.Button btnPickTone;
    }
}
