/*
 * Drives Form1's tile behaviour with admin files, program folders, version files, tile clicks and
 * the abStore browser fallback, then checks the Globals fields, descriptions and images the form
 * sets. Each test creates fresh folders, so the installed state comes only from what the test
 * writes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using launcher_SyvafenRALSAVEL;
using launcher_SyvafenRALSAVEL.Klasy;
using Xunit;

namespace tests
{
    public class KafelkiTests
    {
        [Fact]
        public void PlikAdminaDajeWersjeIStanyKafelkow()
        {
            // Folders for two installed programs; each version file gives a PROGVER and a BUILD
            // line.
            string kaper = Pomoc.Folder();
            string mag = Pomoc.Folder();
            Pomoc.Plik(kaper + "admin_init.ini", "PROGVER=12.40a\nBUILD=15\n");
            Pomoc.Plik(mag + "admin_init.ini", "PROGVER=12.4\nBUILD=3\n");
            // Three programs are listed. GANG gets an empty folder, so it has no version file.
            using (Form okno = Pomoc.OtworzOkno(Globals.kaper, kaper, Globals.gang, Pomoc.Folder(), Globals.mag, mag))
            {
                Assert.Equal(3, Globals.listaProgramow.Count());
                Assert.Equal(new[] { Globals.kaper, Globals.gang, Globals.mag }, Globals.Programs.Select(p => p.Nazwa));
                // KaPeR's PROGVER and BUILD come back joined as 1240a.15, while Mag's 12.4 is kept
                // as written and its BUILD is not shown.
                Assert.Equal("1240a.15", Globals.kaper_wersja);
                Assert.True(Globals.button_kaper_enabled);
                Assert.Equal("0.0.0.0", Globals.gang_wersja);
                Assert.False(Globals.button_gang_enabled);
                Assert.Equal("12.4", Globals.mag_wersja);
                Assert.True(Globals.button_mag_enabled);
                Assert.Contains("1240a.15", Pomoc.Znajdz(okno, "opis_kaper").Text);
                // Enabled tiles show the _Normal image and disabled ones the _inactive image;
                // hovering appends _hover.
                Pomoc.PokazujeObraz("Kp_Normal", okno, "kafelek_kaper");
                Pomoc.PokazujeObraz("Gn_inactive", okno, "kafelek_gang");
                Pomoc.Wywolaj(Pomoc.Znajdz(okno, "kafelek_kaper"), "OnMouseEnter");
                Pomoc.PokazujeObraz("Kp_Normal_hover", okno, "kafelek_kaper");
            }
        }

        [Fact]
        public void BezPlikuAdminaIOfflineKafelkiSaNieaktywneANicNieJestDoPobraniaAniDoCzytania()
        {
            // Without the admin file no program is found. Every tile except abStore, which
            // Form1_Load always enables, is therefore inactive.
            File.Delete(Pomoc.PlikAdmina);
            using (Form1 okno = new Form1())
            {
                okno.Show();
                Assert.Null(Globals.listaProgramow);
                Assert.False(Globals.button_kaper_enabled || Globals.button_fakir_enabled || Globals.button_gang_enabled || Globals.button_mag_mobile_enabled || Globals.button_fakturka_enabled || Globals.button_mag_enabled || Globals.button_analizy_enabled || Globals.button_best_enabled || Globals.button_aukcje_enabled);
                Pomoc.PokazujeObraz("Mg_inactive", okno, "kafelek_mag");
                // abStore's enabled image name, BC_Normal, is mapped to the B2C_Normal resource.
                Pomoc.PokazujeObraz("B2C_Normal", okno, "kafelek_abStore");
                // Expects HasConnection to report no connection in the test environment.
                Pomoc.PokazujeObraz("Offline", okno, "status");
                Assert.False(Pomoc.Znajdz(okno, "pobierz_kaper").Visible);
                // With no news items, PokazStrone returns early for any page, so the label keeps
                // its empty text.
                Pomoc.Klik(okno, "strzalkaPrawo");
                Assert.Equal("", Pomoc.Znajdz(okno, "news_0").Text);
            }
        }

        [Fact]
        public void KlikUruchamiaProgramAMobileJegoZastepczyPlik()
        {
            string kaper = Pomoc.Folder();
            string mobile = Pomoc.Folder();
            Pomoc.Plik(kaper + "admin_init.ini", "PROGVER=12.40a\nBUILD=15\n");
            Pomoc.Plik(mobile + "Konsola/admin_init.ini", "PROGVER=2.1.0\n");
            // KaPeR has both its EXE and its EXE2. Kafelek_Click tries the candidates in order, so
            // only the first is expected to run.
            string sladExe = Pomoc.Skrypt(kaper + Globals.kaperEXE);
            string sladExe2 = Pomoc.Skrypt(kaper + Globals.kaperEXE2);
            // Mobile has both the fallback file and the Konsola file, and only the fallback is
            // expected to start.
            string sladZastepczego = Pomoc.Skrypt(mobile + "Mobile 2 dla Windows/WF-Mag Mobile 2.exe");
            string sladKonsoli = Pomoc.Skrypt(mobile + "Konsola/Konsola.exe");
            using (Form okno = Pomoc.OtworzOkno(Globals.kaper, kaper, Globals.mag_mobile, mobile))
            {
                Pomoc.Klik(okno, "kafelek_kaper");
                Pomoc.Klik(okno, "kafelek_mag_mobile");
                Assert.NotNull(Pomoc.Czekaj(sladExe));
                Assert.NotNull(Pomoc.Czekaj(sladZastepczego));
                Assert.False(File.Exists(sladExe2) || File.Exists(sladKonsoli));
            }
        }

        [Fact]
        public void KafelekAbStoreOtwieraSklepWPrzegladarce()
        {
            string bin = Pomoc.Folder();
            // A fake xdg-open placed first on PATH catches the call that Kafelek_Click makes when
            // Process.Start cannot open the address itself. The colon separator is the Unix form.
            string slad = Pomoc.Skrypt(bin + "xdg-open");
            string path = System.Environment.GetEnvironmentVariable("PATH");
            System.Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (Form okno = Pomoc.OtworzOkno())
                {
                    Pomoc.Klik(okno, "kafelek_abStore");
                    Assert.EndsWith(Globals.AbstoreUrl, Pomoc.Czekaj(slad));
                }
            }
            finally
            {
                // PATH is restored even when an assertion fails, since all tests share the process
                // environment.
                System.Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
