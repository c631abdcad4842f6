/*
 * Holds the symbol choice in five radio buttons: the setter checks the one matching button and
 * clears the rest, and the getter returns the first checked button in a fixed order. Shown records
 * the caller's value and Cancel writes it back before closing, so the caller reads Stil after
 * either button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shotput
{
    /// <summary>
    /// Picks the symbol that marks the samples of later curves; Cancel puts back the symbol read
    /// when the dialog was shown.
    /// </summary>
    public class StileDialog : Form
    {
        /// <summary>
        /// Symbol read in the Shown handler; only the Cancel handler uses it.
        /// </summary>
        private ZeichenStile anfangswert;

        private IContainer components;
        private GroupBox groupBox1;
        private RadioButton rPunkt;
        private RadioButton rKreis;
        private RadioButton rDiamant;
        private RadioButton rRechteck;
        private RadioButton rDreieck;
        private Button button2;
        private Button button1;

        public StileDialog()
        {
            InitializeComponent();
        }

        public ZeichenStile Stil
        {
            get
            {
                // With no button checked the style reads as Dreieck.
                return rPunkt.Checked ? ZeichenStile.Punkt : rKreis.Checked ? ZeichenStile.Kreis : rDiamant.Checked ? ZeichenStile.Diamant : rRechteck.Checked ? ZeichenStile.Rechteck : ZeichenStile.Dreieck;
            }
            // Each button is set on its own, so a value matching none of the five clears all of
            // them and the getter then reports Dreieck.
            set
            {
                rPunkt.Checked = value == ZeichenStile.Punkt;
                rKreis.Checked = value == ZeichenStile.Kreis;
                rDiamant.Checked = value == ZeichenStile.Diamant;
                rRechteck.Checked = value == ZeichenStile.Rechteck;
                rDreieck.Checked = value == ZeichenStile.Dreieck;
            }
        }

        private void StileDialog_Shown(object sender, EventArgs e)
        {
            // Runs after the caller has set Stil, so it keeps that choice rather than the
            // designer's state, where no button is checked.
            anfangswert = Stil;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Restores the choice; the button's DialogResult of Cancel then closes the dialog.
            Stil = anfangswert;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.rPunkt = new RadioButton();
            this.rKreis = new RadioButton();
            this.rDiamant = new RadioButton();
            this.rRechteck = new RadioButton();
            this.rDreieck = new RadioButton();
            this.button2 = new Button();
            this.button1 = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rPunkt);
            this.groupBox1.Controls.Add(this.rKreis);
            this.groupBox1.Controls.Add(this.rDiamant);
            this.groupBox1.Controls.Add(this.rRechteck);
            this.groupBox1.Controls.Add(this.rDreieck);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(155, 136);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Symbol";
            // 
            // rPunkt
            // 
            this.rPunkt.AutoSize = true;
            this.rPunkt.Location = new Point(6, 19);
            this.rPunkt.Name = "rPunkt";
            this.rPunkt.Size = new Size(43, 17);
            this.rPunkt.TabIndex = 0;
            this.rPunkt.TabStop = true;
            this.rPunkt.Text = "Dot";
            this.rPunkt.UseVisualStyleBackColor = true;
            // 
            // rKreis
            // 
            this.rKreis.AutoSize = true;
            this.rKreis.Location = new Point(6, 42);
            this.rKreis.Name = "rKreis";
            this.rKreis.Size = new Size(51, 17);
            this.rKreis.TabIndex = 0;
            this.rKreis.TabStop = true;
            this.rKreis.Text = "Circle";
            this.rKreis.UseVisualStyleBackColor = true;
            // 
            // rDiamant
            // 
            this.rDiamant.AutoSize = true;
            this.rDiamant.Location = new Point(6, 65);
            this.rDiamant.Name = "rDiamant";
            this.rDiamant.Size = new Size(67, 17);
            this.rDiamant.TabIndex = 0;
            this.rDiamant.TabStop = true;
            this.rDiamant.Text = "Diamond";
            this.rDiamant.UseVisualStyleBackColor = true;
            // 
            // rRechteck
            // 
            this.rRechteck.AutoSize = true;
            this.rRechteck.Location = new Point(6, 88);
            this.rRechteck.Name = "rRechteck";
            this.rRechteck.Size = new Size(74, 17);
            this.rRechteck.TabIndex = 0;
            this.rRechteck.TabStop = true;
            this.rRechteck.Text = "Rectangle";
            this.rRechteck.UseVisualStyleBackColor = true;
            // 
            // rDreieck
            // 
            this.rDreieck.AutoSize = true;
            this.rDreieck.Location = new Point(6, 111);
            this.rDreieck.Name = "rDreieck";
            this.rDreieck.Size = new Size(63, 17);
            this.rDreieck.TabIndex = 0;
            this.rDreieck.TabStop = true;
            this.rDreieck.Text = "Triangle";
            this.rDreieck.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.OK;
            this.button2.Location = new Point(11, 154);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Ok";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(92, 154);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // StileDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(179, 189);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StileDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Style";
            this.Shown += new EventHandler(this.StileDialog_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
