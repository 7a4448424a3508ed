/*
 * Runs the real entry point and closes its window on the first idle tick, checking that Main shows
 * Configure and returns once it is closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Blync.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainOpensConfigureUntilItIsClosed()
        {
            Configure oShownForm = null;
            EventHandler oOnIdle = null;
            oOnIdle = delegate
            {
                // The handler removes itself first so it runs only once; closing the form then
                // ends Application.Run.
                Application.Idle -= oOnIdle;
                oShownForm = Application.OpenForms.OfType<Configure>().Single();
                Assert.True(oShownForm.Visible);
                oShownForm.Close();
            };
            Application.Idle += oOnIdle;

            typeof(Configure).Assembly.EntryPoint.Invoke(null, null);

            Assert.NotNull(oShownForm);
            Assert.True(oShownForm.IsDisposed);
        }
    }
}
