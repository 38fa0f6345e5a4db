/*
 * Keeps one email/password pair in the iOS keychain as a generic password under a fixed service
 * name, readable only on this device after its first unlock. Every operation builds the same base
 * record, so Set, Clear and the reads all address the same item.
 */
using System.Collections.Generic;
using Foundation;
using Security;
using LantaVo.Portable.Legacy;

namespace LantaVo.iOS.Services
{
	public class CredentialsService : ICredentialsService
	{
		private SecRecord BuildSecRecord()
		{
			return new SecRecord(SecKind.GenericPassword)
			{
				Service = "CyroNiaUserSessionInfo",
				Accessible = SecAccessible.AfterFirstUnlockThisDeviceOnly
			};
		}

		public void Set(string email, string password)
		{
			// Value Is To Set
			var rec = BuildSecRecord();
			rec.Account = email;
			rec.ValueData = NSData.FromString(password);

			// Remove Previous Values
			Clear();

			// Add Value
			SecKeyChain.Add(rec);
		}

		public bool HasCredentials()
		{
			// Each getter runs its own keychain query, and any non-success status reads as null,
			// so this returns false when nothing is stored.
			return Email() != null && Password() != null;
		}

		public bool Clear()
		{
			var rec = BuildSecRecord();

			// Remove Value
			var result = SecKeyChain.Remove(rec);

			return result == SecStatusCode.Success;
		}

		public string Email()
		{
			var rec = Fetch();
			return rec?.Account;
		}

		public string Password()
		{
			var rec = Fetch();
			return rec?.ValueData.ToString();
		}

		private SecRecord Fetch()
		{
			var rec = BuildSecRecord();

			// Get Value
			SecStatusCode res;
			var match = SecKeyChain.QueryAsRecord(rec, out res);

			// If there was an error, just assume they aren't logged in.
			if (res != SecStatusCode.Success)
				return null;

			return match;
		}
	}
}
