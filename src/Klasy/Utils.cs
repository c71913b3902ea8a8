/*
 * Gathers version numbers and environment details for the launcher. ZwrocNrWersjiProgramuPHP cuts
 * a program's version and build out of an HTML table. It returns a comparison form and also stores
 * a display form in the matching *_wersja_ralsavel field of Globals. PobierzWersjeProgramu reads
 * the installed version from the program's admin_init.ini or, failing that, from the executable's
 * file version. For most programs both methods build the same major-minor-dot-build layout.
 * HasConnection, ZwrocSciezkeDoCommonFiles with GetOSArchitecture, and PrzetworzDate are separate
 * helpers that share no state.
 */
using System;
using System.Collections;
using System.Net;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace launcher_SyvafenRALSAVEL.Klasy
{
    public class Utils
    {
        /// <summary>
        /// Finds the program's block in the page, then takes the text between
        /// 'Version&lt;/TD&gt;&lt;TD&gt;' and the next
        /// '&lt;/TD&gt;&lt;/TR&gt;&lt;TR&gt;&lt;TD&gt;Build', and between
        /// '&lt;TD&gt;Build&lt;/TD&gt;&lt;TD&gt;' and
        /// '&lt;/TD&gt;&lt;/TR&gt;&lt;TR&gt;&lt;TD&gt;Date'. Each search starts from the previous
        /// hit, so both values come from the first rows after the program name.
        /// </summary>
        public static string ZwrocNrWersjiProgramuPHP(string html, string program, string program2)
        {
            // Stays empty when any search or cut throws. Examples: a marker is absent (IndexOf
            // returns -1 and the next call using that start index throws), or a version is too
            // short to reshape.
            string result = "";
            try
            {
                int program_start = 0;
                int build_start = 0;
                int build_end = 0;
                int wersja_start = 0;
                int wersja_end = 0;
                string wersja = "";
                string build = "";

                try
                {
                    // program2 is used where the page names it, else program; the catch is
                    // reached only when html or program2 is null.
                    program_start = html.IndexOf(program2);
                    if (program_start == -1)
                    {
                        program_start = html.IndexOf(program);
                    }
                    else
                    {
                        // From here on program holds the name actually found, so the format and
                        // Globals branches below test that name.
                        program = program2;
                    }
                }
                catch
                {
                    program_start = html.IndexOf(program);
                }

                // When neither name is on the page, program_start is -1 and this IndexOf throws,
                // so the result stays empty.
                wersja_start = html.IndexOf("Version</TD><TD>", program_start);
                wersja_end = html.IndexOf("</TD></TR><TR><TD>Build", wersja_start);

                // Długość wyciętego tekstu to dopasowanie długości wyrażenia "Version</TD><TD>", np. od [16:].
                wersja = html.Substring((wersja_start + 16), (wersja_end - wersja_start) - 16);

                build_start = html.IndexOf("<TD>Build</TD><TD>", wersja_end);
                build_end = html.IndexOf("</TD></TR><TR><TD>Date", build_start);
                // 18 is the length of '<TD>Build</TD><TD>', so the cut starts right after that
                // marker.
                build = html.Substring((build_start + 18), (build_end - build_start) - 18);

                // Only line breaks in the version are removed; the build keeps its whitespace and
                // is trimmed only when stored.
                wersja = wersja.Replace(Environment.NewLine, string.Empty);

                // These programs return the version text as it is; all others are reshaped below.
                if (("WF-Fakturka" == program) || ("WF-Mag Mobile 2" == program) || ("WF-MagMobile2" == program) || ("RALSAVEL Mobile" == program) || ("RALSAVEL Fakturka" == program))
                {
                    result = wersja;
                }
                else
                {
                    // Drops the character at index 2, keeps indexes 3 to 5 and appends the build,
                    // so version '12.345' with build '6789' gives '12345.6789'. A version shorter
                    // than 6 characters throws here, and the method returns an empty string.
                    result = wersja.Substring(0, 2) + wersja.Substring(3, 3) + "." + build;
                }
                // Separately from result, stores a display form in Globals. These branches run
                // whichever format was chosen above, and a name matching none of them stores
                // nothing.
                if (("WF-Analizy" == program) || ("RALSAVEL Analizy" == program))
                {
                    Globals.analizy_wersja_ralsavel = wersja.Trim();
                    if (!String.IsNullOrEmpty(build.Trim()))
                    {
                        Globals.analizy_wersja_ralsavel = Globals.analizy_wersja_ralsavel + " w. " + build.Trim();
                    }
                }
                else if (("WF-bEST dla Windows" == program) || ("RALSAVEL Best" == program))
                {
                    Globals.best_wersja_ralsavel = wersja.Trim();
                    if (!String.IsNullOrEmpty(build.Trim()))
                    {
                        Globals.best_wersja_ralsavel = Globals.best_wersja_ralsavel + " w. " + build.Trim();
                    }
                }
                else if (("WF-FaKir dla Windows" == program) || ("RALSAVEL Fakir" == program))
                {
                    Globals.fakir_wersja_ralsavel = wersja.Trim();
                    if (!String.IsNullOrEmpty(build.Trim()))
                    {
                        Globals.fakir_wersja_ralsavel = Globals.fakir_wersja_ralsavel + " w. " + build.Trim();
                    }
                }
                else if (("WF-Fakturka" == program) || ("RALSAVEL Fakturka" == program))
                {
                    Globals.fakturka_wersja_ralsavel = wersja.Trim();
                }
                else if (("WF-GANG dla Windows" == program) || ("RALSAVEL Gang" == program))
                {
                    Globals.gang_wersja_ralsavel = wersja.Trim();
                    if (!String.IsNullOrEmpty(build.Trim()))
                    {
                        Globals.gang_wersja_ralsavel = Globals.gang_wersja_ralsavel + " w. " + build.Trim();
                    }
                }
                else if (("WF-KaPeR dla Windows" == program) || ("RALSAVEL Kaper" == program))
                {
                    Globals.kaper_wersja_ralsavel = wersja.Trim();
                    if (!String.IsNullOrEmpty(build.Trim()))
                    {
                        Globals.kaper_wersja_ralsavel = Globals.kaper_wersja_ralsavel + " w. " + build.Trim();
                    }
                }
                else if (("WF-Mag dla Windows" == program) || ("RALSAVEL Mag" == program))
                {
                    Globals.mag_wersja_ralsavel = wersja.Trim();
                    if (!String.IsNullOrEmpty(build.Trim()))
                    {
                        Globals.mag_wersja_ralsavel = Globals.mag_wersja_ralsavel + " w. " + build.Trim();
                    }
                }
                else if (("WF-Mag Mobile 2" == program) || ("RALSAVEL Mobile" == program))
                {
                    Globals.mag_mobile_wersja_ralsavel = wersja.Trim();
                }
                else if (("WF-Aukcje" == program) || ("RALSAVEL Aukcje" == program))
                {
                    Globals.aukcje_wersja_ralsavel = wersja.Trim();
                    if (!String.IsNullOrEmpty(build.Trim()))
                    {
                        Globals.aukcje_wersja_ralsavel = Globals.aukcje_wersja_ralsavel + " w. " + build.Trim();
                    }
                }

                return result;

            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Treats a successful DNS lookup of one host name as being online. No connection to the
        /// host is opened, and any exception, such as a failed resolution, gives false.
        /// </summary>
        public static bool HasConnection()
        {
            try
            {
                Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Walks every environment variable and keeps CommonProgramFiles(x86) when
        /// GetOSArchitecture reports 64, else CommonProgramFiles. The key match is case-sensitive,
        /// and an absent variable leaves an empty string.
        /// </summary>
        public static string ZwrocSciezkeDoCommonFiles()
        {
            string result = "";

            IDictionary environmentVariables = Environment.GetEnvironmentVariables();

            foreach (DictionaryEntry de in environmentVariables)
            {
                // Evaluated once per variable, though the answer cannot change during the loop.
                if (GetOSArchitecture() == 64)
                {
                    if (de.Key.ToString() == "CommonProgramFiles(x86)")
                    {
                        result = de.Value.ToString();
                    }
                }
                else
                {
                    if (de.Key.ToString() == "CommonProgramFiles")
                    {
                        result = de.Value.ToString();
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Anything other than x86 counts as 64-bit, but a missing variable counts as 32-bit; the
        /// comparison ignores case.
        /// </summary>
        public static int GetOSArchitecture()
        {
            string architecture = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // Only the first three characters are compared, so 'x86' gives 32 while 'AMD64' or
            // 'ARM64' give 64.
            if (!String.IsNullOrEmpty(architecture) && String.Compare(architecture, 0, "x86", 0, 3, true) != 0)
            {
                return 64;
            }
            return 32;
        }

        /// <summary>
        /// Reads fixed positions of a 'ddd, dd MMM yyyy' layout: the day from index 5, the English
        /// month abbreviation from 8 and the year from 12. It returns 'day Polish-month year'.
        /// Input shorter than 16 characters throws, since nothing is caught.
        /// </summary>
        public static string PrzetworzDate(string data)
        {
            string day = data.Substring(5, 2);
            string month_eng = data.Substring(8, 3);
            string year = data.Substring(12, 4);

            // An abbreviation matching none of the branches below leaves this default month.
            String month_pl = "Styczeń";
            if (month_eng == "Jan") // Jan,
            {
                month_pl = "Styczeń";
            }
            else if (month_eng == "Feb") // Feb, 
            {
                month_pl = "Luty";
            }
            else if (month_eng == "Mar") // Mar,
            {
                month_pl = "Marzec";
            }
            else if (month_eng == "Apr") // Apr, 
            {
                month_pl = "Kwiecień";
            }
            else if (month_eng == "May") // May,
            {
                month_pl = "Maj";
            }
            else if (month_eng == "Jun") // Jun, 
            {
                month_pl = "Czerwiec";
            }
            else if (month_eng == "Jul") // Jul,
            {
                month_pl = "Lipiec";
            }
            else if (month_eng == "Aug") // Aug,
            {
                month_pl = "Sierpień";
            }
            else if (month_eng == "Sep") // Sep, 
            {
                month_pl = "Wrzesień";
            }
            else if (month_eng == "Oct") // Oct,
            {
                month_pl = "Październik";
            }
            else if (month_eng == "Nov") // Nov, 
            {
                month_pl = "Listopad";
            }
            else if (month_eng == "Dec") // Dec,
            {
                month_pl = "Grudzień";
            }

            return day + " " + month_pl + " " + year;
        }

        public static string PobierzWersjeProgramu(string path, string nazwaProgramu)
        {
            string inipath = "";
            string exepath = "";
            if (nazwaProgramu == "WF-KaPeR dla Windows" || nazwaProgramu == "WF-KaPeR" || nazwaProgramu == "RALSAVEL Kaper")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"wfkaper.exe";
            }
            else if (nazwaProgramu == "WF-FaKir dla Windows" || nazwaProgramu == "WF-FaKir" || nazwaProgramu == "RALSAVEL Fakir")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"wffakir.exe";
            }
            else if (nazwaProgramu == "WF-GANG dla Windows" || nazwaProgramu == "WF-GANG" || nazwaProgramu == "RALSAVEL Gang")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"wfgang.exe";
            }
            else if (nazwaProgramu == "WF-Mag Mobile 2" || nazwaProgramu == "WF-MagMobile2" || nazwaProgramu == "RALSAVEL Mobile")
            {
                inipath = path + @"Konsola\admin_init.ini";
                exepath = path + @"Konsola zarządzająca\ERPLite.exe";
                // The console executable is preferred. Otherwise the Windows client path is taken
                // without checking that it exists, since File.Exists below covers that.
                if (!File.Exists(exepath))
                {
                    exepath = path + @"Mobile 2 dla Windows\WF-Mag Mobile 2.exe";
                }
            }
            else if (nazwaProgramu == "WF-Fakturka")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"WFFakturka.exe";
            }
            else if (nazwaProgramu == "RALSAVEL Fakturka")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"Fakturka.exe";
            }
            else if (nazwaProgramu == "WF-Mag dla Windows" || nazwaProgramu == "WF-Mag" || nazwaProgramu == "RALSAVEL Mag")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"wfmag.exe";
            }
            else if (nazwaProgramu == "WF-Analizy" || nazwaProgramu == "RALSAVEL Analizy")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"wfanalizy.exe";
            }
            else if (nazwaProgramu == "WF-bEST dla Windows" || nazwaProgramu == "WF-bEST" || nazwaProgramu == "RALSAVEL Best")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"wfbest.exe";
            }
            else if (nazwaProgramu == "WF-Aukcje" || nazwaProgramu == "WF-Aukcje" || nazwaProgramu == "RALSAVEL Aukcje")
            {
                inipath = path + @"admin_init.ini";
                exepath = path + @"wfaukcje.exe";
            }

            string nrWersji = "";
            string ProgVer = "";
            string Build = "";
            if (File.Exists(inipath))
            {
                string linia;
                StreamReader str = new StreamReader(inipath);
                while ((linia = str.ReadLine()) != null)
                {
                    if (linia != "")
                    {
                        // Matches the key anywhere in the line, ignoring case, but cuts a fixed 8
                        // (or 6) characters, so it assumes the key starts the line:
                        // 'ProgVer=12.345' gives '12.345'. A later matching line overwrites an
                        // earlier one.
                        if (linia.ToUpper().IndexOf("PROGVER=") != -1)
                        {
                            ProgVer = linia.Substring(8);
                        }
                        if (linia.ToUpper().IndexOf("BUILD=") != -1)
                        {
                            Build = linia.Substring(6);
                        }
                    }
                }
                str.Close();
                // These programs, and a ProgVer too short to reformat or missing from the file,
                // report ProgVer as written; the rest are reformatted like the online version so
                // both can be compared.
                if (nazwaProgramu == "WF-Mag Mobile 2" || nazwaProgramu == "RALSAVEL Mobile" || nazwaProgramu == "RALSAVEL Fakturka" || nazwaProgramu == "WF-Fakturka" || ProgVer.Length < 6)
                {
                    nrWersji = ProgVer;
                }
                else
                {
                    // Same reshaping as ZwrocNrWersjiProgramuPHP: ProgVer '12.345' with Build
                    // '6789' gives '12345.6789'. A missing Build line leaves a trailing dot, as in
                    // '12345.'.
                    nrWersji = ProgVer.Substring(0, 2) + ProgVer.Substring(3, 3) + "." + Build;
                }
            }
            else if (File.Exists(exepath))
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(exepath);
                nrWersji = fvi.FileMajorPart.ToString() + "." + fvi.FileMinorPart.ToString() + "." + fvi.FileBuildPart.ToString() + "." + fvi.FilePrivatePart.ToString();
            }
            else
            {
                nrWersji = "0.0.0.0";
            }
            return nrWersji;
        }
    } /* END_OF_Utils */
} /* END OF NAMESPACE */
