/*
 * Immutable holder for a person's flags, login, paired client ids and password data; the
 * constructor stores every value as given, without checks.
 */
using System;
using System.Collections.Generic;

namespace Quantum.Server
{
	public class PersonTransactorParameters
	{
		public PersonTransactorParameters(bool isAdmin, bool isEnabled, string login, IEnumerable<Guid> pairedClientIds, byte[] password, int? passwordRounds, byte[] passwordSalt)
		{
			IsAdmin = isAdmin;
			IsEnabled = isEnabled;
			Login = login;
			PairedClientIds = pairedClientIds;
			Password = password;
			PasswordRounds = passwordRounds;
			PasswordSalt = passwordSalt;
		}

		public bool IsAdmin { get; }
		public bool IsEnabled { get; }
		public string Login { get; }
		/// <summary>
		/// The sequence and byte arrays are kept by reference, so later changes by the caller show
		/// through here.
		/// </summary>
		public IEnumerable<Guid> PairedClientIds { get; }
		public byte[] Password { get; }
		/// <summary>
		/// Null when no round count is supplied.
		/// </summary>
		public int? PasswordRounds { get; }
		public byte[] PasswordSalt { get; }
	}
}
