/*
 * Collects credentials for either signing in or registering, with one tab for each. Each tab has
 * its own text boxes and a single button. The button's handler records which action was chosen,
 * copies the boxes into the public properties, sets DialogResult.OK and closes the form. The
 * caller then reads ActionKind and the strings. No validation happens here: account names, emails
 * and phones are trimmed, while passwords are kept exactly as typed. If the form is closed any
 * other way, the properties keep their default values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartHumanTyper
{
    internal class AccountDialog : Form
    {
        private readonly TextBox loginAccountBox;
        private readonly TextBox loginPasswordBox;
        private readonly TextBox registerUsernameBox;
        private readonly TextBox registerPasswordBox;
        private readonly TextBox registerEmailBox;
        private readonly TextBox registerPhoneBox;

        /// <summary>
        /// These result properties are written only by the two button handlers. After a login,
        /// Email and Phone stay null, so callers should check ActionKind before reading them.
        /// </summary>
        public AccountActionKind ActionKind { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }
        public string Email { get; private set; }
        public string Phone { get; private set; }

        public AccountDialog(string currentUser)
        {
            Text = "登录/注册";
            Font = new Font("Microsoft YaHei UI", 9f);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Width = 420;
            Height = 300;
            Padding = new Padding(10);

            var tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);

            var loginPage = new TabPage("登录");
            var loginLayout = CreateAccountLayout();
            loginAccountBox = CreateTextBox(false);
            loginPasswordBox = CreateTextBox(true);
            AddAccountField(loginLayout, "用户名/邮箱/手机号", loginAccountBox, 0);
            AddAccountField(loginLayout, "密码", loginPasswordBox, 1);
            AddAccountButton(loginLayout, "登录", delegate
            {
                ActionKind = AccountActionKind.Login;
                Username = loginAccountBox.Text.Trim();
                // The password is not trimmed, so leading or trailing spaces stay part of it,
                // unlike the account name above.
                Password = loginPasswordBox.Text;
                DialogResult = DialogResult.OK;
                Close();
            });
            loginPage.Controls.Add(loginLayout);
            tabs.TabPages.Add(loginPage);

            var registerPage = new TabPage("注册");
            var registerLayout = CreateAccountLayout();
            registerUsernameBox = CreateTextBox(false);
            registerPasswordBox = CreateTextBox(true);
            registerEmailBox = CreateTextBox(false);
            registerPhoneBox = CreateTextBox(false);
            AddAccountField(registerLayout, "用户名", registerUsernameBox, 0);
            AddAccountField(registerLayout, "密码", registerPasswordBox, 1);
            AddAccountField(registerLayout, "邮箱(可选)", registerEmailBox, 2);
            AddAccountField(registerLayout, "手机(可选)", registerPhoneBox, 3);
            // Registration fills all four properties. The optional email and phone become empty
            // strings when left blank, not null.
            AddAccountButton(registerLayout, "注册并登录", delegate
            {
                ActionKind = AccountActionKind.Register;
                Username = registerUsernameBox.Text.Trim();
                Password = registerPasswordBox.Text;
                Email = registerEmailBox.Text.Trim();
                Phone = registerPhoneBox.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            });
            registerPage.Controls.Add(registerLayout);
            tabs.TabPages.Add(registerPage);
        }

        private static TableLayoutPanel CreateAccountLayout()
        {
            var layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.Padding = new Padding(10);
            // Six rows: five fixed 38-pixel rows, then a percent row that takes the remaining
            // height. Row 4 is reserved for the button, so each page has at most four field rows
            // (0 to 3). The login page uses only rows 0, 1 and 4.
            layout.RowCount = 6;
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            for (var index = 0; index < 5; index++)
            {
                layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 38f));
            }
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            return layout;
        }

        private static TextBox CreateTextBox(bool password)
        {
            return new TextBox
            {
                Dock = DockStyle.Fill,
                UseSystemPasswordChar = password,
            };
        }

        private static void AddAccountField(TableLayoutPanel layout, string labelText, TextBox box, int row)
        {
            var label = new Label();
            label.Text = labelText;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleLeft;
            layout.Controls.Add(label, 0, row);
            layout.Controls.Add(box, 1, row);
        }

        private static void AddAccountButton(TableLayoutPanel layout, string text, EventHandler handler)
        {
            var button = new Button();
            button.Text = text;
            button.Width = 110;
            button.Height = 28;
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Click += handler;
            // Every page puts its button in column 1, row 4. A field added at row 4 would compete
            // with the button for the same cell.
            layout.Controls.Add(button, 1, 4);
        }
    }
}
