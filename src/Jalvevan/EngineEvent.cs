/*
 * Holds one integer event code, 10, for engine initialisation.
 */
using UnityEngine;

namespace Jalvevan {
	public class EngineEvent {
		public const int ENGINE_INIT = 10;
	}
}
