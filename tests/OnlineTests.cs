/*
 * Feeds Form1 a hand-built versions table instead of a downloaded page. The tests check which
 * programs are offered for download or update, how published versions are written, and what the
 * download button starts.
 */
using System;
using System.Windows.Forms;
using launcher_SyvafenRALSAVEL;
using launcher_SyvafenRALSAVEL.Klasy;
using Xunit;

namespace tests
{
    public class OnlineTests
    {
        /// <summary>
        /// Each table names a program with its version and build. A program may be named by its
        /// plain name or by its _3 form.
        /// </summary>
        static string Wiersz(string program, string wersja, string build)
        {
            return "<TABLE><TR><TD>Program</TD><TD>" + program + "</TD></TR><TR><TD>Version</TD><TD>" + wersja + "</TD></TR><TR><TD>Build</TD><TD>" + build + "</TD></TR><TR><TD>Date</TD><TD>2026-11-02</TD></TR></TABLE>";
        }

        // KaPeR installed at the published version, Mag older than the published one, GANG not installed.
        static Form1 OknoZeStronaWersji()
        {
            string kaper = Pomoc.Folder();
            string mag = Pomoc.Folder();
            Pomoc.Plik(kaper + "admin_init.ini", "PROGVER=12.40a\nBUILD=15\n");
            Pomoc.Plik(mag + "admin_init.ini", "PROGVER=12.30a\nBUILD=10\n");
            // KaPeR matches its published row, Mag's installed 12.30a differs from the published
            // version, and GANG's folder has no version file.
            Form1 okno = (Form1)Pomoc.OtworzOkno(Globals.kaper, kaper, Globals.mag, mag, Globals.gang, Pomoc.Folder());
            okno.PrzetworzWersje(Wiersz(Globals.kaper_3, "12.40a", "15") + Wiersz(Globals.mag, "12.40a", "3") + Wiersz(Globals.gang_3, "12.40a", "7"));
            return okno;
        }

        [Fact]
        public void StronaWersjiDajeWersjeOpublikowaneIPrzyciski()
        {
            using (Form1 okno = OknoZeStronaWersji())
            {
                // The published Mag version is stored in mag_wersja_ralsavel with its build
                // written as w. 3, and it appears in the tile's description.
                Assert.Equal("12.40a w. 3", Globals.mag_wersja_ralsavel);
                Assert.Contains("12.40a w. 3", Pomoc.Znajdz(okno, "opis_mag").Text);
                Assert.False(Globals.button_kaper_jest_do_pobrania);
                Assert.True(Globals.button_mag_jest_do_pobrania);
                Assert.True(Globals.button_gang_jest_do_pobrania);
                Assert.False(Pomoc.Znajdz(okno, "pobierz_kaper").Visible);
                // Installed programs get the Aktualizuj button and programs that are not installed
                // get Pobierz.
                Assert.Equal("Aktualizuj", Pomoc.Znajdz(okno, "pobierz_mag").Text);
                Assert.Equal("Pobierz", Pomoc.Znajdz(okno, "pobierz_gang").Text);
                Assert.True(Pomoc.Znajdz(okno, "pobierz_mag").Visible && Pomoc.Znajdz(okno, "pobierz_gang").Visible);
                // An enabled, downloadable tile that is not hovered selects the
                // _Normal_new_version image.
                Pomoc.PokazujeObraz("Mg_Normal_new_version", okno, "kafelek_mag");
            }
        }

        [Fact]
        public void PobierzUruchamiaSmallDownloaderZNazwaProgramu()
        {
            string commonFiles = Pomoc.Folder();
            string slad = Pomoc.Skrypt(commonFiles + Globals.smallDownloaderEXE);
            // The downloader path is built from the common files folder, which the test points at
            // its own folder.
            Environment.SetEnvironmentVariable("CommonProgramFiles", commonFiles);
            using (Form1 okno = OknoZeStronaWersji())
            {
                Pomoc.Klik(okno, "pobierz_gang");
                // The program's name is passed, quoted, as the downloader's argument.
                Assert.EndsWith(Globals.gang, Pomoc.Czekaj(slad));
            }
        }

        [Fact]
        public void WersjaPodNazwaWFIWersjaMobileBezPrzeformatowania()
        {
            // A KaPeR row is rewritten as 1240a.15. A Mobile version is returned unchanged and is
            // also stored in mag_mobile_wersja_ralsavel.
            Assert.Equal("1240a.15", Utils.ZwrocNrWersjiProgramuPHP(Wiersz(Globals.kaper, "12.40a", "15"), Globals.kaper, Globals.kaper_3));
            Assert.Equal("2.1.0", Utils.ZwrocNrWersjiProgramuPHP(Wiersz(Globals.mag_mobile_3, "2.1.0", ""), Globals.mag_mobile, Globals.mag_mobile_3));
            Assert.Equal("2.1.0", Globals.mag_mobile_wersja_ralsavel);
        }
    }
}
