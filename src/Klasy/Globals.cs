// RALSAVEL START

using System.Collections.Generic;
using System.Xml.Linq;

namespace launcher_SyvafenRALSAVEL.Klasy
{
    /// <summary>
    /// Static store shared across the launcher: fixed program names, executable and INI file names,
    /// plus mutable per-program flags and version strings. Every member is static or const, so all
    /// readers see the same values.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// Refers to the Program type visible from this namespace, not necessarily
        /// launcher_SyvafenRALSAVEL.Program.
        /// </summary>
        public static List<Program> Programs = new List<Program>();
        /// <summary>
        /// No initializer, so this and listItemsToShow stay null until assigned; enumerating them
        /// earlier throws a NullReferenceException.
        /// </summary>
        public static IEnumerable<XElement> listaProgramow;
        public static IEnumerable<XElement> listItemsToShow;
        // Links
        public const string AbstoreUrl = "http://shop.example/";

        // Programs.
        public const string kaper = "WF-KaPeR dla Windows";
        /// <summary>
        /// Utils repeats these strings as literals in its comparisons instead of reading the
        /// constants, so changing a value here alters neither ZwrocNrWersjiProgramuPHP nor
        /// PobierzWersjeProgramu.
        /// </summary>
        public const string fakir = "WF-FaKir dla Windows";
        public const string gang = "WF-GANG dla Windows";
        public const string mag_mobile = "WF-Mag Mobile 2";
        public const string fakturka = "WF-Fakturka";
        public const string mag = "WF-Mag dla Windows";
        public const string analizy = "WF-Analizy";
        public const string best = "WF-bEST dla Windows";
        /// <summary>
        /// Same text as aukcje_2, so a comparison against either name matches the same input.
        /// </summary>
        public const string aukcje = "WF-Aukcje";
        public const string abStore = "abStore";


        // Programs no RALSAVEL.
        public const string kaper_2 = "WF-KaPeR";
        /// <summary>
        /// PobierzWersjeProgramu accepts these short names besides the full ones.
        /// ZwrocNrWersjiProgramuPHP matches WF-Aukcje, which equals the full name, and
        /// WF-MagMobile2 only when choosing its returned format. Fakturka has no short name.
        /// </summary>
        public const string fakir_2 = "WF-FaKir";
        public const string gang_2 = "WF-GANG";
        public const string mag_2 = "WF-Mag";
        public const string best_2 = "WF-bEST";
        public const string mag_mobile_2 = "WF-MagMobile2";
        public const string aukcje_2 = "WF-Aukcje";

        // RALSAVEL Programs.
        public const string analizy_3 = "RALSAVEL Analizy";
        /// <summary>
        /// RALSAVEL-branded names, accepted alongside the WF names by the version lookup in Utils.
        /// </summary>
        public const string kaper_3 = "RALSAVEL Kaper";
        public const string fakir_3 = "RALSAVEL Fakir";
        public const string gang_3 = "RALSAVEL Gang";
        public const string mag_3 = "RALSAVEL Mag";
        public const string best_3 = "RALSAVEL Best";
        public const string mag_mobile_3 = "RALSAVEL Mobile";
        public const string aukcje_3 = "RALSAVEL Aukcje";
        /// <summary>
        /// PobierzWersjeProgramu handles this name apart from WF-Fakturka: it looks for
        /// Fakturka.exe, the value of fakturkaEXE2, instead of WFFakturka.exe.
        /// </summary>
        public const string fakturka_3 = "RALSAVEL Fakturka";

        // AdminXmlFile.
        public const string configFileName = "SyvafenRALSAVELStartAdmin.xml";

        // EXE
        public const string kaperEXE = "wfkaper.exe";
        public const string fakirEXE = "wffakir.exe";
        public const string gangEXE = "wfgang.exe";
        /// <summary>
        /// Paths are relative to the install folder. PobierzWersjeProgramu tries this one first and
        /// falls back to the mag_mobile_zastepczyEXE path when it is missing; either file's version
        /// is read only if no INI is found.
        /// </summary>
        public const string mag_mobileEXE = "Konsola zarządzająca\\ERPLite.exe";
        public const string mag_mobile_zastepczyEXE = "Mobile 2 dla Windows\\WF-Mag Mobile 2.exe";
        public const string fakturkaEXE = "WFFakturka.exe";
        public const string magEXE = "wfmag.exe";
        public const string analizyEXE = "wfanalizy.exe";
        public const string bestEXE = "wfbest.exe";
        public const string smallDownloaderEXE = "SmallDownloader.exe";
        public const string aukcjeEXE = "wfaukcje.exe";

