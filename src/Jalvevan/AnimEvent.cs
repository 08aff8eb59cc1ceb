/*
 * Integer codes for animation phases; ANIM_GO_CIRCLE_END is 7, which falls after the gauge codes 4
 * to 6.
 */
using UnityEngine;

namespace Jalvevan {
	public class AnimEvent {
		public const int ANIM_GO_START = 1;
		public const int ANIM_GO_END = 2;
		public const int ANIM_GO_CIRCLE_END = 7;

		public const int ANIM_CONNECTING_END = 3;

		public const int ANIM_GAUGE_START = 4;
		public const int ANIM_GAUGE_END = 5;
		public const int ANIM_GAUGE_CANCEL = 6;
	}
}
