using System;
namespace CountDownTimer
{
    partial class FormAbout
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.linkLabelAlvafen = new System.Windows.Forms.LinkLabel();
            this.linkLabelMail = new System.Windows.Forms.LinkLabel();
            this.ButtonReg = new System.Windows.Forms.Button();
            this.labelRegInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLblBuy = new System.Windows.Forms.LinkLabel();
            this.linkLblBuyCN = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // linkLabelAlvafen
            // 
            this.linkLabelAlvafen.AutoSize = true;
            this.linkLabelAlvafen.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelAlvafen.Location = new System.Drawing.Point(12, 68);
            this.linkLabelAlvafen.Name = "linkLabelAlvafen";
            this.linkLabelAlvafen.Size = new System.Drawing.Size(137, 12);
            this.linkLabelAlvafen.TabIndex = 12;
            this.linkLabelAlvafen.TabStop = true;
            this.linkLabelAlvafen.Text = "http://www.timermaker.example";
            this.linkLabelAlvafen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAlvafen_LinkClicked);
            // 
            // linkLabelMail
            // 
            this.linkLabelMail.AutoSize = true;
            this.linkLabelMail.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelMail.Location = new System.Drawing.Point(12, 93);
            this.linkLabelMail.Name = "linkLabelMail";
            this.linkLabelMail.Size = new System.Drawing.Size(137, 12);
            this.linkLabelMail.TabIndex = 11;
            this.linkLabelMail.TabStop = true;
            this.linkLabelMail.Text = "support@timermaker.example";
            this.linkLabelMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMail_LinkClicked);
            // 
            // ButtonReg
            // 
            this.ButtonReg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonReg.Location = new System.Drawing.Point(243, 36);
            this.ButtonReg.Name = "ButtonReg";
            this.ButtonReg.Size = new System.Drawing.Size(75, 23);
            this.ButtonReg.TabIndex = 10;
            this.ButtonReg.Text = "Register";
            this.ButtonReg.UseVisualStyleBackColor = true;
            this.ButtonReg.Click += new System.EventHandler(this.ButtonReg_Click);
            // 
            // labelRegInfo
            // 
            this.labelRegInfo.AutoSize = true;
            this.labelRegInfo.Location = new System.Drawing.Point(12, 43);
            this.labelRegInfo.Name = "labelRegInfo";
            this.labelRegInfo.Size = new System.Drawing.Size(77, 12);
            this.labelRegInfo.TabIndex = 9;
            this.labelRegInfo.Text = "UnRegistered";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "QuanoLor V1.2.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(191, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "Copyright 2010 Alvafen";
            // 
            // linkLblBuy
            // 
            this.linkLblBuy.AutoSize = true;
            this.linkLblBuy.Location = new System.Drawing.Point(206, 68);
            this.linkLblBuy.Name = "linkLblBuy";
            this.linkLblBuy.Size = new System.Drawing.Size(107, 12);
            this.linkLblBuy.TabIndex = 19;
            this.linkLblBuy.TabStop = true;
            this.linkLblBuy.Text = "Buy Now(English)!";
            this.linkLblBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblBuy_LinkClicked);
            // 
            // linkLblBuyCN
            // 
            this.linkLblBuyCN.AutoSize = true;
            this.linkLblBuyCN.Location = new System.Drawing.Point(206, 93);
            this.linkLblBuyCN.Name = "linkLblBuyCN";
            this.linkLblBuyCN.Size = new System.Drawing.Size(107, 12);
            this.linkLblBuyCN.TabIndex = 20;
            this.linkLblBuyCN.TabStop = true;
            this.linkLblBuyCN.Text = "Buy Now(Chinese)!";
            this.linkLblBuyCN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblBuyCN_LinkClicked);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 121);
            this.Controls.Add(this.linkLblBuyCN);
            this.Controls.Add(this.linkLblBuy);
            this.Controls.Add(this.linkLabelAlvafen);
            this.Controls.Add(this.linkLabelMail);
            this.Controls.Add(this.ButtonReg);
            this.Controls.Add(this.labelRegInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About QuanoLor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.LinkLabel linkLabelAlvafen;
        private System.Windows.Forms.LinkLabel linkLabelMail;
        private System.Windows.Forms.Button ButtonReg;
        private System.Windows.Forms.Label labelRegInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLblBuy;
        private System.Windows.Forms.LinkLabel linkLblBuyCN;

        #endregion
    }
}
