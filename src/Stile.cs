using System;
using System.Drawing;
namespace Shotput
{
    /// <summary>
    /// Draws the symbol that marks a sample of a curve.
    /// </summary>
    public static class Stile
    {
        /// <summary>
        /// Half the width of a symbol in px; three symbols fit the 32x32 style preview.
        /// </summary>
        private const int GROESSE = 3;

        public static void DrawSymbol(ZeichenStile s, Graphics canvas, Point p, Pen pen)
        {
            Rectangle r = new Rectangle(p.X - GROESSE, p.Y - GROESSE, 2 * GROESSE, 2 * GROESSE);
            switch (s)
            {
                case ZeichenStile.Punkt:
                    canvas.FillEllipse(new SolidBrush(pen.Color), new Rectangle(p.X - 1, p.Y - 1, 2, 2));
                    break;

                case ZeichenStile.Kreis:
                    canvas.DrawEllipse(pen, r);
                    break;

                case ZeichenStile.Diamant:
                    canvas.DrawPolygon(pen, new Point[] { new Point(p.X, r.Top), new Point(r.Right, p.Y), new Point(p.X, r.Bottom), new Point(r.Left, p.Y) });
                    break;

                case ZeichenStile.Rechteck:
                    canvas.DrawRectangle(pen, r);
                    break;

                case ZeichenStile.Dreieck:
                    canvas.DrawPolygon(pen, new Point[] { new Point(p.X, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom) });
                    break;
            }
        }
    }
}
