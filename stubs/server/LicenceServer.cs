// Stands in for the licence server that ActivationChecker asks: the version table's chk_url_cdn_https
// and reg_chk_url_cdn_https (a device's check) point at CheckPath and RegCheckPath, its
// avt_url_cdn_https and reg_avt_url_cdn_https (an activation with a key) at ActivatePath and
// RegActivatePath. It refuses every check and every activation, in the shape ActivityTool.HandleJson
// reads (Statue false, Message, MessageId): no key passes.
using System.Collections.Generic;
using System.Text.Json;

namespace Server
{
    public static class LicenceServer
    {
        public const string CheckPath = "/licence/check";
        public const string RegCheckPath = "/licence/reg_check";
        public const string ActivatePath = "/licence/activate";
        public const string RegActivatePath = "/licence/reg_activate";

        private const int Refused = 14;

        /// <summary>
        /// The refusal for a request on one of the server's paths; null for any other path.
        /// </summary>
        public static string Answer(string path)
        {
            string message;
            switch (path)
            {
                case CheckPath:
                case RegCheckPath:
                    message = "not activated";
                    break;
                case ActivatePath:
                case RegActivatePath:
                    message = "key refused";
                    break;
                default:
                    return null;
            }
            return JsonSerializer.Serialize(new Dictionary<string, object> { ["Statue"] = false, ["Message"] = message, ["MessageId"] = Refused });
        }
    }
}
