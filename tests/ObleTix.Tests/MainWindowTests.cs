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
                Assert.Equal("板信商銀企業付款編輯工具(1.0)", main.Text);
            });
        }

        [Fact]
        public void AboutShowsTheTitleAndOkClosesIt()
        {
            Remote.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                string title = null;
                Ui.Answer(() => Ui.Get<ToolStripMenuItem>(main, "mnuAbout").PerformClick(), about =>
                {
                    title = Ui.Get<Label>(about, "lblTitle").Text;
                    Ui.Get<Button>(about, "btnOK").PerformClick();
                });
                Assert.Equal(main.Text, title);
            });
        }
    }
}
