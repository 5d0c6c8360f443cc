// Stand-in for the program's web service (sign-in, purchases, keys, reference tables, shared
// data, version history and store), which can't be had here. Sign-in accepts any non-empty user
// name and password; purchases answer unpaid and the key service refuses every key.
using System.Collections.Generic;

namespace @void
{
    static partial class QueueHelper
    {
        /// <summary>The purchased add-ons record; only a test's own call sets it.</summary>
        internal static string purchaseRecord = "";

        internal static bool CalculateAttribute(string user, string password)
        {
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
                return false;
            PredicateCandidate.bridgeCandidate.InvokeParser(1, user);
            return true;
        }

        internal static int GetBetaPeriodPointReward()
        {
            return 0;
        }

        internal static bool CustomizeAttribute(bool accept)
        {
            return false;
        }

        internal static string MoveAttribute()
        {
            return purchaseRecord;
        }

        internal static string[] StopAttribute()
        {
            return new string[0];
        }

        internal static int ForgotAttribute(string key, int flag)
        {
            return 0;
        }

        // One row with id 0 per table, with the field count that its reader requires.
        private static string Row(int fields)
        {
            var parts = new string[fields];
            for (int i = 0; i < fields; i++)
                parts[i] = "0";
            return string.Join(ReponseQueue.StartFilter(6), parts) + ReponseQueue.StartFilter(8840);
        }

        internal static string EnableAttribute()
        {
            return Row(6);
        }

        internal static string QueryAttribute()
        {
            return Row(3);
        }

        internal static string LoginAttribute()
        {
            return Row(7);
        }

        internal static string RunAttribute(int countryId, int areaId)
        {
            return "";
        }

        internal static string SetupAttribute(string data)
        {
            return "";
        }

        internal static List<string> RegisterAttribute()
        {
            return new List<string>();
        }

        internal static string FlushAttribute(string tag, string data, string extra)
        {
            return tag + data + extra;
        }
    }
}
