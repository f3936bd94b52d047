/*
 * Holds fixed display strings, including an image-file dialog filter.
 */
namespace App
{
    public static class Strings
    {
        public static readonly string 전체 = "전체";
        public static readonly string ImageFilter = "Image Files|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
    }
}
