using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using launcher_SyvafenRALSAVEL.Klasy;
using launcher_SyvafenRALSAVEL.Properties;
using Xunit;

namespace tests
{
    /// <summary>
    /// Lays out admin files, install folders and stand-in executables, and clicks and finds the
    /// window's controls the way a mouse would reach them.
    /// </summary>
    static class Pomoc
    {
        public static string PlikAdmina = Path.Combine(Application.StartupPath, Globals.configFileName);

        public static Control Znajdz(Form okno, string nazwa)
        {
            return okno.Controls.Find(nazwa, true)[0];
        }

        public static void Klik(Form okno, string nazwa)
        {
            Wywolaj(Znajdz(okno, nazwa), "OnClick");
        }

        public static void Wywolaj(Control kontrolka, string zdarzenie)
        {
            typeof(Control).GetMethod(zdarzenie, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { EventArgs.Empty });
        }

        // The placeholders are one colour each, so the middle pixel tells which image a control shows.
        public static void PokazujeObraz(string nazwa, Form okno, string kontrolka)
        {
            Bitmap oczekiwany = (Bitmap)Resources.ResourceManager.GetObject(nazwa);
            Bitmap pokazany = (Bitmap)((PictureBox)Znajdz(okno, kontrolka)).Image;
            Assert.Equal(oczekiwany.GetPixel(oczekiwany.Width / 2, oczekiwany.Height / 2), pokazany.GetPixel(pokazany.Width / 2, pokazany.Height / 2));
        }

        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void Plik(string sciezka, string tresc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sciezka));
            File.WriteAllText(sciezka, tresc);
        }

        /// <summary>
        /// An executable script that writes its name and arguments to the returned file.
        /// </summary>
        public static string Skrypt(string sciezka)
        {
            string slad = sciezka + ".slad";
            Plik(sciezka, "#!/bin/sh\necho \"$0 $*\" > \"" + slad + "\"\n");
            Process.Start("chmod", "+x \"" + sciezka + "\"").WaitForExit();
            return slad;
        }

        public static string Czekaj(string slad)
        {
            for (int i = 0; i < 100 && !File.Exists(slad); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(100);
            return File.Exists(slad) ? File.ReadAllText(slad).Trim() : null;
        }

        /// <summary>
        /// Writes the admin file beside the launcher, one Program element for each pair of
        /// display name and install folder, and opens the window.
        /// </summary>
        public static Form OtworzOkno(params string[] programy)
        {
            string xml = "<Admin>";
            for (int i = 0; i < programy.Length; i += 2)
            {
                xml += "<Program nazwa=\"" + programy[i] + "\" sciezka=\"" + programy[i + 1] + "\" />";
            }
            File.WriteAllText(PlikAdmina, xml + "</Admin>");
            Form okno = new launcher_SyvafenRALSAVEL.Form1();
            okno.Show();
            File.Delete(PlikAdmina);
            return okno;
        }
    }
}
