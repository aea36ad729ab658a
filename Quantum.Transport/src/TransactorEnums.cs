namespace Quantum.Transport
{
    /// <summary>
    /// Where a transactor stands in its registrar's tree.
    /// </summary>
    public enum TransportStatus
    {
        Disconnected = 0,

        Connecting = 1,

        Connected = 2,

        Disconnecting = 3,
    }

    /// <summary>
    /// Why a change set was refused, by a transactor on its way up or by the server.
    /// </summary>
    public enum ChangeSetRejectionReason
    {
        None = 0,

        Invalid = 1,

        InvalidFormat = 2,

        ChangeSetTypeIncorrect = 3,

        ChangeSetApplicabilityIncorrect = 4,

        PersonIdMismatch = 5,

        PairedClientIdIncorrect = 6,

        Permission = 7,

        InsufficientPrivileges = 8,

        SecurityViolationRightNow = 9,

        filteredByServer = 10,

        BackingStoreCommitFailed = 11,

        OfflineChangesRejected = 12,

        FastForwardRejected = 13,
    }

    /// <summary>
    /// Why a transactor, or the client session it serves, is being disconnected.
    /// </summary>
    public enum DisconnectReason
    {
        Client = 0,

        ClientRequest = 1,

        UnexpectedDisconnect = 2,

        Superseded = 3,

        Unpaired = 4,

        Deleted = 5,

        TeamDisabled = 6,

        TerminatedByAdministrator = 7,

        ApiUnload = 8,

        HostShutdown = 9,

        ServerShutdown = 10,
    }

    /// <summary>
    /// The reason an <see cref="ExceptionWithReason"/> carries.
    /// </summary>
    public enum ExceptionReason
    {
        Unknown = 0,

        Interrupted = 1,

        ClientInstanceSuperseded = 2,

        ForeignEntityFailure = 3,

        InvalidTimeStamp = 4,
    }
}
