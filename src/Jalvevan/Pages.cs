/*
 * String names of app pages; each value is its constant's name in PascalCase, e.g. RESULT_DETAIL
 * is "ResultDetail".
 */
using UnityEngine;

namespace Jalvevan {
	public class Pages {

		public const string GAUGE = "Gauge";
		public const string ACCOUNT = "Account";
		public const string ABOUT = "About";
		public const string RESULTS = "Results";
		public const string RESULT_DETAIL = "ResultDetail";
		public const string SERVER_SELECTION = "ServerSelection";
		public const string DEBUG_SETTINGS = "DebugSettings";

	}

}
