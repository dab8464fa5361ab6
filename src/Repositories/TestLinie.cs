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
        private Label label1;
        private TextBox txtOtec;
        private Label label2;
        private TextBox txtMatka;
        private Label label3;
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

        private void InitializeComponent()
        {
            this.btnTest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOtec = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMatka = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Linie otce:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Linie matky:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(328, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Výsledná linie:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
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
