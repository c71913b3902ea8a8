/*
 * Feeds Form1 a seven-item RSS feed and checks paging: three items a page, Polish month names in
 * the dates, the filled button on the current page, and arrows that stop at the first and last
 * page.
 */
using System.Linq;
using launcher_SyvafenRALSAVEL;
using launcher_SyvafenRALSAVEL.Klasy;
using Xunit;

namespace tests
{
    public class NewsTests
    {
        // Seven items, three pages; item n is dated the n-th of December.
        static Form1 OknoZKanalem()
        {
            string kanal = "<rss version=\"2.0\"><channel>";
            for (int n = 1; n <= 7; n++)
            {
                kanal += "<item><title>News " + n + "</title><description>Opis " + n + "</description><pubDate>Mon, 0" + n + " Dec 2026 10:00:00 GMT</pubDate></item>";
            }
            Form1 okno = (Form1)Pomoc.OtworzOkno();
            // A feed of seven items gives (7 + 2) / 3 = 3 page buttons, strona_1 to strona_3.
            okno.PrzetworzNewsy(kanal + "</channel></rss>");
            return okno;
        }

        [Fact]
        public void PierwszaStronaPokazujeTrzyNewsyZPolskimiDatami()
        {
            using (Form1 okno = OknoZKanalem())
            {
                Assert.Equal(1, Globals.nr_wyswietlonej_strony);
                Assert.Equal(new[] { "News 1", "News 2", "News 3" }, Globals.listItemsToShow.Select(i => i.Element("title").Value));
                // Each label joins the title, the converted date, a blank line and the
                // description.
                Assert.Equal("News 1\n01 Grudzień 2026\n\nOpis 1", Pomoc.Znajdz(okno, "news_0").Text);
                Assert.StartsWith("News 3\n03 Grudzień 2026", Pomoc.Znajdz(okno, "news_2").Text);
                Pomoc.PokazujeObraz("stronicowanie-active_button_filled", okno, "strona_1");
                Pomoc.PokazujeObraz("stronicowanie-active_button", okno, "strona_2");
            }
        }

        [Fact]
        public void StrzalkiIPrzyciskiStronNieWychodzaPozaKanal()
        {
            using (Form1 okno = OknoZKanalem())
            {
                // PokazStrone(0) is rejected, so page 1 stays shown.
                Pomoc.Klik(okno, "strzalkaLewo");
                Assert.Equal(1, Globals.nr_wyswietlonej_strony);
                Pomoc.Klik(okno, "strzalkaPrawo");
                Assert.Equal(2, Globals.nr_wyswietlonej_strony);
                Assert.StartsWith("News 4", Pomoc.Znajdz(okno, "news_0").Text);
                Pomoc.Klik(okno, "strona_3");
                // From page 3 the right arrow asks for page 4. Its first index, 9, is past the
                // seven items, so nothing changes.
                Pomoc.Klik(okno, "strzalkaPrawo");
                Assert.Equal(3, Globals.nr_wyswietlonej_strony);
                Assert.StartsWith("News 7", Pomoc.Znajdz(okno, "news_0").Text);
                // Page 3 holds only News 7, and the empty slots get empty text.
                Assert.Equal("", Pomoc.Znajdz(okno, "news_1").Text);
                Pomoc.PokazujeObraz("stronicowanie-active_button_filled", okno, "strona_3");
            }
        }
    }
}
