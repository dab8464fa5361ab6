namespace SoldeTro
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panelParametry = new System.Windows.Forms.Panel();
            this.btnTest = new System.Windows.Forms.Button();
            this.tbTnCisloFarmyKod = new System.Windows.Forms.TextBox();
            this.tbFiltrLinie = new System.Windows.Forms.TextBox();
            this.lbFiltrLinie = new System.Windows.Forms.Label();
            this.tbTnCisloFarmy = new System.Windows.Forms.TextBox();
            this.lbTnCisloFarmy = new System.Windows.Forms.Label();
            this.dtpExportTo = new System.Windows.Forms.DateTimePicker();
            this.lbExportFrom = new System.Windows.Forms.Label();
            this.dtpExportFrom = new System.Windows.Forms.DateTimePicker();
            this.lbDatabazePigmatic = new System.Windows.Forms.Label();
            this.cbDatabazePigmatic = new System.Windows.Forms.ComboBox();
            this.labExportniSoubor = new System.Windows.Forms.Label();
            this.btnVybratExportniSoubor = new System.Windows.Forms.Button();
            this.tbExportniSoubor = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.panelLog = new System.Windows.Forms.Panel();
            this.panelLogWrapper = new System.Windows.Forms.Panel();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.panelLogLabel = new System.Windows.Forms.Panel();
            this.labelLog = new System.Windows.Forms.Label();
            this.pnlDropdown = new System.Windows.Forms.Panel();
            this.panelParametry.SuspendLayout();
            this.panelLog.SuspendLayout();
            this.panelLogWrapper.SuspendLayout();
            this.panelLogLabel.SuspendLayout();
            this.pnlDropdown.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelParametry
            // 
            this.panelParametry.Controls.Add(this.pnlDropdown);
            this.panelParametry.Controls.Add(this.btnTest);
            this.panelParametry.Controls.Add(this.tbTnCisloFarmyKod);
            this.panelParametry.Controls.Add(this.tbFiltrLinie);
            this.panelParametry.Controls.Add(this.lbFiltrLinie);
            this.panelParametry.Controls.Add(this.tbTnCisloFarmy);
            this.panelParametry.Controls.Add(this.lbTnCisloFarmy);
            this.panelParametry.Controls.Add(this.dtpExportTo);
            this.panelParametry.Controls.Add(this.lbExportFrom);
            this.panelParametry.Controls.Add(this.dtpExportFrom);
            this.panelParametry.Controls.Add(this.lbDatabazePigmatic);
            this.panelParametry.Controls.Add(this.labExportniSoubor);
            this.panelParametry.Controls.Add(this.btnVybratExportniSoubor);
            this.panelParametry.Controls.Add(this.tbExportniSoubor);
            this.panelParametry.Controls.Add(this.btnStart);
            this.panelParametry.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParametry.Location = new System.Drawing.Point(0, 0);
            this.panelParametry.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelParametry.Name = "panelParametry";
            this.panelParametry.Size = new System.Drawing.Size(763, 238);
            this.panelParametry.TabIndex = 7;
            // 
            // btnTest
            // 
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTest.Location = new System.Drawing.Point(9, 175);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(140, 48);
            this.btnTest.TabIndex = 21;
            this.btnTest.Text = "Test linie";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // tbTnCisloFarmyKod
            // 
            this.tbTnCisloFarmyKod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTnCisloFarmyKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTnCisloFarmyKod.Location = new System.Drawing.Point(210, 129);
            this.tbTnCisloFarmyKod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTnCisloFarmyKod.Name = "tbTnCisloFarmyKod";
            this.tbTnCisloFarmyKod.Size = new System.Drawing.Size(50, 28);
            this.tbTnCisloFarmyKod.TabIndex = 6;
            // 
            // tbFiltrLinie
            // 
            this.tbFiltrLinie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFiltrLinie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFiltrLinie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbFiltrLinie.Location = new System.Drawing.Point(629, 129);
            this.tbFiltrLinie.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbFiltrLinie.Name = "tbFiltrLinie";
            this.tbFiltrLinie.Size = new System.Drawing.Size(120, 28);
            this.tbFiltrLinie.TabIndex = 8;
            // 
            // lbFiltrLinie
            // 
            this.lbFiltrLinie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFiltrLinie.AutoSize = true;
            this.lbFiltrLinie.Location = new System.Drawing.Point(537, 133);
            this.lbFiltrLinie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbFiltrLinie.Name = "lbFiltrLinie";
            this.lbFiltrLinie.Size = new System.Drawing.Size(70, 20);
            this.lbFiltrLinie.TabIndex = 20;
            this.lbFiltrLinie.Text = "Filtr linie:";
            // 
            // tbTnCisloFarmy
            // 
            this.tbTnCisloFarmy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTnCisloFarmy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTnCisloFarmy.Location = new System.Drawing.Point(268, 129);
            this.tbTnCisloFarmy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTnCisloFarmy.Name = "tbTnCisloFarmy";
            this.tbTnCisloFarmy.Size = new System.Drawing.Size(120, 28);
            this.tbTnCisloFarmy.TabIndex = 7;
            // 
            // lbTnCisloFarmy
            // 
            this.lbTnCisloFarmy.AutoSize = true;
            this.lbTnCisloFarmy.Location = new System.Drawing.Point(5, 133);
            this.lbTnCisloFarmy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTnCisloFarmy.Name = "lbTnCisloFarmy";
            this.lbTnCisloFarmy.Size = new System.Drawing.Size(111, 20);
            this.lbTnCisloFarmy.TabIndex = 18;
            this.lbTnCisloFarmy.Text = "TN číslo farmy:";
            // 
            // dtpExportTo
            // 
            this.dtpExportTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpExportTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExportTo.Location = new System.Drawing.Point(358, 91);
            this.dtpExportTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtpExportTo.Name = "dtpExportTo";
            this.dtpExportTo.Size = new System.Drawing.Size(140, 28);
            this.dtpExportTo.TabIndex = 5;
            // 
            // lbExportFrom
            // 
            this.lbExportFrom.AutoSize = true;
            this.lbExportFrom.Location = new System.Drawing.Point(5, 98);
            this.lbExportFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbExportFrom.Name = "lbExportFrom";
            this.lbExportFrom.Size = new System.Drawing.Size(157, 20);
            this.lbExportFrom.TabIndex = 15;
            this.lbExportFrom.Text = "Datum zadání od-do:";
            // 
            // dtpExportFrom
            // 
            this.dtpExportFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpExportFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExportFrom.Location = new System.Drawing.Point(210, 91);
            this.dtpExportFrom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtpExportFrom.Name = "dtpExportFrom";
            this.dtpExportFrom.Size = new System.Drawing.Size(140, 28);
            this.dtpExportFrom.TabIndex = 4;
            // 
            // lbDatabazePigmatic
            // 
            this.lbDatabazePigmatic.AutoSize = true;
            this.lbDatabazePigmatic.Location = new System.Drawing.Point(5, 56);
            this.lbDatabazePigmatic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbDatabazePigmatic.Name = "lbDatabazePigmatic";
            this.lbDatabazePigmatic.Size = new System.Drawing.Size(164, 20);
            this.lbDatabazePigmatic.TabIndex = 13;
            this.lbDatabazePigmatic.Text = "Databáze PIGMATIC:";
            // 
            // cbDatabazePigmatic
            // 
            this.cbDatabazePigmatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDatabazePigmatic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDatabazePigmatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbDatabazePigmatic.FormattingEnabled = true;
            this.cbDatabazePigmatic.Location = new System.Drawing.Point(0, 0);
            this.cbDatabazePigmatic.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbDatabazePigmatic.Name = "cbDatabazePigmatic";
            this.cbDatabazePigmatic.Size = new System.Drawing.Size(537, 30);
            this.cbDatabazePigmatic.TabIndex = 2;
            // 
            // labExportniSoubor
            // 
            this.labExportniSoubor.AutoSize = true;
            this.labExportniSoubor.Location = new System.Drawing.Point(5, 18);
            this.labExportniSoubor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labExportniSoubor.Name = "labExportniSoubor";
            this.labExportniSoubor.Size = new System.Drawing.Size(198, 20);
            this.labExportniSoubor.TabIndex = 0;
            this.labExportniSoubor.Text = "Výstupní složka pro export:";
            // 
            // btnVybratExportniSoubor
            // 
            this.btnVybratExportniSoubor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVybratExportniSoubor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVybratExportniSoubor.Location = new System.Drawing.Point(721, 14);
            this.btnVybratExportniSoubor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnVybratExportniSoubor.Name = "btnVybratExportniSoubor";
            this.btnVybratExportniSoubor.Size = new System.Drawing.Size(28, 27);
            this.btnVybratExportniSoubor.TabIndex = 1;
            this.btnVybratExportniSoubor.Text = "...";
            this.btnVybratExportniSoubor.UseVisualStyleBackColor = true;
            this.btnVybratExportniSoubor.Click += new System.EventHandler(this.BtnVybratExportniSoubor_Click);
            // 
            // tbExportniSoubor
            // 
            this.tbExportniSoubor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbExportniSoubor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbExportniSoubor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbExportniSoubor.Location = new System.Drawing.Point(210, 14);
            this.tbExportniSoubor.Margin = new System.Windows.Forms.Padding(4);
            this.tbExportniSoubor.Name = "tbExportniSoubor";
            this.tbExportniSoubor.Size = new System.Drawing.Size(512, 28);
            this.tbExportniSoubor.TabIndex = 0;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnStart.Location = new System.Drawing.Point(156, 175);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(593, 48);
            this.btnStart.TabIndex = 9;
            this.btnStart.Text = "Spustit export";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.panelLogWrapper);
            this.panelLog.Controls.Add(this.panelLogLabel);
            this.panelLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLog.Location = new System.Drawing.Point(0, 238);
            this.panelLog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new System.Drawing.Size(763, 406);
            this.panelLog.TabIndex = 8;
            // 
            // panelLogWrapper
            // 
            this.panelLogWrapper.Controls.Add(this.tbLog);
            this.panelLogWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLogWrapper.Location = new System.Drawing.Point(0, 23);
            this.panelLogWrapper.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelLogWrapper.Name = "panelLogWrapper";
            this.panelLogWrapper.Padding = new System.Windows.Forms.Padding(8);
            this.panelLogWrapper.Size = new System.Drawing.Size(763, 383);
            this.panelLogWrapper.TabIndex = 5;
            // 
            // tbLog
            // 
            this.tbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLog.BackColor = System.Drawing.SystemColors.Window;
            this.tbLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLog.Location = new System.Drawing.Point(8, 8);
            this.tbLog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ReadOnly = true;
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(746, 365);
            this.tbLog.TabIndex = 0;
            // 
            // panelLogLabel
            // 
            this.panelLogLabel.Controls.Add(this.labelLog);
            this.panelLogLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLogLabel.Location = new System.Drawing.Point(0, 0);
            this.panelLogLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelLogLabel.Name = "panelLogLabel";
            this.panelLogLabel.Size = new System.Drawing.Size(763, 23);
            this.panelLogLabel.TabIndex = 3;
            // 
            // labelLog
            // 
            this.labelLog.AutoSize = true;
            this.labelLog.Location = new System.Drawing.Point(4, 2);
            this.labelLog.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(128, 20);
            this.labelLog.TabIndex = 0;
            this.labelLog.Text = "Záznam exportu:";
            // 
            // pnlDropdown
            // 
            this.pnlDropdown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDropdown.Controls.Add(this.cbDatabazePigmatic);
            this.pnlDropdown.Location = new System.Drawing.Point(210, 49);
            this.pnlDropdown.Name = "pnlDropdown";
            this.pnlDropdown.Size = new System.Drawing.Size(539, 34);
            this.pnlDropdown.TabIndex = 22;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 644);
            this.Controls.Add(this.panelLog);
            this.Controls.Add(this.panelParametry);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Pigmatic->SoldeTro 2026";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.panelParametry.ResumeLayout(false);
            this.panelParametry.PerformLayout();
            this.panelLog.ResumeLayout(false);
            this.panelLogWrapper.ResumeLayout(false);
            this.panelLogWrapper.PerformLayout();
            this.panelLogLabel.ResumeLayout(false);
            this.panelLogLabel.PerformLayout();
            this.pnlDropdown.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelParametry;
        private System.Windows.Forms.Label lbDatabazePigmatic;
        private System.Windows.Forms.ComboBox cbDatabazePigmatic;
        private System.Windows.Forms.Label labExportniSoubor;
        private System.Windows.Forms.Button btnVybratExportniSoubor;
        private System.Windows.Forms.TextBox tbExportniSoubor;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Panel panelLog;
        private System.Windows.Forms.Panel panelLogLabel;
        private System.Windows.Forms.Label labelLog;
        private System.Windows.Forms.Panel panelLogWrapper;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.DateTimePicker dtpExportTo;
        private System.Windows.Forms.Label lbExportFrom;
        private System.Windows.Forms.DateTimePicker dtpExportFrom;
        private System.Windows.Forms.TextBox tbTnCisloFarmy;
        private System.Windows.Forms.Label lbTnCisloFarmy;
        private System.Windows.Forms.TextBox tbFiltrLinie;
        private System.Windows.Forms.Label lbFiltrLinie;
        private System.Windows.Forms.TextBox tbTnCisloFarmyKod;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Panel pnlDropdown;
    }
}
