using System;

namespace App
{
    public partial class LoginViewModel
    {
        public void ExecuteLogin() => throw new NotImplementedException();
        public void SetUserName(string name) => throw new NotImplementedException();
    }
}
