/*
 * Holds one integer event code, 50, for a location change.
 */
using UnityEngine;

namespace Jalvevan {
	public class LocationEvent {
		public const int CHANGED = 50;
	}
}
