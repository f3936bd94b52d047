namespace App
{
    public partial class LoginViewModel
    {
        /// <summary>
        /// Runs on the login thread. A refused login shows the server's message; an accepted one
        /// checks the server's version and goes on to the start page either way.
        /// </summary>
        public void ExecuteLogin()
        {
            OperationResult result = ApiClient.Login(UserId, Password);
            if (result.Abort)
            {
                Installer.Write("", result.Msg, null, MessageIcon.Output);
                return;
            }
            if (string.IsNullOrEmpty(ApiClient.GetVersion()))
            {
                OnVersionCheckFailed();
            }
            else
            {
                OnVersionChecked();
            }
        }

        public void SetUserName(string name)
        {
            UserId = name;
        }
    }
}
