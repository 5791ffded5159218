using System;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée : le configurateur de postes fixes "LCC S"
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FRM_configuration_PF2013());
        }
    }
}
