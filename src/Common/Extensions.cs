/*
 * Turns any value into its text form, giving an empty string for null.
 */
namespace ELVABEX.Web.API.Common
{
    public static class Extensions
    {
        public static string ParseToText(this object value) => value?.ToString() ?? string.Empty;
    }
}
