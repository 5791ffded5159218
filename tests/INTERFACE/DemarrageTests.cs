/*
 * Opens the configurator's main window with its texts loaded from a language folder, and checks
 * its menu tree and switching to English while it runs. A helper provides the folder, forces
 * French before and after the action, and removes the folder only if it created it. The menus are
 * flattened recursively so that items can be found by name at any depth.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InterfaceConfigurateur;
using Xunit;

namespace Tests.INTERFACE
{
    /// <summary>
    /// Le démarrage de LCC S : la fenêtre que Main ouvre, ses menus, le changement de langue
    /// </summary>
    public class DemarrageTests
    {
        private static IEnumerable<ToolStripItem> Menus(ToolStripItemCollection items)
        {
            // Depth-first, each item comes before its drop-down children, so nested items at any
            // depth are found by name.
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Menus(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
        }

        /// <summary>
        /// Runs action with the program's texts where it reads them, in French: &lt;program folder&gt;\Langues, here the test
        /// runner's folder.
        /// </summary>
        internal static void AvecLesTextes(Action action)
        {
            string langues = Path.Combine(Application.StartupPath, "Langues");
            // The folder is copied only when it is absent, and only then deleted afterwards, so an
            // existing folder is never removed.
            bool copie = !Directory.Exists(langues);
            if (copie)
            {
                Directory.CreateDirectory(langues);
                // The texts are taken from the configurator's Debug build output, found three
                // levels above the test base directory.
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "InterfaceConfigurateur", "bin", "Debug", "Langues")))
                    File.Copy(f, Path.Combine(langues, Path.GetFileName(f)));
            }
            Configuration.SetConfigSetting("Langue", "fr");
            try
            {
                action();
            }
            finally
            {
                // French is restored even if the action fails, because the language setting
                // persists beyond the test.
                Configuration.SetConfigSetting("Langue", "fr");
                if (copie) Directory.Delete(langues, true);
            }
        }

        [Fact]
        public void LaFenetreLccsAfficheSesMenusEtChangeDeLangue()
        {
            AvecLesTextes(() =>
            {
                using (FRM_configuration_PF2013 ecran = new FRM_configuration_PF2013())
                {
                    Assert.StartsWith("LCC S", ecran.Text);
                    List<ToolStripItem> menus = Menus(ecran.MainMenuStrip.Items).ToList();
                    ToolStripItem commandes = menus.First(m => m.Name == "commandesToolStripMenuItem");
                    Assert.Equal("Commandes", commandes.Text);
                    // Except leaves the expected names not found in the tree, so an empty result
                    // means every one of them exists.
                    Assert.Empty(new[] { "lireConfigurationToolStripMenuItem", "ecrireConfigurationToolStripMenuItem", "chargerConfigurationToolStripMenuItem",
                        "enregistrerConfigurationToolStripMenuItem", "communicationToolStripMenuItem", "langueToolStripMenuItem", "aProposToolStripMenuItem",
                        "bootloaderToolStripMenuItem" }.Except(menus.Select(m => m.Name)));

                    menus.First(m => m.Name == "englishToolStripMenuItem").PerformClick();

                    // Clicking English must change the text of an item that already exists and
                    // save the setting as "en".
                    Assert.Equal("Commands", commandes.Text);
                    Assert.Equal("en", Configuration.GetConfigSetting("Langue"));
                }
            });
        }
    }
}
