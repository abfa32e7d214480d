/*
 * Checks the main window in a child process: its title after Load, the About dialog, and the
 * Window menu's arrangement of two open editors followed by Exit. The arrangement checks only
 * compare the two MDI children's positions with each other, so they do not depend on the window
 * size.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ObleTix.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void LoadAddsVerDsecToTheTitle()
        {
            Remote.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                // Show runs Load, which appends "(1.0)" to the program's title.
                Assert.Equal("板信商銀企業付款編輯工具(1.0)", main.Text);
            });
        }

        [Fact]
        public void WindowMenuArrangesTheEditorsAndExitClosesTheProgram()
        {
            Remote.Run(() =>
            {
                frmMain main = PaymentEditorTests.ShowMain();
                Form first = PaymentEditorTests.Open<Form>(main, "mnuMultiPayment");
                Form second = PaymentEditorTests.Open<Form>(main, "mnuBatchTransfer2");

                // Horizontal tiling stacks the editors: same left edge, different tops.
                Ui.Get<ToolStripMenuItem>(main, "mnuHorontal").PerformClick();
                Assert.Equal(first.Left, second.Left);
                Assert.NotEqual(first.Top, second.Top);

                // Vertical tiling puts them side by side: same top, different left edges.
                Ui.Get<ToolStripMenuItem>(main, "mnuVertical").PerformClick();
                Assert.Equal(first.Top, second.Top);
                Assert.NotEqual(first.Left, second.Left);

                // Cascading offsets both coordinates.
                Ui.Get<ToolStripMenuItem>(main, "mnuCascading").PerformClick();
                Assert.NotEqual(first.Top, second.Top);
                Assert.NotEqual(first.Left, second.Left);

                // Exit disposes the main window without any message box, since no Ui.Answer step
                // is there to close one.
                Ui.Get<ToolStripMenuItem>(main, "mnuExit").PerformClick();
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void AboutShowsTheTitleAndVersionAndOkClosesIt()
        {
            Remote.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                string title = null, version = null;
                // The About box is modal, so it is read and closed from an Answer step.
                Ui.Answer(() => Ui.Get<ToolStripMenuItem>(main, "mnuAbout").PerformClick(), about =>
                {
                    title = Ui.Get<Label>(about, "lblTitle").Text;
                    version = Ui.Get<Label>(about, "lblVersion").Text;
                    Ui.Get<Button>(about, "btnOK").PerformClick();
                });
                Assert.Equal(main.Text, title);
                Assert.Equal("版本 1.0.0", version);
                // The label text and the assembly's informational version both read 1.0.0.
                Assert.Equal("1.0.0", typeof(frmAbout).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
            });
        }
    }
}
