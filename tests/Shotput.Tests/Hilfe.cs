/*
 * Helpers that drive the main form in-process for the tests. A test first gets a fresh temporary
 * working directory, then starts the form with a Windows Forms synchronization context so the
 * BackgroundWorker's callbacks come back to the test thread. Private controls and fields are
 * reached by reflection up the type hierarchy, and events are raised through protected On methods.
 * Waits pump the message loop until a condition holds, and a timer answers dialogs while the call
 * that opened them blocks. Test parallelization is off for the assembly because these helpers
 * change process-wide state such as the current directory.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shotput.Tests
{
    /// <summary>
    /// Starts Hauptformular as Program does, in a new working directory, and reaches the members
    /// and handlers that InitializeComponent wires.
    /// </summary>
    internal static class Hilfe
    {
        /// <summary>
        /// Each call creates a uniquely named directory under the temp path and makes it the
        /// process's current directory, so relative paths resolve there.
        /// </summary>
        public static string NeuerOrdner()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "shotput-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            Environment.CurrentDirectory = ordner;
            return ordner;
        }

        public static Hauptformular Starte()
        {
            // The BackgroundWorker reports back through the context of the thread that starts it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Hauptformular f = new Hauptformular();
            f.Show();
            // DoEvents handles the messages queued by Show before the form is returned.
            Application.DoEvents();
            return f;
        }

        public static T Feld<T>(object o, string name)
        {
            // Walks the base types because GetField with NonPublic does not return private fields
            // declared in a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                {
                    return (T)fi.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Rufe(object o, string name, params object[] args)
        {
            // Matches by name alone on the object's own type, so the name must not be overloaded.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Raises an event of a control through its protected On method, as a user's action does.
        /// </summary>
        public static void Loese(Control c, string ereignis, EventArgs e)
        {
            MethodInfo mi = null;
            // Matches the parameter type exactly, so e must have the precise EventArgs type of the
            // On method; if no type in the chain declares it, t becomes null and the loop throws.
            for (Type t = c.GetType(); mi == null; t = t.BaseType)
            {
                mi = t.GetMethod("On" + ereignis, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null);
            }
            mi.Invoke(c, new object[] { e });
        }

        public static void KlickeLink(Hauptformular f, string name)
        {
            LinkLabel l = Feld<LinkLabel>(f, name);
            // Only the label's first link is reported as clicked.
            Loese(l, "LinkClicked", new LinkLabelLinkClickedEventArgs(l.Links[0]));
        }

        public static void Warte(Func<bool> bedingung)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 5 ms, pumping messages so posted completions can run, for at most 60
            // seconds; the condition is checked again so a timeout fails the test.
            while (!bedingung() && sw.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(bedingung());
        }

        /// <summary>
        /// "Add new data" with the values in the fields, then waits for the BackgroundWorker.
        /// </summary>
        public static Funktionsdaten Berechne(Hauptformular f)
        {
            Feld<Button>(f, "bGraphAdd").PerformClick();
            WarteAufRechnung(f);
            XmlGraph g = Feld<XmlGraph>(f, "m_Graph");
            return g.Daten[g.Daten.Length - 1];
        }

        public static void WarteAufRechnung(Hauptformular f)
        {
            // IsBusy turns false before RunWorkerCompleted handlers run, so the button's Enabled
            // state is checked as well.
            Warte(() => !Feld<BackgroundWorker>(f, "backgroundWorker").IsBusy && Feld<Button>(f, "bGraphAdd").Enabled);
        }

        public static void Setze(Hauptformular f, string feld, decimal wert)
        {
            // A value outside the control's Minimum to Maximum range throws
            // ArgumentOutOfRangeException.
            Feld<NumericUpDown>(f, feld).Value = wert;
        }

        /// <summary>
        /// Runs aufruf while a timer hands every other open window to antwort; message boxes are
        /// closed.
        /// </summary>
        public static void Antworte(Action<Form> antwort, Action aufruf)
        {
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer())
            {
                t.Interval = 50;
                // Ticks are delivered by whatever message loop is running, including a modal
                // dialog's, so antwort runs while aufruf is still blocked.
                t.Tick += delegate
                {
                    // ToArray copies the list because closing a form changes OpenForms during the
                    // loop.
                    foreach (Form o in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (o is Hauptformular || !o.Visible)
                        {
                            continue;
                        }
                        if (o.GetType().Name == "MessageBoxForm")
                        {
                            o.Close();
                        }
                        else
                        {
                            antwort(o);
                        }
                    }
                };
                t.Start();
                // Disposing the timer when aufruf returns stops any further answers.
                aufruf();
            }
        }

        /// <summary>
        /// Presses a dialog's button: button2 is OK and button1 Cancel in the project's dialogs.
        /// </summary>
        public static void Druecke(Form dialog, string button)
        {
            Feld<Button>(dialog, button).PerformClick();
        }

        /// <summary>
        /// Answers the file dialog of the named button with a path.
        /// </summary>
        public static void WaehleDatei(Hauptformular f, string dialog, string button, string pfad)
        {
            FileDialog fd = Feld<FileDialog>(f, dialog);
            Antworte(o =>
            {
                // Only the dialog's own window, found through its private form field, gets the
                // path; other windows are ignored.
                if (o == Feld<Form>(fd, "form"))
                {
                    Feld<ComboBox>(fd, "fileNameComboBox").Text = pfad;
                    Feld<Button>(fd, "openSaveButton").PerformClick();
                }
            }, () => Feld<Button>(f, button).PerformClick());
        }

        public static int Farbpixel(Image bild, Color farbe)
        {
            // Images that are not Bitmaps throw InvalidCastException here.
            Bitmap bmp = (Bitmap)bild;
            int anzahl = 0;
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    // Comparing ARGB values ignores color names, so Color.Red matches
                    // Color.FromArgb(255, 0, 0).
                    if (bmp.GetPixel(x, y).ToArgb() == farbe.ToArgb())
                    {
                        anzahl++;
                    }
                }
            }
            return anzahl;
        }

        public static byte[] Pixel(Image bild)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Saving as BMP yields the header and raw pixels, so two images compare equal byte
                // for byte only if their size, format and pixels all match.
                bild.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                return ms.ToArray();
            }
        }
    }
}
