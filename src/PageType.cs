/*
 * Each value doubles as a tab index in ShowPage, so order matters.
 */
namespace App
{
    public enum PageType
    {
        Login,
        SignUp,
        FindAccount,
        Start
    }
}