        // EXE no RALSAVEL.
        public const string kaperEXE2 = "kaper.exe";
        /// <summary>
        /// Alternative executable names for installs without RALSAVEL naming.
        /// </summary>
        public const string fakirEXE2 = "fakir.exe";
        public const string gangEXE2 = "gang.exe";
        public const string mag_mobileEXE2 = "Konsola\\Konsola.exe";
        public const string mag_mobile_zastepczyEXE2 = "RALSAVEL Mobile Windows\\Mobile.exe";
        public const string fakturkaEXE2 = "Fakturka.exe";
        public const string magEXE2 = "mag.exe";
        public const string analizyEXE2 = "analizy.exe";
        public const string bestEXE2 = "best.exe";
        public const string aukcjeEXE2 = "aukcje.exe";

        // INI
        public const string kaperINI = "admin_init.ini";
        /// <summary>
        /// Every program reads admin_init.ini in its install folder except Mag Mobile, whose file
        /// sits in the Konsola subfolder. PobierzWersjeProgramu appends these names directly to the
        /// given path, so that path needs a trailing separator.
        /// </summary>
        public const string fakirINI = "admin_init.ini";
        public const string gangINI = "admin_init.ini";
        public const string mag_mobileINI = "Konsola\\admin_init.ini";
        public const string fakturkaINI = "admin_init.ini";
        public const string magINI = "admin_init.ini";
        public const string analizyINI = "admin_init.ini";
        public const string bestINI = "admin_init.ini";
        public const string smallDownloaderINI = "admin_init.ini";
        public const string aukcjeINI = "admin_init.ini";

        // Status buttonów 'Pobierz'.
        public static bool button_kaper_jest_do_pobrania = false;
        /// <summary>
        /// These start false explicitly; the enabled flags below have no initializer but, being
        /// static bool, also start false.
        /// </summary>
        public static bool button_fakir_jest_do_pobrania = false;
        public static bool button_gang_jest_do_pobrania = false;
        public static bool button_mag_mobile_jest_do_pobrania = false;
        public static bool button_fakturka_jest_do_pobrania = false;
        public static bool button_mag_jest_do_pobrania = false;
        public static bool button_analizy_jest_do_pobrania = false;
        public static bool button_best_jest_do_pobrania = false;
        public static bool button_aukcje_jest_do_pobrania = false;
        public static bool button_abStore_jest_do_pobrania = false;

        // Status buttonów programów (włączony/wyłączony).
        public static bool button_kaper_enabled;
        public static bool button_fakir_enabled;
        public static bool button_gang_enabled;
        public static bool button_mag_mobile_enabled;
        public static bool button_fakturka_enabled;
        public static bool button_mag_enabled;
        public static bool button_analizy_enabled;
        public static bool button_best_enabled;
        public static bool button_aukcje_enabled;
        public static bool button_abStore_enabled;

        /// <summary>
        /// Start as empty strings rather than null, so they can be concatenated or compared before
        /// any version is known.
        /// </summary>
        public static string kaper_wersja = "";
        public static string fakir_wersja = "";
        public static string gang_wersja = "";
        public static string mag_mobile_wersja = "";
        public static string fakturka_wersja = "";
        public static string mag_wersja = "";
        public static string analizy_wersja = "";
        public static string best_wersja = "";
        public static string aukcje_wersja = "";

        /// <summary>
        /// ZwrocNrWersjiProgramuPHP fills these with the trimmed online version plus ' w. ' and the
        /// build when the build is non-empty. For example, version 12.345 with build 6789 gives
        /// '12.345 w. 6789'; Fakturka and Mobile get the version alone.
        /// </summary>
        public static string kaper_wersja_ralsavel = "";
        public static string fakir_wersja_ralsavel = "";
        public static string gang_wersja_ralsavel = "";
        public static string mag_mobile_wersja_ralsavel = "";
        public static string fakturka_wersja_ralsavel = "";
        public static string mag_wersja_ralsavel = "";
        public static string analizy_wersja_ralsavel = "";
        public static string best_wersja_ralsavel = "";
        public static string aukcje_wersja_ralsavel = "";

        // Miejsce zarządzania state w programie
        public static int nr_wyswietlonej_strony = 1;

    } /* END_OF_Globals */
}  /* END_OF_Namespace */
