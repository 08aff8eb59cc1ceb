/*
 * Produces a salted SHA-256 digest of a string as uppercase hexadecimal text, taking the salt from
 * a Salter on each call.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Jalvevan.ResultHash
{
	public class Digester
	{
		private Salter salter;

		public Digester(Salter salter)
		{
			this.salter = salter;
		}

		public string Hash(string dataString)
		{
			string salt = salter.getValue ();

			// The salt goes after the data, not before it, and both are hashed as UTF-8.
			byte[] arrayBytes = Encoding.UTF8.GetBytes(dataString + salt);
			SHA256Managed crypt = new SHA256Managed();
			byte[] hashBytes = crypt.ComputeHash(arrayBytes);
			StringBuilder hexBuilder = new StringBuilder(hashBytes.Length * 2);
			foreach (var hashByte in hashBytes) {
				// Each byte prints as two hex digits, so the hash has 64 characters.
				hexBuilder.Append(String.Format(new CultureInfo("en-US"),"{0:x2}", hashByte).ToUpper());
			}

			return hexBuilder.ToString();
		}
	}
}
