/*
 * Derives a salt by seeding RandomString with the app version and the device id, joined by a
 * colon.
 */
using Jalvevan.SharedSuite.Generated;

namespace Jalvevan.ResultHash
{
	public class Salter
	{
		private string appVersion;
		private string deviceId;

		public Salter(string appVersion, string deviceId) {
			this.appVersion = appVersion;
			this.deviceId = deviceId;
		}

		public string getValue()
		{
			RandomString rs = new RandomString(string.Format("{0}:{1}", appVersion, deviceId));
			return rs.getString();
		}
	}
}
