/*
 * Holds one cafe menu entry's name, cafe ID, cafe URL and menu ID, all starting empty.
 */
namespace App
{
    public class CafeMenuItem : ObservableObject
    {
        public string Name { get; set; } = string.Empty;
        public string CafeID { get; set; } = string.Empty;
        public string CafeURL { get; set; } = string.Empty;
        public string MenuId { get; set; } = string.Empty;
    }
}
