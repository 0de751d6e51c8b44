/*
 * Tests the two dialogs by showing them, finding controls by their cell in a table layout, setting
 * text and clicking buttons in code, then checking labels and the dialog's properties. The about
 * test covers given values and fallbacks. The account tests cover trimming on both tabs. Send
 * assumes each tab has input boxes in column 1 and its button in column 1, row 4.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartHumanTyper
{
    // One class for all form tests: Mono's Windows Forms is not safe for test classes run in parallel.
    public class DialogTests
    {
        [Fact]
        public void AboutBoxShowsValuesOrFallbacksAndClosesWithOk()
        {
            using (var about = new AboutDialog("alice", "专业版", "2027-01-01"))
            {
                about.Show();
                // Value labels are read from rows 2 to 4 of column 0 in the form's first control.
                var layout = (TableLayoutPanel)about.Controls[0];
                Assert.Equal("用户：alice", layout.GetControlFromPosition(0, 2).Text);
                Assert.Equal("授权：专业版", layout.GetControlFromPosition(0, 3).Text);
                Assert.Equal("到期：2027-01-01", layout.GetControlFromPosition(0, 4).Text);

                // The OK button sits in row 5 and must end inside the layout's client area, so it
                // is not cut off.
                var ok = (Button)layout.GetControlFromPosition(0, 5);
                Assert.Equal(28, ok.Height);
                Assert.True(ok.Bottom <= layout.ClientSize.Height);
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, about.DialogResult);
            }
            // Null, empty and whitespace-only values all get the same fallback texts, so blank
            // counts as missing.
            using (var about = new AboutDialog(null, "", " \t"))
            {
                var layout = (TableLayoutPanel)about.Controls[0];
                Assert.Equal("用户：游客", layout.GetControlFromPosition(0, 2).Text);
                Assert.Equal("授权：免费版", layout.GetControlFromPosition(0, 3).Text);
                Assert.Equal("到期：永久", layout.GetControlFromPosition(0, 4).Text);
            }
        }

        [Fact]
        public void LoginTrimsAccountAndKeepsPasswordAsTyped()
        {
            using (var dialog = new AccountDialog(null))
            {
                // Page 0 is the login tab, and only its first two rows are filled.
                Send(dialog, 0, "  alice  ", " p w ");

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(AccountActionKind.Login, dialog.ActionKind);
                Assert.Equal("alice", dialog.Username);
                // The account name is trimmed, but the password keeps its inner and outer spaces.
                Assert.Equal(" p w ", dialog.Password);
            }
        }

        [Fact]
        public void RegisterTrimsFieldsAndGivesBlankOptionalsAsEmpty()
        {
            using (var dialog = new AccountDialog(null))
            {
                // All four register rows are filled, and each value except the password is
                // trimmed.
                Send(dialog, 1, " bob ", " secret ", " bob@example.com ", " 13800000000 ");

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(AccountActionKind.Register, dialog.ActionKind);
                Assert.Equal("bob", dialog.Username);
                Assert.Equal(" secret ", dialog.Password);
                Assert.Equal("bob@example.com", dialog.Email);
                Assert.Equal("13800000000", dialog.Phone);
            }
            using (var dialog = new AccountDialog(null))
            {
                // Only the name is set, and the untouched email and phone boxes come back as empty
                // strings.
                Send(dialog, 1, "carol");

                Assert.Equal("", dialog.Email);
                Assert.Equal("", dialog.Phone);
            }
        }

        // Shows the dialog, selects the tab so that its button can be clicked, fills the tab's boxes
        // from the top and clicks the button.
        private static void Send(AccountDialog dialog, int page, params string[] fields)
        {
            dialog.Show();
            var tabs = dialog.Controls.OfType<TabControl>().Single();
            tabs.SelectedIndex = page;
            // The tab page's first control is taken as its table layout.
            var layout = (TableLayoutPanel)tabs.TabPages[page].Controls[0];
            // Fields fill rows from 0, so more than four would write into row 4, where the button
            // sits.
            for (var row = 0; row < fields.Length; row++)
            {
                layout.GetControlFromPosition(1, row).Text = fields[row];
            }
            ((Button)layout.GetControlFromPosition(1, 4)).PerformClick();
        }
    }
}
