namespace wToneManager
{
    partial class mainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.panWork = new System.Windows.Forms.Panel();
            this.ibHider = new WinMobControls.ImageButton();
            this.ibItemDelete = new WinMobControls.ImageButton();
            this.ibItemDown = new WinMobControls.ImageButton();
            this.ibItemUp = new WinMobControls.ImageButton();
            this.lbData = new System.Windows.Forms.ListBox();
            this.panControls = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.panAdd = new System.Windows.Forms.Panel();
            this.ibPlayStop = new WinMobControls.ImageButton();
            this.cbTone = new System.Windows.Forms.ComboBox();
            this.btnPickTone = new System.Windows.Forms.Button();
            this.lRingtone = new System.Windows.Forms.Label();
            this.cbGroups = new System.Windows.Forms.ComboBox();
            this.cbContacts = new System.Windows.Forms.ComboBox();
            this.btnAddRule = new System.Windows.Forms.Button();
            this.rbAllUnknown = new System.Windows.Forms.RadioButton();
            this.rbAllKnown = new System.Windows.Forms.RadioButton();
            this.rbGroup = new System.Windows.Forms.RadioButton();
            this.rbContact = new System.Windows.Forms.RadioButton();
            this.panWork.SuspendLayout();
            this.panControls.SuspendLayout();
            this.panAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.miHelp);
            this.mainMenu.MenuItems.Add(this.miExit);
            // 
            // miHelp
            // 
            this.miHelp.Text = "Помощь";
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            // 
            // miExit
            // 
            this.miExit.Text = "Выход";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // panWork
            // 
            this.panWork.Controls.Add(this.ibHider);
            this.panWork.Controls.Add(this.ibItemDelete);
            this.panWork.Controls.Add(this.ibItemDown);
            this.panWork.Controls.Add(this.ibItemUp);
            this.panWork.Controls.Add(this.lbData);
            this.panWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panWork.Location = new System.Drawing.Point(0, 133);
            this.panWork.Name = "panWork";
            this.panWork.Size = new System.Drawing.Size(240, 106);
            // 
            // ibHider
            // 
            this.ibHider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ibHider.Image = null;
            this.ibHider.Location = new System.Drawing.Point(223, 0);
            this.ibHider.Name = "ibHider";
            this.ibHider.Size = new System.Drawing.Size(12, 12);
            this.ibHider.TabIndex = 10;
            this.ibHider.Click += new System.EventHandler(this.ibHider_Click);
            // 
            // ibItemDelete
            // 
            this.ibItemDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ibItemDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ibItemDelete.Enabled = false;
            this.ibItemDelete.Image = null;
            this.ibItemDelete.Location = new System.Drawing.Point(206, 42);
            this.ibItemDelete.Name = "ibItemDelete";
            this.ibItemDelete.Size = new System.Drawing.Size(15, 15);
            this.ibItemDelete.TabIndex = 9;
            this.ibItemDelete.Click += new System.EventHandler(this.ibItemDelete_Click);
            // 
            // ibItemDown
            // 
            this.ibItemDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ibItemDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ibItemDown.Enabled = false;
            this.ibItemDown.Image = null;
            this.ibItemDown.Location = new System.Drawing.Point(207, 73);
            this.ibItemDown.Name = "ibItemDown";
            this.ibItemDown.Size = new System.Drawing.Size(15, 27);
            this.ibItemDown.TabIndex = 8;
            this.ibItemDown.Click += new System.EventHandler(this.ibItemDown_Click);
            // 
            // ibItemUp
            // 
            this.ibItemUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ibItemUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ibItemUp.Enabled = false;
            this.ibItemUp.Image = null;
            this.ibItemUp.Location = new System.Drawing.Point(207, 0);
            this.ibItemUp.Name = "ibItemUp";
            this.ibItemUp.Size = new System.Drawing.Size(15, 27);
            this.ibItemUp.TabIndex = 4;
            this.ibItemUp.Click += new System.EventHandler(this.ibItemUp_Click);
            // 
            // lbData
            // 
            this.lbData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbData.Location = new System.Drawing.Point(4, 0);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(200, 100);
            this.lbData.TabIndex = 0;
            this.lbData.SelectedIndexChanged += new System.EventHandler(this.lbData_SelectedIndexChanged);
            // 
            // panControls
            // 
            this.panControls.Controls.Add(this.btnApply);
            this.panControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panControls.Location = new System.Drawing.Point(0, 239);
            this.panControls.Name = "panControls";
            this.panControls.Size = new System.Drawing.Size(240, 29);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(4, 1);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(231, 20);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Применить";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panAdd
            // 
            this.panAdd.Controls.Add(this.ibPlayStop);
            this.panAdd.Controls.Add(this.cbTone);
            this.panAdd.Controls.Add(this.btnPickTone);
            this.panAdd.Controls.Add(this.lRingtone);
            this.panAdd.Controls.Add(this.cbGroups);
            this.panAdd.Controls.Add(this.cbContacts);
            this.panAdd.Controls.Add(this.btnAddRule);
            this.panAdd.Controls.Add(this.rbAllUnknown);
            this.panAdd.Controls.Add(this.rbAllKnown);
            this.panAdd.Controls.Add(this.rbGroup);
            this.panAdd.Controls.Add(this.rbContact);
            this.panAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.panAdd.Location = new System.Drawing.Point(0, 0);
            this.panAdd.Name = "panAdd";
            this.panAdd.Size = new System.Drawing.Size(240, 133);
            // 
            // ibPlayStop
            // 
            this.ibPlayStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ibPlayStop.Enabled = false;
            this.ibPlayStop.Image = null;
            this.ibPlayStop.Location = new System.Drawing.Point(181, 79);
            this.ibPlayStop.Name = "ibPlayStop";
            this.ibPlayStop.Size = new System.Drawing.Size(25, 21);
            this.ibPlayStop.TabIndex = 17;
            this.ibPlayStop.Tag = "P";
            this.ibPlayStop.Click += new System.EventHandler(this.ibPlayStop_Click);
            // 
            // cbTone
            // 
            this.cbTone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTone.Location = new System.Drawing.Point(67, 79);
            this.cbTone.Name = "cbTone";
            this.cbTone.Size = new System.Drawing.Size(108, 22);
            this.cbTone.TabIndex = 13;
            this.cbTone.SelectedIndexChanged += new System.EventHandler(this.cbTone_SelectedIndexChanged);
            // 
            // btnPickTone
            // 
            this.btnPickTone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPickTone.Location = new System.Drawing.Point(210, 79);
            this.btnPickTone.Name = "btnPickTone";
            this.btnPickTone.Size = new System.Drawing.Size(25, 21);
            this.btnPickTone.TabIndex = 8;
            this.btnPickTone.Text = "...";
            this.btnPickTone.Click += new System.EventHandler(this.btnPickTone_Click);
            // 
            // lRingtone
            // 
            this.lRingtone.Location = new System.Drawing.Point(4, 83);
            this.lRingtone.Name = "lRingtone";
            this.lRingtone.Size = new System.Drawing.Size(67, 20);
            this.lRingtone.Text = "Мелодия:";
            // 
            // cbGroups
            // 
            this.cbGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroups.Enabled = false;
            this.cbGroups.Location = new System.Drawing.Point(81, 33);
            this.cbGroups.Name = "cbGroups";
            this.cbGroups.Size = new System.Drawing.Size(154, 22);
            this.cbGroups.TabIndex = 6;
            // 
            // cbContacts
            // 
            this.cbContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbContacts.Location = new System.Drawing.Point(81, 7);
            this.cbContacts.Name = "cbContacts";
            this.cbContacts.Size = new System.Drawing.Size(154, 22);
            this.cbContacts.TabIndex = 5;
            // 
            // btnAddRule
            // 
            this.btnAddRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRule.Location = new System.Drawing.Point(4, 106);
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.Size = new System.Drawing.Size(231, 20);
            this.btnAddRule.TabIndex = 4;
            this.btnAddRule.Text = "Добавить";
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // rbAllUnknown
            // 
            this.rbAllUnknown.Location = new System.Drawing.Point(114, 58);
            this.rbAllUnknown.Name = "rbAllUnknown";
            this.rbAllUnknown.Size = new System.Drawing.Size(124, 20);
            this.rbAllUnknown.TabIndex = 3;
            this.rbAllUnknown.TabStop = false;
            this.rbAllUnknown.Text = "По умолчанию";
            // 
            // rbAllKnown
            // 
            this.rbAllKnown.Location = new System.Drawing.Point(4, 58);
            this.rbAllKnown.Name = "rbAllKnown";
            this.rbAllKnown.Size = new System.Drawing.Size(109, 20);
            this.rbAllKnown.TabIndex = 2;
            this.rbAllKnown.TabStop = false;
            this.rbAllKnown.Text = "Все известные";
            // 
            // rbGroup
            // 
            this.rbGroup.Location = new System.Drawing.Point(4, 33);
            this.rbGroup.Name = "rbGroup";
            this.rbGroup.Size = new System.Drawing.Size(68, 20);
            this.rbGroup.TabIndex = 1;
            this.rbGroup.TabStop = false;
            this.rbGroup.Text = "Группа";
            // 
            // rbContact
            // 
            this.rbContact.Checked = true;
            this.rbContact.Location = new System.Drawing.Point(4, 7);
            this.rbContact.Name = "rbContact";
            this.rbContact.Size = new System.Drawing.Size(78, 20);
            this.rbContact.TabIndex = 0;
            this.rbContact.Text = "Контакт";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panWork);
            this.Controls.Add(this.panControls);
            this.Controls.Add(this.panAdd);
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "mainForm";
            this.Text = "wToneManager";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Closed += new System.EventHandler(this.mainForm_Closed);
            this.panWork.ResumeLayout(false);
            this.panControls.ResumeLayout(false);
            this.panAdd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.Panel panWork;
        private System.Windows.Forms.ListBox lbData;
        private System.Windows.Forms.Panel panControls;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel panAdd;
        private System.Windows.Forms.Label lRingtone;
        private System.Windows.Forms.ComboBox cbGroups;
        private System.Windows.Forms.ComboBox cbContacts;
        private System.Windows.Forms.Button btnAddRule;
        private System.Windows.Forms.RadioButton rbAllUnknown;
        private System.Windows.Forms.RadioButton rbAllKnown;
        private System.Windows.Forms.RadioButton rbGroup;
        private System.Windows.Forms.RadioButton rbContact;
        private System.Windows.Forms.Button btnPickTone;
        private System.Windows.Forms.ComboBox cbTone;
        private WinMobControls.ImageButton ibItemUp;
        private WinMobControls.ImageButton ibItemDown;
        private WinMobControls.ImageButton ibItemDelete;
        private WinMobControls.ImageButton ibHider;
        private System.Windows.Forms.MenuItem miHelp;
        private System.Windows.Forms.MenuItem miExit;
        private WinMobControls.ImageButton ibPlayStop;
    }
}
