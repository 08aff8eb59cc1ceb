/*
 * Paired integer codes, 30 and 31, for the pointer being shown and hidden.
 */
using UnityEngine;

namespace Jalvevan {
	public class PointerEvent {
		public const int SHOWN = 30;
		public const int HIDDEN = 31;
	}
}
