namespace PasswordMaker
{
    partial class PasswordMaker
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordMaker));
            this.tb_masterPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_keyword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_generatedPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.b_remove = new System.Windows.Forms.Button();
            this.b_add = new System.Windows.Forms.Button();
            this.lb_keywords = new System.Windows.Forms.ListBox();
            this.tb_passwordLength = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.track_passwordLength = new System.Windows.Forms.TrackBar();
            this.cb_onlyAlphanumeric = new System.Windows.Forms.CheckBox();
            this.cb_force2Numbers = new System.Windows.Forms.CheckBox();
            this.cb_forceNumber = new System.Windows.Forms.CheckBox();
            this.cb_dontStartWithNumber = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tb_hotkey = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.b_setHotkey = new System.Windows.Forms.Button();
            this.cb_autoSaveKeyword = new System.Windows.Forms.CheckBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.b_export = new System.Windows.Forms.Button();
            this.clearClipboardTimer = new System.Windows.Forms.Timer(this.components);
            this.tb_salt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.b_saltRandomize = new System.Windows.Forms.Button();
            this.b_copy = new System.Windows.Forms.Button();
            this.b_about = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.track_passwordLength)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_masterPassword
            // 
            this.tb_masterPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_masterPassword.Location = new System.Drawing.Point(128, 10);
            this.tb_masterPassword.Name = "tb_masterPassword";
            this.tb_masterPassword.PasswordChar = '*';
            this.tb_masterPassword.Size = new System.Drawing.Size(337, 20);
            this.tb_masterPassword.TabIndex = 0;
            this.tb_masterPassword.TextChanged += new System.EventHandler(this.tb_masterPassword_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Master Password:";
            // 
            // tb_keyword
            // 
            this.tb_keyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_keyword.Location = new System.Drawing.Point(128, 36);
            this.tb_keyword.Name = "tb_keyword";
            this.tb_keyword.Size = new System.Drawing.Size(337, 20);
            this.tb_keyword.TabIndex = 1;
            this.tb_keyword.TextChanged += new System.EventHandler(this.tb_keyword_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Keyword:";
            // 
            // tb_generatedPassword
            // 
            this.tb_generatedPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_generatedPassword.Location = new System.Drawing.Point(128, 88);
            this.tb_generatedPassword.Name = "tb_generatedPassword";
            this.tb_generatedPassword.Size = new System.Drawing.Size(256, 20);
            this.tb_generatedPassword.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Generated Password:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.b_remove);
            this.groupBox1.Controls.Add(this.b_add);
            this.groupBox1.Controls.Add(this.lb_keywords);
            this.groupBox1.Controls.Add(this.tb_passwordLength);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.track_passwordLength);
            this.groupBox1.Controls.Add(this.cb_onlyAlphanumeric);
            this.groupBox1.Controls.Add(this.cb_force2Numbers);
            this.groupBox1.Controls.Add(this.cb_forceNumber);
            this.groupBox1.Controls.Add(this.cb_dontStartWithNumber);
            this.groupBox1.Location = new System.Drawing.Point(16, 119);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 189);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Password Options";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Saved Keywords:";
            // 
            // b_remove
            // 
            this.b_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_remove.Location = new System.Drawing.Point(71, 157);
            this.b_remove.Name = "b_remove";
            this.b_remove.Size = new System.Drawing.Size(55, 23);
            this.b_remove.TabIndex = 5;
            this.b_remove.Text = "&Remove";
            this.b_remove.UseVisualStyleBackColor = true;
            this.b_remove.Click += new System.EventHandler(this.b_remove_Click);
            // 
            // b_add
            // 
            this.b_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_add.Location = new System.Drawing.Point(6, 157);
            this.b_add.Name = "b_add";
            this.b_add.Size = new System.Drawing.Size(55, 23);
            this.b_add.TabIndex = 5;
            this.b_add.Text = "&Add";
            this.b_add.UseVisualStyleBackColor = true;
            this.b_add.Click += new System.EventHandler(this.b_add_Click);
            // 
            // lb_keywords
            // 
            this.lb_keywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_keywords.FormattingEnabled = true;
            this.lb_keywords.Location = new System.Drawing.Point(6, 36);
            this.lb_keywords.Name = "lb_keywords";
            this.lb_keywords.Size = new System.Drawing.Size(120, 108);
            this.lb_keywords.Sorted = true;
            this.lb_keywords.TabIndex = 4;
            this.lb_keywords.SelectedIndexChanged += new System.EventHandler(this.lb_keywords_SelectedIndexChanged);
            this.lb_keywords.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_keywords_MouseDoubleClick);
            // 
            // tb_passwordLength
            // 
            this.tb_passwordLength.Location = new System.Drawing.Point(190, 17);
            this.tb_passwordLength.Name = "tb_passwordLength";
            this.tb_passwordLength.Size = new System.Drawing.Size(37, 20);
            this.tb_passwordLength.TabIndex = 3;
            this.tb_passwordLength.TextChanged += new System.EventHandler(this.tb_passwordLength_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(144, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Length:";
            // 
            // track_passwordLength
            // 
            this.track_passwordLength.Location = new System.Drawing.Point(144, 40);
            this.track_passwordLength.Maximum = 40;
            this.track_passwordLength.Minimum = 6;
            this.track_passwordLength.Name = "track_passwordLength";
            this.track_passwordLength.Size = new System.Drawing.Size(104, 45);
            this.track_passwordLength.TabIndex = 1;
            this.track_passwordLength.TickFrequency = 2;
            this.track_passwordLength.Value = 6;
            this.track_passwordLength.ValueChanged += new System.EventHandler(this.track_passwordLength_ValueChanged);
            // 
            // cb_onlyAlphanumeric
            // 
            this.cb_onlyAlphanumeric.AutoSize = true;
            this.cb_onlyAlphanumeric.Location = new System.Drawing.Point(144, 99);
            this.cb_onlyAlphanumeric.Name = "cb_onlyAlphanumeric";
            this.cb_onlyAlphanumeric.Size = new System.Drawing.Size(168, 17);
            this.cb_onlyAlphanumeric.TabIndex = 0;
            this.cb_onlyAlphanumeric.Text = "Only &Alphanumeric Characters";
            this.cb_onlyAlphanumeric.UseVisualStyleBackColor = true;
            this.cb_onlyAlphanumeric.CheckedChanged += new System.EventHandler(this.cb_onlyAlphanumeric_CheckedChanged);
            // 
            // cb_force2Numbers
            // 
            this.cb_force2Numbers.AutoSize = true;
            this.cb_force2Numbers.Enabled = false;
            this.cb_force2Numbers.Location = new System.Drawing.Point(161, 168);
            this.cb_force2Numbers.Name = "cb_force2Numbers";
            this.cb_force2Numbers.Size = new System.Drawing.Size(107, 17);
            this.cb_force2Numbers.TabIndex = 0;
            this.cb_force2Numbers.Text = "Force &2 Numbers";
            this.cb_force2Numbers.UseVisualStyleBackColor = true;
            this.cb_force2Numbers.CheckedChanged += new System.EventHandler(this.cb_force2Numbers_CheckedChanged);
            // 
            // cb_forceNumber
            // 
            this.cb_forceNumber.AutoSize = true;
            this.cb_forceNumber.Location = new System.Drawing.Point(144, 145);
            this.cb_forceNumber.Name = "cb_forceNumber";
            this.cb_forceNumber.Size = new System.Drawing.Size(151, 17);
            this.cb_forceNumber.TabIndex = 0;
            this.cb_forceNumber.Text = "&Force at least one Number";
            this.cb_forceNumber.UseVisualStyleBackColor = true;
            this.cb_forceNumber.CheckedChanged += new System.EventHandler(this.cb_forceNumber_CheckedChanged);
            // 
            // cb_dontStartWithNumber
            // 
            this.cb_dontStartWithNumber.AutoSize = true;
            this.cb_dontStartWithNumber.Location = new System.Drawing.Point(144, 122);
            this.cb_dontStartWithNumber.Name = "cb_dontStartWithNumber";
            this.cb_dontStartWithNumber.Size = new System.Drawing.Size(141, 17);
            this.cb_dontStartWithNumber.TabIndex = 0;
            this.cb_dontStartWithNumber.Text = "Don\'t Start With &Number";
            this.cb_dontStartWithNumber.UseVisualStyleBackColor = true;
            this.cb_dontStartWithNumber.CheckedChanged += new System.EventHandler(this.cb_dontStartWithNumber_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tb_hotkey
            // 
            this.tb_hotkey.Location = new System.Drawing.Point(340, 138);
            this.tb_hotkey.Name = "tb_hotkey";
            this.tb_hotkey.Size = new System.Drawing.Size(100, 20);
            this.tb_hotkey.TabIndex = 4;
            this.tb_hotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_hotkey_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(337, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Copy Password Hotkey:";
            // 
            // b_setHotkey
            // 
            this.b_setHotkey.Location = new System.Drawing.Point(353, 164);
            this.b_setHotkey.Name = "b_setHotkey";
            this.b_setHotkey.Size = new System.Drawing.Size(75, 23);
            this.b_setHotkey.TabIndex = 6;
            this.b_setHotkey.Text = "&Set Hotkey";
            this.b_setHotkey.UseVisualStyleBackColor = true;
            this.b_setHotkey.Click += new System.EventHandler(this.b_setHotkey_Click);
            // 
            // cb_autoSaveKeyword
            // 
            this.cb_autoSaveKeyword.Location = new System.Drawing.Point(340, 193);
            this.cb_autoSaveKeyword.Name = "cb_autoSaveKeyword";
            this.cb_autoSaveKeyword.Size = new System.Drawing.Size(144, 34);
            this.cb_autoSaveKeyword.TabIndex = 7;
            this.cb_autoSaveKeyword.Text = "Auto-save keyword when hotkey is pressed";
            this.cb_autoSaveKeyword.UseVisualStyleBackColor = true;
            this.cb_autoSaveKeyword.CheckedChanged += new System.EventHandler(this.cb_autoSaveKeyword_CheckedChanged);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "PasswordGenerator";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // b_export
            // 
            this.b_export.Location = new System.Drawing.Point(359, 241);
            this.b_export.Name = "b_export";
            this.b_export.Size = new System.Drawing.Size(106, 25);
            this.b_export.TabIndex = 8;
            this.b_export.Text = "&Export to FTP";
            this.b_export.UseVisualStyleBackColor = true;
            this.b_export.Click += new System.EventHandler(this.b_export_Click);
            // 
            // clearClipboardTimer
            // 
            this.clearClipboardTimer.Interval = 15000;
            this.clearClipboardTimer.Tick += new System.EventHandler(this.clearClipboardTimer_Tick);
            // 
            // tb_salt
            // 
            this.tb_salt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_salt.Location = new System.Drawing.Point(128, 62);
            this.tb_salt.Name = "tb_salt";
            this.tb_salt.Size = new System.Drawing.Size(337, 20);
            this.tb_salt.TabIndex = 2;
            this.tb_salt.TextChanged += new System.EventHandler(this.tb_salt_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Salt:";
            // 
            // b_saltRandomize
            // 
            this.b_saltRandomize.Location = new System.Drawing.Point(47, 62);
            this.b_saltRandomize.Name = "b_saltRandomize";
            this.b_saltRandomize.Size = new System.Drawing.Size(75, 20);
            this.b_saltRandomize.TabIndex = 7;
            this.b_saltRandomize.Text = "Ra&ndomize";
            this.b_saltRandomize.UseVisualStyleBackColor = true;
            this.b_saltRandomize.Click += new System.EventHandler(this.b_saltRandomize_Click);
            // 
            // b_copy
            // 
            this.b_copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_copy.Location = new System.Drawing.Point(390, 88);
            this.b_copy.Name = "b_copy";
            this.b_copy.Size = new System.Drawing.Size(75, 20);
            this.b_copy.TabIndex = 7;
            this.b_copy.Text = "&Copy";
            this.b_copy.UseVisualStyleBackColor = true;
            this.b_copy.Click += new System.EventHandler(this.b_copy_Click);
            // 
            // b_about
            // 
            this.b_about.Location = new System.Drawing.Point(359, 279);
            this.b_about.Name = "b_about";
            this.b_about.Size = new System.Drawing.Size(106, 25);
            this.b_about.TabIndex = 8;
            this.b_about.Text = "A&bout";
            this.b_about.UseVisualStyleBackColor = true;
            this.b_about.Click += new System.EventHandler(this.b_about_Click);
            // 
            // PasswordMaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 330);
            this.Controls.Add(this.b_copy);
            this.Controls.Add(this.b_saltRandomize);
            this.Controls.Add(this.b_about);
            this.Controls.Add(this.b_export);
            this.Controls.Add(this.cb_autoSaveKeyword);
            this.Controls.Add(this.b_setHotkey);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_hotkey);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_salt);
            this.Controls.Add(this.tb_generatedPassword);
            this.Controls.Add(this.tb_keyword);
            this.Controls.Add(this.tb_masterPassword);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(485, 359);
            this.Name = "PasswordMaker";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "PasswordMaker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PasswordGenerator_FormClosing);
            this.Resize += new System.EventHandler(this.PasswordGenerator_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.track_passwordLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tb_masterPassword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_keyword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_generatedPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cb_dontStartWithNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar track_passwordLength;
        private System.Windows.Forms.TextBox tb_passwordLength;
        private System.Windows.Forms.CheckBox cb_onlyAlphanumeric;
        private System.Windows.Forms.Button b_remove;
        private System.Windows.Forms.Button b_add;
        private System.Windows.Forms.ListBox lb_keywords;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox tb_hotkey;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button b_setHotkey;
        private System.Windows.Forms.CheckBox cb_autoSaveKeyword;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.CheckBox cb_forceNumber;
        private System.Windows.Forms.CheckBox cb_force2Numbers;
        private System.Windows.Forms.Button b_export;
        private System.Windows.Forms.Timer clearClipboardTimer;
        private System.Windows.Forms.TextBox tb_salt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button b_saltRandomize;
        private System.Windows.Forms.Button b_copy;
        private System.Windows.Forms.Button b_about;
    }
}
