// RALSAVEL START

namespace launcher_SyvafenRALSAVEL.Klasy
{
    /// <summary>
    /// One program from the admin file: its display name as Globals spells it and its install
    /// folder, which ends with a directory separator because Utils appends file names directly.
    /// </summary>
    public class Program
    {
        public string Nazwa;
        public string Sciezka;
    } /* END_OF_Program */
}  /* END_OF_Namespace */
