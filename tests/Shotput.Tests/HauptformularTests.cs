/*
 * Drives a live main window through its controls and fields, fetched by name with Feld, with one
 * test per job. The jobs are computing and listing curves, a failed or cancelled calculation,
 * variations, removing, saving and loading curves, the style, width, font, colour and caption
 * settings, the constants dialog, collapsing the parameters, and the about box. Dialogs are
 * answered with Antworte, which is given the code that acts on the opened form o and the action
 * that opens it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Shotput.Tests.Hilfe;

namespace Shotput.Tests
{
    /// <summary>
    /// One test a job of the main window, each on a new window in a new working directory.
    /// </summary>
    public class HauptformularTests : IDisposable
    {
        /// <summary>
        /// Folder from NeuerOrdner; saved and loaded files are placed in it with Path.Combine.
        /// </summary>
        private readonly string ordner;
        private readonly Hauptformular f;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and a
        /// freshly started window.
        /// </summary>
        public HauptformularTests()
        {
            this.ordner = NeuerOrdner();
            this.f = Starte();
        }

        /// <summary>
        /// xUnit calls Dispose after each test; closing also writes settings.xml, as the settings
        /// tests show.
        /// </summary>
        public void Dispose()
        {
            this.f.Close();
        }

        /// <summary>
        /// Read anew on each access, so assertions see the graph object the window holds at that
        /// moment, also after a load.
        /// </summary>
        private XmlGraph Graph
        {
            get { return Feld<XmlGraph>(this.f, "m_Graph"); }
        }

        [Fact]
        public void AddNewDataDrawsOneTrajectoryAndListsIt()
        {
            // No red pixels before the first curve; red is the default plot colour, as the
            // defaults test asserts.
            Assert.Equal(0, Farbpixel(Feld<PictureBox>(this.f, "pFunktion").Image, Color.Red));

            Funktionsdaten d = Berechne(this.f);

            // One click on Add gives exactly one curve.
            Assert.Single(this.Graph.Daten);
            // With the default parameters and no air the throw ends between 18.9 and 19.2 on the x
            // axis and starts at height 2.0.
            Assert.InRange(d.MaxX(), 18.9, 19.2);
            Assert.Equal(2.0, d.Y[0]);
            Assert.Contains("w/o air", d.Titel);
            // The remove list names curves "#" plus their number, here "#1".
            Assert.Equal(new object[] { "#1" }, Feld<ComboBox>(this.f, "cGraphSelectDel").Items.Cast<object>().ToArray());
            Assert.False(Feld<ProgressBar>(this.f, "progressBar").Visible);
            // More than 50 red pixels shows the curve was drawn in the default colour.
            Assert.True(Farbpixel(Feld<PictureBox>(this.f, "pFunktion").Image, Color.Red) > 50);
        }

        [Fact]
        public void FailedCalculationFreesAddForTheNextOne()
        {
            BackgroundWorker worker = Feld<BackgroundWorker>(this.f, "backgroundWorker");
            // BackgroundWorker catches an exception thrown in DoWork and hands it to the
            // completion as an error, whichever handler throws.
            DoWorkEventHandler fehler = delegate { throw new InvalidOperationException("failed"); };
            worker.DoWork += fehler;
            Antworte(o => { }, () =>
            {
                Feld<Button>(this.f, "bGraphAdd").PerformClick();
                Warte(() => !worker.IsBusy);
            });

            // After the failure no curve is added, Add is enabled again and the progress bar is
            // hidden.
            Assert.Empty(this.Graph.Daten);
            Assert.True(Feld<Button>(this.f, "bGraphAdd").Enabled);
            Assert.False(Feld<ProgressBar>(this.f, "progressBar").Visible);
            // Without the failing handler the next calculation succeeds, so Add works again after
            // a failure.
            worker.DoWork -= fehler;
            Berechne(this.f);
            Assert.Single(this.Graph.Daten);
        }

        [Fact]
        public void AirResistanceEnablesWindAndShortensTheThrow()
        {
            CheckBox luft = Feld<CheckBox>(this.f, "luftwiderstand");
            // Ticking air resistance enables both wind fields; unticking it at the end disables
            // both again.
            luft.Checked = true;
            Assert.True(Feld<NumericUpDown>(this.f, "windv").Enabled && Feld<NumericUpDown>(this.f, "windvo").Enabled);

            Funktionsdaten d = Berechne(this.f);

            // With air the title carries both wind speeds, here 0 m/s each.
            Assert.Contains("v(wind,h)=0 m/s v(wind,v)=0 m/s", d.Titel);
            // 18.5 to 19.0 here, against 18.9 to 19.2 without air.
            Assert.InRange(d.MaxX(), 18.5, 19.0);

            luft.Checked = false;
            Assert.False(Feld<NumericUpDown>(this.f, "windv").Enabled || Feld<NumericUpDown>(this.f, "windvo").Enabled);
        }

        [Fact]
        public void CancelCalculationAddsNoCurve()
        {
            // A large v0 and precision keep the calculation running when Cancel is clicked right
            // after Add.
            Setze(this.f, "v0", 100);
            Setze(this.f, "prec", 5000);
            Feld<Button>(this.f, "bGraphAdd").PerformClick();
            Feld<Button>(this.f, "bBerechnungCancel").PerformClick();
            WarteAufRechnung(this.f);
            // Processes pending window messages so the completion's updates to the controls have
            // run before the assertions.
            Application.DoEvents();

            // Nothing reaches the graph or the remove list, and the Cancel button is hidden again.
            Assert.Empty(this.Graph.Daten);
            Assert.Empty(Feld<ComboBox>(this.f, "cGraphSelectDel").Items);
            Assert.False(Feld<Button>(this.f, "bBerechnungCancel").Visible);
        }

        [Fact]
        public void VariationGivesOneFadingCurvePerValue()
        {
            // Picking a variation and then clicking a field, here v0, opens the variation dialog
            // for that field.
            Feld<Button>(this.f, "bPickVariation").PerformClick();
            Antworte(o =>
            {
                Feld<NumericUpDown>(o, "nVon").Value = 10;
                Feld<NumericUpDown>(o, "nBis").Value = 14;
                // 10 to 14 in 3 values gives 10, 12 and 14 through GetValues.
                Feld<NumericUpDown>(o, "nAnzahl").Value = 3;
                Druecke(o, "button2");
            }, () => Loese(Feld<NumericUpDown>(this.f, "v0"), "Click", EventArgs.Empty));
            WarteAufRechnung(this.f);

            Funktionsdaten[] daten = this.Graph.Daten;
            // One curve per value, in order, each titled with its v0.
            Assert.Equal(3, daten.Length);
            Assert.StartsWith("v0=10 m/s", daten[0].Titel);
            Assert.StartsWith("v0=12 m/s", daten[1].Titel);
            Assert.StartsWith("v0=14 m/s", daten[2].Titel);
            // Alpha falls with each later curve: 255, 177, 151.
            Assert.Equal(new int[] { 255, 177, 151 }, daten.Select(d => (int)Color.FromArgb(d.Farbe).A).ToArray());

            // Cancel gives no curve, and the next click on a field starts no variation.
            Feld<Button>(this.f, "bPickVariation").PerformClick();
            // Answering with Cancel (button1) must add no curve.
            Antworte(o => Druecke(o, "button1"), () => Loese(Feld<NumericUpDown>(this.f, "alpha"), "Click", EventArgs.Empty));
            // A second click on the field with no variation picked opens no dialog and starts no
            // calculation, so the count stays 3.
            Loese(Feld<NumericUpDown>(this.f, "alpha"), "Click", EventArgs.Empty);
            WarteAufRechnung(this.f);
            Assert.Equal(3, this.Graph.Daten.Length);
        }

        [Fact]
        public void RemoveOneCurveThenResetAll()
        {
            // Two curves, the second with v0 = 10, so the two differ.
            Berechne(this.f);
            Setze(this.f, "v0", 10);
            Funktionsdaten zweite = Berechne(this.f);
            ComboBox liste = Feld<ComboBox>(this.f, "cGraphSelectDel");
            Button entfernen = Feld<Button>(this.f, "bGraphSingleDel");

            // Selecting an entry enables Remove.
            liste.SelectedIndex = 0;
            Assert.True(entfernen.Enabled);
            entfernen.PerformClick();

            // Removing "#1" leaves exactly the second curve object, and the remaining entry keeps
            // its name "#2" rather than being renumbered.
            Assert.Same(zweite, Assert.Single(this.Graph.Daten));
            Assert.Equal(new object[] { "#2" }, liste.Items.Cast<object>().ToArray());
            // Remove is disabled again after the removal.
            Assert.False(entfernen.Enabled);

            // Delete all empties both the graph and the list.
            Feld<Button>(this.f, "bGraphDel").PerformClick();
            Assert.Empty(this.Graph.Daten);
            Assert.Empty(liste.Items);
        }

        [Fact]
        public void SaveDataAsXmlAndLoadItBack()
        {
            Funktionsdaten d = Berechne(this.f);
            string pfad = Path.Combine(this.ordner, "wurf.graph");

            // WaehleDatei is given the file dialog's field, the button that opens it and the path
            // to use.
            WaehleDatei(this.f, "saveXmlDialog", "bGraphSaveXml", pfad);
            // Clearing first makes the loaded curve the only one.
            Feld<Button>(this.f, "bGraphDel").PerformClick();
            WaehleDatei(this.f, "openXmlDialog", "bGraphLoad", pfad);

            Funktionsdaten geladen = Assert.Single(this.Graph.Daten);
            // X, Y, title and colour survive the round trip unchanged.
            Assert.Equal(d.X, geladen.X);
            Assert.Equal(d.Y, geladen.Y);
            Assert.Equal(d.Titel, geladen.Titel);
            Assert.Equal(d.Farbe, geladen.Farbe);
        }

        [Fact]
        public void LoadDataDrawsACurveWithoutColourInBlack()
        {
            string pfad = Path.Combine(this.ordner, "ohne-farbe.graph");
            // Only X and Y, two points (0, 2) and (1, 0), and no colour element.
            File.WriteAllText(pfad, "<XmlGraph><Daten><Funktionsdaten><X><double>0</double><double>1</double></X>"
                + "<Y><double>2</double><double>0</double></Y></Funktionsdaten></Daten></XmlGraph>");

            WaehleDatei(this.f, "openXmlDialog", "bGraphLoad", pfad);

            // A curve loaded without a colour gets black.
            Assert.Equal(Color.Black.ToArgb(), Assert.Single(this.Graph.Daten).Farbe);
            // The curve runs from the top left to the bottom right corner of the axes.
            PictureBox graph = Feld<PictureBox>(this.f, "pFunktion");
            Assert.True(((Bitmap)graph.Image).GetPixel(graph.Width / 2, graph.Height / 2).R < 128);
        }

        [Fact]
        public void LoadDataRefillsTheRemoveListWithTheLoadedCurves()
        {
            // Saves a file holding one curve, then adds two more curves and selects the third
            // entry.
            Berechne(this.f);
            string pfad = Path.Combine(this.ordner, "eine.graph");
            WaehleDatei(this.f, "saveXmlDialog", "bGraphSaveXml", pfad);
            Setze(this.f, "v0", 10);
            Berechne(this.f);
            Setze(this.f, "v0", 8);
            Berechne(this.f);
            ComboBox liste = Feld<ComboBox>(this.f, "cGraphSelectDel");
            liste.SelectedIndex = 2;

            // Loading replaces all three curves and refills the list with one entry, "#1".
            WaehleDatei(this.f, "openXmlDialog", "bGraphLoad", pfad);

            Assert.Equal(new object[] { "#1" }, liste.Items.Cast<object>().ToArray());
            // The selection at index 2 does not survive the load, and Remove is disabled.
            Assert.False(Feld<Button>(this.f, "bGraphSingleDel").Enabled);
            liste.SelectedIndex = 0;
            // Removing "#1" now removes the loaded curve, so list entries match the loaded data.
            Feld<Button>(this.f, "bGraphSingleDel").PerformClick();
            Assert.Empty(this.Graph.Daten);
        }

        [Fact]
        public void SaveDataAsTextWritesXAndYLines()
        {
            Funktionsdaten d = Berechne(this.f);
            string pfad = Path.Combine(this.ordner, "wurf.txt");

            WaehleDatei(this.f, "saveTextDialog", "bGraphSaveText", pfad);

            // Two lines, X then Y; values are tab-separated and the trailing tab is trimmed before
            // splitting.
            string[] zeilen = File.ReadAllLines(pfad);
            Assert.Equal(2, zeilen.Length);
            // double.Parse uses the current culture, so the parsed values match only if the file
            // was written in the same culture.
            double[] x = zeilen[0].TrimEnd('\t').Split('\t').Select(double.Parse).ToArray();
            double[] y = zeilen[1].TrimEnd('\t').Split('\t').Select(double.Parse).ToArray();
            Assert.Equal(d.X.Length, x.Length);
            Assert.Equal(d.Y.Length, y.Length);
            Assert.Equal(d.X.Last(), x.Last(), 10);
            Assert.Equal(d.Y[1], y[1], 10);
        }

        [Fact]
        public void SaveDataAsImageWritesThePlot()
        {
            Berechne(this.f);
            string pfad = Path.Combine(this.ordner, "wurf.png");

            WaehleDatei(this.f, "saveBmpDialog", "bGraphSaveBild", pfad);

            using (Image bild = Image.FromFile(pfad))
            {
                // A PNG of the same size as the plot box, with the red curve in it.
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, bild.RawFormat);
                Assert.Equal(Feld<PictureBox>(this.f, "pFunktion").Size, bild.Size);
                Assert.True(Farbpixel(bild, Color.Red) > 50);
            }
        }

        [Fact]
        public void SelectStyleChangesPreviewAndLaterCurves()
        {
            // Raw pixel bytes of the preview before the change, compared after the dialog closes.
            byte[] vorher = Pixel(Feld<PictureBox>(this.f, "pStil").Image);

            // The new style is set directly on the dialog and confirmed with OK (button2).
            Antworte(o =>
            {
                ((StileDialog)o).Stil = ZeichenStile.Kreis;
                Druecke(o, "button2");
            }, () => KlickeLink(this.f, "lStile"));

            Assert.NotEqual(vorher, Pixel(Feld<PictureBox>(this.f, "pStil").Image));
            // Curves computed afterwards carry the chosen symbol.
            Assert.Equal(ZeichenStile.Kreis, Berechne(this.f).Stil);
        }

        [Fact]
        public void SelectLinewidthChangesPreviewAndLaterCurves()
        {
            byte[] vorher = Pixel(Feld<PictureBox>(this.f, "pDicke").Image);

            Antworte(o =>
            {
                ((DickeDialog)o).Dicke = 3.5f;
                Druecke(o, "button2");
            }, () => KlickeLink(this.f, "lDicke"));

            Assert.NotEqual(vorher, Pixel(Feld<PictureBox>(this.f, "pDicke").Image));
            // Curves computed afterwards carry the chosen width.
            Assert.Equal(3.5f, Berechne(this.f).ZeichenDicke);
        }

        [Fact]
        public void CaptionFontChangesPreviewAndLaterCurves()
        {
            byte[] vorher = Pixel(Feld<PictureBox>(this.f, "pSchrift").Image);

            // A 14 pt bold font; later curves carry both its size and its style.
            Rufe(this.f, "ChangeSchriftSetting", new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold));

            Assert.NotEqual(vorher, Pixel(Feld<PictureBox>(this.f, "pSchrift").Image));
            Funktionsdaten d = Berechne(this.f);
            Assert.Equal(14f, d.Schriftsize);
            Assert.Equal(FontStyle.Bold, d.Schriftstil);
        }

        [Fact]
        public void PlotColorChangesPreviewAndLaterCurves()
        {
            Rufe(this.f, "ChangeColorSetting", Color.Blue);

            // The colour preview holds the pure colour at alpha 150, so R and G stay 0 and B near
            // 255.
            Color vorschau = ((Bitmap)Feld<PictureBox>(this.f, "pFarbe").Image).GetPixel(16, 16);
            Assert.Equal(150, vorschau.A);
            Assert.True(vorschau.R == 0 && vorschau.G == 0 && vorschau.B > 250);
            // Later curves take the colour as an ARGB integer.
            Assert.Equal(Color.Blue.ToArgb(), Berechne(this.f).Farbe);
        }

        [Fact]
        public void CaptionSettingsRedrawTheGraphWithTheCaption()
        {
            Berechne(this.f);
            LegendeStil stil = new LegendeStil();
            // Both anchors top-left, so the offset (300, 120) is measured from the left and top
            // margins.
            stil.Horizontal = stil.Vertikal = Ausrichtung.TopOrLeft;
            stil.Location = new Point(300, 120);

            Antworte(o =>
            {
                ((LegendeDialog)o).Legende = stil;
                Druecke(o, "button2");
            }, () => KlickeLink(this.f, "lLegende"));

            // The swatch sits at the offsets from the 40 px and 30 px margins.
            Bitmap bmp = (Bitmap)Feld<PictureBox>(this.f, "pFunktion").Image;
            // 40 + 300 + 3 = 343 and 30 + 120 + 3 = 153, 3 px into the swatch.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(40 + 300 + 3, 30 + 120 + 3).ToArgb());
            // The dialog keeps the location it was given.
            Assert.Equal(new Point(300, 120), Feld<LegendeDialog>(this.f, "legendeDialog").Legende.Location);
        }

        [Fact]
        public void CaptionAnchoredRightStartsWhereTheXAxisEnds()
        {
            Berechne(this.f);
            LegendeStil stil = new LegendeStil();
            // Only the horizontal anchor moves to the right; the vertical one keeps the
            // constructor's TopOrLeft.
            stil.Horizontal = Ausrichtung.BottomOrRight;
            stil.Location = new Point(0, 100);

            Rufe(this.f, "ChangeLegendeSetting", stil);

            PictureBox graph = Feld<PictureBox>(this.f, "pFunktion");
            Bitmap bmp = (Bitmap)graph.Image;
            // With X offset 0 the swatch starts at Width - 40, where the x axis ends: 3 px right
            // of it is red, 3 px left is not.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(graph.Width - 40 + 3, 30 + 100 + 3).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(graph.Width - 40 - 3, 30 + 100 + 3).ToArgb());
        }

        [Fact]
        public void ModifyConstantsShowsGammaAndAppliesOnOk()
        {
            decimal gamma = 0;
            Antworte(o =>
            {
                KonstantenDialog k = (KonstantenDialog)o;
                k.Masse = 5f;
                // The dialog's nResult already shows gamma for mass 5, read before OK.
                gamma = Feld<NumericUpDown>(k, "nResult").Value;
                k.Gfaktor = 1.62f;
                Druecke(k, "button2");
            }, () => KlickeLink(this.f, "linkKonstanten"));

            // The radius enters divided by 100: the next test sets 500 and expects 5 in its
            // formula.
            double erwartet = 1.2041 * Math.PI * 0.06 * 0.06 / 2 / 5 * 0.47;
            Assert.Equal(erwartet, (double)gamma, 6);
            Assert.Equal(erwartet, Feld<double>(this.f, "m_Gamma"), 6);
            Assert.Equal(1.62f, Feld<float>(this.f, "m_g"));
            // Mass 5 and g = 1.62 give a throw of 100 to 110.
            Assert.InRange(Berechne(this.f).MaxX(), 100, 110);
        }

        [Fact]
        public void ConstantsDialogShowsAGammaAboveAThousand()
        {
            decimal gamma = 0;
            Antworte(o =>
            {
                KonstantenDialog k = (KonstantenDialog)o;
                k.Radius = 500f;
                k.Masse = 0.001f;
                gamma = Feld<NumericUpDown>(k, "nResult").Value;
                Druecke(k, "button2");
            }, () => KlickeLink(this.f, "linkKonstanten"));

            // About 22,224, far above NumericUpDown's default maximum of 100; compared to 1
            // decimal place.
            double erwartet = 1.2041 * Math.PI * 5 * 5 / 2 / 0.001 * 0.47;
            Assert.Equal(erwartet, (double)gamma, 1);
            Assert.Equal(erwartet, Feld<double>(this.f, "m_Gamma"), 1);
        }

        [Fact]
        public void CollapseAndExpandParameters()
        {
            GroupBox parameter = Feld<GroupBox>(this.f, "groupBox2");
            PictureBox graph = Feld<PictureBox>(this.f, "pFunktion");
            Button knopf = Feld<Button>(this.f, "bExpandParameters");
            int hoehe = parameter.Height, graphHoehe = graph.Height;

            knopf.PerformClick();
            // Collapsing shrinks the parameter box to 13 px and gives the freed height to the
            // plot.
            Assert.Equal(13, parameter.Height);
            Assert.Equal(graphHoehe + hoehe - 13, graph.Height);

            // A second click restores both heights exactly.
            knopf.PerformClick();
            Assert.Equal(hoehe, parameter.Height);
            Assert.Equal(graphHoehe, graph.Height);
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            string texte = null;
            Antworte(o =>
            {
                // Joins the texts of all the dialog's controls with "|" so both labels can be
                // searched at once.
                texte = string.Join("|", o.Controls.Cast<Control>().Select(c => c.Text));
                Druecke(o, "button2");
            }, () => Feld<Button>(this.f, "bAbout").PerformClick());

            Assert.Contains("Shot put", texte);
            // Holds only while the assembly version is 1.0.0.0.
            Assert.Contains("Version 1.0.0.0", texte);
        }
    }
}
