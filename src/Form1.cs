// RALSAVEL START

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using launcher_SyvafenRALSAVEL.Klasy;
using launcher_SyvafenRALSAVEL.Properties;

namespace launcher_SyvafenRALSAVEL
{
    /// <summary>
    /// The launcher's main window: a borderless form with its own close and minimize buttons and
    /// one tile for each program that Globals names.
    /// </summary>
    public partial class Form1 : Form
    {
        // Klucz programu w Globals (kaper, button_kaper_enabled, kaper_wersja...) i przedrostek jego obrazów.
        private static readonly string[,] kafelki =
        {
            { "kaper", "Kp" }, { "fakir", "Fk" }, { "gang", "Gn" }, { "mag_mobile", "Mb" }, { "fakturka", "Fr" },
            { "mag", "Mg" }, { "analizy", "Al" }, { "best", "Bs" }, { "aukcje", "Ak" }, { "abStore", "BC" }
        };

        public Form1()
        {
            InitializeComponent();
            for (int i = 0; i < kafelki.GetLength(0); i++)
            {
                int nr = i;
                string program = kafelki[i, 0];
                PictureBox kafelek = new PictureBox { Name = "kafelek_" + program, Location = new Point(20 + (i % 5) * 195, 80 + (i / 5) * 185), Size = new Size(170, 100), BackColor = Color.Transparent, Cursor = Cursors.Hand };
                kafelek.Click += (s, e) => Kafelek_Click(program);
                kafelek.MouseEnter += (s, e) => kafelek.Image = ObrazKafelka(nr, true);
                kafelek.MouseLeave += (s, e) => kafelek.Image = ObrazKafelka(nr, false);
                Controls.Add(kafelek);
                Controls.Add(new Label { Name = "opis_" + program, Location = new Point(kafelek.Left, kafelek.Bottom + 2), Size = new Size(170, 45), BackColor = Color.Transparent });
            }
        }

        /// <summary>
        /// Reads the admin file, then the installed version of every listed program; a program is
        /// installed when its version is not "0.0.0.0".
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            WczytajPlikAdmina();
            Globals.button_abStore_enabled = true;
            for (int i = 0; i < kafelki.GetLength(0) - 1; i++)
            {
                string program = kafelki[i, 0];
                Klasy.Program zainstalowany = ZnajdzProgram(program);
                string wersja = zainstalowany == null ? "" : Utils.PobierzWersjeProgramu(zainstalowany.Sciezka, zainstalowany.Nazwa);
                UstawPole(program + "_wersja", wersja);
                UstawPole("button_" + program + "_enabled", wersja != "" && wersja != "0.0.0.0");
            }
            OdswiezKafelki();
        }

        /// <summary>
        /// Without the admin file listaProgramow stays null and no program is listed.
        /// </summary>
        private void WczytajPlikAdmina()
        {
            string plik = Path.Combine(Application.StartupPath, Globals.configFileName);
            Globals.Programs.Clear();
            Globals.listaProgramow = null;
            if (File.Exists(plik))
            {
                XElement admin = XDocument.Load(plik).Root;
                Globals.listaProgramow = admin.Elements("Program").ToList();
                foreach (XElement program in Globals.listaProgramow)
                {
                    Globals.Programs.Add(new Klasy.Program { Nazwa = (string)program.Attribute("nazwa"), Sciezka = (string)program.Attribute("sciezka") });
                }
            }
        }

        private void OdswiezKafelki()
        {
            for (int i = 0; i < kafelki.GetLength(0); i++)
            {
                string program = kafelki[i, 0];
                ((PictureBox)Controls["kafelek_" + program]).Image = ObrazKafelka(i, false);
                string opis = (string)Pole(program);
                if (program != "abStore")
                {
                    opis += "\nZainstalowana: " + ((bool)Pole("button_" + program + "_enabled") ? Pole(program + "_wersja") : "brak");
                }
                Controls["opis_" + program].Text = opis;
            }
        }

        private Image ObrazKafelka(int nr, bool najechany)
        {
            string nazwa = kafelki[nr, 1] + ((bool)Pole("button_" + kafelki[nr, 0] + "_enabled") ? "_Normal" : "_inactive") + (najechany ? "_hover" : "");
            return (Image)Resources.ResourceManager.GetObject(nazwa == "BC_Normal" ? "B2C_Normal" : nazwa);
        }

        /// <summary>
        /// Starts an installed program: its EXE, else its fallback (zastepczy), else their EXE2
        /// forms; the abStore tile opens the shop in the default browser.
        /// </summary>
        private void Kafelek_Click(string program)
        {
            if (!(bool)Pole("button_" + program + "_enabled"))
            {
                return;
            }
            if (program == "abStore")
            {
                try
                {
                    Process.Start(Globals.AbstoreUrl);
                }
                catch (Win32Exception)
                {
                    // Mono na Linuksie nie przekazuje adresu przeglądarce, więc woła xdg-open wprost.
                    Process.Start("xdg-open", Globals.AbstoreUrl);
                }
                return;
            }
            string folder = ZnajdzProgram(program).Sciezka;
            string plik = new[] { "EXE", "_zastepczyEXE", "EXE2", "_zastepczyEXE2" }.Select(s => (string)Pole(program + s)).Where(s => s != null).Select(s => folder + s).FirstOrDefault(File.Exists);
            if (plik != null)
            {
                Process.Start(plik);
            }
        }

        private static Klasy.Program ZnajdzProgram(string program)
        {
            return Globals.Programs.FirstOrDefault(p => p.Nazwa == (string)Pole(program));
        }

        // Pola Globals nazwane według klucza programu; null, gdy program nie ma takiego pola.
        private static object Pole(string nazwa)
        {
            FieldInfo pole = typeof(Globals).GetField(nazwa);
            return pole == null ? null : pole.GetValue(null);
        }

        private static void UstawPole(string nazwa, object wartosc)
        {
            typeof(Globals).GetField(nazwa).SetValue(null, wartosc);
        }

        private void zamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void minimalizuj_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void minimalizuj_MouseEnter(object sender, EventArgs e)
        {
            minimalizuj.Image = Resources.minimalizuj_hover;
        }

        private void minimalizuj_MouseLeave(object sender, EventArgs e)
        {
            minimalizuj.Image = Resources.minimalizuj1;
        }
    } /* END_OF_Form1 */
}  /* END_OF_Namespace */
