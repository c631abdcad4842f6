/*
 * Edits a legend style: an on/off flag, a horizontal and a vertical anchoring mode, a line spacing
 * and a fixed position. The Legende property converts between a LegendeStil value and the controls
 * in both directions. Shown stores the opening value and Cancel writes it back through the same
 * property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shotput
{
    public class LegendeDialog : Form
    {
        /// <summary>
        /// Opening value, written back by the Cancel handler.
        /// </summary>
        private LegendeStil anfangswert;

        private IContainer components;
        private GroupBox groupBox1;
        private Button button2;
        private Button button1;
        private GroupBox groupBox3;
        private NumericUpDown nVertikal;
        private Label label2;
        private RadioButton rVerAbs;
        private RadioButton rVerUnten;
        private RadioButton rVerOben;
        private GroupBox groupBox2;
        private NumericUpDown nHorizontal;
        private Label label1;
        private RadioButton rHorAbs;
        private RadioButton rHorRechts;
        private RadioButton rHorLinks;
        private CheckBox cUseLegend;
        private NumericUpDown nSpacing;
        private Label label3;

        public LegendeDialog()
        {
            InitializeComponent();
        }

        public LegendeStil Legende
        {
            get
            {
                LegendeStil ls = new LegendeStil();
                
                ls.Active = cUseLegend.Checked;

                // Each axis maps its three radio buttons to Ausrichtung: the no-anchor button
                // wins, then left or top, and any other state, including none checked, yields
                // BottomOrRight.
                ls.Horizontal = (rHorAbs.Checked) ? Ausrichtung.Fixed : ((rHorLinks.Checked) ? Ausrichtung.TopOrLeft : Ausrichtung.BottomOrRight);
                ls.Vertikal = (rVerAbs.Checked) ? Ausrichtung.Fixed : ((rVerOben.Checked) ? Ausrichtung.TopOrLeft : Ausrichtung.BottomOrRight);
                // The spinners have no decimal places, so these conversions yield the whole
                // numbers shown.
                ls.Spacing = Convert.ToInt32(nSpacing.Value);
                ls.Location = new Point(Convert.ToInt32(nHorizontal.Value), Convert.ToInt32(nVertikal.Value));
                
                return ls;
            }
            set
            {
                LegendeStil ls = value;

                cUseLegend.Checked = ls.Active;
                
                // Each button gets the result of its own comparison, so on each axis the button
                // matching the value ends up checked.
                rHorAbs.Checked = ls.Horizontal == Ausrichtung.Fixed;
                rHorLinks.Checked = ls.Horizontal == Ausrichtung.TopOrLeft;
                rHorRechts.Checked = ls.Horizontal == Ausrichtung.BottomOrRight;
                rVerAbs.Checked = ls.Vertikal == Ausrichtung.Fixed;
                rVerOben.Checked = ls.Vertikal == Ausrichtung.TopOrLeft;
                rVerUnten.Checked = ls.Vertikal == Ausrichtung.BottomOrRight;
                // Spacing, X and Y must lie between 0 and 500, the spinners' range, or the
                // assignment throws.
                nSpacing.Value = ls.Spacing;
                nHorizontal.Value = ls.Location.X;
                nVertikal.Value = ls.Location.Y;
            }
        }

        private void LegendeDialog_Shown(object sender, EventArgs e)
        {
            // The getter builds a new object on each call, so later edits in the controls leave
            // this snapshot unchanged.
            anfangswert = Legende;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Legende = anfangswert;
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
            this.nSpacing = new NumericUpDown();
            this.label3 = new Label();
            this.groupBox3 = new GroupBox();
            this.nVertikal = new NumericUpDown();
            this.label2 = new Label();
            this.rVerAbs = new RadioButton();
            this.rVerUnten = new RadioButton();
            this.rVerOben = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.nHorizontal = new NumericUpDown();
            this.label1 = new Label();
            this.rHorAbs = new RadioButton();
            this.rHorRechts = new RadioButton();
            this.rHorLinks = new RadioButton();
            this.cUseLegend = new CheckBox();
            this.button2 = new Button();
            this.button1 = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.nSpacing)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.nVertikal)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.nHorizontal)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.nSpacing);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cUseLegend);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(211, 307);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Properties";
            // 
            // nSpacing
            // 
            this.nSpacing.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nSpacing.Location = new Point(104, 281);
            this.nSpacing.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nSpacing.Name = "nSpacing";
            this.nSpacing.Size = new Size(95, 20);
            this.nSpacing.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 283);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Line spacing in px:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.nVertikal);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.rVerAbs);
            this.groupBox3.Controls.Add(this.rVerUnten);
            this.groupBox3.Controls.Add(this.rVerOben);
            this.groupBox3.Location = new Point(6, 164);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(199, 116);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Vertical";
            // 
            // nVertikal
            // 
            this.nVertikal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nVertikal.Location = new Point(98, 88);
            this.nVertikal.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nVertikal.Name = "nVertikal";
            this.nVertikal.Size = new Size(95, 20);
            this.nVertikal.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 90);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Position in px:";
            // 
            // rVerAbs
            // 
            this.rVerAbs.AutoSize = true;
            this.rVerAbs.Location = new Point(6, 65);
            this.rVerAbs.Name = "rVerAbs";
            this.rVerAbs.Size = new Size(75, 17);
            this.rVerAbs.TabIndex = 0;
            this.rVerAbs.TabStop = true;
            this.rVerAbs.Text = "No anchor";
            this.rVerAbs.UseVisualStyleBackColor = true;
            // 
            // rVerUnten
            // 
            this.rVerUnten.AutoSize = true;
            this.rVerUnten.Location = new Point(6, 42);
            this.rVerUnten.Name = "rVerUnten";
            this.rVerUnten.Size = new Size(94, 17);
            this.rVerUnten.TabIndex = 0;
            this.rVerUnten.TabStop = true;
            this.rVerUnten.Text = "Anchor bottom";
            this.rVerUnten.UseVisualStyleBackColor = true;
            // 
            // rVerOben
            // 
            this.rVerOben.AutoSize = true;
            this.rVerOben.Location = new Point(6, 19);
            this.rVerOben.Name = "rVerOben";
            this.rVerOben.Size = new Size(77, 17);
            this.rVerOben.TabIndex = 0;
            this.rVerOben.TabStop = true;
            this.rVerOben.Text = "Anchor top";
            this.rVerOben.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.nHorizontal);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.rHorAbs);
            this.groupBox2.Controls.Add(this.rHorRechts);
            this.groupBox2.Controls.Add(this.rHorLinks);
            this.groupBox2.Location = new Point(6, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(199, 116);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Horizontal";
            // 
            // nHorizontal
            // 
            this.nHorizontal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nHorizontal.Location = new Point(98, 88);
            this.nHorizontal.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nHorizontal.Name = "nHorizontal";
            this.nHorizontal.Size = new Size(95, 20);
            this.nHorizontal.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 90);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Position in px:";
            // 
            // rHorAbs
            // 
            this.rHorAbs.AutoSize = true;
            this.rHorAbs.Location = new Point(6, 65);
            this.rHorAbs.Name = "rHorAbs";
            this.rHorAbs.Size = new Size(75, 17);
            this.rHorAbs.TabIndex = 0;
            this.rHorAbs.TabStop = true;
            this.rHorAbs.Text = "No anchor";
            this.rHorAbs.UseVisualStyleBackColor = true;
            // 
            // rHorRechts
            // 
            this.rHorRechts.AutoSize = true;
            this.rHorRechts.Location = new Point(6, 42);
            this.rHorRechts.Name = "rHorRechts";
            this.rHorRechts.Size = new Size(82, 17);
            this.rHorRechts.TabIndex = 0;
            this.rHorRechts.TabStop = true;
            this.rHorRechts.Text = "Anchor right";
            this.rHorRechts.UseVisualStyleBackColor = true;
            // 
            // rHorLinks
            // 
            this.rHorLinks.AutoSize = true;
            this.rHorLinks.Location = new Point(6, 19);
            this.rHorLinks.Name = "rHorLinks";
            this.rHorLinks.Size = new Size(76, 17);
            this.rHorLinks.TabIndex = 0;
            this.rHorLinks.TabStop = true;
            this.rHorLinks.Text = "Anchor left";
            this.rHorLinks.UseVisualStyleBackColor = true;
            // 
            // cUseLegend
            // 
            this.cUseLegend.AutoSize = true;
            this.cUseLegend.Location = new Point(6, 19);
            this.cUseLegend.Name = "cUseLegend";
            this.cUseLegend.Size = new Size(83, 17);
            this.cUseLegend.TabIndex = 0;
            this.cUseLegend.Text = "Use caption";
            this.cUseLegend.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.OK;
            this.button2.Location = new Point(67, 325);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Ok";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(148, 325);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // LegendeDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(235, 360);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LegendeDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Caption setup";
            this.Shown += new EventHandler(this.LegendeDialog_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.nSpacing)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.nVertikal)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.nHorizontal)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
