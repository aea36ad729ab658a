/*
 * Builds example objects in the client-facing Api.Client shapes from a small shared sample store.
 * ExampleData's static constructor seeds that store once on the thread pool with fixed attributes,
 * attribute values, enumeration values, interests, items, people and periods, then publishes the
 * resulting Core through a TaskCompletionSource. Every provider reads ExampleData.Transactor,
 * whose getter blocks until that Core has been stored, then awaits SnapshotAsync and maps entries
 * of the returned frame. Providers that show a single entry use First(), so the entry shown
 * follows the frame's enumeration order, and an empty collection would throw
 * InvalidOperationException.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum.Server.Docs
{
    /// <summary>
    /// Maps the first attribute in the snapshot to the client shape, copying only IsEnumeration,
    /// Name and Notes; the attribute's key is not part of the result.
    /// </summary>
    public class ExampleAttribute : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            Quantum.Entities.Attribute attrib;
            // Reading Transactor can block this thread synchronously until the seeding delegate
            // has assigned it, and only then does the asynchronous snapshot start.
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            attrib = frame.Attributes.First().Value;
            return new Api.Client.Attribute
            {
                IsEnumeration = attrib.IsEnumeration,
                Name = attrib.Name,
                Notes = attrib.Notes
            };
        }
    }

    public class ExampleAttributesDictionary : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // The result is keyed by the same keys the snapshot uses for attributes, so the
            // example shows how client attributes are addressed by id.
            return frame.Attributes.ToDictionary(
                kv => kv.Key,
                kv => new Api.Client.Attribute
                {
                    IsEnumeration = kv.Value.IsEnumeration,
                    Name = kv.Value.Name,
                    Notes = kv.Value.Notes
                });
        }
    }

    public class ExampleAttributeValue : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // Values that are Guids are references to enumeration values, so skipping them picks a
            // plain value. In the seed data four of the six attribute values are Guids, so only
            // the two accounting control number strings can be chosen here.
            var param = frame.AttributeValues.Where(kv => !(kv.Value is Guid)).First();
            return new Api.Client.AttributeValue
            {
                AttributeId = param.Key.AttributeId,
                ItemId = param.Key.ObjectId,
                Value = param.Value
            };
        }
    }

    public class ExampleAttributeValuesEnumeration : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // Select is lazy: the returned sequence is not a list and is only projected when the
            // caller enumerates it, reading from this captured frame.
            return frame.AttributeValues.Select(kv => new Api.Client.AttributeValue
            {
                AttributeId = kv.Key.AttributeId,
                ItemId = kv.Key.ObjectId,
                Value = kv.Value
            });
        }
    }

    /// <summary>
    /// Holds the single seeded Core shared by all example providers; seeding starts when the class
    /// is first touched, which happens on the first read of Transactor.
    /// </summary>
    internal static class ExampleData
    {
        static ExampleData()
        {
            // The ids are fixed so that example keys stay the same between runs and the
            // cross-references below line up: attribute values, enumeration values, interests and
            // periods all point at these same attribute, item and person ids.
            var personJamesSmith = Guid.Parse("{F465AE9D-0CBB-4E38-AF99-880C7509B406}");
            var personMaryJohnson = Guid.Parse("{5963CB40-1691-44C8-AFFC-1C8025739B57}");
            var attributeClient = Guid.Parse("{40E0C946-718A-46CE-B21F-A453E8B3C65E}");
            var attributeWorkType = Guid.Parse("{BAB5D1E9-2837-49D9-841E-5F8AC4E2EBE2}");
            var attributeAccountingControlNumber = Guid.Parse("{0DEAA745-87EC-45A0-9E08-12AFC442C42D}");
            var enumerationValueABCInc = Guid.Parse("{B17145ED-B07D-4A1B-8501-96DF3D14743C}");
            var enumerationValueXYZCorp = Guid.Parse("{F368A053-F913-4013-A43F-63BA5287D98A}");
            var enumerationValueWritingMarketingCopy = Guid.Parse("{B58FABC3-4D26-4FAA-B9D3-E17FCFC2DC66}");
            var enumerationValueWebDesign = Guid.Parse("{E0286CA9-DB25-4859-94DD-80F4704DEC2A}");
            var itemABCPrintCampaign = Guid.Parse("{6D94C93E-11C7-4B6F-9919-B4D7EA5577AD}");
            var itemXYZWebSite = Guid.Parse("{D99868D6-7FB9-4BA0-97C6-A52506069E51}");
            var interestJamesSmith = Guid.Parse("{7914FB96-20C4-4FC1-854E-B1E27A773DC4}");
            var interestMaryJohnson = Guid.Parse("{EDADBB3D-8948-46F9-A31C-E8D35CA71E98}");
            var periodJamesSmith = Guid.Parse("{6F53D38A-9C82-422F-A440-3A9E78D3BC2C}");
            var periodMaryJohnson = Guid.Parse("{B9B3E058-0136-4101-9FE0-C04B0D2806BE}");

            // The seeding runs through ServerUtilities.OnThreadPool, and Transactor is set inside
            // that delegate, not in the constructor itself. An example requested before this
            // assignment happens waits until the store has been seeded.
            ServerUtilities.OnThreadPool(async () =>
            {
                // The cast to Core is required because StartFlowStackAsync's result is published
                // through the Core-typed Transactor property once it has been seeded.
                var core = (Core)await new Core(false).StartFlowStackAsync().ConfigureAwait(false);
                // The attribute-value dictionary links the two kinds of attribute: for the two
                // enumeration attributes the stored value is the Guid key of an enumeration value
                // from the next dictionary, while the non-enumeration attribute stores a plain
                // string. The example providers depend on this split when they filter on `is
                // Guid`.
                await core.ApplyChangesAsync(new Quantum.Entities.ChangeSet(
                    new System.Collections.Generic.Dictionary<Guid, Quantum.Entities.Attribute>
                    {
                        { attributeClient, new Quantum.Entities.Attribute("Client", "The client for whom this work item was created.", isEnumeration: true) },
                        { attributeWorkType, new Quantum.Entities.Attribute("Work Type", "The type of work this work item is.", isEnumeration: true) },
                        { attributeAccountingControlNumber, new Quantum.Entities.Attribute("Accounting Control Number", "The control number for this work item in our internal accounting system.", isEnumeration: false) }
                    },
                    new System.Collections.Generic.Dictionary<Quantum.Entities.AttributeObjectCompositeKey, object>
                    {
                        { new Quantum.Entities.AttributeObjectCompositeKey(attributeClient, itemABCPrintCampaign), enumerationValueABCInc },
                        { new Quantum.Entities.AttributeObjectCompositeKey(attributeClient, itemXYZWebSite), enumerationValueXYZCorp },
                        { new Quantum.Entities.AttributeObjectCompositeKey(attributeWorkType, itemABCPrintCampaign), enumerationValueWritingMarketingCopy },
                        { new Quantum.Entities.AttributeObjectCompositeKey(attributeWorkType, itemXYZWebSite), enumerationValueWebDesign },
                        { new Quantum.Entities.AttributeObjectCompositeKey(attributeAccountingControlNumber, itemABCPrintCampaign), "ABC-4518-22" },
                        { new Quantum.Entities.AttributeObjectCompositeKey(attributeAccountingControlNumber, itemXYZWebSite), "XYZ-2733-71" }
                    },
                    new System.Collections.Generic.Dictionary<Guid, Quantum.Entities.AttributeCorrelation<Quantum.Entities.EnumerationValue>>
                    {
                        { enumerationValueABCInc, new Quantum.Entities.AttributeCorrelation<Quantum.Entities.EnumerationValue>(attributeClient, new Quantum.Entities.EnumerationValue("ABC Inc.")) },
                        { enumerationValueXYZCorp, new Quantum.Entities.AttributeCorrelation<Quantum.Entities.EnumerationValue>(attributeClient, new Quantum.Entities.EnumerationValue("XYC Corp")) },
                        { enumerationValueWritingMarketingCopy, new Quantum.Entities.AttributeCorrelation<Quantum.Entities.EnumerationValue>(attributeWorkType, new Quantum.Entities.EnumerationValue("Writing Marketing Copy")) },
                        { enumerationValueWebDesign, new Quantum.Entities.AttributeCorrelation<Quantum.Entities.EnumerationValue>(attributeWorkType, new Quantum.Entities.EnumerationValue("Web Design")) }
                    },
                    new System.Collections.Generic.Dictionary<Guid, Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Interest>>
                    {
                        { interestJamesSmith, new Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Interest>(itemABCPrintCampaign, personJamesSmith, new Quantum.Entities.Interest(complete: null, due: new DateTime(2017, 3, 24, 9, 0, 0, DateTimeKind.Utc), estimate: null)) },
                        { interestMaryJohnson, new Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Interest>(itemXYZWebSite, personMaryJohnson, new Quantum.Entities.Interest(complete: new DateTime(2017, 3, 16, 19, 13, 17, DateTimeKind.Utc), due: null, estimate: TimeSpan.FromDays(1).Add(TimeSpan.FromHours(8)))) }
                    },
                    new System.Collections.Generic.Dictionary<Guid, Quantum.Entities.Item>
                    {
                        { itemABCPrintCampaign, new Quantum.Entities.Item("ABC Print Campaign", "ABC is getting ready to offer a new service and we're coming up with their print media strategy to advertise it.") },
                        { itemXYZWebSite, new Quantum.Entities.Item("XYZ Web Site", "XYZ is wants their web site updated to use newer web technologies and popular styles.") }
                    },
                    new System.Collections.Generic.Dictionary<Guid, Quantum.Entities.Person>
                    {
                        { personJamesSmith, new Quantum.Entities.Person("James Smith", new DateTime(2017, 3, 16, 17, 46, 22, DateTimeKind.Utc)) },
                        { personMaryJohnson, new Quantum.Entities.Person("Mary Johnson", new DateTime(2017, 3, 16, 19, 13, 17, DateTimeKind.Utc)) }
                    },
                    new System.Collections.Generic.Dictionary<Guid, Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Period>>
                    {
                        { periodJamesSmith, new Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Period>(itemABCPrintCampaign, personJamesSmith, new Quantum.Entities.Period(
                            new DateTime(2017, 3, 16, 17, 46, 22, DateTimeKind.Utc), new DateTime(2017, 3, 16, 16, 5, 48, DateTimeKind.Utc), null)) },
                        { periodMaryJohnson, new Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Period>(itemXYZWebSite, personMaryJohnson, new Quantum.Entities.Period(
                            new DateTime(2017, 3, 16, 19, 13, 17, DateTimeKind.Utc), new DateTime(2017, 3, 16, 13, 33, 9, DateTimeKind.Utc),
                            "Just steamed on through this so I could take next week off with a guiltless conscience.")) }
                    },
                    null, null, null, null, null, null, null, null, null), false).ConfigureAwait(false);
                // Storing the core completes the shared TaskCompletionSource, which releases every
                // reader blocked in the Transactor getter.
                Transactor = core;
            });
        }

        public static Core Transactor
        {
            // GetAwaiter().GetResult() waits synchronously rather than returning a task, so
            // callers get the Core directly; once the source has a result, further reads return
            // the same instance immediately.
            get { return seeded.Task.GetAwaiter().GetResult(); }
            // TrySetResult only takes the first value; a later assignment returns false and leaves
            // the published core unchanged.
            private set { seeded.TrySetResult(value); }
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this source already
        /// exists when the seeding delegate assigns Transactor, even though it is declared below
        /// the constructor.
        /// </summary>
        private static readonly TaskCompletionSource<Core> seeded = new TaskCompletionSource<Core>();
    }

    public class ExampleEnumerationValue : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // The enumeration value's attribute id comes from the correlation wrapper, and its
            // display name comes from the wrapped entity.
            var param = frame.EnumerationValues.First().Value;
            return new Api.Client.EnumerationValue
            {
                AttributeId = param.AttributeId,
                Name = param.CorrelatedEntity.Name
            };
        }
    }

    public class ExampleEnumerationValuesDictionary : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // GroupBy keeps groups in the order their keys first appear, so this takes the values
            // of whichever attribute comes first. The group elements are still the original pairs,
            // so the dictionary is keyed by enumeration value id. With the seed data each
            // enumeration attribute owns two values, so the result has two entries.
            return frame.EnumerationValues.GroupBy(ev => ev.Value.AttributeId).First().ToDictionary(kv => kv.Key, kv => new Api.Client.EnumerationValue
            {
                AttributeId = kv.Value.AttributeId,
                Name = kv.Value.CorrelatedEntity.Name
            });
        }
    }

    public class ExampleItem : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            Quantum.Entities.Item item;
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // Only Name and Notes are copied; the item's key is dropped.
            item = frame.Items.First().Value;
            return new Api.Client.Item
            {
                Name = item.Name,
                Notes = item.Notes
            };
        }
    }

    public class ExampleItemKeysList : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // Whichever enumeration value enumerates first decides which items are listed below.
            var ev = frame.EnumerationValues.First();
            // Keeps attribute values that hold a Guid equal to that enumeration value's key and
            // returns their item ids. In the seed data each enumeration value is referenced by
            // exactly one item, so the list holds one id.
            return frame.AttributeValues.Where(av => av.Value is Guid rev && rev == ev.Key).Select(av => av.Key.ObjectId).ToList();
        }
    }

    public class ExampleItemsDictionary : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // Items are re-projected under their original keys, copying Name and Notes.
            return frame.Items.ToDictionary(kv => kv.Key, kv => new Api.Client.Item
            {
                Name = kv.Value.Name,
                Notes = kv.Value.Notes
            });
        }
    }

    public class ExamplePeopleDictionary : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // Only Name is carried into the client shape; other person fields, such as WentAway,
            // are left out of this example.
            return frame.People.ToDictionary(kv => kv.Key, kv => new Api.Client.Person
            {
                Name = kv.Value.Name
            });
        }
    }

    public class ExamplePeriod : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // ItemId and PersonId come from the correlation linking the period to an item and a
            // person, while Start, End and Notes come from the wrapped period entity.
            var period = frame.Periods.First().Value;
            return new Api.Client.Period
            {
                End = period.CorrelatedEntity.End,
                ItemId = period.ItemId,
                Notes = period.CorrelatedEntity.Notes,
                PersonId = period.PersonId,
                Start = period.CorrelatedEntity.Start
            };
        }
    }

    public class ExamplePeriodsDictionary : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            return frame.Periods.ToDictionary(kv => kv.Key, kv => new Api.Client.Period
            {
                End = kv.Value.CorrelatedEntity.End,
                ItemId = kv.Value.ItemId,
                Notes = kv.Value.CorrelatedEntity.Notes,
                PersonId = kv.Value.PersonId,
                Start = kv.Value.CorrelatedEntity.Start
            });
        }
    }

    public class ExamplePerson : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            // The result object is created before the snapshot is awaited, and only its Name is
            // filled in afterwards.
            var person = new Api.Client.Person();
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            person.Name = frame.People.First().Value.Name;
            return person;
        }
    }

    public class ExamplePersonWentAway : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var frame = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);
            // Returns the raw WentAway value of the first person rather than an Api.Client object,
            // so the example shows only that field's type and format.
            return frame.People.First().Value.WentAway;
        }
    }
}
