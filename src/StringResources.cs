namespace App
{
    /// <summary>
    /// Stand-in: the program's own strings are kept hidden from readers of this source and are not
    /// part of it. Every entry reads as the empty string.
    /// </summary>
    public static class StringResources
    {
        public static string ReadString(int index) => string.Empty;
    }
}
