/*
 * Wraps one spin box for the line width in a modal dialog. The caller sets Dicke, shows the dialog
 * and reads Dicke afterwards, whichever button closed it, because Cancel restores the earlier
 * width before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shotput
{
    /// <summary>
    /// Edits the line width of later curves; Cancel puts back the width read when the dialog was
    /// shown.
    /// </summary>
    public class DickeDialog : Form
    {
        /// <summary>
        /// Width captured when the dialog appears; only the Cancel handler reads it back.
        /// </summary>
        private float anfangswert;

        private IContainer components;
        private Label label1;
        private NumericUpDown nDicke;
        private Button button2;
        private Button button1;

        public DickeDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter throws ArgumentOutOfRangeException outside 0.1 to 20.
        /// </summary>
        public float Dicke
        {
            get
            {
                return (float)nDicke.Value;
            }
            set
            {
                nDicke.Value = (decimal)value;
            }
        }

        private void DickeDialog_Shown(object sender, EventArgs e)
        {
            // Shown fires after the caller's setter has run, so this keeps the caller's width, not
            // the designer's start value of 1.
            anfangswert = Dicke;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Restores the width; the button's DialogResult of Cancel then closes the dialog.
            Dicke = anfangswert;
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
            this.nDicke = new NumericUpDown();
            this.button2 = new Button();
            this.button1 = new Button();
            ((ISupportInitialize)(this.nDicke)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Line width in px:";
            // 
            // nDicke
            // 
            this.nDicke.DecimalPlaces = 1;
            this.nDicke.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nDicke.Location = new Point(126, 12);
            this.nDicke.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nDicke.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nDicke.Name = "nDicke";
            this.nDicke.Size = new Size(80, 20);
            this.nDicke.TabIndex = 1;
            this.nDicke.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.OK;
            this.button2.Location = new Point(50, 45);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Ok";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(131, 45);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // DickeDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(218, 80);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.nDicke);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DickeDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Line width";
            this.Shown += new EventHandler(this.DickeDialog_Shown);
            ((ISupportInitialize)(this.nDicke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
