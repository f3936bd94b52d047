/*
 * Icon kinds for Installer's boxes; only Warning shows a warning icon.
 */
namespace App
{
    public enum MessageIcon
    {
        Ok,
        Output,
        Warning
    }
}
