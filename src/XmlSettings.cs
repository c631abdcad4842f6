/*
 * Holds persisted settings: a window size, a drawing appearance with the same fields as
 * Funktionsdaten, a legend style, and five float values named masse, radius, dichte, qfaktor and
 * gfaktor. The constructor gives every field a default. The font is stored as name, size and
 * style, and GetSchrift/SetSchrift convert between those parts and a Font the same way
 * Funktionsdaten does.
 */
using System;
using System.Drawing;
namespace Shotput
{
    [Serializable]
    public class XmlSettings
    {
        public XmlSettings()
        {
            // new Size() is 0 x 0.
            formSize = new Size();

            zeichenDicke = 1;
            schriftname = "Tahoma"; schriftsize = 8; schriftstil = FontStyle.Regular;
            farbe = Color.Black.ToArgb();
            stil = ZeichenStile.Punkt;

            // Legende starts as a fresh LegendeStil instance rather than null.
            legende = new LegendeStil();

            // These five defaults are only stored in this class; nothing shown here reads them.
            masse = 7.235f;
            radius = 6f;
            dichte=1.2041f;
            qfaktor = 0.47f;
            gfaktor = 9.81f;
        }


        //Eigenschaften ------------------------------------------------------------------------------
        private Size formSize; public Size FormSize { get { return formSize; } set { formSize = value; } }
        private float zeichenDicke; public float ZeichenDicke { get { return zeichenDicke; } set { zeichenDicke = value; } }

        private float qfaktor; public float Qfaktor { get { return qfaktor; } set { qfaktor = value; } }
        private float gfaktor; public float Gfaktor { get { return gfaktor; } set { gfaktor = value; } }
        private float dichte; public float Dichte { get { return dichte; } set { dichte = value; } }
        private float radius; public float Radius { get { return radius; } set { radius = value; } }
        private float masse; public float Masse { get { return masse; } set { masse = value; } }

        private string schriftname; public string Schriftname { get { return schriftname; } set { schriftname = value; } }
        private float schriftsize; public float Schriftsize { get { return schriftsize; } set { schriftsize = value; } }
        private FontStyle schriftstil; public FontStyle Schriftstil { get { return schriftstil; } set { schriftstil = value; } }
        private int farbe; public int Farbe { get { return farbe; } set { farbe = value; } }
        private ZeichenStile stil; public ZeichenStile Stil { get { return stil; } set { stil = value; } }
        private LegendeStil legende; public LegendeStil Legende { get { return legende; } set { legende = value; } }
        //--------------------------------------------------------------------------------------------
        //Font
        public Font GetSchrift()
        {
            // Creates a new Font on every call, so the caller owns the object and should dispose
            // it.
            return new Font(schriftname, schriftsize, schriftstil);
        }
        public void SetSchrift(Font f)
        {
            // Only name, size and style are copied; the Font argument is not kept.
            schriftname = f.Name;
            schriftsize = f.Size;
            schriftstil = f.Style;
        }
    }
}
