/*
 * Holds one integer event code, 40, for a network change.
 */
using UnityEngine;

namespace Jalvevan {
	public class NetworkEvent {
		public const int CHANGED = 40;
	}
}
