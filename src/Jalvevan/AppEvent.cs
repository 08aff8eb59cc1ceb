/*
 * Holds one integer event code, 70, for the app being suspended.
 */
using UnityEngine;

namespace Jalvevan {
	public class AppEvent {
		public const int SUSPENDED = 70;
	}
}
