/*
 * Helpers that let the tests drive the configurator's forms: reflection reaches private fields and
 * event handlers, and a UI timer captures and closes the message boxes a handler opens.
 * ConfSalvato moves the machine's conf.ini aside for the length of a test and then puts it back.
 * Sensori starts a Python process that serves a named port file in the working folder and returns
 * once it prints its first line; Dispose stops the process and removes that file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share Options and conf.ini, and the ports share the working folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Device_Configurator.Tests
{
    /// <summary>Test helpers: private members, message boxes, the sensors stand-in, conf.ini.</summary>
    static class Aiuto
    {
        public static readonly string Radice = TrovaRadice();

        static string TrovaRadice()
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            // TrimEnd lets a base directory ending in a slash move to its parent instead of
            // returning itself.
            while (!Directory.Exists(Path.Combine(Dir, "stubs")))
                Dir = Path.GetDirectoryName(Dir.TrimEnd('/'));
            return Dir;
        }

        public static T Campo<T>(object Oggetto, string Nome)
        {
            // Only fields declared on the object's own runtime type are found; a private field of
            // a base class is not, and GetField then returns null.
            return (T)Oggetto.GetType().GetField(Nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Oggetto);
        }

        /// <summary>Runs a private event handler and returns the texts of the message boxes it showed, closing each.</summary>
        public static List<string> Clicca(object Form, string Gestore)
        {
            var Testi = new List<string>();
            // A Forms timer ticks on the UI thread, so it still runs while the invoked handler
            // waits inside a modal dialog's message loop.
            var Timer = new System.Windows.Forms.Timer { Interval = 50 };
            Timer.Tick += (s, e) =>
            {
                // The list is copied because closing a form changes Application.OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo Testo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Forms without a private msgbox_text field are skipped, and so are ones no
                    // longer visible.
                    if (Testo != null && f.Visible)
                    {
                        Testi.Add((string)Testo.GetValue(f));
                        f.Close();
                    }
                }
            };
            Timer.Start();
            try
            {
                Form.GetType().GetMethod(Gestore, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Form, new object[] { Form, EventArgs.Empty });
            }
            finally
            {
                // Stopping in finally keeps the timer from closing forms after the handler returns
                // or throws.
                Timer.Stop();
            }
            return Testi;
        }

        /// <summary>The conf.ini path that Form1 builds.</summary>
        public static string FileConf
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CIAS\Device Configurator\conf.ini"; }
        }

        /// <summary>A Form1 shown with a given port and timeout, as after a saved conf.ini.</summary>
        public static Form1 ApriForm1(int ComNum, int Timeout)
        {
            var Form = new Form1();
            Form.Show();
            // Set after Show, so these values replace whatever showing the form put into Options.
            Options.ComNum = ComNum;
            Options.Timeout = Timeout;
            return Form;
        }
    }

    /// <summary>Keeps the machine's conf.ini as it was before the test.</summary>
    public sealed class ConfSalvato : IDisposable
    {
        readonly byte[] Contenuto;

        public ConfSalvato()
        {
            if (File.Exists(Aiuto.FileConf))
            {
                Contenuto = File.ReadAllBytes(Aiuto.FileConf);
                // Deleting the file makes each test start without conf.ini; Dispose writes back
                // the saved bytes or removes a file the test created.
                File.Delete(Aiuto.FileConf);
            }
        }

        public void Dispose()
        {
            if (Contenuto != null)
                File.WriteAllBytes(Aiuto.FileConf, Contenuto);
            else if (File.Exists(Aiuto.FileConf))
                File.Delete(Aiuto.FileConf);
        }
    }

    /// <summary>The sensors stand-in, linked as COM&lt;n&gt; in the working folder.</summary>
    public sealed class Sensori : IDisposable
    {
        public const string Satellite8In = "31542B3C4D5E:10 32542B3C4D5F:11 33542B3C4D60:12 34542B3C4D61:13 " +
                                           "35542B3C4D62:14 36542B3C4D63:15 37542B3C4D64:16 38542B3C4D65:17";
        readonly Process Processo;
        readonly string Nome;
        readonly List<string> Righe = new List<string>();

        public Sensori(int ComNum, string Dispositivi)
        {
            Nome = "COM" + ComNum;
            Processo = Process.Start(new ProcessStartInfo("python3", "-u \"" + Path.Combine(Aiuto.Radice, "stubs", "sensors.py") + "\" " + Nome + " " + Dispositivi)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Environment.CurrentDirectory,
            });
            Processo.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Righe) Righe.Add(e.Data); };
            Processo.BeginOutputReadLine();
            // Waits up to 100 × 50 ms = 5 s for a first line, then continues either way.
            for (int i = 0; i < 100 && Output.Count == 0; i++)
                Thread.Sleep(50);
        }

        /// <summary>The lines the stand-in printed so far.</summary>
        public List<string> Output
        {
            get { lock (Righe) return new List<string>(Righe); }
        }

        public void Dispose()
        {
            if (!Processo.HasExited)
                Processo.Kill();
            Processo.WaitForExit();
            File.Delete(Nome);
        }
    }
}
