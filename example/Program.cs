/*
 * Shows an account dialog and prints its result, and on OK prints the chosen action and entered
 * fields. It then shows an about dialog with that username and up to two command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace SmartHumanTyper
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // Stays null unless the account dialog returns OK, so a cancelled login reaches the
            // about dialog as null.
            string username = null;
            using (var account = new AccountDialog(null))
            {
                var result = account.ShowDialog();
                Console.WriteLine(result);
                if (result == DialogResult.OK)
                {
                    username = account.Username;
                    Console.WriteLine("ActionKind=" + account.ActionKind);
                    Console.WriteLine("Username=" + account.Username);
                    Console.WriteLine("Password=" + account.Password);
                    Console.WriteLine("Email=" + account.Email);
                    Console.WriteLine("Phone=" + account.Phone);
                }
            }
            // A missing argument is passed as null, so one argument sets only the first of the two
            // values.
            using (var about = new AboutDialog(username, args.Length > 0 ? args[0] : null, args.Length > 1 ? args[1] : null))
            {
                Console.WriteLine(about.ShowDialog());
            }
        }
    }
}
