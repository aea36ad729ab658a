using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.WebSockets;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;
using Quantum.Entities;
using Quantum.Transport.Localization;

namespace Quantum.Transport
{
  public static partial class Security
  {
    public static async Task VerifyChangesToBeAppliedAsync(ChangeSet changesToBeApplied, Transactor transactor, ISecuritySettingsProvider ssp, ISecurityPersonInfoProvider pip)
    {
      Debug.Assert(ssp != null);
      Debug.Assert(changesToBeApplied != null);
      Debug.Assert(pip != null);

      // Runs before the administrator return, so even an administrator cannot delete their own
      // person record in a batch.
      AssertNone(changesToBeApplied, transactor, changesToBeApplied.DeletePeople, x => x == pip.PersonId, Quantum.Transport.Localization.Text.SecurityCannotDeleteYourselfException);


      // Administrators skip every check below, including all purview and period-window rules.
      if(pip.IsAdmin)
      {
        return;
      }


      // Each set is lazy so the frame is fetched and indexed only when a check on a non-empty
      // change list needs it, and at most once per set.
      var frame = new AsyncLazy<IndexedFrame>(() => pip.IndexedSnapshotAsync());

      var supervisees = new AsyncLazy<HashSet<Guid>>(() => pip.GetSuperviseesAsync());

      var superviseesAndSelf = new AsyncLazy<HashSet<Guid>>(async () =>
        new HashSet<Guid>((await supervisees).Concat(new[] { pip.PersonId })));

      var frameAttributeIds = new AsyncLazy<HashSet<Guid>>(async () =>
        new HashSet<Guid>((await frame).Attributes.Keys));

      var frameItemIds = new AsyncLazy<HashSet<Guid>>(async () =>
        new HashSet<Guid>((await frame).Items.Keys));

      var frameInterestIds = new AsyncLazy<HashSet<Guid>>(async () =>
        new HashSet<Guid>((await frame).Interests.Keys));

      var assignedItemIds = new AsyncLazy<HashSet<Guid>>(async () =>
        {
          var people = await superviseesAndSelf;
          // Items this member or a supervisee already holds an interest in. Without
          // read-all-items, new interests must stay within these.
          return new HashSet<Guid>((await frame).Interests.Where(x => people.Contains(x.Value.PersonId)).Select(x => x.Value.ItemId));
        });

      var manageableItemIds = new AsyncLazy<HashSet<Guid>>(async () =>
        {
          var people = await superviseesAndSelf;
          var assigned = await assignedItemIds;
          // Assigned items plus items where this member or a supervisee has a period. This wider
          // set limits periods, not interests.
          return new HashSet<Guid>(assigned.Concat((await frame).Periods.Where(x => people.Contains(x.Value.PersonId)).Select(x => x.Value.ItemId)));
        });

      // The remainder of this method is devoted to validation of the changes to
      // be applied in the context of the frame available in the context
      // selected.
      //
      // All validations use information present in the change itself.  Other
      // necessary information, where the state after applying the changes will
      // not provide complete information, must be obtained from the state
      // before the changes are applied.  Indexed frames support all current
      // navigational requirements.


      if(ssp.MembersCanCreateAttributes)
      {
        // Any changes to which this rule applies cannot be validated since they
        // are not part of an aggregate.  The only rule that does apply in this
        // case is that members can with to create attributes.
      }
      else
      {
        // One change list serves both create and update. An attribute id absent from the frame
        // counts as a create, and one present counts as an update.
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateAttributes, async x =>
          !(await frameAttributeIds).Contains(x.Key), Quantum.Transport.Localization.Text.SecurityCannotCreateAttributes).ConfigureAwait(false);
      }

      if(ssp.MembersCanUpdateAttributes)
      {
        // Any changes to which this rule applies cannot be validated since they
        // are not part of an aggregate.  The only rule that does apply in this
        // case is that members can with to update attributes.
      }
      else
      {
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateAttributes, async x =>
          (await frameAttributeIds).Contains(x.Key), Quantum.Transport.Localization.Text.SecurityCannotUpdateAttributes).ConfigureAwait(false);

        AssertNone(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateEnumerationValues, Quantum.Transport.Localization.Text.SecurityCannotCreateOrUpdateEnumerationValues);

        AssertNone(changesToBeApplied, transactor, changesToBeApplied.DeleteEnumerationValues, Quantum.Transport.Localization.Text.SecurityCannotDeleteEnumerationValues);
      }

