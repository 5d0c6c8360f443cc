// Stand-in for the protection step's hook that every constructor calls first; nothing reads a
// result, so it does nothing.
namespace @void
{
    static class ConfigurationQueue
    {
        internal static void VerifyAdvisor()
        {
        }
    }
}
