/*
 * Its constructor copies one parameter field's label, value, range and decimal places into the
 * From and To spin boxes; after OK the caller reads the series from GetValues. The count box runs
 * from 2 to 20 and starts at 5.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shotput
{
    /// <summary>
    /// Chooses a series of values for one parameter field: from, to, and how many values.
    /// </summary>
    public class VariationsDialog : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private NumericUpDown nVon;
        private Label label3;
        private NumericUpDown nBis;
        private Label label4;
        private NumericUpDown nAnzahl;
        private Button button2;
        private Button button1;

        /// <summary>
        /// From and to keep the field's range and decimal places and start at its value.
        /// </summary>
        public VariationsDialog(string desctext, decimal value, decimal minimum, decimal maximum, int decimalPlaces)
        {
            InitializeComponent();

            this.label1.Text = desctext;
            // Limits come before the value, so the start value is checked against the field's own
            // range; a value outside it makes the Value setter throw ArgumentOutOfRangeException.
            this.nVon.Minimum = this.nBis.Minimum = minimum;
            this.nVon.Maximum = this.nBis.Maximum = maximum;
            this.nVon.DecimalPlaces = this.nBis.DecimalPlaces = decimalPlaces;
            this.nVon.Value = this.nBis.Value = value;
        }

        /// <summary>
        /// The series in equal steps, both ends included, rounded to the field's decimal places.
        /// </summary>
        public double[] GetValues()
        {
            // The count box's minimum of 2 keeps anzahl - 1 above zero in the division below.
            int anzahl = Convert.ToInt32(this.nAnzahl.Value);
            double[] werte = new double[anzahl];
            for (int i = 0; i < anzahl; i++)
            {
                // Multiplying before dividing keeps decimal steps exact: from 10 to 14 with 3
                // values gives 10, 10 + 4 * 1 / 2 = 12, then 14. Math.Round on decimal rounds
                // halves to even, so 0 to 1 in 3 values with no decimal places gives 0, 0 and 1.
                // From above To gives a falling series.
                werte[i] = Convert.ToDouble(Math.Round(this.nVon.Value + (this.nBis.Value - this.nVon.Value) * i / (anzahl - 1), this.nVon.DecimalPlaces));
            }
            return werte;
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.nVon = new NumericUpDown();
            this.label3 = new Label();
            this.nBis = new NumericUpDown();
            this.label4 = new Label();
            this.nAnzahl = new NumericUpDown();
            this.button2 = new Button();
            this.button1 = new Button();
            ((ISupportInitialize)(this.nVon)).BeginInit();
            ((ISupportInitialize)(this.nBis)).BeginInit();
            ((ISupportInitialize)(this.nAnzahl)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Variation";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From:";
            // 
            // nVon
            // 
            this.nVon.Location = new Point(126, 38);
            this.nVon.Name = "nVon";
            this.nVon.Size = new Size(120, 20);
            this.nVon.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "To:";
            // 
            // nBis
            // 
            this.nBis.Location = new Point(126, 64);
            this.nBis.Name = "nBis";
            this.nBis.Size = new Size(120, 20);
            this.nBis.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 92);
            this.label4.Name = "label4";
            this.label4.Size = new Size(93, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Number of values:";
            // 
            // nAnzahl
            // 
            this.nAnzahl.Location = new Point(126, 90);
            this.nAnzahl.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nAnzahl.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nAnzahl.Name = "nAnzahl";
            this.nAnzahl.Size = new Size(120, 20);
            this.nAnzahl.TabIndex = 6;
            this.nAnzahl.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.OK;
            this.button2.Location = new Point(90, 122);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Ok";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(171, 122);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // VariationsDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(258, 157);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.nAnzahl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nBis);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nVon);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VariationsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Variation";
            ((ISupportInitialize)(this.nVon)).EndInit();
            ((ISupportInitialize)(this.nBis)).EndInit();
            ((ISupportInitialize)(this.nAnzahl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
