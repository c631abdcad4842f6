/*
 * Collects several Funktionsdaten series into one serializable graph and computes combined axis
 * bounds across them. AddDaten and DelDaten replace the array with a rebuilt copy. Each Min/Max
 * method folds every series' own bound into a running extreme.
 */
using System;
using System.Collections.Generic;
namespace Shotput
{
    [Serializable]
    public class XmlGraph
    {
        public XmlGraph()
        {
            // An empty array makes the loops below run zero times, leaving MinX/MinY at
            // double.MaxValue and MaxX/MaxY at double.MinValue.
            daten = new Funktionsdaten[0];
        }
        public void AddDaten(Funktionsdaten d)
        {
            List<Funktionsdaten> f = new List<Funktionsdaten>();
            f.AddRange(daten);
            f.Add(d);
            daten = f.ToArray();
        }
        public void DelDaten(int index)
        {
            List<Funktionsdaten> f = new List<Funktionsdaten>();
            f.AddRange(daten);
            // RemoveAt throws ArgumentOutOfRangeException for an index outside 0..Length-1 before
            // daten is replaced, so on failure the array stays unchanged.
            f.RemoveAt(index);
            daten = f.ToArray();
        }
        //Eigenschaften -------------------------------------------------------------------
        private Funktionsdaten[] daten; public Funktionsdaten[] Daten { get { return daten; } set { daten = value; } }
        //---------------------------------------------------------------------------------
        #region Min/Max Diagramm
        public double MinX()
        {
            double min = double.MaxValue;
            foreach (Funktionsdaten f in daten)
            {
                // Each series contributes its first X value, and a series with no points throws
                // here. For example, series starting at 2 and at -1 give -1.
                min = Math.Min(f.MinX(), min);
            }
            return min;
        }
        public double MaxX()
        {
            double max = double.MinValue;
            foreach (Funktionsdaten f in daten)
            {
                max = Math.Max(f.MaxX(), max);
            }
            return max;
        }
        public double MinY()
        {
            double min = double.MaxValue;
            foreach (Funktionsdaten f in daten)
            {
                // Relies on each series' full scan of Y, so unlike the X bounds the result does
                // not depend on point order.
                min = Math.Min(f.MinY(), min);
            }
            return min;
        }
        public double MaxY()
        {
            double max = double.MinValue;
            foreach (Funktionsdaten f in daten)
            {
                max = Math.Max(f.MaxY(), max);
            }
            return max;
        }
        #endregion
    }
}
