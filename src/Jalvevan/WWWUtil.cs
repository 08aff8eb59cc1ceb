// The project's request helper: the User-Agent sent with the config and upload requests.
using UnityEngine;

namespace Jalvevan
{
    public static class WWWUtil
    {
        public static string GetUserAgentString()
        {
            return string.Format("Jalvevan/{0} ({1})", AppVersion.VERSION, SystemInfo.operatingSystem);
        }
    }
}
