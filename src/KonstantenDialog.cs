/*
 * Lets the user edit five constants of a ball and its surroundings in numeric spinners, exposed to
 * the caller as float properties. Changing mass, radius, air density or drag coefficient
 * recomputes a read-only derived value; the g spinner is not wired to that handler. The caller
 * sets the properties, shows the dialog and reads them back, while Shown takes a snapshot that
 * Cancel restores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shotput
{
    public class KonstantenDialog : Form
    {
        /// <summary>
        /// Snapshot of the spinner values taken when the dialog is shown, written back by the
        /// Cancel handler.
        /// </summary>
        private float masse, radius, dichte, qfaktor, gfaktor;

        private IContainer components;
        private Label label1;
        private NumericUpDown nKugelMasse;
        private NumericUpDown nKugelRadius;
        private Label label2;
        private NumericUpDown nLuftdichte;
        private Label label3;
        private NumericUpDown nQfaktor;
        private Label label4;
        private Label label5;
        private NumericUpDown nResult;
        private Button button2;
        private Button button1;
        private Label label6;
        private NumericUpDown nGfactor;

        public KonstantenDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each of the five properties converts between float and the spinner's decimal; a set
        /// outside the spinner's range (0 to 2 here, 0 to 1000 for the others) throws.
        /// </summary>
        public float Qfaktor
        {
            get
            {
                return (float)nQfaktor.Value;
            }
            set
            {
                nQfaktor.Value = (decimal)value;
            }
        }

        public float Gfaktor
        {
            get
            {
                return (float)nGfactor.Value;
            }
            set
            {
                nGfactor.Value = (decimal)value;
            }
        }

        public float Dichte
        {
            get
            {
                return (float)nLuftdichte.Value;
            }
            set
            {
                nLuftdichte.Value = (decimal)value;
            }
        }

        public float Radius
        {
            get
            {
                return (float)nKugelRadius.Value;
            }
            set
            {
                nKugelRadius.Value = (decimal)value;
            }
        }

        public float Masse
        {
            get
            {
                return (float)nKugelMasse.Value;
            }
            set
            {
                nKugelMasse.Value = (decimal)value;
            }
        }

        /// <summary>
        /// Runs after the caller's property sets, so the snapshot holds the values the dialog
        /// opened with.
        /// </summary>
        private void KonstantenDialog_Shown(object sender, EventArgs e)
        {
            masse = (float)nKugelMasse.Value;
            radius = (float)nKugelRadius.Value;
            dichte = (float)nLuftdichte.Value;
            qfaktor = (float)nQfaktor.Value;
            gfaktor = (float)nGfactor.Value;
        }

        /// <summary>
        /// Restores the snapshot; the four wired spinners fire ValueChanged, so the derived value
        /// is recomputed for the restored set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            nKugelMasse.Value = (decimal)masse;
            nKugelRadius.Value = (decimal)radius;
            nLuftdichte.Value = (decimal)dichte;
            nQfaktor.Value = (decimal)qfaktor;
            nGfactor.Value = (decimal)gfaktor;
        }

        private void nQfaktor_ValueChanged(object sender, EventArgs e)
        {
            // Mass is the divisor below, and a zero would make the decimal division throw, so the
            // old result is kept.
            if (nKugelMasse.Value == 0m)
                return;

            // Computes rho·π·(r/100)²/2/m·xi, with the radius turned from cm to m. Example: rho
            // 1.2, r 6 cm, m 7.26, xi 0.5 gives area 0.0113097, times 1.2 is 0.0135717, halved
            // 0.0067858, over 7.26 is 0.00093469, times 0.5 is about 0.00046734.
            nResult.Value = nLuftdichte.Value
                * (decimal)Math.PI
                * nKugelRadius.Value / 100.0m
                * nKugelRadius.Value / 100.0m
                / 2.0m
                / nKugelMasse.Value
                * nQfaktor.Value;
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
            this.nKugelMasse = new NumericUpDown();
            this.nKugelRadius = new NumericUpDown();
            this.label2 = new Label();
            this.nLuftdichte = new NumericUpDown();
            this.label3 = new Label();
            this.nQfaktor = new NumericUpDown();
            this.label4 = new Label();
            this.label5 = new Label();
            this.nResult = new NumericUpDown();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label6 = new Label();
            this.nGfactor = new NumericUpDown();
            ((ISupportInitialize)(this.nKugelMasse)).BeginInit();
            ((ISupportInitialize)(this.nKugelRadius)).BeginInit();
            ((ISupportInitialize)(this.nLuftdichte)).BeginInit();
            ((ISupportInitialize)(this.nQfaktor)).BeginInit();
            ((ISupportInitialize)(this.nResult)).BeginInit();
            ((ISupportInitialize)(this.nGfactor)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mass m in kg:";
            // 
            // nKugelMasse
            // 
            this.nKugelMasse.DecimalPlaces = 4;
            this.nKugelMasse.Location = new Point(246, 12);
            this.nKugelMasse.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nKugelMasse.Name = "nKugelMasse";
            this.nKugelMasse.Size = new Size(120, 20);
            this.nKugelMasse.TabIndex = 1;
            this.nKugelMasse.ValueChanged += new EventHandler(this.nQfaktor_ValueChanged);
            // 
            // nKugelRadius
            // 
            this.nKugelRadius.DecimalPlaces = 2;
            this.nKugelRadius.Location = new Point(246, 38);
            this.nKugelRadius.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nKugelRadius.Name = "nKugelRadius";
            this.nKugelRadius.Size = new Size(120, 20);
            this.nKugelRadius.TabIndex = 1;
            this.nKugelRadius.ValueChanged += new EventHandler(this.nQfaktor_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Radius r in cm:";
            // 
            // nLuftdichte
            // 
            this.nLuftdichte.DecimalPlaces = 3;
            this.nLuftdichte.Location = new Point(246, 64);
            this.nLuftdichte.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nLuftdichte.Name = "nLuftdichte";
            this.nLuftdichte.Size = new Size(120, 20);
            this.nLuftdichte.TabIndex = 1;
            this.nLuftdichte.ValueChanged += new EventHandler(this.nQfaktor_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(118, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Air density rho in kg/m³:";
            // 
            // nQfaktor
            // 
            this.nQfaktor.DecimalPlaces = 4;
            this.nQfaktor.Location = new Point(246, 90);
            this.nQfaktor.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nQfaktor.Name = "nQfaktor";
            this.nQfaktor.Size = new Size(120, 20);
            this.nQfaktor.TabIndex = 1;
            this.nQfaktor.ValueChanged += new EventHandler(this.nQfaktor_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 92);
            this.label4.Name = "label4";
            this.label4.Size = new Size(95, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Drag coefficient xi:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 118);
            this.label5.Name = "label5";
            this.label5.Size = new Size(97, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Calculated gamma:";
            // 
            // nResult
            // 
            this.nResult.DecimalPlaces = 10;
            this.nResult.Location = new Point(246, 116);
            this.nResult.Maximum = decimal.MaxValue;
            this.nResult.Name = "nResult";
            this.nResult.ReadOnly = true;
            this.nResult.Size = new Size(120, 20);
            this.nResult.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.OK;
            this.button2.Location = new Point(210, 170);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Ok";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(291, 170);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 144);
            this.label6.Name = "label6";
            this.label6.Size = new Size(140, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Earth acceleration g in m/s²:";
            // 
            // nGfactor
            // 
            this.nGfactor.DecimalPlaces = 4;
            this.nGfactor.Location = new Point(246, 142);
            this.nGfactor.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nGfactor.Name = "nGfactor";
            this.nGfactor.Size = new Size(120, 20);
            this.nGfactor.TabIndex = 1;
            // 
            // KonstantenDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(378, 205);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nResult);
            this.Controls.Add(this.nQfaktor);
            this.Controls.Add(this.nLuftdichte);
            this.Controls.Add(this.nKugelRadius);
            this.Controls.Add(this.nGfactor);
            this.Controls.Add(this.nKugelMasse);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonstantenDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Constants";
            this.Shown += new EventHandler(this.KonstantenDialog_Shown);
            ((ISupportInitialize)(this.nKugelMasse)).EndInit();
            ((ISupportInitialize)(this.nKugelRadius)).EndInit();
            ((ISupportInitialize)(this.nLuftdichte)).EndInit();
            ((ISupportInitialize)(this.nQfaktor)).EndInit();
            ((ISupportInitialize)(this.nResult)).EndInit();
            ((ISupportInitialize)(this.nGfactor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
