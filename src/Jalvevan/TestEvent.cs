/*
 * Integer codes 60 and 61 for a failed and a successful upload.
 */
using UnityEngine;

namespace Jalvevan {
	public class TestEvent {
		public const int UPLOAD_FAILED = 60;
		public const int UPLOAD_SUCCESS = 61;
	}
}
