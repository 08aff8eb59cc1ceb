/*
 * Holds one integer event code, 80, for a change of gauge scale.
 */
namespace Jalvevan {
	public class DebugSettingsEvent {
		public const int GAUGE_SCALE_CHANGED = 80;
	}
}
