/*
 * Checks the shot-put model's rules through its main form, using helpers from Hilfe that read and
 * set form fields by name. The constructor gives each test its own folder and started form, and
 * Dispose closes that form. The tests cover how drag and wind change the range, where the computed
 * path ends, how the variation dialog spreads its values, and that pressing button1 in each
 * settings dialog leaves the form's settings as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Shotput.Tests.Hilfe;

namespace Shotput.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: the motion, the variation series and Cancel.
    /// </summary>
    public class RegelnTests : IDisposable
    {
        private readonly Hauptformular f;

        /// <summary>
        /// xUnit builds a new instance for every test, so no form or folder is shared between
        /// tests.
        /// </summary>
        public RegelnTests()
        {
            NeuerOrdner();
            this.f = Starte();
        }

        public void Dispose()
        {
            this.f.Close();
        }

        /// <summary>
        /// Sets the drag checkbox and both wind speeds, runs the calculation and returns the
        /// largest x reached, which is the throw's range.
        /// </summary>
        private double Weite(bool luft, decimal windv, decimal windvo)
        {
            Feld<CheckBox>(this.f, "luftwiderstand").Checked = luft;
            Setze(this.f, "windv", windv);
            Setze(this.f, "windvo", windvo);
            return Berechne(this.f).MaxX();
        }

        [Fact]
        public void DragAndWindTermsOpposeTheMotionRelativeToTheAir()
        {
            double ohneLuft = this.Weite(false, 0, 0);
            double windstill = this.Weite(true, 0, 0);
            // A positive windv shortens the throw and a negative one lengthens it, so positive
            // values act as headwind here.
            double gegenwind = this.Weite(true, 10, 0);
            double rueckenwind = this.Weite(true, -10, 0);
            double vonOben = this.Weite(true, 0, 10);

            Assert.True(windstill < ohneLuft);
            Assert.True(gegenwind < windstill);
            Assert.True(rueckenwind > windstill);
            Assert.True(vonOben < windstill);
            // Without air resistance the wind fields are not used.
            Assert.Equal(ohneLuft, this.Weite(false, 10, 10));
        }

        [Fact]
        public void TrajectoryStopsAtTheFirstPointOnOrBelowTheGround()
        {
            Funktionsdaten d = Berechne(this.f);
            // The point before the last must still be above ground, so the path ends at its first
            // point at or below zero.
            Assert.True(d.Y[d.Y.Length - 1] <= 0);
            Assert.True(d.Y[d.Y.Length - 2] > 0);

            // From height zero at angle zero, the start point plus one step gives exactly two
            // points, so the start point itself does not end the path.
            Setze(this.f, "h", 0);
            Setze(this.f, "alpha", 0);
            Assert.Equal(2, Berechne(this.f).Y.Length);
        }

        [Fact]
        public void VariationValuesRunFromFromToToInTheFieldsDecimals()
        {
            VariationsDialog vd = new VariationsDialog("Variation of the precision", 100, 10, 5000, 0);
            // With from equal to to, all five values are the same.
            Assert.Equal(new double[] { 100, 100, 100, 100, 100 }, vd.GetValues());

            Feld<NumericUpDown>(vd, "nBis").Value = 115;
            Feld<NumericUpDown>(vd, "nAnzahl").Value = 4;
            Assert.Equal(new double[] { 100, 105, 110, 115 }, vd.GetValues());

            Feld<NumericUpDown>(vd, "nVon").Value = 10;
            Feld<NumericUpDown>(vd, "nBis").Value = 15;
            // The step is 5/3, so 10, 11.67, 13.33 and 15 round to 10, 12, 13 and 15 with zero
            // decimals.
            Assert.Equal(new double[] { 10, 12, 13, 15 }, vd.GetValues());
        }

        [Fact]
        public void CancelInEachDialogKeepsTheOldSetting()
        {
            double gamma = Feld<double>(this.f, "m_Gamma");
            Antworte(o =>
            {
                // Each dialog gets a changed value before button1 is pressed. Any dialog not
                // matched earlier is cast to KonstantenDialog.
                if (o is StileDialog)
                {
                    ((StileDialog)o).Stil = ZeichenStile.Dreieck;
                }
                else if (o is DickeDialog)
                {
                    ((DickeDialog)o).Dicke = 7f;
                }
                else if (o is LegendeDialog)
                {
                    LegendeStil aus = new LegendeStil();
                    aus.Active = false;
                    ((LegendeDialog)o).Legende = aus;
                }
                else
                {
                    ((KonstantenDialog)o).Masse = 1f;
                    ((KonstantenDialog)o).Gfaktor = 1f;
                }
                Druecke(o, "button1");
            }, () =>
            {
                KlickeLink(this.f, "lStile");
                KlickeLink(this.f, "lDicke");
                KlickeLink(this.f, "lLegende");
                KlickeLink(this.f, "linkKonstanten");
            });

            // All four dialogs still hold the values they had before they were opened.
            Assert.Equal(ZeichenStile.Punkt, Feld<StileDialog>(this.f, "stileDialog").Stil);
            Assert.Equal(1f, Feld<DickeDialog>(this.f, "dickeDialog").Dicke);
            Assert.True(Feld<LegendeDialog>(this.f, "legendeDialog").Legende.Active);
            Assert.Equal(7.235f, Feld<KonstantenDialog>(this.f, "konstantenDialog").Masse);
            Assert.Equal(9.81f, Feld<KonstantenDialog>(this.f, "konstantenDialog").Gfaktor);
            Assert.Equal(gamma, Feld<double>(this.f, "m_Gamma"));
        }
    }
}
