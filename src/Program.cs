// RALSAVEL START

using System; // Importuje podstawowe funkcjonalności platformy .NET
using System.Collections.Generic; // Importuje kolekcje ogólne
using System.Linq; // Importuje LINQ
using System.Windows.Forms; // Importuje funkcjonalności do tworzenia interfejsów graficznych
using System.Threading;

namespace launcher_SyvafenRALSAVEL
{
    static class Program
    {
        [STAThread]  // Adnotacja oznaczająca, że aplikacja używa modelu jednowątkowego STA
        static void Main()
        {
            // Receives whether this process created and owns the named mutex; false means another
            // launcher already holds it.
            bool single;
            // Sprawdza, czy istnieje już inna instancja aplikacji (mutex jest obiektem synchronizacji)
            using (new Mutex(true, "RALSAVEL START", out single))
            {
                // A second launch exits silently without showing a window; the using block keeps
                // the mutex held until Application.Run returns.
                if (single)
                {
                    // Both calls must precede the first form; SetCompatibleTextRenderingDefault
                    // throws once any window has been created.
                    Application.EnableVisualStyles(); // Włącza style wizualne w aplikacji (wygląd aplikacji zgodny z aktualnym motywem systemu)
                    Application.SetCompatibleTextRenderingDefault(false); // Ustawia domyślny tryb renderowania tekstu dla kontrolek 
                    Application.Run(new Form1()); // Uruchamia okno główne aplikacji (Form1)
                }
            }
        }
    }
}
