/*
 * Holds one plotted series: parallel X and Y arrays of points plus its appearance (ZeichenDicke,
 * font parts, ARGB color, marker Stil, title), and derives axis bounds and average spacing from
 * the points. Points are appended one at a time through AddPunkt, which rebuilds both arrays. The
 * min/max helpers feed the range methods, which in turn feed the spacing methods. The font is
 * stored as name, size and style, and GetSchrift rebuilds a Font from them on demand.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
namespace Shotput
{
    [Serializable]
    public class Funktionsdaten
    {
        /// <summary>
        /// Starts with empty point arrays, so MinX and MaxX throw until a point is added. The
        /// defaults give a black series with thickness 1, Tahoma 8 regular, Punkt markers and an
        /// empty title.
        /// </summary>
        public Funktionsdaten()
        {
            x = new double[0];
            y = new double[0];
            // The color is kept as an int from ToArgb. Color.FromArgb(Farbe) turns it back into a
            // Color.
            farbe = Color.Black.ToArgb();
            zeichenDicke = 1;
            schriftname = "Tahoma"; schriftsize = 8; schriftstil = FontStyle.Regular;
            stil = ZeichenStile.Punkt;
            titel = String.Empty;
        }

        //Eigenschaften ------------------------------------------------------------------------------
        private double[] x; public double[] X { get { return x; } set { x = value; } }
        private double[] y; public double[] Y { get { return y; } set { y = value; } }
        private float zeichenDicke; public float ZeichenDicke { get { return zeichenDicke; } set { zeichenDicke = value; } }
        private string schriftname; public string Schriftname { get { return schriftname; } set { schriftname = value; } }
        private float schriftsize; public float Schriftsize { get { return schriftsize; } set { schriftsize = value; } }
        private FontStyle schriftstil; public FontStyle Schriftstil { get { return schriftstil; } set { schriftstil = value; } }
        private int farbe; public int Farbe { get { return farbe; } set { farbe = value; } }
        private ZeichenStile stil; public ZeichenStile Stil { get { return stil; } set { stil = value; } }
        private string titel; public string Titel { get { return titel; } set { titel = value; } }
        //--------------------------------------------------------------------------------------------

        //Font
        public Font GetSchrift()
        {
            // Creates a new Font on every call, so each caller owns the returned object and should
            // dispose it.
            return new Font(schriftname, schriftsize, schriftstil);
        }
        public void SetSchrift(Font f)
        {
            // Only name, size and style are copied; the passed Font itself is not kept.
            schriftname = f.Name;
            schriftsize = f.Size;
            schriftstil = f.Style;
        }

        //Punkt hinzufügen
        public void AddPunkt(double x, double y)
        {
            // Each call copies the existing values into a new array that is one element longer. X
            // and Y stay the same length only while points are added here and not through the X
            // and Y setters.
            List<double> d = new List<double>();
            d.AddRange(this.x);
            d.Add(x);
            this.x = d.ToArray();

            d = new List<double>();
            d.AddRange(this.y);
            d.Add(y);
            this.y = d.ToArray();
        }

        #region Min/Max Diagramm

        public double MinY()
        {
            // Starting from double.MaxValue means an empty Y returns double.MaxValue. For example,
            // Y = 3, -1, 2 gives -1.
            double min = double.MaxValue;
            foreach (double yWert in y)
                min = Math.Min(min, yWert);
            return min;
        }
        public double MaxY()
        {
            // Starting from double.MinValue means an empty Y returns double.MinValue. For example,
            // Y = 3, -1, 2 gives 3.
            double max = double.MinValue;
            foreach (double yWert in y)
                max = Math.Max(max, yWert);
            return max;
        }

        public double MinX()
        {
            // Returns the first X value, which is the smallest only if points were added in
            // ascending X order. Throws IndexOutOfRangeException when X is empty.
            return x[0];
        }
        public double MaxX()
        {
            // Returns the last X value, which is the largest only for ascending X. Throws
            // IndexOutOfRangeException when X is empty.
            return x[x.Length - 1];
        }

        public double YRange()
        {
            // For Y = 3, -1, 2 the range is 3 - (-1) = 4.
            return MaxY() - MinY();
        }
        /// <summary>
        /// Durchschnittlicher Unterschied (anzahl subdivions automatisch)
        /// </summary>
        public double YDiff()
        {
            // Divides by the number of gaps between the points: for Y = 0, 1, 2, 3 the range is 3
            // and the result is 1.
            return YRange() / (x.Length - 1);
        }

        public double XRange()
        {
            return MaxX() - MinX();
        }
        /// <summary>
        /// Durchschnittlicher Unterschied (anzahl subdivions automatisch)
        /// </summary>
        public double XDiff()
        {
            // For X = 0, 2, 4, 10 the range is 10 and the result is 10 / 3 ≈ 3.33. A single point
            // gives 0 / 0, which is NaN.
            return XRange() / (x.Length - 1);
        }
        #endregion
    }
}
