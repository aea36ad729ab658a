using System;
using System.Collections.Generic;
using System.Linq;
using Quantum.Entities;
using Xunit;

namespace Quantum.Entities.Tests
{
   public class ChangeSetTests
   {
      static readonly Guid Campaign = Guid.NewGuid(), Site = Guid.NewGuid(), Shop = Guid.NewGuid(), Ann = Guid.NewGuid(), Period1 = Guid.NewGuid();

      static readonly ItemPersonCorrelation<Period> Layout = new ItemPersonCorrelation<Period>(Campaign, Ann,
         new Period(new DateTime(2024, 5, 6, 11, 0, 0, DateTimeKind.Utc), new DateTime(2024, 5, 6, 10, 0, 0, DateTimeKind.Utc), "layout"));

      static Frame MakeFrame(Dictionary<Guid, Item> items, params Guid[] timing) => new Frame(
         new Dictionary<Guid, Attribute>(), new Dictionary<AttributeObjectCompositeKey, object>(),
         new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>(), new Dictionary<Guid, ItemPersonCorrelation<Interest>>(),
         items, new Dictionary<Guid, Person> { [Ann] = new Person("Ann") },
         new Dictionary<Guid, ItemPersonCorrelation<Period>> { [Period1] = Layout }, timing);

      // Applying a change set to a frame: its initialization change set merged with the changes
      // gives the initialization change set of the frame they lead to.
      static void AssertApplied(Frame expected, ChangeSet applied)
      {
         Assert.Equal(expected.Items.OrderBy(kv => kv.Key), applied.CreateOrUpdateItems.OrderBy(kv => kv.Key));
         Assert.Equal(expected.PeriodsTiming.OrderBy(id => id), (applied.PeriodsStartTiming ?? new Guid[0]).OrderBy(id => id));
      }

      [Fact]
      public void ChangeSetAppliedToAFrameAndUndone()
      {
         var before = MakeFrame(new Dictionary<Guid, Item> { [Campaign] = new Item("Print campaign", "Spring"), [Site] = new Item("Web site") }, Period1);
         var after = MakeFrame(new Dictionary<Guid, Item> { [Campaign] = new Item("Print campaign", "Autumn"), [Shop] = new Item("Shop") });

         var changes = before.Difference(after);
         Assert.Equal(new[] { Site }, changes.DeleteItems);
         // The period is unchanged but no longer timed: it is still handed on with its stop.
         Assert.Equal(new[] { Period1 }, changes.PeriodsStopTiming);
         Assert.Equal(Layout, changes.CreateOrUpdatePeriods[Period1]);

         var applied = ChangeSet.Merge(before.ToInitializationChangeSet(), changes);
         AssertApplied(after, applied);

         var undone = ChangeSet.Merge(applied, after.Difference(before));
         AssertApplied(before, undone);
      }

      [Fact]
      public void EqualChangeSetsBuiltApartAreOneKeyInAHashSet()
      {
         ChangeSet Build() => new ChangeSet(createOrUpdateItems: new Dictionary<Guid, Item> { [Campaign] = new Item("Print campaign") }, deleteItems: new[] { Site, Shop });

         var sets = new HashSet<ChangeSet> { Build() };
         Assert.Equal(Build(), sets.Single());
         Assert.False(sets.Add(Build()));
      }

      [Fact]
      public void MergingAKeyTwiceWithoutOverwriteThrows()
      {
         var target = new Dictionary<Guid, Item> { [Campaign] = new Item("a") };

         Assert.Throws<DuplicateKeyException>(() => target.UnionWith(new Dictionary<Guid, Item> { [Campaign] = new Item("b") }));
         Assert.Throws<ArgumentNullException>(() => target.ExceptWith(null));
         Assert.Equal("a", target[Campaign].Name);
      }
   }
}
