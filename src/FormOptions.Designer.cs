namespace CountDownTimer
{
    partial class FormOptions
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
            this.RadioButtonTimeSpan = new System.Windows.Forms.RadioButton();
            this.TextBoxTimeSpan = new System.Windows.Forms.TextBox();
            this.RadioButtonExpirationTime = new System.Windows.Forms.RadioButton();
            this.DateTimePickerExpiration = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBoxRemindTime = new System.Windows.Forms.TextBox();
            this.CheckBoxRemind = new System.Windows.Forms.CheckBox();
            this.CheckBoxPPT = new System.Windows.Forms.CheckBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RadioButtonTimeSpan
            // 
            this.RadioButtonTimeSpan.AutoSize = true;
            this.RadioButtonTimeSpan.Checked = true;
            this.RadioButtonTimeSpan.Location = new System.Drawing.Point(12, 15);
            this.RadioButtonTimeSpan.Name = "RadioButtonTimeSpan";
            this.RadioButtonTimeSpan.Size = new System.Drawing.Size(83, 16);
            this.RadioButtonTimeSpan.TabIndex = 0;
            this.RadioButtonTimeSpan.TabStop = true;
            this.RadioButtonTimeSpan.Text = "Time span:";
            // 
            // TextBoxTimeSpan
            // 
            this.TextBoxTimeSpan.Location = new System.Drawing.Point(130, 12);
            this.TextBoxTimeSpan.Name = "TextBoxTimeSpan";
            this.TextBoxTimeSpan.Size = new System.Drawing.Size(150, 21);
            this.TextBoxTimeSpan.TabIndex = 1;
            // 
            // RadioButtonExpirationTime
            // 
            this.RadioButtonExpirationTime.AutoSize = true;
            this.RadioButtonExpirationTime.Location = new System.Drawing.Point(12, 42);
            this.RadioButtonExpirationTime.Name = "RadioButtonExpirationTime";
            this.RadioButtonExpirationTime.Size = new System.Drawing.Size(113, 16);
            this.RadioButtonExpirationTime.TabIndex = 2;
            this.RadioButtonExpirationTime.Text = "Expiration time:";
            // 
            // DateTimePickerExpiration
            // 
            this.DateTimePickerExpiration.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DateTimePickerExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePickerExpiration.Location = new System.Drawing.Point(130, 39);
            this.DateTimePickerExpiration.Name = "DateTimePickerExpiration";
            this.DateTimePickerExpiration.Size = new System.Drawing.Size(150, 21);
            this.DateTimePickerExpiration.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "Remind time:";
            // 
            // TextBoxRemindTime
            // 
            this.TextBoxRemindTime.Location = new System.Drawing.Point(130, 66);
            this.TextBoxRemindTime.Name = "TextBoxRemindTime";
            this.TextBoxRemindTime.Size = new System.Drawing.Size(150, 21);
            this.TextBoxRemindTime.TabIndex = 5;
            // 
            // CheckBoxRemind
            // 
            this.CheckBoxRemind.AutoSize = true;
            this.CheckBoxRemind.Location = new System.Drawing.Point(12, 96);
            this.CheckBoxRemind.Name = "CheckBoxRemind";
            this.CheckBoxRemind.Size = new System.Drawing.Size(60, 16);
            this.CheckBoxRemind.TabIndex = 6;
            this.CheckBoxRemind.Text = "Remind";
            this.CheckBoxRemind.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPPT
            // 
            this.CheckBoxPPT.AutoSize = true;
            this.CheckBoxPPT.Location = new System.Drawing.Point(130, 96);
            this.CheckBoxPPT.Name = "CheckBoxPPT";
            this.CheckBoxPPT.Size = new System.Drawing.Size(120, 16);
            this.CheckBoxPPT.TabIndex = 7;
            this.CheckBoxPPT.Text = "Check PowerPoint";
            this.CheckBoxPPT.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Image = global::CountDownTimer.Properties.Resources.ok;
            this.ButtonOK.Location = new System.Drawing.Point(220, 124);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(26, 26);
            this.ButtonOK.TabIndex = 8;
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Image = global::CountDownTimer.Properties.Resources.close;
            this.ButtonCancel.Location = new System.Drawing.Point(254, 124);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(26, 26);
            this.ButtonCancel.TabIndex = 9;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormOptions
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(292, 162);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.CheckBoxPPT);
            this.Controls.Add(this.CheckBoxRemind);
            this.Controls.Add(this.TextBoxRemindTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DateTimePickerExpiration);
            this.Controls.Add(this.RadioButtonExpirationTime);
            this.Controls.Add(this.TextBoxTimeSpan);
            this.Controls.Add(this.RadioButtonTimeSpan);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton RadioButtonTimeSpan;
        private System.Windows.Forms.TextBox TextBoxTimeSpan;
        private System.Windows.Forms.RadioButton RadioButtonExpirationTime;
        private System.Windows.Forms.DateTimePicker DateTimePickerExpiration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TextBoxRemindTime;
        private System.Windows.Forms.CheckBox CheckBoxRemind;
        private System.Windows.Forms.CheckBox CheckBoxPPT;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
