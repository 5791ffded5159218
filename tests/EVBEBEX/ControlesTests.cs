/*
 * Checks that the collapsible graphic panel folds down and unfolds by calling its private button
 * handler twice through reflection. The test checks the height after each call, which shows the
 * panel restores the height it had before folding.
 */
using System.Reflection;
using System.Windows.Forms;
using EVBEBEX.Panel;
using Xunit;

namespace Tests.EVBEBEX
{
    public class ControlesTests
    {
        [Fact]
        public void GraphicPanel_se_replie_puis_se_deplie()
        {
            using (Form fenetre = new Form())
            {
                GraphicPanel panneau = new GraphicPanel { Sizable = true, Height = 200, Width = 300 };
                fenetre.Controls.Add(panneau);
                MethodInfo clic = typeof(GraphicPanel).GetMethod("ClickButton", BindingFlags.NonPublic | BindingFlags.Instance);

                // The handler gets the panel as sender and null event arguments. The first call
                // folds the panel to a fixed 32 px.
                clic.Invoke(panneau, new object[] { panneau, null });
                Assert.Equal(32, panneau.Height);
                // The second call must bring back the 200 px set at construction, so the panel
                // keeps its unfolded height while folded.
                clic.Invoke(panneau, new object[] { panneau, null });
                Assert.Equal(200, panneau.Height);
            }
        }
    }
}
