/*
 * Clicking the close picture on a shown Form1 must close and dispose it. No tests run in parallel.
 */
using launcher_SyvafenRALSAVEL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    public class OknoTests
    {
        [Fact]
        public void PrzyciskZamknijZamykaOkno()
        {
            Form1 okno = new Form1();
            okno.Show();
            Pomoc.Klik(okno, "zamknij");
            Assert.True(okno.IsDisposed);
        }
    }
}
