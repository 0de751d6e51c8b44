/*
 * Displays an information window listing the app title, a version line, and the user, license and
 * expiry values passed by the caller. The constructor builds a single-column table with five label
 * rows followed by an OK button. AddLabel creates each label and places it in its row. A caller
 * that opens the window with ShowDialog gets DialogResult.OK back when the button is used.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SmartHumanTyper
{
    internal class AboutDialog : Form
    {
        public AboutDialog(string userName, string licenseName, string expireTime)
        {
            Text = "关于";
            Font = new Font("Microsoft YaHei UI", 9f);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Width = 320;
            Height = 260;
            Padding = new Padding(16);

            var layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.RowCount = 6;
            layout.ColumnCount = 1;
            // Rows 0 to 4 have fixed heights for the labels; the last row is percent-sized, so it
            // absorbs any leftover height and holds the button.
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 38f));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            Controls.Add(layout);

            AddLabel(layout, "Smart Human Typer", 0, 12f, FontStyle.Bold);
            AddLabel(layout, "版本：V2.1-B + Cloud Commerce", 1, 9f, FontStyle.Regular);
            // A null, empty or whitespace-only argument shows a fixed placeholder word instead, so
            // "  " as userName displays the guest text rather than a blank.
            AddLabel(layout, "用户：" + (string.IsNullOrWhiteSpace(userName) ? "游客" : userName), 2, 9f, FontStyle.Regular);
            AddLabel(layout, "授权：" + (string.IsNullOrWhiteSpace(licenseName) ? "免费版" : licenseName), 3, 9f, FontStyle.Regular);
            AddLabel(layout, "到期：" + (string.IsNullOrWhiteSpace(expireTime) ? "永久" : expireTime), 4, 9f, FontStyle.Regular);

            var ok = new Button();
            ok.Text = "确定";
            ok.Width = 82;
            ok.Height = 28;
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The button's DialogResult closes the dialog with OK, and AcceptButton makes Enter do
            // the same.
            ok.DialogResult = DialogResult.OK;
            layout.Controls.Add(ok, 0, 5);
            AcceptButton = ok;
        }

        private void AddLabel(TableLayoutPanel layout, string text, int row, float size, FontStyle style)
        {
            var label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Text = text;
            // Builds on the form's Font family, so this must run after the constructor has
            // assigned Font.
            label.Font = new Font(Font.FontFamily, size, style);
            layout.Controls.Add(label, 0, row);
        }
    }
}
