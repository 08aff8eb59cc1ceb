/*
 * Two classes of integer codes: server auto select is 15, and config refresh is 17.
 */
using UnityEngine;

namespace Jalvevan {
	public class ServerSelectionEvent {
		
		public const int AUTO_SELECT = 15;

	}

	public class ServerConfigEvent {

		public const int REFRESH = 17;

	}


}
