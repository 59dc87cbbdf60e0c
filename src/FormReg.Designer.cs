namespace CountDownTimer
{
    partial class FormReg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReg));
            this.label4 = new System.Windows.Forms.Label();
            this.TextBoxRegCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextBoxRegName = new System.Windows.Forms.TextBox();
            this.ButtonReg = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "RegCode:";
            // 
            // TextBoxRegCode
            // 
            this.TextBoxRegCode.Location = new System.Drawing.Point(79, 66);
            this.TextBoxRegCode.Multiline = true;
            this.TextBoxRegCode.Name = "TextBoxRegCode";
            this.TextBoxRegCode.Size = new System.Drawing.Size(300, 60);
            this.TextBoxRegCode.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "RegName:";
            // 
            // TextBoxRegName
            // 
            this.TextBoxRegName.Location = new System.Drawing.Point(79, 29);
            this.TextBoxRegName.Name = "TextBoxRegName";
            this.TextBoxRegName.Size = new System.Drawing.Size(300, 21);
            this.TextBoxRegName.TabIndex = 8;
            // 
            // ButtonReg
            // 
            this.ButtonReg.Location = new System.Drawing.Point(79, 140);
            this.ButtonReg.Name = "ButtonReg";
            this.ButtonReg.Size = new System.Drawing.Size(75, 23);
            this.ButtonReg.TabIndex = 7;
            this.ButtonReg.Text = "Register";
            this.ButtonReg.UseVisualStyleBackColor = true;
            this.ButtonReg.Click += new System.EventHandler(this.ButtonReg_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(264, 140);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 12;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 192);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TextBoxRegCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TextBoxRegName);
            this.Controls.Add(this.ButtonReg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TextBoxRegCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TextBoxRegName;
        private System.Windows.Forms.Button ButtonReg;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
