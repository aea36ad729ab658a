using Quantum.Entities;
using System;

namespace Quantum.Server.Entities
{
    /// <summary>
    /// Changes a person makes. An empty PersonId is stamped by the person's transactor, which
    /// rejects a set naming another person.
    /// </summary>
    public class PersonInitiatedChangeSet : ChangeSet
    {
        public PersonInitiatedChangeSet(ChangeSet changeSet, Guid? personId = null)
            : base(changeSet.CreateOrUpdateAttributes, changeSet.CreateOrUpdateAttributeValues, changeSet.CreateOrUpdateEnumerationValues,
                changeSet.CreateOrUpdateInterests, changeSet.CreateOrUpdateItems, changeSet.CreateOrUpdatePeople, changeSet.CreateOrUpdatePeriods,
                changeSet.DeleteAttributes, changeSet.DeleteAttributeValues, changeSet.DeleteEnumerationValues, changeSet.DeleteInterests,
                changeSet.DeleteItems, changeSet.DeletePeople, changeSet.DeletePeriods, changeSet.PeriodsStartTiming, changeSet.PeriodsStopTiming)
        {
            PersonId = personId ?? Guid.Empty;
        }

        public Guid PersonId { get; set; }

        public override void CopyTracePropertiesFrom(ChangeSet changeSet)
        {
            base.CopyTracePropertiesFrom(changeSet);
            if (changeSet is PersonInitiatedChangeSet personInitiatedChangeSet)
                PersonId = personInitiatedChangeSet.PersonId;
        }
    }

    /// <summary>
    /// Changes a person makes from a paired client. An empty PairedClientId is stamped by the
    /// paired client's transactor.
    /// </summary>
    public class PairedClientInitiatedChangeSet : PersonInitiatedChangeSet
    {
        public PairedClientInitiatedChangeSet(PersonInitiatedChangeSet changeSet, Guid? pairedClientId = null)
            : base(changeSet, changeSet.PersonId)
        {
            PairedClientId = pairedClientId ?? Guid.Empty;
        }

        public Guid PairedClientId { get; set; }

        public override void CopyTracePropertiesFrom(ChangeSet changeSet)
        {
            base.CopyTracePropertiesFrom(changeSet);
            if (changeSet is PairedClientInitiatedChangeSet pairedClientInitiatedChangeSet)
                PairedClientId = pairedClientInitiatedChangeSet.PairedClientId;
        }
    }

    /// <summary>
    /// Changes a paired client sends during one client session. An empty ClientSessionId is
    /// stamped by the session's transactor.
    /// </summary>
    public class ClientSessionInitiatedChangeSet : PairedClientInitiatedChangeSet
    {
        public ClientSessionInitiatedChangeSet(PairedClientInitiatedChangeSet changeSet, Guid clientSessionId = default(Guid))
            : base(changeSet, changeSet.PairedClientId)
        {
            ClientSessionId = clientSessionId;
        }

        public Guid ClientSessionId { get; set; }

        public override void CopyTracePropertiesFrom(ChangeSet changeSet)
        {
            base.CopyTracePropertiesFrom(changeSet);
            if (changeSet is ClientSessionInitiatedChangeSet clientSessionInitiatedChangeSet)
                ClientSessionId = clientSessionInitiatedChangeSet.ClientSessionId;
        }
    }

    /// <summary>
    /// Changes a third party makes through the web API under an access grant.
    /// </summary>
    public class ApiInitiatedChangeSet : ChangeSet
    {
        public ApiInitiatedChangeSet(ChangeSet changeSet, Guid apiAccessGrantId)
            : base(changeSet.CreateOrUpdateAttributes, changeSet.CreateOrUpdateAttributeValues, changeSet.CreateOrUpdateEnumerationValues,
                changeSet.CreateOrUpdateInterests, changeSet.CreateOrUpdateItems, changeSet.CreateOrUpdatePeople, changeSet.CreateOrUpdatePeriods,
                changeSet.DeleteAttributes, changeSet.DeleteAttributeValues, changeSet.DeleteEnumerationValues, changeSet.DeleteInterests,
                changeSet.DeleteItems, changeSet.DeletePeople, changeSet.DeletePeriods, changeSet.PeriodsStartTiming, changeSet.PeriodsStopTiming)
        {
            ApiAccessGrantId = apiAccessGrantId;
        }

        public Guid ApiAccessGrantId { get; set; }

        public override void CopyTracePropertiesFrom(ChangeSet changeSet)
        {
            base.CopyTracePropertiesFrom(changeSet);
            if (changeSet is ApiInitiatedChangeSet apiInitiatedChangeSet)
                ApiAccessGrantId = apiInitiatedChangeSet.ApiAccessGrantId;
        }
    }

    /// <summary>
    /// Changes a plug-in makes, signed with its id.
    /// </summary>
    public class PluginInitiatedChangeSet : ChangeSet
    {
        public PluginInitiatedChangeSet(ChangeSet changeSet, Guid pluginId)
            : base(changeSet.CreateOrUpdateAttributes, changeSet.CreateOrUpdateAttributeValues, changeSet.CreateOrUpdateEnumerationValues,
                changeSet.CreateOrUpdateInterests, changeSet.CreateOrUpdateItems, changeSet.CreateOrUpdatePeople, changeSet.CreateOrUpdatePeriods,
                changeSet.DeleteAttributes, changeSet.DeleteAttributeValues, changeSet.DeleteEnumerationValues, changeSet.DeleteInterests,
                changeSet.DeleteItems, changeSet.DeletePeople, changeSet.DeletePeriods, changeSet.PeriodsStartTiming, changeSet.PeriodsStopTiming)
        {
            PluginId = pluginId;
        }

        public Guid PluginId { get; set; }

        public override void CopyTracePropertiesFrom(ChangeSet changeSet)
        {
            base.CopyTracePropertiesFrom(changeSet);
            if (changeSet is PluginInitiatedChangeSet pluginInitiatedChangeSet)
                PluginId = pluginInitiatedChangeSet.PluginId;
        }
    }
}
