using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Input;

namespace App
{
    public static class Strings
    {
        public static readonly string Value = string.Empty;
        public static readonly string 전체 = "전체";
        public static readonly string ImageFilter = "Image Files|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
    }

    public static class ObjectHolder
    {
        public static readonly object Value = null;
    }

    public static class CommandHolder
    {
        public static readonly ICommand Command = null;
    }

    public static class TextEncodingHolder
    {
        public static readonly Encoding Encoding = null;
    }

    /// <summary>
    /// The request headers FetchJson sends: none.
    /// </summary>
    public static class StringMapHolder
    {
        public static Dictionary<string, string> Tags => new Dictionary<string, string>();
    }

    /// <summary>
    /// Every read gives a new, empty cookie container.
    /// </summary>
    public static class CookieHolder
    {
        public static CookieContainer Cookies => new CookieContainer();
    }
}
