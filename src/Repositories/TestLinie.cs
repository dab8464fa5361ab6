/*
 * A small window for trying LordalinExcelRepository.GetLinie by hand: the father's and mother's
 * line codes are typed into two boxes, and the button writes the combined code into the third.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SoldeTro.Excel;
using Dalroria.Helpers;

namespace SoldeTro
{
    public class TestLinie : Form
    {
        private IContainer components = null;
        private Button btnTest;
        private Label lbOtec;
        private TextBox txtOtec;
        private Label lbMatka;
        private TextBox txtMatka;
        private Label lbResult;
        private TextBox txtResult;

        public TestLinie()
        {
            InitializeComponent();
            this.DisableRoundedCorners();
        }

        #region Event handlers
        
        private void txtOtec_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // TextBox.Text is never null, so the TXXXX branch cannot be reached from here, and
            // codes shorter than GetLinie needs make it throw.
            txtResult.Text = LordalinExcelRepository.GetLinie(txtOtec.Text, txtMatka.Text);
        }

        #endregion Event handlers

        #region Dispose default implementation

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The preset texts TZZZZ and TAAAA form one of GetLinie's fixed pairs, so pressing the
        /// button right away shows TZZZZ.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTest = new System.Windows.Forms.Button();
            this.lbOtec = new System.Windows.Forms.Label();
            this.txtOtec = new System.Windows.Forms.TextBox();
            this.lbMatka = new System.Windows.Forms.Label();
            this.txtMatka = new System.Windows.Forms.TextBox();
            this.lbResult = new System.Windows.Forms.Label();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTest.Location = new System.Drawing.Point(250, 17);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(63, 63);
            this.btnTest.TabIndex = 0;
            this.btnTest.Text = "=>";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lbOtec
            // 
            this.lbOtec.AutoSize = true;
            this.lbOtec.Location = new System.Drawing.Point(20, 20);
            this.lbOtec.Name = "lbOtec";
            this.lbOtec.Size = new System.Drawing.Size(81, 20);
            this.lbOtec.TabIndex = 1;
            this.lbOtec.Text = "Linie otce:";
            this.lbOtec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtOtec
            // 
            this.txtOtec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOtec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtOtec.Location = new System.Drawing.Point(120, 17);
            this.txtOtec.Name = "txtOtec";
            this.txtOtec.Size = new System.Drawing.Size(120, 28);
            this.txtOtec.TabIndex = 2;
            this.txtOtec.Text = "TZZZZ";
            this.txtOtec.TextChanged += new System.EventHandler(this.txtOtec_TextChanged);
            // 
            // lbMatka
            // 
            this.lbMatka.AutoSize = true;
            this.lbMatka.Location = new System.Drawing.Point(20, 52);
            this.lbMatka.Name = "lbMatka";
            this.lbMatka.Size = new System.Drawing.Size(92, 20);
            this.lbMatka.TabIndex = 1;
            this.lbMatka.Text = "Linie matky:";
            this.lbMatka.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtMatka
            // 
            this.txtMatka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMatka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtMatka.Location = new System.Drawing.Point(120, 52);
            this.txtMatka.Name = "txtMatka";
            this.txtMatka.Size = new System.Drawing.Size(120, 28);
            this.txtMatka.TabIndex = 2;
            this.txtMatka.Text = "TAAAA";
            this.txtMatka.TextChanged += new System.EventHandler(this.txtOtec_TextChanged);
            // 
            // lbResult
            // 
            this.lbResult.AutoSize = true;
            this.lbResult.Location = new System.Drawing.Point(328, 38);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(109, 20);
            this.lbResult.TabIndex = 1;
            this.lbResult.Text = "Výsledná linie:";
            this.lbResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtResult
            // 
            this.txtResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtResult.Location = new System.Drawing.Point(443, 35);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(120, 28);
            this.txtResult.TabIndex = 2;
            this.txtResult.TextChanged += new System.EventHandler(this.txtOtec_TextChanged);
            // 
            // TestLinie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 95);
            this.Controls.Add(this.txtMatka);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.txtOtec);
            this.Controls.Add(this.lbResult);
            this.Controls.Add(this.lbMatka);
            this.Controls.Add(this.lbOtec);
            this.Controls.Add(this.btnTest);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestLinie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TestLinie";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