      if(!ssp.MembersCanDeleteAttributes)
      {
        // Any changes to which this rule applies cannot be validated since they
        // are not part of an aggregate.  The only rule that does apply in this
        // case is that members can with to delete attributes.
        AssertNone(changesToBeApplied, transactor, changesToBeApplied.DeleteAttributes, Quantum.Transport.Localization.Text.SecurityCannotDeleteAttributes);
      }

      if(ssp.MembersCanCreateItems)
      {
        // Any changes to which this rule applies cannot be validated since they
        // are not part of an aggregate.  The only rule that does apply in this
        // case is that members can with to create items.
      }
      else
      {
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateItems, async x =>
          !(await frameItemIds).Contains(x.Key), Quantum.Transport.Localization.Text.SecurityCannotCreateItems).ConfigureAwait(false);
      }

      if(ssp.MembersCanUpdateItems)
      {
        // Any changes to which this rule applies cannot be validated since they
        // are not part of an aggregate.  The only rule that does apply in this
        // case is that members can with to update items.
      }
      else
      {
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateItems, async x =>
          (await frameItemIds).Contains(x.Key), Quantum.Transport.Localization.Text.SecurityCannotUpdateItems).ConfigureAwait(false);

        // Deletions are paired with their current value from the frame, or null if the item or
        // attribute is not found. This lets one item-existence predicate cover creates, updates
        // and deletes together.
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateAttributeValues.Coalesce(await (changesToBeApplied.DeleteAttributeValues?.Select(async x =>
          new KeyValuePair<AttributeObjectCompositeKey, object>(x, (await frame).AttributeValues.TryGetValue(x, out var value) ? value : null))).WhenAll().ConfigureAwait(false)), async x =>
          (await frameItemIds).Contains(x.Key.ObjectId), Quantum.Transport.Localization.Text.SecurityCannotCreateUpdateOrDeleteAttributeValues).ConfigureAwait(false);
      }

      if(ssp.MembersCanDeleteItems)
      {
        // Any changes to which this rule applies cannot be validated since they
        // are not part of an aggregate.  The only rule that does apply in this
        // case is that members can with to delete items.
      }
      else
      {
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.DeleteItems, async x =>
          (await frameItemIds).Contains(x), Quantum.Transport.Localization.Text.SecurityCannotDeleteItems).ConfigureAwait(false);
      }

      // The window is symmetric around now, and a negative policy value is treated as its
      // magnitude. For example, 2h at 10:30:15.7 UTC gives bounds near 08:30:15 and 12:30:15, both
      // at second granularity.
      if(ssp.MemberPeriodWindow.HasValue)
      {
        var window = ssp.MemberPeriodWindow.Value;
        if(window < TimeSpan.Zero)
        {
          window = window.Negate();
        }
        var now = DateTime.UtcNow;
        var lower = (now - window).ApplyGranularity(TemporalGranularity.Second);
        var upper = (now + window).ApplyGranularity(TemporalGranularity.Second);

        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdatePeriods, async x =>
        {
          var y = x.Value;
          // Checks the new state of a period. One wholly before the lower bound or wholly after
          // the upper bound is refused. Periods with a nil item, person or period id are not
          // checked here.
          return y.ItemId != Guid.Empty && y.PersonId != Guid.Empty && x.Key != Guid.Empty && (y.CorrelatedEntity.End < lower | y.CorrelatedEntity.Start > upper);
        }, Quantum.Transport.Localization.Text.SecurityCannotCreateOrUpdatePeriodsOutsideOfWindow).ConfigureAwait(false);

        // Checks the stored state of every period being updated or deleted. This stops a member
        // moving or removing a period that currently lies outside the window. Ids not found in the
        // frame pair with null and pass.
        await AssertNoneAsync(changesToBeApplied, transactor, await (changesToBeApplied.CreateOrUpdatePeriods?.Select(p => p.Key).Coalesce(changesToBeApplied.DeletePeriods).Select(async x =>
          new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(x, (await frame).Periods.TryGetValue(x, out var period) ? period : null))).WhenAll().ConfigureAwait(false), async x =>
        {
          var y = x.Value;
          return y != null && (y.CorrelatedEntity.End < lower | y.CorrelatedEntity.Start > upper);
        }, Quantum.Transport.Localization.Text.SecurityCannotCreateOrUpdatePeriodsOutsideOfWindow).ConfigureAwait(false);
      }

      // People may be created or updated only within the member's own purview: themselves and
      // their supervisees.
      await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdatePeople, async x =>
        !(await superviseesAndSelf).Contains(x.Key), Quantum.Transport.Localization.Text.SecurityCannotCreateOrUpdatePeople).ConfigureAwait(false);

      // Non-administrators may never delete people, whatever their purview.
      AssertNone(changesToBeApplied, transactor, changesToBeApplied.DeletePeople, Quantum.Transport.Localization.Text.SecurityCannotDeletePeople);

      // The new owner of each interest must be within purview.
      await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateInterests, async x =>
        !(await superviseesAndSelf).Contains(x.Value.PersonId), Quantum.Transport.Localization.Text.SecurityInterestOutOfPurview).ConfigureAwait(false);

      // The stored owner must also be within purview. Otherwise an interest could be taken over
      // from someone outside it. Interests not yet in the frame have no stored state and pass.
      await AssertNoneAsync(changesToBeApplied, transactor, await (changesToBeApplied.CreateOrUpdateInterests?.Select(i => i.Key).Coalesce(changesToBeApplied.DeleteInterests).Select(async x =>
        new KeyValuePair<Guid, ItemPersonCorrelation<Interest>>(x, (await frame).Interests.TryGetValue(x, out var interest) ? interest : null))).WhenAll(), async x =>
        x.Value != null && !(await superviseesAndSelf).Contains(x.Value.PersonId), Quantum.Transport.Localization.Text.SecurityInterestOutOfPurview).ConfigureAwait(false);

      // Without read-all-items, members may only touch interests on items already assigned to
      // their purview. Both the new and the stored item are checked.
      if(!ssp.MembersCanReadAllItems)
      {
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdateInterests, async x =>
          !(await assignedItemIds).Contains(x.Value.ItemId), Quantum.Transport.Localization.Text.SecurityInterestOutOfPurview).ConfigureAwait(false);

        await AssertNoneAsync(changesToBeApplied, transactor, await (changesToBeApplied.CreateOrUpdateInterests?.Select(i => i.Key).Coalesce(changesToBeApplied.DeleteInterests).Select(async x =>
          new KeyValuePair<Guid, ItemPersonCorrelation<Interest>>(x, (await frame).Interests.TryGetValue(x, out var interest) ? interest : null))).WhenAll(), async x =>
          x.Value != null && !(await assignedItemIds).Contains(x.Value.ItemId), Quantum.Transport.Localization.Text.SecurityInterestOutOfPurview).ConfigureAwait(false);
      }

      // Deleting an interest id that the frame does not contain is refused, not ignored.
      await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.DeleteInterests, async x =>
        !(await frameInterestIds).Contains(x), Quantum.Transport.Localization.Text.SecurityInterestOutOfPurview).ConfigureAwait(false);

      // A period with a nil person is not tied to anyone, so only person-bound periods are limited
      // to purview.
      await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdatePeriods, async x =>
        x.Value.PersonId != Guid.Empty && !(await superviseesAndSelf).Contains(x.Value.PersonId), Quantum.Transport.Localization.Text.SecurityPeriodOutOfPurview).ConfigureAwait(false);

      // Same check as for interests: the stored owner of an updated or deleted period must also be
      // within purview.
      await AssertNoneAsync(changesToBeApplied, transactor, await (changesToBeApplied.CreateOrUpdatePeriods?.Select(i => i.Key).Coalesce(changesToBeApplied.DeletePeriods).Select(async x =>
        new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(x, (await frame).Periods.TryGetValue(x, out var period) ? period : null))).WhenAll().ConfigureAwait(false), async x =>
        x.Value != null && !(await superviseesAndSelf).Contains(x.Value.PersonId), Quantum.Transport.Localization.Text.SecurityPeriodOutOfPurview).ConfigureAwait(false);

      if(!ssp.MembersCanReadAllItems)
      {
        // Periods use manageable items, which also count items reached through existing periods,
        // not just through interests.
        await AssertNoneAsync(changesToBeApplied, transactor, changesToBeApplied.CreateOrUpdatePeriods, async x =>
          !(await manageableItemIds).Contains(x.Value.ItemId), Quantum.Transport.Localization.Text.SecurityPeriodOutOfPurview).ConfigureAwait(false);

        await AssertNoneAsync(changesToBeApplied, transactor, await (changesToBeApplied.CreateOrUpdatePeriods?.Select(i => i.Key).Coalesce(changesToBeApplied.DeletePeriods).Select(async x =>
          new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(x, (await frame).Periods.TryGetValue(x, out var period) ? period : null))).WhenAll().ConfigureAwait(false), async x =>
          x.Value != null && !(await manageableItemIds).Contains(x.Value.ItemId), Quantum.Transport.Localization.Text.SecurityPeriodOutOfPurview).ConfigureAwait(false);
      }
    }
  }
}
