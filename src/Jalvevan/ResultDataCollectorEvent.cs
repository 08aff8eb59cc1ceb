/*
 * Integer codes 90 and 91 for the collector being ready and completed.
 */
using UnityEngine;

namespace Jalvevan {
	public class ResultDataCollectorEvent {
		public const int READY = 90;
		public const int COMPLETED = 91;
	}
}
