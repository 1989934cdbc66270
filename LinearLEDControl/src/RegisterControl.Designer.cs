namespace Linear.Utils
{
    partial class RegisterControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.bit0Label = new System.Windows.Forms.Label();
            this.bit1Label = new System.Windows.Forms.Label();
            this.bit2Label = new System.Windows.Forms.Label();
            this.bit3Label = new System.Windows.Forms.Label();
            this.bit4Label = new System.Windows.Forms.Label();
            this.bit5Label = new System.Windows.Forms.Label();
            this.bit6Label = new System.Windows.Forms.Label();
            this.bit7Label = new System.Windows.Forms.Label();
            this.bitLabel0 = new System.Windows.Forms.Label();
            this.bitLabel1 = new System.Windows.Forms.Label();
            this.bitLabel2 = new System.Windows.Forms.Label();
            this.bitLabel3 = new System.Windows.Forms.Label();
            this.bitLabel4 = new System.Windows.Forms.Label();
            this.bitLabel5 = new System.Windows.Forms.Label();
            this.bitLabel6 = new System.Windows.Forms.Label();
            this.bitLabel7 = new System.Windows.Forms.Label();
            this.decLabel = new System.Windows.Forms.Label();
            this.decText = new System.Windows.Forms.TextBox();
            this.hexLabel = new System.Windows.Forms.Label();
            this.hexText = new System.Windows.Forms.TextBox();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bit0Label
            // 
            this.bit0Label.Location = new System.Drawing.Point(175, 0);
            this.bit0Label.Name = "bit0Label";
            this.bit0Label.Size = new System.Drawing.Size(25, 13);
            this.bit0Label.Text = "0";
            this.bit0Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bit1Label
            // 
            this.bit1Label.Location = new System.Drawing.Point(150, 0);
            this.bit1Label.Name = "bit1Label";
            this.bit1Label.Size = new System.Drawing.Size(25, 13);
            this.bit1Label.Text = "1";
            this.bit1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bit2Label
            // 
            this.bit2Label.Location = new System.Drawing.Point(125, 0);
            this.bit2Label.Name = "bit2Label";
            this.bit2Label.Size = new System.Drawing.Size(25, 13);
            this.bit2Label.Text = "2";
            this.bit2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bit3Label
            // 
            this.bit3Label.Location = new System.Drawing.Point(100, 0);
            this.bit3Label.Name = "bit3Label";
            this.bit3Label.Size = new System.Drawing.Size(25, 13);
            this.bit3Label.Text = "3";
            this.bit3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bit4Label
            // 
            this.bit4Label.Location = new System.Drawing.Point(75, 0);
            this.bit4Label.Name = "bit4Label";
            this.bit4Label.Size = new System.Drawing.Size(25, 13);
            this.bit4Label.Text = "4";
            this.bit4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bit5Label
            // 
            this.bit5Label.Location = new System.Drawing.Point(50, 0);
            this.bit5Label.Name = "bit5Label";
            this.bit5Label.Size = new System.Drawing.Size(25, 13);
            this.bit5Label.Text = "5";
            this.bit5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bit6Label
            // 
            this.bit6Label.Location = new System.Drawing.Point(25, 0);
            this.bit6Label.Name = "bit6Label";
            this.bit6Label.Size = new System.Drawing.Size(25, 13);
            this.bit6Label.Text = "6";
            this.bit6Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bit7Label
            // 
            this.bit7Label.Location = new System.Drawing.Point(0, 0);
            this.bit7Label.Name = "bit7Label";
            this.bit7Label.Size = new System.Drawing.Size(25, 13);
            this.bit7Label.Text = "7";
            this.bit7Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bitLabel0
            // 
            this.bitLabel0.Location = new System.Drawing.Point(175, 15);
            this.bitLabel0.Name = "bitLabel0";
            this.bitLabel0.Size = new System.Drawing.Size(25, 24);
            this.bitLabel0.Text = "0";
            this.bitLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel0.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // bitLabel1
            // 
            this.bitLabel1.Location = new System.Drawing.Point(150, 15);
            this.bitLabel1.Name = "bitLabel1";
            this.bitLabel1.Size = new System.Drawing.Size(25, 24);
            this.bitLabel1.Text = "0";
            this.bitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel1.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // bitLabel2
            // 
            this.bitLabel2.Location = new System.Drawing.Point(125, 15);
            this.bitLabel2.Name = "bitLabel2";
            this.bitLabel2.Size = new System.Drawing.Size(25, 24);
            this.bitLabel2.Text = "0";
            this.bitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel2.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // bitLabel3
            // 
            this.bitLabel3.Location = new System.Drawing.Point(100, 15);
            this.bitLabel3.Name = "bitLabel3";
            this.bitLabel3.Size = new System.Drawing.Size(25, 24);
            this.bitLabel3.Text = "0";
            this.bitLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel3.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // bitLabel4
            // 
            this.bitLabel4.Location = new System.Drawing.Point(75, 15);
            this.bitLabel4.Name = "bitLabel4";
            this.bitLabel4.Size = new System.Drawing.Size(25, 24);
            this.bitLabel4.Text = "0";
            this.bitLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel4.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // bitLabel5
            // 
            this.bitLabel5.Location = new System.Drawing.Point(50, 15);
            this.bitLabel5.Name = "bitLabel5";
            this.bitLabel5.Size = new System.Drawing.Size(25, 24);
            this.bitLabel5.Text = "0";
            this.bitLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel5.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // bitLabel6
            // 
            this.bitLabel6.Location = new System.Drawing.Point(25, 15);
            this.bitLabel6.Name = "bitLabel6";
            this.bitLabel6.Size = new System.Drawing.Size(25, 24);
            this.bitLabel6.Text = "0";
            this.bitLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel6.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // bitLabel7
            // 
            this.bitLabel7.Location = new System.Drawing.Point(0, 15);
            this.bitLabel7.Name = "bitLabel7";
            this.bitLabel7.Size = new System.Drawing.Size(25, 24);
            this.bitLabel7.Text = "0";
            this.bitLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitLabel7.Click += new System.EventHandler(this.bitLabel_Click);
            // 
            // decLabel
            // 
            this.decLabel.Location = new System.Drawing.Point(205, 0);
            this.decLabel.Name = "decLabel";
            this.decLabel.Size = new System.Drawing.Size(35, 13);
            this.decLabel.Text = "Dec";
            // 
            // decText
            // 
            this.decText.Location = new System.Drawing.Point(205, 15);
            this.decText.Name = "decText";
            this.decText.ReadOnly = true;
            this.decText.Size = new System.Drawing.Size(35, 20);
            // 
            // hexLabel
            // 
            this.hexLabel.Location = new System.Drawing.Point(245, 0);
            this.hexLabel.Name = "hexLabel";
            this.hexLabel.Size = new System.Drawing.Size(35, 13);
            this.hexLabel.Text = "Hex";
            // 
            // hexText
            // 
            this.hexText.Location = new System.Drawing.Point(245, 15);
            this.hexText.Name = "hexText";
            this.hexText.ReadOnly = true;
            this.hexText.Size = new System.Drawing.Size(35, 20);
            // 
            // upButton
            // 
            this.upButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.upButton.Location = new System.Drawing.Point(285, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(20, 19);
            this.upButton.Text = "+";
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.downButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downButton.Location = new System.Drawing.Point(285, 20);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(20, 19);
            this.downButton.Text = "-";
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // RegisterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bit0Label);
            this.Controls.Add(this.bit1Label);
            this.Controls.Add(this.bit2Label);
            this.Controls.Add(this.bit3Label);
            this.Controls.Add(this.bit4Label);
            this.Controls.Add(this.bit5Label);
            this.Controls.Add(this.bit6Label);
            this.Controls.Add(this.bit7Label);
            this.Controls.Add(this.bitLabel0);
            this.Controls.Add(this.bitLabel1);
            this.Controls.Add(this.bitLabel2);
            this.Controls.Add(this.bitLabel3);
            this.Controls.Add(this.bitLabel4);
            this.Controls.Add(this.bitLabel5);
            this.Controls.Add(this.bitLabel6);
            this.Controls.Add(this.bitLabel7);
            this.Controls.Add(this.decLabel);
            this.Controls.Add(this.decText);
            this.Controls.Add(this.hexLabel);
            this.Controls.Add(this.hexText);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.downButton);
            this.Name = "RegisterControl";
            this.Size = new System.Drawing.Size(310, 40);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label bit0Label;
        protected System.Windows.Forms.Label bit1Label;
        protected System.Windows.Forms.Label bit2Label;
        protected System.Windows.Forms.Label bit3Label;
        protected System.Windows.Forms.Label bit4Label;
        protected System.Windows.Forms.Label bit5Label;
        protected System.Windows.Forms.Label bit6Label;
        protected System.Windows.Forms.Label bit7Label;
        protected System.Windows.Forms.Label bitLabel0;
        protected System.Windows.Forms.Label bitLabel1;
        protected System.Windows.Forms.Label bitLabel2;
        protected System.Windows.Forms.Label bitLabel3;
        protected System.Windows.Forms.Label bitLabel4;
        protected System.Windows.Forms.Label bitLabel5;
        protected System.Windows.Forms.Label bitLabel6;
        protected System.Windows.Forms.Label bitLabel7;
        protected System.Windows.Forms.Label decLabel;
        protected System.Windows.Forms.TextBox decText;
        protected System.Windows.Forms.Label hexLabel;
        protected System.Windows.Forms.TextBox hexText;
        protected System.Windows.Forms.Button upButton;
        protected System.Windows.Forms.Button downButton;
    }
}
