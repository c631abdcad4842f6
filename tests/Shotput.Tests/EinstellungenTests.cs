/*
 * Checks the settings round trip through settings.xml in three ways: one test writes the file with
 * XmlSerializer before starting the window, one changes settings in a first window and then starts
 * a second, and one starts with no file or with text that is not XML. Each test starts with
 * NeuerOrdner, and each started window is closed in finally, so a failed assertion leaves no
 * window open.
 */
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Xunit;
using static Shotput.Tests.Hilfe;

namespace Shotput.Tests
{
    /// <summary>
    /// settings.xml in the working directory, read at the start.
    /// </summary>
    public class EinstellungenTests
    {
        [Fact]
        public void StartAppliesSettingsXml()
        {
            NeuerOrdner();
            // Each value differs from the defaults asserted in the last test (blue against red,
            // 2.5 against 1, Rechteck against Punkt, caption off, 5 against 7.235, 1.62 against
            // 9.81), so each assertion passes only if the file was read.
            XmlSettings doc = new XmlSettings();
            doc.FormSize = new Size(700, 520);
            doc.Farbe = Color.Blue.ToArgb();
            doc.Schriftsize = 12f;
            doc.ZeichenDicke = 2.5f;
            doc.Stil = ZeichenStile.Rechteck;
            doc.Legende.Active = false;
            doc.Masse = 5f;
            doc.Gfaktor = 1.62f;
            // Written with a relative path, so it lands in the current directory, where the window
            // started next reads it.
            using (FileStream fs = File.Create("settings.xml"))
            {
                new XmlSerializer(typeof(XmlSettings)).Serialize(fs, doc);
            }

            Hauptformular f = Starte();
            try
            {
                Assert.Equal("Shot put", f.Text);
                Assert.Equal(new Size(700, 520), f.Size);
                // Colours are compared as ARGB integers because Color equality also compares
                // names, so a colour rebuilt from an integer does not equal Color.Blue.
                Assert.Equal(Color.Blue.ToArgb(), Feld<System.Windows.Forms.ColorDialog>(f, "colorDialog").Color.ToArgb());
                Assert.Equal(12f, Feld<System.Windows.Forms.FontDialog>(f, "fontDialog").Font.Size);
                Assert.Equal(2.5f, Feld<DickeDialog>(f, "dickeDialog").Dicke);
                Assert.Equal(ZeichenStile.Rechteck, Feld<StileDialog>(f, "stileDialog").Stil);
                Assert.False(Feld<LegendeDialog>(f, "legendeDialog").Legende.Active);
                Assert.Equal(5f, Feld<KonstantenDialog>(f, "konstantenDialog").Masse);
                // The gravity factor reaches the window's own m_g field as well as the constants
                // dialog.
                Assert.Equal(1.62f, Feld<float>(f, "m_g"));
                Assert.NotNull(Feld<System.Windows.Forms.PictureBox>(f, "pFunktion").Image);
            }
            finally
            {
                f.Close();
            }
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheNextStartRestoresThem()
        {
            NeuerOrdner();
            Hauptformular f = Starte();
            Rufe(f, "ChangeColorSetting", Color.Blue);
            Rufe(f, "ChangeDickeSetting", 2.5f);
            Rufe(f, "ChangeStilSetting", ZeichenStile.Diamant);
            Rufe(f, "ChangeKonstantenSetting", 5f, 7f, 1.1f, 0.5f, 1.62f);
            // This Close writes settings.xml, which the second Starte reads back from the same
            // directory.
            f.Close();

            f = Starte();
            try
            {
                KonstantenDialog k = Feld<KonstantenDialog>(f, "konstantenDialog");
                Assert.Equal(Color.Blue.ToArgb(), Feld<System.Windows.Forms.ColorDialog>(f, "colorDialog").Color.ToArgb());
                Assert.Equal(2.5f, Feld<DickeDialog>(f, "dickeDialog").Dicke);
                Assert.Equal(ZeichenStile.Diamant, Feld<StileDialog>(f, "stileDialog").Stil);
                // The five constants in the order passed to ChangeKonstantenSetting: Masse,
                // Radius, Dichte, Qfaktor, Gfaktor.
                Assert.Equal(new float[] { 5f, 7f, 1.1f, 0.5f, 1.62f }, new float[] { k.Masse, k.Radius, k.Dichte, k.Qfaktor, k.Gfaktor });
                Assert.Equal(1.62f, Feld<float>(f, "m_g"));
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// null writes no file at all; "no settings" is not XML, so reading it fails and the window
        /// must fall back to the same defaults.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("no settings")]
        public void MissingOrUnreadableSettingsGiveTheDefaults(string inhalt)
        {
            NeuerOrdner();
            if (inhalt != null)
            {
                File.WriteAllText("settings.xml", inhalt);
            }

            Hauptformular f = Starte();
            try
            {
                Assert.Equal(Color.Red.ToArgb(), Feld<System.Windows.Forms.ColorDialog>(f, "colorDialog").Color.ToArgb());
                Assert.Equal(1f, Feld<DickeDialog>(f, "dickeDialog").Dicke);
                Assert.Equal(ZeichenStile.Punkt, Feld<StileDialog>(f, "stileDialog").Stil);
                Assert.True(Feld<LegendeDialog>(f, "legendeDialog").Legende.Active);
                Assert.Equal(9.81f, Feld<float>(f, "m_g"));
                Assert.Equal(7.235f, Feld<KonstantenDialog>(f, "konstantenDialog").Masse);
            }
            finally
            {
                f.Close();
            }
        }
    }
}
