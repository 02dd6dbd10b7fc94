using System;
using System.Net;
using System.Windows.Forms;

namespace Norrevik.DocumentDeployer.Core
{
    /// <summary>
    /// Asks the user for the credentials the server wants. A login of the form DOMAIN\user is
    /// split into its domain and user name.
    /// </summary>
    public class CredentialsPrompt : Form
    {
        private readonly bool _rememberLogin;
        private readonly TextBox _login = new TextBox();
        private readonly TextBox _password = new TextBox();

        /// <summary>
        /// Raised with the login the user confirmed, when the prompt remembers logins.
        /// </summary>
        public event Action<string> UpdateLogin;

        public CredentialsPrompt(bool rememberLogin, string login)
        {
            _rememberLogin = rememberLogin;
            Text = "Credentials";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(300, 110);
            _login.SetBounds(80, 10, 210, 20);
            _login.Text = login;
            _password.SetBounds(80, 40, 210, 20);
            _password.UseSystemPasswordChar = true;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 75, 75, 25);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 75, 75, 25);
            Controls.AddRange(new Control[] {
                new Label { Text = "Login:", Left = 10, Top = 13, Width = 65 }, _login,
                new Label { Text = "Password:", Left = 10, Top = 43, Width = 65 }, _password, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnClosed(EventArgs e)
        {
            // This is checked on close rather than on the OK click, so confirming with Enter
            // through AcceptButton also counts. The event carries only the login, never the
            // password.
            if (DialogResult == DialogResult.OK && _rememberLogin && UpdateLogin != null)
                UpdateLogin(_login.Text);
            base.OnClosed(e);
        }

        public NetworkCredential GetCredentials()
        {
            return GetCredentials(_login.Text, _password.Text);
        }

        /// <summary>
        /// Static, so a credential can be built from a stored login and password without showing
        /// the dialog.
        /// </summary>
        public static NetworkCredential GetCredentials(string login, string password)
        {
            int separator = login.IndexOf('\\');
            if (separator < 0)
                return new NetworkCredential(login, password);
            return new NetworkCredential(login.Substring(separator + 1), password, login.Substring(0, separator));
        }
    }
}
