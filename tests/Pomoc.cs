using System;
using System.Reflection;
using System.Windows.Forms;

namespace tests
{
    /// <summary>
    /// Clicks and finds the window's controls the way a mouse would reach them.
    /// </summary>
    static class Pomoc
    {
        public static Control Znajdz(Form okno, string nazwa)
        {
            return okno.Controls.Find(nazwa, true)[0];
        }

        public static void Klik(Form okno, string nazwa)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Znajdz(okno, nazwa), new object[] { EventArgs.Empty });
        }
    }
}
