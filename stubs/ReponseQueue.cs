// Stand-in for the string table that the build's protection step adds; it is not in the source.
// It decodes nothing: each id gives its own decimal text, so equal ids give equal strings.
namespace @void
{
    static class ReponseQueue
    {
        internal static string StartFilter(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
