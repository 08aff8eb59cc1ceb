/*
 * Defines numeric connection-type codes and helpers that sort them into Wifi, Ethernet, Unknown
 * and cellular. isCell and AsString use the same split: any code other than those three counts as
 * cellular.
 */
namespace Jalvevan.Store.DataModel {

    public static class NetworkConnectionType {

        /// <summary>
        /// These numbers are stored in JalvevanResult.connectionType and written as
        /// network.connection. Renumbering would change how saved rows and sent results read.
        /// </summary>
        public enum ConnectionType {

        Unknown = 0,
        Cell = 1,
        Wifi = 2,
        Gprs = 3,
        Edge = 4,
        Umts = 5,
        Cdma = 6,
        Evdo0 = 7,
        EvdoA = 8,
        OnexRTT = 9,
        Hsdpa = 10,
        Hspa = 11,
        Hspap = 12,
        Iden = 13,

        Ehrpd = 14,

        EvdoB = 15,

        Lte = 16,

        Hsupa = 17,

        WiMax = 18,
        Ethernet = 19,
        }

        /// <summary>
        /// Every value except Wifi, Ethernet and Unknown returns true.
        /// </summary>
        public static bool isCell(ConnectionType connectionType) {
            if (connectionType == ConnectionType.Wifi || connectionType == ConnectionType.Ethernet || connectionType == ConnectionType.Unknown) {
                return false;
            }
            return true;
        }

        public static bool isWifi(ConnectionType connectionType) {
            return connectionType == ConnectionType.Wifi;
        }

        public static bool isEthernet(ConnectionType connectionType) {
            return connectionType == ConnectionType.Ethernet;
        }

        /// <summary>
        /// Example: Lte, Hspa and Cell all return "Cellular". The share email template uses this
        /// text for {{connectionType}}.
        /// </summary>
        public static string AsString(ConnectionType type) {
            switch (type) {
                case ConnectionType.Wifi:
                    return "Wifi";
                case ConnectionType.Ethernet:
                    return "Ethernet";
                case ConnectionType.Unknown:
                    return "Unknown";
                default:
                    return "Cellular";
            }
        }
    }

}
