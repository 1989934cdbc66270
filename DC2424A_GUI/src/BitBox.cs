/*
 * Reduces the inherited register control to a borderless row of bit labels. The constructor hides
 * the base control's step buttons, decimal and hex fields and bit-number labels, then restyles and
 * positions each bit label. setMode sets a hand cursor on read-write bits and the default cursor
 * for all other modes.
 */
using System.Drawing;
using System.Windows.Forms;
using Linear.Utils;

namespace DC2424A_GUI
{
    public class BitBox : RegisterControl
    {
        public BitBox()
        {
            this.SuspendLayout();
            //
            // BitBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.Name = "BitBox";
            this.Size = new System.Drawing.Size(200, 39);

            this.upButton.Visible = false;
            this.downButton.Visible = false;

            this.BorderStyle = BorderStyle.None;

            this.decText.Visible = false;
            this.hexText.Visible = false;
            this.decLabel.Visible = false;
            this.hexLabel.Visible = false;
            this.bit0Label.Visible = false;
            this.bit1Label.Visible = false;
            this.bit2Label.Visible = false;
            this.bit3Label.Visible = false;
            this.bit4Label.Visible = false;
            this.bit5Label.Visible = false;
            this.bit6Label.Visible = false;
            this.bit7Label.Visible = false;

            this.BackColor = Color.Transparent;

            for (int i = 0; i < bitLabels.Length; i++)
            {
                this.bitLabels[i].ForeColor = Color.Silver;
                this.bitLabels[i].BackColor = Color.FromArgb(25, 25, 25);
                this.bitLabels[i].Font = new Font("Arial", 14f);

                // Index 0 is placed rightmost, so the bits read most significant first from left
                // to right. With a label width of 25, bit 7 sits at x 0 and bit 0 at x 175.
                this.bitLabels[i].Location = new Point((7 - i) * this.bitLabel0.Width, -1);
            }
            // Layout stays suspended during the property changes above, so the control lays out
            // once here instead of after each assignment.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void setMode(Label bitLabel, RegisterControl.BitMode mode)
        {
            // Only RW bits get the hand cursor. RO and any other mode fall through to the default
            // cursor.
            if (mode == BitMode.RW)
            {
                bitLabel.Cursor = Cursors.Hand;
            }
            else if (mode == BitMode.RO)
            {
                bitLabel.Cursor = Cursors.Default;
            }
            else
            {
                bitLabel.Cursor = Cursors.Default;
            }
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.SuspendLayout();

            this.upButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.upButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.upButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.downButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.downButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.downButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            
            this.bitLabel0.BorderStyle = BorderStyle.FixedSingle;
            this.bitLabel1.BorderStyle = BorderStyle.FixedSingle;
            this.bitLabel2.BorderStyle = BorderStyle.FixedSingle;
            this.bitLabel3.BorderStyle = BorderStyle.FixedSingle;
            this.bitLabel4.BorderStyle = BorderStyle.FixedSingle;
            this.bitLabel5.BorderStyle = BorderStyle.FixedSingle;
            this.bitLabel6.BorderStyle = BorderStyle.FixedSingle;
            this.bitLabel7.BorderStyle = BorderStyle.FixedSingle;
            //
            // BitBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.Name = "BitBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }       
    }
}
