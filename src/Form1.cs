// RALSAVEL START

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using launcher_SyvafenRALSAVEL.Klasy;
using launcher_SyvafenRALSAVEL.Properties;

namespace launcher_SyvafenRALSAVEL
{
    /// <summary>
    /// The launcher's main window: a borderless form with its own close and minimize buttons and
    /// one tile for each program that Globals names, with its installed and published versions.
    /// </summary>
    public partial class Form1 : Form
    {
        // Adresy strony wersji i kanału newsów z pliku admina.
        private string adresWersji;
        private string adresNewsow;

        // Elementy kanału newsów, pokazywane po trzy na stronie, i przyciski stron.
        private List<XElement> newsy = new List<XElement>();
        private readonly List<PictureBox> przyciskiStron = new List<PictureBox>();

        // Klucz programu w Globals (kaper, button_kaper_enabled, kaper_wersja...) i przedrostek jego
        // obrazów; abStore, który nie ma wersji, stoi na końcu.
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
                Button pobierz = new Button { Name = "pobierz_" + program, Location = new Point(kafelek.Left, kafelek.Bottom + 49), Size = new Size(170, 26), BackgroundImageLayout = ImageLayout.Stretch, Visible = false };
                pobierz.Click += (s, e) => Process.Start(Path.Combine(Utils.ZwrocSciezkeDoCommonFiles(), Globals.smallDownloaderEXE), "\"" + Pole(program) + "\"");
                pobierz.MouseEnter += (s, e) => pobierz.BackgroundImage = pobierz.Text == "Aktualizuj" ? Resources.Universal_Aktualizuj_hover : null;
                pobierz.MouseLeave += (s, e) => pobierz.BackgroundImage = pobierz.Text == "Aktualizuj" ? Resources.Universal_Aktualizuj_hover1 : null;
                Controls.Add(pobierz);
            }
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Name = "news_" + i, Location = new Point(70 + i * 290, 475), Size = new Size(280, 130), BackColor = Color.Transparent });
            }
        }

        /// <summary>
        /// Reads the admin file, then the installed version of every listed program (a program is
        /// installed when its version is not "0.0.0.0"); online, also the published versions.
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
                UstawPole(program + "_wersja_ralsavel", "");
                UstawPole("button_" + program + "_jest_do_pobrania", false);
            }
            OdswiezKafelki();
            bool online = Utils.HasConnection();
            status.Image = online ? Resources.Online : Resources.Offline;
            if (online)
            {
                PrzetworzWersje(Pobierz(adresWersji));
                string kanal = Pobierz(adresNewsow);
                if (kanal != null)
                {
                    PrzetworzNewsy(kanal);
                }
            }
        }

        // Tekst strony albo null, gdy adresu brak lub serwer nie odpowiada.
        private static string Pobierz(string adres)
        {
            try
            {
                using (WebClient klient = new WebClient { Encoding = Encoding.UTF8 })
                {
                    return klient.DownloadString(adres);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes each program's published version from the versions page; one that differs from
        /// the installed version is offered for download, or for update where it is installed.
        /// </summary>
        internal void PrzetworzWersje(string html)
        {
            for (int i = 0; i < kafelki.GetLength(0) - 1; i++)
            {
                string program = kafelki[i, 0];
                string wersja = Utils.ZwrocNrWersjiProgramuPHP(html, (string)Pole(program), (string)Pole(program + "_3"));
                UstawPole("button_" + program + "_jest_do_pobrania", wersja != "" && wersja != (string)Pole(program + "_wersja"));
            }
            OdswiezKafelki();
        }

        /// <summary>
        /// Takes the items of the RSS feed and shows its first page, with one page button a page.
        /// </summary>
        internal void PrzetworzNewsy(string xml)
        {
            newsy = XDocument.Parse(xml).Descendants("item").ToList();
            int stron = (newsy.Count + 2) / 3;
            for (int nr = 1; nr <= stron; nr++)
            {
                int strona = nr;
                PictureBox przycisk = new PictureBox { Name = "strona_" + nr, Location = new Point(500 - stron * 11 + (nr - 1) * 22, 612), Size = new Size(16, 16), BackColor = Color.Transparent, Cursor = Cursors.Hand };
                przycisk.Click += (s, e) => PokazStrone(strona);
                przyciskiStron.Add(przycisk);
                Controls.Add(przycisk);
            }
            PokazStrone(1);
        }

        /// <summary>
        /// Shows the items of one page with their titles, Polish dates and descriptions; a page
        /// before the first or past the last changes nothing.
        /// </summary>
        private void PokazStrone(int strona)
        {
            if (strona < 1 || (strona - 1) * 3 >= newsy.Count)
            {
                return;
            }
            Globals.nr_wyswietlonej_strony = strona;
            Globals.listItemsToShow = newsy.Skip((strona - 1) * 3).Take(3).ToList();
            for (int i = 0; i < 3; i++)
            {
                XElement news = Globals.listItemsToShow.ElementAtOrDefault(i);
                Controls["news_" + i].Text = news == null ? "" : news.Element("title").Value + "\n" + Utils.PrzetworzDate(news.Element("pubDate").Value) + "\n\n" + news.Element("description").Value;
            }
            for (int i = 0; i < przyciskiStron.Count; i++)
            {
                przyciskiStron[i].Image = i + 1 == strona ? Resources.stronicowanie_active_button_filled : Resources.stronicowanie_active_button;
            }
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
                adresWersji = (string)admin.Element("WersjeUrl");
                adresNewsow = (string)admin.Element("NewsUrl");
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
                    bool zainstalowany = (bool)Pole("button_" + program + "_enabled");
                    opis += "\nZainstalowana: " + (zainstalowany ? Pole(program + "_wersja") : "brak") + "\nDostępna: " + Pole(program + "_wersja_ralsavel");
                    Control pobierz = Controls["pobierz_" + program];
                    pobierz.Visible = (bool)Pole("button_" + program + "_jest_do_pobrania");
                    pobierz.Text = zainstalowany ? "Aktualizuj" : "Pobierz";
                    pobierz.BackgroundImage = zainstalowany ? Resources.Universal_Aktualizuj_hover1 : null;
                }
                Controls["opis_" + program].Text = opis;
            }
        }

        private Image ObrazKafelka(int nr, bool najechany)
        {
            string program = kafelki[nr, 0];
            string stan = (bool)Pole("button_" + program + "_enabled") ? (!najechany && (bool)Pole("button_" + program + "_jest_do_pobrania") ? "_Normal_new_version" : "_Normal") : "_inactive";
            string nazwa = kafelki[nr, 1] + stan + (najechany ? "_hover" : "");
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

        private void strzalkaLewo_Click(object sender, EventArgs e)
        {
            PokazStrone(Globals.nr_wyswietlonej_strony - 1);
        }

        private void strzalkaPrawo_Click(object sender, EventArgs e)
        {
            PokazStrone(Globals.nr_wyswietlonej_strony + 1);
        }

        private void strzalkaLewo_MouseEnter(object sender, EventArgs e)
        {
            strzalkaLewo.Image = Resources.news_button_left_hover;
        }

        private void strzalkaLewo_MouseLeave(object sender, EventArgs e)
        {
            strzalkaLewo.Image = Resources.news_button_left_normal;
        }

        private void strzalkaPrawo_MouseEnter(object sender, EventArgs e)
        {
            strzalkaPrawo.Image = Resources.news_button_right_hover;
        }

        private void strzalkaPrawo_MouseLeave(object sender, EventArgs e)
        {
            strzalkaPrawo.Image = Resources.news_button_right_normal;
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
