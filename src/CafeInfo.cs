/*
 * Holds a cafe's identifiers as strings; Name defaults to a resource string, the rest to empty.
 */
namespace App
{
    public class CafeInfo : ObservableObject
    {
        public string Name { get; set; } = Strings.전체;
        public string CafeID { get; set; } = string.Empty;
        public string CafeURL { get; set; } = string.Empty;
        public string CafeName { get; set; } = string.Empty;
    }
}
