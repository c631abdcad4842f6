 /*
  * Plots shot-put trajectories: the user sets launch speed, angle, height, step count and optional
  * drag and wind, a BackgroundWorker integrates each flight in fixed time steps, and the finished
  * curves are appended to m_Graph and drawn into the pFunktion bitmap by DrawGraph. Drawing
  * settings live in the colour, font, style, thickness, legend and constants dialogs; each
  * Change…Setting method stores a value there and redraws its small preview. LoadSettings and
  * SaveSettings move those values to and from settings.xml at start and close. A variation mode
  * lets one clicked input take a list of values, giving one curve per value in a single worker
  * run. The curves in m_Graph and the "#n" entries of cGraphSelectDel are kept in the same order,
  * so a combo index also deletes the matching curve.
  */
 namespace Shotput
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// All state sits in this one form: DoWork reads m_Gamma and m_g from the form while it runs
    /// off the UI thread, and every other member runs on the UI thread through handlers wired in
    /// InitializeComponent.
    /// </summary>
    public class Hauptformular : Form
    {
        /// <summary>
        /// A bare file name, so the settings file is read and written in the process's current
        /// working directory, which need not be the executable's folder.
        /// </summary>
        private const string M_SETTINGS_FILE = "settings.xml";
        /// <summary>
        /// The four dialogs are created once and kept. Their properties, together with colorDialog
        /// and fontDialog, are the live store of the drawing settings that SaveSettings,
        /// bGraphAdd_Click and DrawGraph read back.
        /// </summary>
        private DickeDialog dickeDialog;
        private StileDialog stileDialog;
        private LegendeDialog legendeDialog;
        private KonstantenDialog konstantenDialog;
        /// <summary>
        /// Holds every plotted curve. Reset and load replace the whole object, and its Daten order
        /// must match the items in cGraphSelectDel.
        /// </summary>
        private XmlGraph m_Graph;
        /// <summary>
        /// Drag factor computed by ChangeKonstantenSetting. DoWork multiplies it by v·|v| in each
        /// step, and uses it only when air resistance is checked.
        /// </summary>
        private double m_Gamma;
        /// <summary>
        /// Gravitational acceleration taken from the constants dialog and subtracted from the
        /// vertical speed once per time step.
        /// </summary>
        private float m_g;
        /// <summary>
        /// When true, the next click on one of the six numeric inputs opens the variation dialog;
        /// VariationStarten switches it back off.
        /// </summary>
        private bool pickVariation;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The plot surface. DrawGraph replaces its Image with a new bitmap of its current size,
        /// and the image export saves that bitmap.
        /// </summary>
        private System.Windows.Forms.PictureBox pFunktion;
        private System.Windows.Forms.Button bGraphAdd;
        private System.Windows.Forms.Button bGraphSaveBild;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown v0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown alpha;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bGraphLoad;
        private System.Windows.Forms.Button bGraphDel;
        private System.Windows.Forms.LinkLabel lFarbe;
        private System.Windows.Forms.LinkLabel lSchrift;
        private System.Windows.Forms.LinkLabel lStile;
        private System.Windows.Forms.LinkLabel lDicke;
        private System.Windows.Forms.PictureBox pStil;
        private System.Windows.Forms.PictureBox pDicke;
        private System.Windows.Forms.PictureBox pFarbe;
        private System.Windows.Forms.PictureBox pSchrift;
        private System.Windows.Forms.Button bGraphSaveXml;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.OpenFileDialog openXmlDialog;
        private System.Windows.Forms.SaveFileDialog saveXmlDialog;
        private System.Windows.Forms.SaveFileDialog saveBmpDialog;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.NumericUpDown prec;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Runs the trajectory integration in DoWork off the UI thread. ProgressChanged and
        /// RunWorkerCompleted are raised back on the UI thread that started it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button bBerechnungCancel;
        private System.Windows.Forms.NumericUpDown h;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox luftwiderstand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown windv;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pLegende;
        private System.Windows.Forms.LinkLabel lLegende;
        private System.Windows.Forms.PictureBox pKonstanten;
        private System.Windows.Forms.LinkLabel linkKonstanten;
        private System.Windows.Forms.Button bGraphSaveText;
        private System.Windows.Forms.Button bGraphSingleDel;
        /// <summary>
        /// Lists one "#n" item per curve in m_Graph.Daten order, so an item index is also a curve
        /// index.
        /// </summary>
        private System.Windows.Forms.ComboBox cGraphSelectDel;
        private System.Windows.Forms.SaveFileDialog saveTextDialog;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown windvo;
        private System.Windows.Forms.Button bPickVariation;
        private System.Windows.Forms.Button bAbout;
        /// <summary>
        /// Its Tag holds whichever image is not shown, and its UseMnemonic flag records expanded or
        /// collapsed; see bExpandParameters_Click.
        /// </summary>
        private System.Windows.Forms.Button bExpandParameters;
        private System.Windows.Forms.Button bCalcVelocity;

        /// <summary>
        /// The order of steps matters. InitializeComponent must run before LoadSettings because the
        /// previews draw into picture boxes it creates. The dialogs and m_Graph must also exist
        /// first, because each Change…Setting call writes into a dialog and ChangeLegendeSetting
        /// already calls DrawGraph.
        /// </summary>
        public Hauptformular()
        {
            // Setze Variablen
            this.pickVariation = false;

            // Initialisiere Dialoge
            this.dickeDialog = new DickeDialog();
            this.stileDialog = new StileDialog();
            this.legendeDialog = new LegendeDialog();
            this.konstantenDialog = new KonstantenDialog();
            // Starts empty, so the first DrawGraph draws only the white frame.
            this.m_Graph = new XmlGraph();

            // Initialisiere Hauptformular
            this.InitializeComponent();

            // Remove Images
            this.bExpandParameters.Tag = this.bExpandParameters.BackgroundImage;
            // With the line above, the background image is moved into Tag and then cleared, so
            // only the designer Image shows; the first expand click swaps the two.
            this.bExpandParameters.BackgroundImage = null;

            // Setze Max-Werte
            this.v0.Minimum = this.alpha.Minimum = decimal.MinValue;
            // With the line above, this replaces the designer ranges for v0 and alpha, including
            // alpha's upper limit of 90, with the full decimal range. VariationStarten hands these
            // bounds to the variation dialog.
            this.v0.Maximum = this.alpha.Maximum = decimal.MaxValue;

            // Lade Einstellungen
            this.LoadSettings();

            // Zeichne Graph
            this.DrawGraph();

            // Setze Style (kein Flackern)
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Einstellungen
        /// <summary>
        /// Restores form size, colour, font, thickness, style, legend and constants from the
        /// settings file. A missing file, or any exception while reading or applying it, falls back
        /// to StandardSettings.
        /// </summary>
        private void LoadSettings()
        {
            if (File.Exists(M_SETTINGS_FILE))
            {
                // Opened before the try, so finally can close it on every path once it is open.
                FileStream fs = File.OpenRead(M_SETTINGS_FILE);
                try
                {
                    XmlSerializer xml = new XmlSerializer(typeof(XmlSettings));
                    XmlSettings doc = (XmlSettings)xml.Deserialize(fs);

                    // Restore-Werte
                    this.Size = doc.FormSize;

                    // Each Change call both stores its value in a dialog and redraws the preview.
                    // If one of them throws, the earlier ones stay applied only until
                    // StandardSettings in the catch overwrites all six.
                    this.ChangeColorSetting(Color.FromArgb(doc.Farbe));
                    this.ChangeSchriftSetting(doc.GetSchrift());
                    this.ChangeDickeSetting(doc.ZeichenDicke);
                    this.ChangeStilSetting(doc.Stil);
                    this.ChangeLegendeSetting(doc.Legende);
                    // The arguments go in the order m, r, rho, xi, gfact that
                    // ChangeKonstantenSetting expects.
                    this.ChangeKonstantenSetting(doc.Masse, doc.Radius, doc.Dichte, doc.Qfaktor, doc.Gfaktor);
                }
                catch
                {
                    this.StandardSettings();
                } // try/catch
                finally
                {
                    fs.Close();
                } // try/catch
            }
            else
            {
                this.StandardSettings();
            } // if
        }

        /// <summary>
        /// Writes the current settings to the settings file, reading them back from the dialogs and
        /// the form size; called from FormClosing.
        /// </summary>
        private void SaveSettings()
        {
            // Erzeuge Einstellungen
            XmlSettings doc = new XmlSettings();
            // The colour is stored as a single ARGB int, which LoadSettings turns back into a
            // colour with Color.FromArgb.
            doc.Farbe = colorDialog.Color.ToArgb();
            doc.FormSize = this.Size;
            doc.SetSchrift(fontDialog.Font);
            doc.Stil = stileDialog.Stil;
            doc.ZeichenDicke = dickeDialog.Dicke;
            doc.Legende = legendeDialog.Legende;
            doc.Dichte = konstantenDialog.Dichte;
            doc.Masse = konstantenDialog.Masse;
            doc.Qfaktor = konstantenDialog.Qfaktor;
            doc.Radius = konstantenDialog.Radius;
            doc.Gfaktor = konstantenDialog.Gfaktor;

            // Schreiben
            FileStream fs = new FileStream(M_SETTINGS_FILE, FileMode.Create, FileAccess.Write);
            try
            {
                // FileMode.Create above truncates any existing file. Errors raised while
                // serializing are swallowed, and finally still closes the stream.
                XmlSerializer xml = new XmlSerializer(typeof(XmlSettings));
                xml.Serialize(fs, doc);
            }
            catch { }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Defaults used when there is no settings file or it cannot be read.
        /// </summary>
        private void StandardSettings()
        {
            this.ChangeColorSetting(Color.Red);
            this.ChangeSchriftSetting(this.Font);
            this.ChangeDickeSetting(1.0f);
            this.ChangeStilSetting(ZeichenStile.Punkt);
            this.ChangeLegendeSetting(new LegendeStil());
            // Passed as m, r, rho, xi and gfact. With these values m_Gamma =
            // 1.2041·π·0.06·0.06/2/7.235·0.47 ≈ 0.000442 and m_g = 9.81.
            this.ChangeKonstantenSetting(7.235f, 6.0f, 1.2041f, 0.47f, 9.81f);
        }

        /// <summary>
        /// Stores the plot colour in colorDialog and paints a swatch of it into pFarbe.
        /// </summary>
        private void ChangeColorSetting(Color c)
        {
            colorDialog.Color = c;
            Bitmap bmp = new Bitmap(pFarbe.Width, pFarbe.Height);
            Graphics canvas = Graphics.FromImage(bmp);

            // set antialias
            canvas.SmoothingMode = SmoothingMode.AntiAlias;
            // The fill uses alpha 150 over the whole box, then an opaque outline is drawn. The
            // outline uses width−1 and height−1 because DrawRectangle covers one pixel more than
            // its size, which would push the right and bottom edges outside the bitmap.
            canvas.FillRectangle(new SolidBrush(Color.FromArgb(150, c)), new Rectangle(0, 0, pFarbe.Width, pFarbe.Height));
            canvas.DrawRectangle(new Pen(c), new Rectangle(0, 0, pFarbe.Width - 1, pFarbe.Height - 1));
            pFarbe.Image = bmp;
        }

        /// <summary>
        /// Stores the caption font in fontDialog and previews it as sample text in pSchrift.
        /// </summary>
        private void ChangeSchriftSetting(Font f)
        {
            fontDialog.Font = f;
            Bitmap bmp = new Bitmap(pSchrift.Width, pSchrift.Height);
            Graphics canvas = Graphics.FromImage(bmp);
            // NoClip with centred alignment lets a large font spill past the 3 px inset instead of
            // being cut off.
            StringFormat sft = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            // set antialias
            canvas.TextRenderingHint = TextRenderingHint.AntiAlias;
            canvas.DrawString("ABCabc", f, Brushes.Black, new RectangleF(3.0f, 3.0f, pSchrift.Width - 6, pSchrift.Height - 6), sft);
            canvas.DrawRectangle(new Pen(Color.DarkGray), new Rectangle(0, 0, pSchrift.Width - 1, pSchrift.Height - 1));
            pSchrift.Image = bmp;
        }

        /// <summary>
        /// Stores the line width and previews it as a diagonal of that width across pDicke.
        /// </summary>
        private void ChangeDickeSetting(float w)
        {
            dickeDialog.Dicke = w;
            Bitmap bmp = new Bitmap(pDicke.Width, pDicke.Height);
            Graphics canvas = Graphics.FromImage(bmp);

            // set antialias
            canvas.SmoothingMode = SmoothingMode.AntiAlias;
            canvas.DrawLine(new Pen(Brushes.SkyBlue, w), new Point(0, 0), new Point(pDicke.Width, pDicke.Height));
            canvas.DrawRectangle(new Pen(Color.DarkGray), new Rectangle(0, 0, pDicke.Width - 1, pDicke.Height - 1));
            pDicke.Image = bmp;
        }

        /// <summary>
        /// Stores the point style and previews it with Stile.DrawSymbol.
        /// </summary>
        private void ChangeStilSetting(ZeichenStile s)
        {
            stileDialog.Stil = s;
            Bitmap bmp = new Bitmap(pStil.Width, pStil.Height);
            Graphics canvas = Graphics.FromImage(bmp);

            // set antialias
            canvas.SmoothingMode = SmoothingMode.AntiAlias;

            // Draws three symbols on the diagonal, at (8,8), (16,16) and (24,24).
            for (int i = 1; i <= 3; i++)
            {
                Stile.DrawSymbol(s, canvas, new Point(8 * i, 8 * i), new Pen(Brushes.LimeGreen));
            } // for i

            canvas.DrawRectangle(new Pen(Color.DarkGray), new Rectangle(0, 0, pStil.Width - 1, pStil.Height - 1));
            pStil.Image = bmp;
        }

        /// <summary>
        /// Stores the legend settings, then redraws both the preview and the plot, since the legend
        /// is drawn into the plot bitmap.
        /// </summary>
        private void ChangeLegendeSetting(LegendeStil s)
        {
            legendeDialog.Legende = s;
            Bitmap bmp = new Bitmap(pLegende.Width, pLegende.Height);
            Graphics canvas = Graphics.FromImage(bmp);

            // set antialias
            canvas.SmoothingMode = SmoothingMode.AntiAlias;

            for (int i = 0; i < 3; i++)
            {
                Rectangle r = new Rectangle(3, 3 + 12 * i, 5, 5);
                // Per-row colours come from the index: i=0 gives (255,0,0), i=1 gives (0,255,127)
                // and i=2 gives (255,0,255).
                canvas.FillRectangle(new SolidBrush(Color.FromArgb((i + 1) % 2 * 255, i % 2 * 255, i % 3 * 255 / 2)), r);
                canvas.DrawString("Abc", new Font("Tahoma", 6.0f, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.DarkGray, new PointF(10, 3 + 12 * i));
            } // for i

            canvas.DrawRectangle(new Pen(Color.DarkGray), new Rectangle(0, 0, pLegende.Width - 1, pLegende.Height - 1));
            this.pLegende.Image = bmp;

            // During start-up this is the first DrawGraph, because LoadSettings reaches it before
            // the constructor's own call.
            this.DrawGraph();
        }

        /// <summary>
        /// Derives m_Gamma and m_g from the constants, stores all five back into konstantenDialog
        /// and previews m_Gamma as rotated text.
        /// </summary>
        private void ChangeKonstantenSetting(float m, float r, float rho, float xi, float gfact)
        {
            // r is divided by 100 before squaring, so r = 6 becomes 0.06 and π·r² is about
            // 0.01131. Multiplied by rho 1.2041, halved, divided by m 7.235 and multiplied by xi
            // 0.47, this gives about 0.000442. A larger m gives a smaller factor and so less
            // slowing.
            this.m_Gamma = rho * Math.PI * r / 100 * r / 100 / 2 / m * xi;
            this.m_g = gfact;

            this.konstantenDialog.Gfaktor = gfact;
            this.konstantenDialog.Masse = m;
            this.konstantenDialog.Dichte = rho;
            this.konstantenDialog.Qfaktor = xi;
            this.konstantenDialog.Radius = r;

            Bitmap bmp = new Bitmap(pKonstanten.Width, pKonstanten.Height);
            Graphics canvas = Graphics.FromImage(bmp);

            // set antialias
            canvas.TextRenderingHint = TextRenderingHint.AntiAlias;

            // Rotating by 45° draws the value along the diagonal of the 32 px box. The matching
            // −45° restores the transform before the frame is drawn.
            canvas.RotateTransform(45.0f);
            canvas.DrawString(this.m_Gamma.ToString(), new Font("Tahoma", 7.0f, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.Black, new PointF(0, -2));
            canvas.RotateTransform(-45.0f);
            
            canvas.DrawRectangle(new Pen(Color.DarkGray), new Rectangle(0, 0, pKonstanten.Width - 1, pKonstanten.Height - 1));
            this.pKonstanten.Image = bmp;
        }
        #endregion

        #region Events
        /// <summary>
        /// Like the other link handlers below, this applies the dialog's value only when the user
        /// confirms with OK; the Change call then redraws the preview.
        /// </summary>
        private void lDicke_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dickeDialog.ShowDialog() == DialogResult.OK)
            {
                this.ChangeDickeSetting(dickeDialog.Dicke);
            }
        }

        /// <summary>
        /// Any exception from showing the font dialog or applying the font is shown as a message
        /// instead of leaving the handler.
        /// </summary>
        private void lSchrift_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    this.ChangeSchriftSetting(fontDialog.Font);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void lFarbe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.ChangeColorSetting(colorDialog.Color);
            }
        }

        private void lStile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (stileDialog.ShowDialog() == DialogResult.OK)
            {
                this.ChangeStilSetting(stileDialog.Stil);
            }
        }

        private void lLegende_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (legendeDialog.ShowDialog() == DialogResult.OK)
            {
                this.ChangeLegendeSetting(legendeDialog.Legende);
            }
        }

        /// <summary>
        /// New constants change m_Gamma and m_g only for later runs; curves already in m_Graph keep
        /// their computed points.
        /// </summary>
        private void linkKonstanten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (konstantenDialog.ShowDialog() == DialogResult.OK)
            {
                this.ChangeKonstantenSetting(konstantenDialog.Masse, konstantenDialog.Radius, konstantenDialog.Dichte, konstantenDialog.Qfaktor, konstantenDialog.Gfaktor);
            }
        }

        /// <summary>
        /// Saves on every close, whatever triggered it.
        /// </summary>
        private void Hauptformular_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Speichere Einstellungen
            this.SaveSettings();
        }

        /// <summary>
        /// Starts one worker run for a single curve, using the current input values and the drawing
        /// settings in effect at this click.
        /// </summary>
        private void bGraphAdd_Click(object sender, EventArgs e)
        {
            Funktionsdaten[] daten = new Funktionsdaten[1]; // erzeuge Array

            daten[0] = new Funktionsdaten();
            daten[0].Farbe = colorDialog.Color.ToArgb();
            daten[0].SetSchrift(fontDialog.Font);
            daten[0].Stil = stileDialog.Stil;
            daten[0].ZeichenDicke = dickeDialog.Dicke;

            this.progressBar.Value = 0;
            // The eight slots must match the v[0]..v[7] layout that DoWork reads. Each numeric
            // slot is a one-element array because DoWork indexes all of them by curve number.
            this.backgroundWorker.RunWorkerAsync(new Object[] { new double[] { (double)v0.Value },
                                                                new double[] { (double)alpha.Value },
                                                                new double[] { (double)h.Value },
                                                                new double[] { (double)prec.Value },
                                                                this.luftwiderstand.Checked,
                                                                new double[] { (double)windv.Value },
                                                                new double[] { (double)windvo.Value }, 
                                                                daten});
            // The progress bar and cancel button stay visible, and Add stays disabled, until
            // RunWorkerCompleted resets them.
            this.bBerechnungCancel.Visible = this.progressBar.Visible = true;
            this.bGraphAdd.Enabled = false;
        }

        /// <summary>
        /// Starts one worker run for several curves. Every array must have v0values.Length entries,
        /// because DoWork reads each one at the same curve index.
        /// </summary>
        private void bGraphAddVariation(double[] v0values, double[] alphavalues, double[] hvalues, double[] precvalues, bool luftwiderstandchecked, double[] windvvalues, double[] windvovalues)
        {
            Color baseColor = colorDialog.Color;

            Funktionsdaten[] daten = new Funktionsdaten[v0values.Length];
            for (int i = 0; i < v0values.Length; i++)
            {
                daten[i] = new Funktionsdaten();
                // The alpha is 100 + 155/(i+1) in integer division, which fades later curves: i=0
                // gives 255, i=1 gives 177, i=2 gives 151 and i=9 gives 115.
                daten[i].Farbe = Color.FromArgb(100 + 155 / (i + 1), baseColor).ToArgb();
                daten[i].SetSchrift(fontDialog.Font);
                daten[i].Stil = stileDialog.Stil;
                daten[i].ZeichenDicke = dickeDialog.Dicke;
            }

            this.progressBar.Value = 0;
            this.backgroundWorker.RunWorkerAsync(new Object[] { v0values,
                                                                alphavalues,
                                                                hvalues,
                                                                precvalues,
                                                                luftwiderstandchecked,
                                                                windvvalues,
                                                                windvovalues,
                                                                daten});
            this.bBerechnungCancel.Visible = this.progressBar.Visible = true;
            this.bGraphAdd.Enabled = false;
        }

        /// <summary>
        /// Drops all curves by replacing m_Graph, empties the combo so the indices stay in step,
        /// and redraws the empty frame.
        /// </summary>
        private void bGraphDel_Click(object sender, EventArgs e)
        {
            m_Graph = new XmlGraph();
            cGraphSelectDel.Items.Clear();
            bGraphSingleDel.Enabled = false;
            DrawGraph();
        }

        /// <summary>
        /// Removes the curve chosen in the combo, at the same index, from both the combo and
        /// m_Graph.
        /// </summary>
        private void bGraphSingleDel_Click(object sender, EventArgs e)
        {
            int index = cGraphSelectDel.SelectedIndex;
            // Moves the selection up one before removing, which fires SelectedIndexChanged. From
            // index 0 the selection becomes −1, which disables the remove button.
            cGraphSelectDel.SelectedIndex--;
            cGraphSelectDel.Items.RemoveAt(index);
            // Uses the same index as the combo item, which works because both lists are filled and
            // emptied together.
            m_Graph.DelDaten(index);

            DrawGraph();
        }

        /// <summary>
        /// Redraws the whole plot into a new bitmap the size of pFunktion. It draws the frame and,
        /// when curves exist, the axes, 11 labelled ticks per axis, every curve and optionally the
        /// legend. The plot area leaves 40 px left and right and 30 px top and bottom, and all
        /// curves share one scale taken from m_Graph's overall minimum and maximum.
        /// </summary>
        private void DrawGraph()
        {
            Bitmap bmp = new Bitmap(pFunktion.Width, pFunktion.Height);
            int height = pFunktion.Height;
            int width = pFunktion.Width;
            int offsetx = 40;
            int offsety = 30;
            Graphics canvas = Graphics.FromImage(bmp);

            // set antialias
            canvas.SmoothingMode = SmoothingMode.AntiAlias;
            canvas.TextRenderingHint = TextRenderingHint.AntiAlias;

            // hintergrund löschen
            canvas.FillRectangle(Brushes.White, new Rectangle(0, 0, pFunktion.Width, pFunktion.Height));
            canvas.DrawRectangle(new Pen(Brushes.SteelBlue), new Rectangle(0, 0, pFunktion.Width - 1, pFunktion.Height - 1));

            // With no curves, only the white frame is drawn.
            if (m_Graph.Daten.Length > 0)
            {
                StringFormat sft = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

                // Suche max/min
                double miny = m_Graph.MinY();
                double maxy = m_Graph.MaxY();
                double minx = m_Graph.MinX();
                double maxx = m_Graph.MaxX();
                double deltaY = maxy - miny;
                // A zero x range, as with v0 = 0, spans 1 m instead, so no x coordinate divides by
                // zero.
                double deltaX = maxx > minx ? maxx - minx : 1;
                // Ten intervals per axis, so each tick loop below runs 11 times, from the minimum
                // to the maximum inclusive.
                double accuracyy = 10;
                double accuracyx = 10;

                // x/y-Achsen zeichnen
                canvas.DrawLine(new Pen(Brushes.Black), offsetx, height - offsety, width - offsetx, height - offsety);
                canvas.DrawLine(new Pen(Brushes.Black), offsetx, offsety, offsetx, height - offsety);

                // x/y-Pfeile zeichnen
                canvas.DrawLine(new Pen(Brushes.Black), offsetx - 3, offsety + 5, offsetx, offsety);
                canvas.DrawLine(new Pen(Brushes.Black), offsetx + 3, offsety + 5, offsetx, offsety);
                canvas.DrawLine(new Pen(Brushes.Black), width - offsetx - 5, height - offsety - 3, width - offsetx, height - offsety);
                canvas.DrawLine(new Pen(Brushes.Black), width - offsetx - 5, height - offsety + 3, width - offsetx, height - offsety);

                for (int i = 0; i < accuracyy + 1; i++)
                {
                    // Tick value i of 10: with miny 0 and maxy 8.4, i=3 gives 2.52.
                    double value = miny + i * deltaY / accuracyy;
                    // The pixel offset up from the x axis. With height 245 the plot spans 245−60 =
                    // 185 px, so i=3 sits 55 px up (55.5 truncated).
                    int posy = (int)(i * (height - 2.0 * offsety) / accuracyy);
                    // Labels are truncated, not rounded, to two decimals (2.529 shows as 2.52),
                    // and they use the first curve's font.
                    canvas.DrawString((Math.Truncate(value * 100.0) / 100.0).ToString(), m_Graph.Daten[0].GetSchrift(), Brushes.Black, new RectangleF(0, height - offsety - 5 - posy, offsetx, 10), sft);
                    canvas.DrawLine(new Pen(Brushes.Black), new Point(offsetx, height - offsety - posy), new Point(offsetx - 2, height - offsety - posy));
                } // for i

                for (int i = 0; i < accuracyx + 1; i++)
                {
                    double value = minx + i * deltaX / accuracyx;
                    // The x ticks work the same way, with each label in a 40 px box centred on its
                    // tick.
                    int posx = (int)(i * (width - 2.0 * offsetx) / accuracyx);
                    canvas.DrawString((Math.Truncate(value * 100.0) / 100.0).ToString(), m_Graph.Daten[0].GetSchrift(), Brushes.Black, new RectangleF(offsetx - 20 + posx, height - offsety, 40, offsety), sft);
                    canvas.DrawLine(new Pen(Brushes.Black), new Point(offsetx + posx, height - offsety), new Point(offsetx + posx, height - offsety + 2));
                } // for i

                foreach (Funktionsdaten f in m_Graph.Daten)
                {
                    double arrayx = offsetx;
                    double arrayy = offsety;
                    // The number of pixels between neighbouring points: the curve's x span is
                    // scaled to the plot width and divided into Y.Length−1 equal gaps, so points
                    // are placed by index rather than by their own X values. A curve spanning the
                    // whole 18 m range in a 612 px box covers 532 px; with 200 points each gap is
                    // 532/199 ≈ 2.67 px.
                    double delta = (f.MaxX() - f.MinX()) * (width - 2.0 * arrayx) / deltaX / (f.Y.Length - 1);
                    // Shifts the curve's first point right by how far its minimum x lies above the
                    // overall minimum; arrayx is still 40 when the right-hand side is evaluated.
                    arrayx += ((f.MinX() - minx) / deltaX) * (width - 2.0 * arrayx);
                    Point last = new Point();
                    Pen stift = new Pen(Color.FromArgb(f.Farbe), f.ZeichenDicke);
                    for (int i = 0; i < f.Y.Length; i++)
                    {
                        // Y is scaled so that miny sits on the x axis and maxy at the top margin.
                        // Screen y grows downward, so the value is subtracted from height.
                        Point koord = new Point((int)(arrayx + i * delta), (int)(height - arrayy - (f.Y[i] - miny) / deltaY * (height - 2.0 * offsety)));
                        if (i > 0)
                        {
                            // DrawCurve with only two points draws the straight segment from the
                            // previous point.
                            canvas.DrawCurve(stift, new Point[] { last, koord });
                        }

                        Stile.DrawSymbol(f.Stil, canvas, koord, stift);

                        last = koord;
                    } // for i
                    // Each curve gets its own pen in its colour and width, disposed after its
                    // points are drawn.
                    stift.Dispose();
                }

                // zeichne Legende
                LegendeStil legende = legendeDialog.Legende;
                if (legende.Active)
                {
                    for (int i = 0; i < m_Graph.Daten.Length; i++)
                    {
                        Funktionsdaten f = m_Graph.Daten[i];
                        // The font size is truncated to whole pixels. It is both the side of the
                        // colour square and, together with Spacing, the distance between rows.
                        var newfontsize = (int)f.GetSchrift().Size;

                        // From here width and height hold the legend anchor, no longer the plot
                        // size. The right anchor is measured from the plot's width, and alignments
                        // other than TopOrLeft and BottomOrRight anchor at 0.
                        width = legende.Horizontal == Ausrichtung.BottomOrRight ? pFunktion.Width - offsetx : legende.Horizontal == Ausrichtung.TopOrLeft ? offsetx : 0;
                        height = legende.Vertikal == Ausrichtung.BottomOrRight ? pFunktion.Height - offsety : legende.Vertikal == Ausrichtung.TopOrLeft ? offsety : 0;
                        var tx = legende.Horizontal == Ausrichtung.BottomOrRight ? -1 : 1;
                        var ty = legende.Vertikal == Ausrichtung.BottomOrRight ? -1 : 1;
                        // Row i of the legend. With TopOrLeft on both axes, Location (10,10), font
                        // size 8 and Spacing 4, row 1 starts at x = 40+10 = 50 and y = 30+10+12 =
                        // 52. BottomOrRight flips the sign of the Location offset on that axis.
                        Rectangle r = new Rectangle(width + tx * legende.Location.X, height + ty * legende.Location.Y + i * (newfontsize + legende.Spacing), newfontsize, newfontsize);
                        canvas.FillRectangle(new SolidBrush(Color.FromArgb(f.Farbe)), r);
                        canvas.DrawRectangle(new Pen(Brushes.Black), r);
                        // The label is the curve's largest x, truncated to two decimals, followed
                        // by its title. It is drawn 25 px right of the square's left edge and
                        // raised by half the font size.
                        canvas.DrawString("x=" + (Math.Truncate(f.MaxX() * 100.0) / 100.0) + " m, " + f.Titel, f.GetSchrift(), Brushes.Black, new PointF(r.X + 25.0f, r.Y - newfontsize / 2));
                    } // for i
                } // if
            }

            // The Graphics is released before the bitmap is handed to pFunktion.
            canvas.Dispose();
            pFunktion.Image = bmp;
        }


        /// <summary>
        /// Saves the current plot bitmap in the format chosen by the file extension.
        /// </summary>
        private void bGraphSaveBild_Click(object sender, EventArgs e)
        {
            if (saveBmpDialog.ShowDialog() == DialogResult.OK)
            {
                // The extension is compared in lower case; anything other than .png or .jpg keeps
                // the Bmp default.
                string extension = Path.GetExtension(saveBmpDialog.FileName).ToLower();
                System.Drawing.Imaging.ImageFormat format = System.Drawing.Imaging.ImageFormat.Bmp;
                
                switch (extension)
                {
                    case ".bmp":
                        format = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;

                    case ".png":
                        format = System.Drawing.Imaging.ImageFormat.Png;
                        break;

                    case ".jpg" :
                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                }
                
                // The bitmap is the one on screen, so the export has pFunktion's current pixel
                // size.
                pFunktion.Image.Save(saveBmpDialog.FileName, format);
                MessageBox.Show("The image has been saved.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Redraws when the box size no longer matches its bitmap. The new bitmap then matches, so
        /// the next Paint does not redraw again.
        /// </summary>
        private void pFunktion_Paint(object sender, PaintEventArgs e)
        {
            // Wenn sich die PictureBox in der Größe ändert, muss der Graph neu gezeichnet werden
            if (pFunktion.Width != pFunktion.Image.Width || pFunktion.Height != pFunktion.Image.Height)
            {
                DrawGraph();
            }
        }

        /// <summary>
        /// Serializes the whole m_Graph as XML to the chosen file; bGraphLoad_Click reads the same
        /// format.
        /// </summary>
        private void bGraphSaveXml_Click(object sender, EventArgs e)
        {
            if (saveXmlDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(saveXmlDialog.FileName, FileMode.Create, FileAccess.Write);
                try
                {
                    XmlSerializer xml = new XmlSerializer(typeof(XmlGraph));
                    xml.Serialize(fs, this.m_Graph);
                    MessageBox.Show("The file has been saved.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Writes two lines per curve, first all X values and then all Y values, each value
        /// followed by a tab.
        /// </summary>
        private void bGraphSaveText_Click(object sender, EventArgs e)
        {
            if (saveTextDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(saveTextDialog.FileName, FileMode.Create, FileAccess.Write);
                try
                {
                    // Vorbereiten der Encodierung
                    ASCIIEncoding ascii = new ASCIIEncoding();
                    StringBuilder sb = new StringBuilder();
                    foreach (Funktionsdaten f in m_Graph.Daten)
                    {
                        StringBuilder x = new StringBuilder();
                        StringBuilder y = new StringBuilder();
                        foreach (double dx in f.X)
                        {
                            // AppendFormat without a provider uses the current culture, so the
                            // decimal separator follows the system settings. The ASCII encoder
                            // turns any character outside ASCII into '?'.
                            x.AppendFormat("{0}\t", dx);
                        }
                        foreach (double dy in f.Y)
                        {
                            y.AppendFormat("{0}\t", dy);
                        }

                        sb.AppendLine(x.ToString());
                        sb.AppendLine(y.ToString());
                    }

                    // Schreiben
                    Byte[] byteArray = ascii.GetBytes(sb.ToString());
                    fs.Write(byteArray, 0, byteArray.Length);

                    MessageBox.Show("The file has been saved.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Replaces the curves with those from a chosen graph file. If reading fails, the message
        /// is shown and m_Graph is left unchanged, because the assignment comes after Deserialize.
        /// </summary>
        private void bGraphLoad_Click(object sender, EventArgs e)
        {
            if (openXmlDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = File.OpenRead(openXmlDialog.FileName);
                try
                {
                    XmlSerializer xml = new XmlSerializer(typeof(XmlGraph));
                    XmlGraph doc = (XmlGraph)xml.Deserialize(fs);

                    // Replaces the whole graph and refills the combo with one "#n" per loaded curve,
                    // none selected, so their indices stay in step.
                    m_Graph = doc;
                    cGraphSelectDel.Items.Clear();
                    for (int i = 1; i <= m_Graph.Daten.Length; i++)
                    {
                        cGraphSelectDel.Items.Add(string.Format("#{0}", i));
                    }
                    bGraphSingleDel.Enabled = false;

                    this.DrawGraph();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    fs.Close();
                }
            }
        }
        #endregion

        #region Berechnung
        /*
         * v[0] -> double[] v0
         * v[1] -> double[] angle
         * v[2] -> double[] h
         * v[3] -> double[] precision
         * v[4] -> bool Luftwiderstand
         * v[5] -> double[] windv
         * v[6] -> double[] windvo
         * v[7] -> Funktionsdaten-Array
         */
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Integrates each requested curve in turn with fixed time steps. It first computes
            // vertical speeds until the body is h below its start, then the same number of
            // horizontal speeds, then positions by summing speed times step. Progress is split
            // into thirds per curve and into equal shares across curves, and cancellation is
            // checked at every step of each phase.
            var parameters = e.Argument as Object[];
            var hasLuftwiderstand = (bool)parameters[4];
            Funktionsdaten[] daten = (Funktionsdaten[])parameters[7];
            for (int calcindex = 0; calcindex < daten.Length; calcindex++)
            {
                // These are the values for this curve; every array is indexed by calcindex.
                double v0 = ((double[])parameters[0])[calcindex];
                double h = ((double[])parameters[2])[calcindex];
                double precision = ((double[])parameters[3])[calcindex];
                // Converts degrees to radians: 45 gives 0.7854.
                double angle = Math.PI / 180.0 * ((double[])parameters[1])[calcindex];
                // The wind is forced to 0 without air resistance, whatever the inputs hold.
                double windv = hasLuftwiderstand ? ((double[])parameters[5])[calcindex] : 0;
                double windvo = hasLuftwiderstand ? ((double[])parameters[6])[calcindex] : 0;

                // The time step: precision 100 gives 0.01, and a higher precision gives more,
                // shorter steps.
                double step = 1.0 / precision;

                // The title holds the degree value, not the radian one, and lists the wind values
                // only when air resistance is on.
                daten[calcindex].Titel = string.Format("v0={0} m/s, alpha={1}°, h={2} m. ({3})", v0, ((double[])parameters[1])[calcindex], h, hasLuftwiderstand ? "v(wind,h)=" + windv + " m/s v(wind,v)=" + windvo + " m/s" : "w/o air");

                List<double> vyarray = new List<double>();
                // Index 0 holds the launch speed component; each later index is one step further
                // on.
                vyarray.Add(this.vy(v0, angle));

                List<double> vxarray = new List<double>();
                vxarray.Add(this.vx(v0, angle));

                double totalheight = 0;

                // With gamma 0 the drag terms vanish and only gravity acts.
                double gamma = hasLuftwiderstand ? this.m_Gamma : 0;

                // This is a do-while, so at least one step is taken even when h is 0.
                do
                {
                    // cancel operation
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // An explicit Euler step on the vertical speed. Drag uses the speed relative
                    // to windvo, and v·|v| keeps the drag pushing that relative speed toward zero.
                    // Without drag, at 13 m/s, 45° and step 0.01, 9.192 becomes 9.192 − 0.0981 =
                    // 9.094.
                    vyarray.Add(vyarray[vyarray.Count - 1] - gamma * (vyarray[vyarray.Count - 1] + windvo) * Math.Abs(vyarray[vyarray.Count - 1] + windvo) * step - this.m_g * step);
                    // totalheight is the height relative to the launch point. The loop ends once
                    // it reaches −h, which is where the plotted y, h + totalheight, drops to 0 or
                    // below.
                    totalheight += vyarray[vyarray.Count - 1] * step;
                } while (totalheight > -h); // wenn Wurf in den Boden abgebremst wird

                // Zeitberechnung (33% bisher)
                backgroundWorker.ReportProgress(33 / daten.Length + calcindex * 100 / daten.Length);

                // progperstep spreads the next 33 percent over the steps. The progress for curve
                // calcindex of n is the phase percent divided by n plus calcindex·100/n, in
                // integer division; for example, curve 1 of 2 after its vertical phase reports
                // 33/2 + 100/2 = 16 + 50 = 66.
                float progperstep = 33f / (vyarray.Count - 1);
                // Berechnung abgeschlossen -> Vx-Array generieren
                for (int graphicscalc = 1; graphicscalc < vyarray.Count; graphicscalc++)
                {
                    // cancel operation
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The horizontal speed gets the same drag, relative to windv, but no gravity.
                    // One value is added per vertical value, so both lists end up the same length.
                    vxarray.Add(vxarray[graphicscalc - 1] - gamma * (vxarray[graphicscalc - 1] + windv) * Math.Abs(vxarray[graphicscalc - 1] + windv) * step);
                    backgroundWorker.ReportProgress((33 + (int)(progperstep * graphicscalc)) / daten.Length + calcindex * 100 / daten.Length);
                }

                // Grafische Ausgabe (67% bisher)
                daten[calcindex].AddPunkt(0, h);
                // Starting from the point (0, h), each later point adds speed times step to the
                // previous one, using the speeds from index 1 on. The curve therefore has as many
                // points as there are vertical speeds.
                for (int graphicswriter = 1; graphicswriter < vyarray.Count; graphicswriter++)
                {
                    // cancel operation
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    daten[calcindex].AddPunkt(daten[calcindex].X[graphicswriter - 1] + vxarray[graphicswriter] * step, daten[calcindex].Y[graphicswriter - 1] + vyarray[graphicswriter] * step);
                    // The third phase reports 66 plus up to 33, scaled per curve the same way as
                    // above.
                    backgroundWorker.ReportProgress((66 + (int)(progperstep * graphicswriter)) / daten.Length + calcindex * 100 / daten.Length); // 66+(0..33) Prozent
                }
            }

            // Reached only without cancellation; RunWorkerCompleted reads these filled curves
            // back.
            e.Result = daten;
        }

        /// <summary>
        /// ProgressBar.Value throws outside its range, so values above the default maximum of 100
        /// are clamped to 100.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage <= 100)
            {
                this.progressBar.Value = e.ProgressPercentage;
            }
            else
            {
                this.progressBar.Value = 100;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker has stopped, finished, cancelled or failed, so Add may start the next run.
            this.bGraphAdd.Enabled = true;
            this.bBerechnungCancel.Visible = this.progressBar.Visible = false;

            // rechung abgebrochen?
            if (e.Cancelled)
            {
                return;
            }

            // Fehler aufgetreten?
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Funktionsdaten[] daten = (Funktionsdaten[])e.Result;
            foreach (Funktionsdaten d in daten)
            {
                m_Graph.AddDaten(d);
                // n is the curve count after adding, so each item's number matches its 1-based
                // position in m_Graph.Daten.
                cGraphSelectDel.Items.Add(string.Format("#{0}", m_Graph.Daten.Length));
            }

            // Graph neu zeichnen
            try
            {
                // Drawing errors are shown as a message instead of leaving the handler.
                this.DrawGraph();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cancelCalc_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; DoWork checks it at every step and then
            // ends with Cancelled. Add stays disabled until RunWorkerCompleted, when the worker is
            // no longer busy.
            backgroundWorker.CancelAsync();
            this.bBerechnungCancel.Visible = this.progressBar.Visible = false;
        }

        /// <summary>
        /// The vertical component of the launch speed; vx below gives the horizontal one. At 13 m/s
        /// and 45° each is about 9.19.
        /// </summary>
        private double vy(double v0, double angle)
        {
            // berechnen y-Geschwindigkeit anhand eines Wurfes
            return v0 * Math.Sin(angle);
        }

        private double vx(double v0, double angle)
        {
            // berechnen x-Geschwindigkeit anhand eines Wurfes
            return v0 * Math.Cos(angle);
        }
        #endregion

        /// <summary>
        /// The wind inputs can be edited only with air resistance on; DoWork also ignores them when
        /// it is off.
        /// </summary>
        private void luftwiderstand_CheckedChanged(object sender, EventArgs e)
        {
            this.windvo.Enabled = this.windv.Enabled = luftwiderstand.Checked;
        }

        /// <summary>
        /// The remove button is enabled only while an item is selected.
        /// </summary>
        private void cGraphSelectDel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bGraphSingleDel.Enabled = this.cGraphSelectDel.SelectedIndex > -1 && this.cGraphSelectDel.Items.Count > 0;
        }

        /// <summary>
        /// Arms or disarms variation mode and shows the armed state in red text.
        /// </summary>
        private void bPickVariation_Click(object sender, EventArgs e)
        {
            this.pickVariation = !this.pickVariation;

            if (this.pickVariation)
            {
                this.bPickVariation.ForeColor = Color.Red;
            }
            else
            {
                this.bPickVariation.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Repeats one input value length times, so a fixed parameter matches the length of the
        /// varied one.
        /// </summary>
        private double[] MakeDoubleArray(decimal value, int length)
        {
            double[] result = new double[length];
            double dbvalue = Convert.ToDouble(value);
            for (int i = 0; i < length; i++)
            {
                result[i] = dbvalue;
            }
            return result;
        }

        /// <summary>
        /// Like the five handlers below, this acts only in variation mode. It asks for a list of
        /// values for this input and starts a run with the other inputs held at their current
        /// values.
        /// </summary>
        private void v0_Click(object sender, EventArgs e)
        {
            if (this.pickVariation)
            {
                double[] v0values = this.VariationStarten("Variation of the initial velocity", this.v0);
                // A single value comes back on cancel or when only one value was chosen, and in
                // that case nothing is started.
                if (v0values.Length > 1)
                {
                    this.bGraphAddVariation(v0values,
                                            this.MakeDoubleArray(this.alpha.Value, v0values.Length),
                                            this.MakeDoubleArray(this.h.Value, v0values.Length),
                                            this.MakeDoubleArray(this.prec.Value, v0values.Length),
                                            this.luftwiderstand.Checked,
                                            this.MakeDoubleArray(this.windv.Value, v0values.Length),
                                            this.MakeDoubleArray(this.windvo.Value, v0values.Length));
                }
            }
        }

        private void alpha_Click(object sender, EventArgs e)
        {
            if (this.pickVariation)
            {
                double[] alphavalues = this.VariationStarten("Variation of the launch angle", this.alpha);
                if (alphavalues.Length > 1)
                {
                    this.bGraphAddVariation(this.MakeDoubleArray(this.v0.Value, alphavalues.Length), 
                                            alphavalues,
                                            this.MakeDoubleArray(this.h.Value, alphavalues.Length),
                                            this.MakeDoubleArray(this.prec.Value, alphavalues.Length),
                                            this.luftwiderstand.Checked,
                                            this.MakeDoubleArray(this.windv.Value, alphavalues.Length),
                                            this.MakeDoubleArray(this.windvo.Value, alphavalues.Length));
                }
            }
        }

        private void h_Click(object sender, EventArgs e)
        {
            if (this.pickVariation)
            {
                double[] hvalues = this.VariationStarten("Variation of the launch height", this.h);
                if (hvalues.Length > 1)
                {
                    this.bGraphAddVariation(this.MakeDoubleArray(this.v0.Value, hvalues.Length),
                                            this.MakeDoubleArray(this.alpha.Value, hvalues.Length),
                                            hvalues,
                                            this.MakeDoubleArray(this.prec.Value, hvalues.Length),
                                            this.luftwiderstand.Checked,
                                            this.MakeDoubleArray(this.windv.Value, hvalues.Length),
                                            this.MakeDoubleArray(this.windvo.Value, hvalues.Length));
                }
            }
        }

        private void prec_Click(object sender, EventArgs e)
        {
            if (this.pickVariation)
            {
                double[] precvalues = this.VariationStarten("Variation of the precision", this.prec);
                if (precvalues.Length > 1)
                {
                    this.bGraphAddVariation(this.MakeDoubleArray(this.v0.Value, precvalues.Length),
                                            this.MakeDoubleArray(this.alpha.Value, precvalues.Length),
                                            this.MakeDoubleArray(this.h.Value, precvalues.Length),
                                            precvalues,
                                            this.luftwiderstand.Checked,
                                            this.MakeDoubleArray(this.windv.Value, precvalues.Length),
                                            this.MakeDoubleArray(this.windvo.Value, precvalues.Length));
                }
            }
        }

        private void windv_Click(object sender, EventArgs e)
        {
            if (this.pickVariation)
            {
                double[] windvvalues = this.VariationStarten("Variation of the horizontal wind velocity", this.windv);
                if (windvvalues.Length > 1)
                {
                    this.bGraphAddVariation(this.MakeDoubleArray(this.v0.Value, windvvalues.Length),
                                            this.MakeDoubleArray(this.alpha.Value, windvvalues.Length),
                                            this.MakeDoubleArray(this.h.Value, windvvalues.Length),
                                            this.MakeDoubleArray(this.prec.Value, windvvalues.Length),
                                            this.luftwiderstand.Checked,
                                            windvvalues,
                                            this.MakeDoubleArray(this.windvo.Value, windvvalues.Length));
                }
            }
        }

        private void windvo_Click(object sender, EventArgs e)
        {
            if (this.pickVariation)
            {
                double[] windvovalues = this.VariationStarten("Variation of the vertical wind velocity", this.windvo);
                if (windvovalues.Length > 1)
                {
                    this.bGraphAddVariation(this.MakeDoubleArray(this.v0.Value, windvovalues.Length),
                                            this.MakeDoubleArray(this.alpha.Value, windvovalues.Length),
                                            this.MakeDoubleArray(this.h.Value, windvovalues.Length),
                                            this.MakeDoubleArray(this.prec.Value, windvovalues.Length),
                                            this.luftwiderstand.Checked,
                                            this.MakeDoubleArray(this.windv.Value, windvovalues.Length),
                                            windvovalues);
                }
            }
        }

        /// <summary>
        /// Disarms variation mode, then asks the variation dialog for a list of values within this
        /// input's own range and decimal places.
        /// </summary>
        private double[] VariationStarten(string desctext, NumericUpDown sender)
        {
            // Called with the mode armed, so this toggle turns it off and restores the button
            // colour; the handler does not use its arguments.
            this.bPickVariation_Click(sender, null);
            VariationsDialog vd = new VariationsDialog(desctext, sender.Value, sender.Minimum, sender.Maximum, sender.DecimalPlaces);
            if (vd.ShowDialog() == DialogResult.OK)
            {
                return vd.GetValues();
            }
            else
            {
                // On cancel it returns only the current value, which the callers treat as nothing
                // to run.
                return new double[] { Convert.ToDouble(sender.Value) };
            }
        }

        /// <summary>
        /// Collapses or expands the parameter group and moves the controls below it by the height
        /// difference, giving that space to the plot or taking it back.
        /// </summary>
        private void bExpandParameters_Click(object sender, EventArgs e)
        {
            // Swaps the shown image with the one kept in Tag.
            var imagetemp = this.bExpandParameters.Image;
            this.bExpandParameters.Image = (Image)this.bExpandParameters.Tag;
            this.bExpandParameters.Tag = imagetemp;

            var moveparam = 0;
            // UseMnemonic serves as the state flag. Button defaults it to true, so the first click
            // collapses the group.
            if (this.bExpandParameters.UseMnemonic)
            {
                // Remembers the full height in Tag before shrinking to 13 px, which leaves only
                // the caption line. At the designed 97 px the shift is 84 px.
                this.groupBox2.Tag = this.groupBox2.Size.Height;
                this.groupBox2.Size = new Size(this.groupBox2.Width, 13);
                moveparam = (int)this.groupBox2.Tag - this.groupBox2.Height;
            }
            else
            {
                // Expanding gives a negative shift, so the subtractions below move the controls
                // back down and shrink the plot again.
                moveparam = this.groupBox2.Height - (int)this.groupBox2.Tag;
                this.groupBox2.Size = new Size(this.groupBox2.Width, (int)this.groupBox2.Tag);
            }

            cGraphSelectDel.Location = new Point(cGraphSelectDel.Location.X, cGraphSelectDel.Location.Y - moveparam);
            bGraphDel.Location = new Point(bGraphDel.Location.X, bGraphDel.Location.Y - moveparam);
            bGraphSingleDel.Location = new Point(bGraphSingleDel.Location.X, bGraphSingleDel.Location.Y - moveparam);
            // The plot grows by the shift and moves up by the same amount, keeping its bottom edge
            // in place. At the designed size, 245 px at y 203 becomes 329 px at y 119.
            pFunktion.Size = new Size(pFunktion.Size.Width, pFunktion.Size.Height + moveparam);
            pFunktion.Location = new Point(pFunktion.Location.X, pFunktion.Location.Y - moveparam);

            // Flipped last, so the next click takes the other branch.
            this.bExpandParameters.UseMnemonic = !this.bExpandParameters.UseMnemonic;
        }

        private void bAbout_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Builds and places the controls and wires their handlers. Enter triggers Add through
        /// AcceptButton, and Escape triggers the cancel-calculation button through CancelButton.
        /// The designer sets h from 0 to 15, prec from 10 to 5000 with a default of 100, alpha up
        /// to 90 with a default of 45, and v0 with a default of 13. The wind inputs, the progress
        /// bar and the cancel button start disabled or hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hauptformular));
            this.pFunktion = new System.Windows.Forms.PictureBox();
            this.bGraphAdd = new System.Windows.Forms.Button();
            this.bGraphSaveBild = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pStil = new System.Windows.Forms.PictureBox();
            this.pDicke = new System.Windows.Forms.PictureBox();
            this.pKonstanten = new System.Windows.Forms.PictureBox();
            this.pLegende = new System.Windows.Forms.PictureBox();
            this.pFarbe = new System.Windows.Forms.PictureBox();
            this.pSchrift = new System.Windows.Forms.PictureBox();
            this.linkKonstanten = new System.Windows.Forms.LinkLabel();
            this.lLegende = new System.Windows.Forms.LinkLabel();
            this.lFarbe = new System.Windows.Forms.LinkLabel();
            this.lStile = new System.Windows.Forms.LinkLabel();
            this.lDicke = new System.Windows.Forms.LinkLabel();
            this.lSchrift = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bCalcVelocity = new System.Windows.Forms.Button();
            this.bPickVariation = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.luftwiderstand = new System.Windows.Forms.CheckBox();
            this.windvo = new System.Windows.Forms.NumericUpDown();
            this.windv = new System.Windows.Forms.NumericUpDown();
            this.h = new System.Windows.Forms.NumericUpDown();
            this.prec = new System.Windows.Forms.NumericUpDown();
            this.alpha = new System.Windows.Forms.NumericUpDown();
            this.v0 = new System.Windows.Forms.NumericUpDown();
            this.bGraphLoad = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bGraphDel = new System.Windows.Forms.Button();
            this.bGraphSaveXml = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.openXmlDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveXmlDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveBmpDialog = new System.Windows.Forms.SaveFileDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.bBerechnungCancel = new System.Windows.Forms.Button();
            this.bGraphSaveText = new System.Windows.Forms.Button();
            this.bGraphSingleDel = new System.Windows.Forms.Button();
            this.cGraphSelectDel = new System.Windows.Forms.ComboBox();
            this.saveTextDialog = new System.Windows.Forms.SaveFileDialog();
            this.bAbout = new System.Windows.Forms.Button();
            this.bExpandParameters = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pFunktion)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pStil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pKonstanten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLegende)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSchrift)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windvo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v0)).BeginInit();
            this.SuspendLayout();
            // 
            // pFunktion
            // 
            this.pFunktion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pFunktion.Location = new System.Drawing.Point(12, 203);
            this.pFunktion.Name = "pFunktion";
            this.pFunktion.Size = new System.Drawing.Size(612, 245);
            this.pFunktion.TabIndex = 0;
            this.pFunktion.TabStop = false;
            this.pFunktion.Paint += new System.Windows.Forms.PaintEventHandler(this.pFunktion_Paint);
            // 
            // bGraphAdd
            // 
            this.bGraphAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bGraphAdd.AutoSize = false;
            this.bGraphAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bGraphAdd.Image = ((System.Drawing.Image)(resources.GetObject("bGraphAdd.Image")));
            this.bGraphAdd.Location = new System.Drawing.Point(404, 68);
            this.bGraphAdd.Name = "bGraphAdd";
            this.bGraphAdd.Size = new System.Drawing.Size(115, 24);
            this.bGraphAdd.TabIndex = 2;
            this.bGraphAdd.Text = "Add new data";
            this.bGraphAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bGraphAdd.UseVisualStyleBackColor = true;
            this.bGraphAdd.Click += new System.EventHandler(this.bGraphAdd_Click);
            // 
            // bGraphSaveBild
            // 
            this.bGraphSaveBild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bGraphSaveBild.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bGraphSaveBild.Image = ((System.Drawing.Image)(resources.GetObject("bGraphSaveBild.Image")));
            this.bGraphSaveBild.Location = new System.Drawing.Point(279, 454);
            this.bGraphSaveBild.Name = "bGraphSaveBild";
            this.bGraphSaveBild.Size = new System.Drawing.Size(129, 32);
            this.bGraphSaveBild.TabIndex = 9;
            this.bGraphSaveBild.Text = "Save data as image";
            this.bGraphSaveBild.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bGraphSaveBild.UseVisualStyleBackColor = true;
            this.bGraphSaveBild.Click += new System.EventHandler(this.bGraphSaveBild_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.pStil);
            this.groupBox1.Controls.Add(this.pDicke);
            this.groupBox1.Controls.Add(this.pKonstanten);
            this.groupBox1.Controls.Add(this.pLegende);
            this.groupBox1.Controls.Add(this.pFarbe);
            this.groupBox1.Controls.Add(this.pSchrift);
            this.groupBox1.Controls.Add(this.linkKonstanten);
            this.groupBox1.Controls.Add(this.lLegende);
            this.groupBox1.Controls.Add(this.lFarbe);
            this.groupBox1.Controls.Add(this.lStile);
            this.groupBox1.Controls.Add(this.lDicke);
            this.groupBox1.Controls.Add(this.lSchrift);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(612, 82);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration";
            // 
            // pStil
            // 
            this.pStil.Location = new System.Drawing.Point(41, 18);
            this.pStil.Name = "pStil";
            this.pStil.Size = new System.Drawing.Size(32, 32);
            this.pStil.TabIndex = 1;
            this.pStil.TabStop = false;
            // 
            // pDicke
            // 
            this.pDicke.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pDicke.Location = new System.Drawing.Point(132, 18);
            this.pDicke.Name = "pDicke";
            this.pDicke.Size = new System.Drawing.Size(32, 32);
            this.pDicke.TabIndex = 1;
            this.pDicke.TabStop = false;
            // 
            // pKonstanten
            // 
            this.pKonstanten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pKonstanten.Location = new System.Drawing.Point(534, 18);
            this.pKonstanten.Name = "pKonstanten";
            this.pKonstanten.Size = new System.Drawing.Size(32, 32);
            this.pKonstanten.TabIndex = 1;
            this.pKonstanten.TabStop = false;
            // 
            // pLegende
            // 
            this.pLegende.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pLegende.Location = new System.Drawing.Point(422, 18);
            this.pLegende.Name = "pLegende";
            this.pLegende.Size = new System.Drawing.Size(32, 32);
            this.pLegende.TabIndex = 1;
            this.pLegende.TabStop = false;
            // 
            // pFarbe
            // 
            this.pFarbe.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pFarbe.Location = new System.Drawing.Point(325, 18);
            this.pFarbe.Name = "pFarbe";
            this.pFarbe.Size = new System.Drawing.Size(32, 32);
            this.pFarbe.TabIndex = 1;
            this.pFarbe.TabStop = false;
            // 
            // pSchrift
            // 
            this.pSchrift.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pSchrift.Location = new System.Drawing.Point(231, 18);
            this.pSchrift.Name = "pSchrift";
            this.pSchrift.Size = new System.Drawing.Size(32, 32);
            this.pSchrift.TabIndex = 1;
            this.pSchrift.TabStop = false;
            // 
            // linkKonstanten
            // 
            this.linkKonstanten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkKonstanten.AutoSize = true;
            this.linkKonstanten.Location = new System.Drawing.Point(506, 55);
            this.linkKonstanten.Name = "linkKonstanten";
            this.linkKonstanten.Size = new System.Drawing.Size(89, 13);
            this.linkKonstanten.TabIndex = 4;
            this.linkKonstanten.TabStop = true;
            this.linkKonstanten.Text = "Modify constants";
            this.linkKonstanten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkKonstanten_LinkClicked);
            // 
            // lLegende
            // 
            this.lLegende.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lLegende.AutoSize = true;
            this.lLegende.Location = new System.Drawing.Point(396, 55);
            this.lLegende.Name = "lLegende";
            this.lLegende.Size = new System.Drawing.Size(85, 13);
            this.lLegende.TabIndex = 4;
            this.lLegende.TabStop = true;
            this.lLegende.Text = "Caption settings";
            this.lLegende.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lLegende_LinkClicked);
            // 
            // lFarbe
            // 
            this.lFarbe.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lFarbe.AutoSize = true;
            this.lFarbe.Location = new System.Drawing.Point(306, 55);
            this.lFarbe.Name = "lFarbe";
            this.lFarbe.Size = new System.Drawing.Size(70, 13);
            this.lFarbe.TabIndex = 3;
            this.lFarbe.TabStop = true;
            this.lFarbe.Text = "Set plot color";
            this.lFarbe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lFarbe_LinkClicked);
            // 
            // lStile
            // 
            this.lStile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lStile.AutoSize = true;
            this.lStile.Location = new System.Drawing.Point(25, 55);
            this.lStile.Name = "lStile";
            this.lStile.Size = new System.Drawing.Size(62, 13);
            this.lStile.TabIndex = 0;
            this.lStile.TabStop = true;
            this.lStile.Text = "Select style";
            this.lStile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lStile_LinkClicked);
            // 
            // lDicke
            // 
            this.lDicke.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lDicke.AutoSize = true;
            this.lDicke.Location = new System.Drawing.Point(107, 55);
            this.lDicke.Name = "lDicke";
            this.lDicke.Size = new System.Drawing.Size(81, 13);
            this.lDicke.TabIndex = 1;
            this.lDicke.TabStop = true;
            this.lDicke.Text = "Select linewidth";
            this.lDicke.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lDicke_LinkClicked);
            // 
            // lSchrift
            // 
            this.lSchrift.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lSchrift.AutoSize = true;
            this.lSchrift.Location = new System.Drawing.Point(205, 55);
            this.lSchrift.Name = "lSchrift";
            this.lSchrift.Size = new System.Drawing.Size(86, 13);
            this.lSchrift.TabIndex = 2;
            this.lSchrift.TabStop = true;
            this.lSchrift.Text = "Pick caption font";
            this.lSchrift.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lSchrift_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.bCalcVelocity);
            this.groupBox2.Controls.Add(this.bPickVariation);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.luftwiderstand);
            this.groupBox2.Controls.Add(this.windvo);
            this.groupBox2.Controls.Add(this.windv);
            this.groupBox2.Controls.Add(this.h);
            this.groupBox2.Controls.Add(this.prec);
            this.groupBox2.Controls.Add(this.alpha);
            this.groupBox2.Controls.Add(this.v0);
            this.groupBox2.Controls.Add(this.bGraphAdd);
            this.groupBox2.Controls.Add(this.bGraphLoad);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(612, 97);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "  Parameters";
            // 
            // bCalcVelocity
            // 
            this.bCalcVelocity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bCalcVelocity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bCalcVelocity.BackgroundImage")));
            this.bCalcVelocity.Image = ((System.Drawing.Image)(resources.GetObject("bCalcVelocity.Image")));
            this.bCalcVelocity.Location = new System.Drawing.Point(123, 14);
            this.bCalcVelocity.Name = "bCalcVelocity";
            this.bCalcVelocity.Size = new System.Drawing.Size(22, 22);
            this.bCalcVelocity.TabIndex = 13;
            this.bCalcVelocity.UseVisualStyleBackColor = true;
            this.bCalcVelocity.Visible = false;
            // 
            // bPickVariation
            // 
            this.bPickVariation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bPickVariation.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPickVariation.Image = ((System.Drawing.Image)(resources.GetObject("bPickVariation.Image")));
            this.bPickVariation.Location = new System.Drawing.Point(6, 66);
            this.bPickVariation.Name = "bPickVariation";
            this.bPickVariation.Size = new System.Drawing.Size(90, 25);
            this.bPickVariation.TabIndex = 12;
            this.bPickVariation.Text = "Start variation";
            this.bPickVariation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bPickVariation.UseVisualStyleBackColor = true;
            this.bPickVariation.Click += new System.EventHandler(this.bPickVariation_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(401, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "air speed from above in m/s:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(218, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "hor. air speed in m/s:";
            // 
            // luftwiderstand
            // 
            this.luftwiderstand.AutoSize = true;
            this.luftwiderstand.Location = new System.Drawing.Point(9, 43);
            this.luftwiderstand.Name = "luftwiderstand";
            this.luftwiderstand.Size = new System.Drawing.Size(133, 17);
            this.luftwiderstand.TabIndex = 8;
            this.luftwiderstand.Text = "Activate air resistance";
            this.luftwiderstand.UseVisualStyleBackColor = true;
            this.luftwiderstand.CheckedChanged += new System.EventHandler(this.luftwiderstand_CheckedChanged);
            // 
            // windvo
            // 
            this.windvo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.windvo.DecimalPlaces = 2;
            this.windvo.Enabled = false;
            this.windvo.Location = new System.Drawing.Point(551, 42);
            this.windvo.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.windvo.Name = "windvo";
            this.windvo.Size = new System.Drawing.Size(55, 21);
            this.windvo.TabIndex = 11;
            this.windvo.Click += new System.EventHandler(this.windvo_Click);
            // 
            // windv
            // 
            this.windv.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.windv.DecimalPlaces = 2;
            this.windv.Enabled = false;
            this.windv.Location = new System.Drawing.Point(333, 41);
            this.windv.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.windv.Minimum = new decimal(new int[] { 50, 0, 0, -2147483648 });
            this.windv.Name = "windv";
            this.windv.Size = new System.Drawing.Size(55, 21);
            this.windv.TabIndex = 10;
            this.windv.Click += new System.EventHandler(this.windv_Click);
            // 
            // h
            // 
            this.h.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.h.DecimalPlaces = 2;
            this.h.Location = new System.Drawing.Point(380, 14);
            this.h.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.h.Name = "h";
            this.h.Size = new System.Drawing.Size(55, 21);
            this.h.TabIndex = 5;
            this.h.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.h.Click += new System.EventHandler(this.h_Click);
            // 
            // prec
            // 
            this.prec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prec.Location = new System.Drawing.Point(551, 14);
            this.prec.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.prec.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.prec.Name = "prec";
            this.prec.Size = new System.Drawing.Size(55, 21);
            this.prec.TabIndex = 7;
            this.prec.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.prec.Click += new System.EventHandler(this.prec_Click);
            // 
            // alpha
            // 
            this.alpha.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.alpha.DecimalPlaces = 2;
            this.alpha.Location = new System.Drawing.Point(235, 14);
            this.alpha.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.alpha.Name = "alpha";
            this.alpha.Size = new System.Drawing.Size(55, 21);
            this.alpha.TabIndex = 3;
            this.alpha.Value = new decimal(new int[] { 45, 0, 0, 0 });
            this.alpha.Click += new System.EventHandler(this.alpha_Click);
            // 
            // v0
            // 
            this.v0.DecimalPlaces = 2;
            this.v0.Location = new System.Drawing.Point(66, 14);
            this.v0.Name = "v0";
            this.v0.Size = new System.Drawing.Size(55, 21);
            this.v0.TabIndex = 1;
            this.v0.Value = new decimal(new int[] { 13, 0, 0, 0 });
            this.v0.Click += new System.EventHandler(this.v0_Click);
            // 
            // bGraphLoad
            // 
            this.bGraphLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bGraphLoad.AutoSize = false;
            this.bGraphLoad.Image = ((System.Drawing.Image)(resources.GetObject("bGraphLoad.Image")));
            this.bGraphLoad.Location = new System.Drawing.Point(530, 68);
            this.bGraphLoad.Name = "bGraphLoad";
            this.bGraphLoad.Size = new System.Drawing.Size(78, 24);
            this.bGraphLoad.TabIndex = 3;
            this.bGraphLoad.Text = "Load data";
            this.bGraphLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bGraphLoad.UseVisualStyleBackColor = true;
            this.bGraphLoad.Click += new System.EventHandler(this.bGraphLoad_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(335, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "h in m:";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(205, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(193, 11);
            this.label6.TabIndex = 11;
            this.label6.Text = "( negative is tail wind, positive is head wind )";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(492, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Precision:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "alpha in °:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "v0 in m/s:";
            // 
            // bGraphDel
            // 
            this.bGraphDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bGraphDel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bGraphDel.Image = ((System.Drawing.Image)(resources.GetObject("bGraphDel.Image")));
            this.bGraphDel.Location = new System.Drawing.Point(545, 204);
            this.bGraphDel.Name = "bGraphDel";
            this.bGraphDel.Size = new System.Drawing.Size(78, 23);
            this.bGraphDel.TabIndex = 4;
            this.bGraphDel.Text = "Reset data";
            this.bGraphDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bGraphDel.UseVisualStyleBackColor = true;
            this.bGraphDel.Click += new System.EventHandler(this.bGraphDel_Click);
            // 
            // bGraphSaveXml
            // 
            this.bGraphSaveXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bGraphSaveXml.AutoSize = true;
            this.bGraphSaveXml.Image = ((System.Drawing.Image)(resources.GetObject("bGraphSaveXml.Image")));
            this.bGraphSaveXml.Location = new System.Drawing.Point(12, 454);
            this.bGraphSaveXml.Name = "bGraphSaveXml";
            this.bGraphSaveXml.Size = new System.Drawing.Size(129, 32);
            this.bGraphSaveXml.TabIndex = 7;
            this.bGraphSaveXml.Text = "Save data as XML";
            this.bGraphSaveXml.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bGraphSaveXml.UseVisualStyleBackColor = true;
            this.bGraphSaveXml.Click += new System.EventHandler(this.bGraphSaveXml_Click);
            // 
            // openXmlDialog
            // 
            this.openXmlDialog.Filter = "Graph file (*.graph)|*.graph";
            this.openXmlDialog.Title = "Load data from...";
            // 
            // saveXmlDialog
            // 
            this.saveXmlDialog.Filter = "Graph file (*.graph)|*.graph";
            this.saveXmlDialog.Title = "Save data as...";
            // 
            // saveBmpDialog
            // 
            this.saveBmpDialog.Filter = "Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg";
            this.saveBmpDialog.Title = "Export data as...";
            // 
            // fontDialog
            // 
            this.fontDialog.FontMustExist = true;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(174, 251);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(299, 23);
            this.progressBar.TabIndex = 5;
            this.progressBar.Visible = false;
            // 
            // bBerechnungCancel
            // 
            this.bBerechnungCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBerechnungCancel.AutoSize = true;
            this.bBerechnungCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bBerechnungCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBerechnungCancel.Image = ((System.Drawing.Image)(resources.GetObject("bBerechnungCancel.Image")));
            this.bBerechnungCancel.Location = new System.Drawing.Point(339, 280);
            this.bBerechnungCancel.Name = "bBerechnungCancel";
            this.bBerechnungCancel.Size = new System.Drawing.Size(134, 31);
            this.bBerechnungCancel.TabIndex = 6;
            this.bBerechnungCancel.Text = "Cancel calculation";
            this.bBerechnungCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bBerechnungCancel.UseVisualStyleBackColor = true;
            this.bBerechnungCancel.Visible = false;
            this.bBerechnungCancel.Click += new System.EventHandler(this.cancelCalc_Click);
            // 
            // bGraphSaveText
            // 
            this.bGraphSaveText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bGraphSaveText.AutoSize = true;
            this.bGraphSaveText.Image = ((System.Drawing.Image)(resources.GetObject("bGraphSaveText.Image")));
            this.bGraphSaveText.Location = new System.Drawing.Point(144, 454);
            this.bGraphSaveText.Name = "bGraphSaveText";
            this.bGraphSaveText.Size = new System.Drawing.Size(129, 32);
            this.bGraphSaveText.TabIndex = 8;
            this.bGraphSaveText.Text = "Save data as text";
            this.bGraphSaveText.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bGraphSaveText.UseVisualStyleBackColor = true;
            this.bGraphSaveText.Click += new System.EventHandler(this.bGraphSaveText_Click);
            // 
            // bGraphSingleDel
            // 
            this.bGraphSingleDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bGraphSingleDel.Enabled = false;
            this.bGraphSingleDel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bGraphSingleDel.Location = new System.Drawing.Point(483, 204);
            this.bGraphSingleDel.Name = "bGraphSingleDel";
            this.bGraphSingleDel.Size = new System.Drawing.Size(62, 23);
            this.bGraphSingleDel.TabIndex = 4;
            this.bGraphSingleDel.Text = "... remove";
            this.bGraphSingleDel.UseVisualStyleBackColor = true;
            this.bGraphSingleDel.Click += new System.EventHandler(this.bGraphSingleDel_Click);
            // 
            // cGraphSelectDel
            // 
            this.cGraphSelectDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cGraphSelectDel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cGraphSelectDel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cGraphSelectDel.FormattingEnabled = true;
            this.cGraphSelectDel.Location = new System.Drawing.Point(434, 206);
            this.cGraphSelectDel.Name = "cGraphSelectDel";
            this.cGraphSelectDel.Size = new System.Drawing.Size(48, 19);
            this.cGraphSelectDel.TabIndex = 10;
            this.cGraphSelectDel.SelectedIndexChanged += new System.EventHandler(this.cGraphSelectDel_SelectedIndexChanged);
            // 
            // saveTextDialog
            // 
            this.saveTextDialog.Filter = "Text file (*.txt)|*.txt";
            this.saveTextDialog.Title = "Save data as...";
            // 
            // bAbout
            // 
            this.bAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAbout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bAbout.Image = ((System.Drawing.Image)(resources.GetObject("bAbout.Image")));
            this.bAbout.Location = new System.Drawing.Point(514, 454);
            this.bAbout.Name = "bAbout";
            this.bAbout.Size = new System.Drawing.Size(110, 32);
            this.bAbout.TabIndex = 9;
            this.bAbout.Text = "About Shot put";
            this.bAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bAbout.UseVisualStyleBackColor = true;
            this.bAbout.Click += new System.EventHandler(this.bAbout_Click);
            // 
            // bExpandParameters
            // 
            this.bExpandParameters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bExpandParameters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bExpandParameters.BackgroundImage")));
            this.bExpandParameters.Image = ((System.Drawing.Image)(resources.GetObject("bExpandParameters.Image")));
            this.bExpandParameters.Location = new System.Drawing.Point(2, 95);
            this.bExpandParameters.Name = "bExpandParameters";
            this.bExpandParameters.Size = new System.Drawing.Size(22, 22);
            this.bExpandParameters.TabIndex = 11;
            this.bExpandParameters.UseVisualStyleBackColor = true;
            this.bExpandParameters.Click += new System.EventHandler(this.bExpandParameters_Click);
            // 
            // Hauptformular
            // 
            this.AcceptButton = this.bGraphAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bBerechnungCancel;
            this.ClientSize = new System.Drawing.Size(636, 498);
            this.Controls.Add(this.bExpandParameters);
            this.Controls.Add(this.cGraphSelectDel);
            this.Controls.Add(this.bBerechnungCancel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bGraphSaveText);
            this.Controls.Add(this.bGraphSaveXml);
            this.Controls.Add(this.bAbout);
            this.Controls.Add(this.bGraphSaveBild);
            this.Controls.Add(this.bGraphSingleDel);
            this.Controls.Add(this.bGraphDel);
            this.Controls.Add(this.pFunktion);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "Hauptformular";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shot put";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Hauptformular_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pFunktion)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pStil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pKonstanten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLegende)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSchrift)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windvo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
