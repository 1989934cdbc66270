namespace DC2424A_GUI
{
    partial class Tab6_Patterns
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Linear.LEDControl.LabelLEDButton labelLEDButton1;
        private System.Windows.Forms.RadioButton LinearFadeButton;
        private System.Windows.Forms.RadioButton LogFadeButton;
        private Linear.LEDControl.LabelLEDButton labelLEDButton2;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLEDButton1 = new Linear.LEDControl.LabelLEDButton();
            this.LinearFadeButton = new System.Windows.Forms.RadioButton();
            this.LogFadeButton = new System.Windows.Forms.RadioButton();
            this.labelLEDButton2 = new Linear.LEDControl.LabelLEDButton();
            this.SuspendLayout();
            // 
            // labelLEDButton1
            // 
            this.labelLEDButton1.CurrentColorValue = 0;
            this.labelLEDButton1.DefaultColor = System.Drawing.Color.LimeGreen;
            this.labelLEDButton1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelLEDButton1.IncrementColorValue = true;
            this.labelLEDButton1.Location = new System.Drawing.Point(80, 183);
            this.labelLEDButton1.Name = "labelLEDButton1";
            this.labelLEDButton1.ReadOnly = false;
            this.labelLEDButton1.Size = new System.Drawing.Size(71, 68);
            this.labelLEDButton1.TabIndex = 5;
            this.labelLEDButton1.Title = "";
            // 
            // LinearFadeButton
            // 
            this.LinearFadeButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.LinearFadeButton.AutoSize = true;
            this.LinearFadeButton.Location = new System.Drawing.Point(71, 266);
            this.LinearFadeButton.Name = "LinearFadeButton";
            this.LinearFadeButton.Size = new System.Drawing.Size(87, 23);
            this.LinearFadeButton.TabIndex = 6;
            this.LinearFadeButton.TabStop = true;
            this.LinearFadeButton.Text = "LINEAR FADE";
            this.LinearFadeButton.UseVisualStyleBackColor = true;
            this.LinearFadeButton.Click += new System.EventHandler(this.LinearFade);
            // 
            // LogFadeButton
            // 
            this.LogFadeButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.LogFadeButton.AutoSize = true;
            this.LogFadeButton.Location = new System.Drawing.Point(238, 266);
            this.LogFadeButton.Name = "LogFadeButton";
            this.LogFadeButton.Size = new System.Drawing.Size(70, 23);
            this.LogFadeButton.TabIndex = 8;
            this.LogFadeButton.TabStop = true;
            this.LogFadeButton.Text = "LOG FADE";
            this.LogFadeButton.UseVisualStyleBackColor = true;
            this.LogFadeButton.Click += new System.EventHandler(this.LogFade);
            // 
            // labelLEDButton2
            // 
            this.labelLEDButton2.CurrentColorValue = 0;
            this.labelLEDButton2.DefaultColor = System.Drawing.Color.LimeGreen;
            this.labelLEDButton2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelLEDButton2.IncrementColorValue = true;
            this.labelLEDButton2.Location = new System.Drawing.Point(238, 183);
            this.labelLEDButton2.Name = "labelLEDButton2";
            this.labelLEDButton2.ReadOnly = false;
            this.labelLEDButton2.Size = new System.Drawing.Size(71, 68);
            this.labelLEDButton2.TabIndex = 7;
            this.labelLEDButton2.Title = "";
            // 
            // Tab6_Patterns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.LogFadeButton);
            this.Controls.Add(this.labelLEDButton2);
            this.Controls.Add(this.LinearFadeButton);
            this.Controls.Add(this.labelLEDButton1);
            this.Name = "Tab6_Patterns";
            this.Size = new System.Drawing.Size(1018, 424);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
