/*
 * Integer codes 20 and 21 for sharing one result or the CSV results.
 */
using UnityEngine;

namespace Jalvevan {
	public class ShareEvent {
		public const int SHARE_RESULT = 20;
		public const int SHARE_CSV_RESULTS = 21;
	}
}
