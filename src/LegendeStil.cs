/*
 * Plain holder of caption options, with get/set pairs that check nothing, so any alignment or
 * offset is kept as given.
 */
using System;
using System.Drawing;
namespace Shotput
{
    /// <summary>
    /// Caption settings; stored in settings.xml through XmlSettings.Legende.
    /// </summary>
    [Serializable]
    public class LegendeStil
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before it
        /// sets the properties found in the file, so values absent from the file keep these
        /// defaults.
        /// </summary>
        public LegendeStil()
        {
            // The default shows the caption in the top left corner of the plot.
            active = true;
            horizontal = Ausrichtung.TopOrLeft;
            vertikal = Ausrichtung.TopOrLeft;
            spacing = 4;
            // The offset counts from the edges the two alignments name; with both TopOrLeft a test
            // finds the swatch at 40 + X and 30 + Y in the plot.
            location = new Point(10, 0);
        }

        //Eigenschaften ------------------------------------------------------------------------------
        private bool active; public bool Active { get { return active; } set { active = value; } }
        private Ausrichtung horizontal; public Ausrichtung Horizontal { get { return horizontal; } set { horizontal = value; } }
        private Ausrichtung vertikal; public Ausrichtung Vertikal { get { return vertikal; } set { vertikal = value; } }
        private int spacing; public int Spacing { get { return spacing; } set { spacing = value; } }
        private Point location; public Point Location { get { return location; } set { location = value; } }
        //--------------------------------------------------------------------------------------------
    }
}
