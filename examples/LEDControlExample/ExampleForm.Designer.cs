namespace LEDControlExample
{
    partial class ExampleForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ledButton = new Linear.LEDControl.LEDButton();
            this.ledToggle = new Linear.LEDControl.LEDToggle();
            this.labelLEDButton = new Linear.LEDControl.LabelLEDButton();
            this.labelLEDToggle = new Linear.LEDControl.LabelLEDToggle();
            this.SuspendLayout();
            // 
            // ledButton
            // 
            this.ledButton.Location = new System.Drawing.Point(12, 12);
            this.ledButton.Name = "ledButton";
            this.ledButton.Size = new System.Drawing.Size(40, 40);
            this.ledButton.TabIndex = 0;
            // 
            // ledToggle
            // 
            this.ledToggle.Color = System.Drawing.Color.DodgerBlue;
            this.ledToggle.Location = new System.Drawing.Point(64, 12);
            this.ledToggle.Name = "ledToggle";
            this.ledToggle.Size = new System.Drawing.Size(40, 40);
            this.ledToggle.TabIndex = 1;
            this.ledToggle.Value = false;
            // 
            // labelLEDButton
            // 
            this.labelLEDButton.Location = new System.Drawing.Point(12, 64);
            this.labelLEDButton.Name = "labelLEDButton";
            this.labelLEDButton.Size = new System.Drawing.Size(160, 25);
            this.labelLEDButton.TabIndex = 2;
            this.labelLEDButton.Title = "LabelLEDButton";
            // 
            // labelLEDToggle
            // 
            this.labelLEDToggle.Color = System.Drawing.Color.Orange;
            this.labelLEDToggle.Location = new System.Drawing.Point(12, 96);
            this.labelLEDToggle.Name = "labelLEDToggle";
            this.labelLEDToggle.Size = new System.Drawing.Size(160, 25);
            this.labelLEDToggle.TabIndex = 3;
            this.labelLEDToggle.Title = "LabelLEDToggle";
            this.labelLEDToggle.Value = false;
            // 
            // ExampleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 135);
            this.Controls.Add(this.ledButton);
            this.Controls.Add(this.ledToggle);
            this.Controls.Add(this.labelLEDButton);
            this.Controls.Add(this.labelLEDToggle);
            this.Name = "ExampleForm";
            this.Text = "Lamp controls";
            this.ResumeLayout(false);

        }

        #endregion

        private Linear.LEDControl.LEDButton ledButton;
        private Linear.LEDControl.LEDToggle ledToggle;
        private Linear.LEDControl.LabelLEDButton labelLEDButton;
        private Linear.LEDControl.LabelLEDToggle labelLEDToggle;
    }
}
