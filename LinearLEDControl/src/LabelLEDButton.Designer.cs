namespace Linear.LEDControl
{
    partial class LabelLEDButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.led = new LEDButton();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(27, 6);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(91, 13);
            this.label.TabIndex = 1;
            this.label.Text = "LabelLEDButton1";
            // 
            // led
            // 
            this.led.CurrentColorValue = 0;
            this.led.DefaultColor = System.Drawing.Color.LimeGreen;
            this.led.FlatAppearance.BorderSize = 0;
            this.led.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.led.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.led.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.led.IncrementColorValue = true;
            this.led.Location = new System.Drawing.Point(0, 0);
            this.led.Name = "led";
            this.led.ReadOnly = false;
            this.led.Size = new System.Drawing.Size(24, 24);
            this.led.TabIndex = 0;
            this.led.Text = "ledButton1";
            this.led.UseVisualStyleBackColor = false;
            // 
            // LabelLEDButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Controls.Add(this.led);
            this.Name = "LabelLEDButton";
            this.Size = new System.Drawing.Size(120, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LEDButton led;
        private System.Windows.Forms.Label label;

    }
}
