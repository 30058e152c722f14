/*
 * Checks sign-in and the main window through Ui, which runs all form work on one UI thread and
 * closes the message boxes it raises, recording their titles.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>The start: sign-in and the main window with its two first screens.</summary>
    public class StartTests
    {
        [Fact]
        public void UnknownUserDoesNotStart()
        {
            Ui.Reset();
            // The failed sign-in's message box is closed by Ui's timer, and its title lands in
            // Dialogs.
            Assert.False(Ui.Run(() => Program.SignIn("nobody")));
            Assert.Contains("错误", Ui.Dialogs);
        }

        [Fact]
        public void MainOpensEditAndList()
        {
            Ui.Reset("cashier");
            var main = Ui.OpenMain();
            // The child forms are read inside Run because they belong to the UI thread.
            var children = Ui.Run(() => main.MdiChildren.Select(f => f.GetType()).ToList());
            Assert.Contains(typeof(FrmEdit), children);
            Assert.Contains(typeof(FrmList), children);
            Assert.Equal("出纳", CurrentUser.Power);
            Ui.Run(() => main.Close());
        }
    }
}
