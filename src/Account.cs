namespace App
{
    public class Account
    {
        public string Name { get; set; } = string.Empty;
        public string Pass { get; set; } = string.Empty;
        /// <summary>
        /// A public field, not a property. Each Account gets its own empty cookie container
        /// when it is constructed.
        /// </summary>
        public System.Net.CookieContainer cookieJar = new System.Net.CookieContainer();
    }
}
