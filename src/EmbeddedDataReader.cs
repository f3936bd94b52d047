namespace App
{
    /// <summary>
    /// Stand-in: the program's own constants are kept hidden from readers of this source and are
    /// not part of it. Every entry reads as zero.
    /// </summary>
    public static class EmbeddedDataReader
    {
        public static int ReadInt32(int index) => 0;

        public static double ReadDouble(int index) => 0.0;
    }
}
