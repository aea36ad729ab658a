namespace Quantum.Transport
{
	/// <summary>
	/// Identifies client error conditions.
	/// </summary>
	public enum ClientError
	{
		/// <summary>None.</summary>
		None = 0,

		/// <summary>
		/// Every value is set explicitly, so adding or reordering members never renumbers existing
		/// codes; new codes should take the next unused number.
		/// </summary>
		UnknownError = 1,

		UnknownTryAgain = 2,

		SessionNotAllowed = 3,

		TooManyFailedAttempts = 4,

		InvalidServiceMode = 5,

		ServiceUnavailable = 6,

		LoginParametersCannotBeBlank = 7,

		LoginParametersIncorrect = 8,

		TeamAccessDisabled = 9,

		PersonAccessDisabled = 10,

		PasswordResetRequired = 11,

		SessionRequired = 12,

		PermissionDenied = 13,

		SessionAlreadyInProgress = 14,

		PairingIdInvalid = 15,

		CannotBeBlank = 16,

		LoginAlreadyInUse = 17,

		MaximumPeopleOnline = 18,

		ApiLevelAlreadyNegotiated = 19,

		ClientSessionNotActive = 20,

		HostStopped = 21,

		TransactorDisconnected = 22,

		NameNotSpecified = 23,

		PasswordNotSet = 24,

		PasswordIncorrect = 25,

		AlreadyPaired = 26,

		IpBlacklisted = 27,

		PairedClientNotFound = 28,
	}

	/// <summary>
	/// Identifies client hub events.
	/// </summary>
	public enum ClientHubEvents
	{
		/// <summary>
		/// Values are numbered explicitly, so inserting a member keeps the existing numbers
		/// unchanged.
		/// </summary>
		AdminIdsChanged = 0,

		ChangesApplied = 1,

		Disconnecting = 2,
		
		ExtrapolatedSuperviseesUpdated = 3,
		
		FrameRefreshed = 4,

		PermissionsChanged = 5,
		
		TimingControlDesignated = 6,
		
		TimingControlLost = 7,
	}

	/// <summary>
	/// Identifies client hub methods.
	/// </summary>
	public enum ClientHubMethods
	{
		/// <summary>
		/// Values are numbered explicitly, so inserting a member keeps the existing numbers
		/// unchanged.
		/// </summary>
		ApplyChanges = 0,

		CreateApiAccessGrant = 1,

		DeleteApiAccessGrant = 2,

		DeleteOwnPairedClient = 3,

		EndSession = 4,

		GetApiAccessGrants = 5,

		GetOwnPairedClients = 6,

		GetPersonIsEnabled = 7,

		GetPersonLogin = 8,

		GetPersonSupervision = 9,

		NegotiateApiLevel = 10,

		PairWithCloud = 11,

		PairWithServer = 12,

		RenameApiAccessGrant = 13,

		SetOwnPassword = 14,

		SetPersonIsAdmin = 15,

		SetPersonIsEnabled = 16,

		SetPersonLogin = 17,

		SetPersonPassword = 18,

		SetPersonSupervision = 19,

		SetTeamPermissions = 20,

		Snapshot = 21,

		StartSession = 22,

		TakeTimingControl = 23,
	}

	/// <summary>
	/// Identifies the operating type of a given client.
	/// </summary>
	public enum ClientType:byte
	{
		/// <summary>
		/// Stored as a byte, so values must stay within 0 to 255; no member is 0, so
		/// default(ClientType) matches no named type.
		/// </summary>
		GrindstoneWindowsDesktop = 1,

		GrindstoneMobile = 2,

		GrindstoneAndroid = 3,

		GrindstoneAndroidPhone = 4,

		GrindstoneAndroidTablet = 5,

		GrindstoneIos = 6,

		GrindstoneIosPhone = 7,

		GrindstoneIosTablet = 8,
	}

	/// <summary>
	/// None is 0, so an unset or default value reads as None.
	/// </summary>
	public enum ServiceMode
	{
		/// <summary>None.</summary>
		None = 0,

		Server = 1,

		Cloud = 2,

		/// <summary>
		/// The server's own name for <see cref="Server"/> mode, whose local API serves its plug-ins.
		/// </summary>
		LocalApi = Server,

		/// <summary>
		/// The server's own name for <see cref="Server"/> mode when pairing: the server takes its
		/// first team, and creates it on the first pairing of an empty deployment.
		/// </summary>
		MultipleTeams = Server,
	}
}
