using System;

namespace App
{
    public static class ApiClient
    {
        public static string ServerHost => throw new NotImplementedException();
        public static string ApiPath => throw new NotImplementedException();
        public static OperationResult Login(string id, string password) => throw new NotImplementedException();
        public static string GetVersion() => throw new NotImplementedException();
        public static OperationResult ValidateLicense(string id) => throw new NotImplementedException();
        public static OperationResult ActivateKey(string email) => throw new NotImplementedException();
        public static string FetchValue(string phone) => throw new NotImplementedException();
        public static bool SubmitRecord(string id, string password, string passwordConfirm, string name, string phone, string email) => throw new NotImplementedException();
    }
}
