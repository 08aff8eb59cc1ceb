/*
 * Holds two integer codes, 25 and 26, for deleting one result or all results.
 */
using UnityEngine;

namespace Jalvevan {
	public class DeleteEvent {
		public const int DELETE_RESULT = 25;
		public const int DELETE_ALL_RESULTS = 26;
	}
}
