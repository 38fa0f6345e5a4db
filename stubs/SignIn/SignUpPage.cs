// Stand-in for the sign-up page of the sign-in service (Azure AD B2C), which MSAL shows over the app: the user gives an
// e-mail address and a password and taps "Create"; the account is opened through the function the page is given, or the
// page shows why it was refused and stays. "Cancel" (or going back) leaves the page without an account.
using System;
using System.Threading.Tasks;
using UIKit;

namespace LantaVo.Stubs.SignIn
{
    public class SignUpPage : UIViewController
    {
        private readonly Func<string, string, Task<string>> _openAccount;
        private readonly TaskCompletionSource<(string email, string password)?> _result = new TaskCompletionSource<(string email, string password)?>();
        private UILabel _titleLabel;
        private UITextField _emailTextField;
        private UITextField _passwordTextField;
        private UILabel _errorLabel;
        private UIButton _createButton;
        private UIButton _cancelButton;

        /// <param name="openAccount">Opens the account of an e-mail address and password: null when it did, else why not.</param>
        public SignUpPage(Func<string, string, Task<string>> openAccount)
        {
            _openAccount = openAccount;
        }

        /// <summary>The e-mail address and password of the account opened, or null when the user left the page.</summary>
        public Task<(string email, string password)?> Result => _result.Task;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            _titleLabel = new UILabel { Text = "Sign up with your email address" };
            _emailTextField = new UITextField { Placeholder = "Email Address" };
            _passwordTextField = new UITextField { Placeholder = "New Password", SecureTextEntry = true };
            _errorLabel = new UILabel { Hidden = true };
            _createButton = new UIButton(UIButtonType.System);
            _createButton.SetTitle("Create", UIControlState.Normal);
            _createButton.TouchUpInside += CreateButton_TouchUpInside;
            _cancelButton = new UIButton(UIButtonType.System);
            _cancelButton.SetTitle("Cancel", UIControlState.Normal);
            _cancelButton.TouchUpInside += (sender, e) => Leave(null);

            View.AddSubviews(_titleLabel, _emailTextField, _passwordTextField, _errorLabel, _createButton, _cancelButton);
        }

        public override void ViewDidDisappear(bool animated)
        {
            base.ViewDidDisappear(animated);
            _result.TrySetResult(null);
        }

        private async void CreateButton_TouchUpInside(object sender, EventArgs e)
        {
            var email = _emailTextField.Text;
            var password = _passwordTextField.Text;
            _createButton.Enabled = false;
            var refusal = await _openAccount(email, password);
            _createButton.Enabled = true;

            if (refusal != null)
            {
                _errorLabel.Text = refusal;
                _errorLabel.Hidden = false;
                return;
            }

            Leave((email, password));
        }

        private void Leave((string email, string password)? result)
        {
            _result.TrySetResult(result);
            DismissViewController(true, null);
        }
    }
}
