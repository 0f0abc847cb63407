// Stand-in for System.Web.WebPages' string extensions (.NET Framework only, not to be had here).
namespace System.Web.WebPages
{
    public static class StringExtensions
    {
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
