using System;
using System.Collections.Generic;
using System.Linq;
using Quantum.Entities;
using Xunit;

// Each test points the plug-ins' data folder (XDG_DATA_HOME) at a directory of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quantum.Server.Plugin.Example.Tests
{
   /// <summary>
   /// Test scaffolding: the indexed snapshots the server hands to plug-ins, with the one index
   /// the example plug-ins read.
   /// </summary>
   static class Frames
   {
      public static IndexedFrame Indexed(Frame frame) => new IndexedFrame(frame,
         new Dictionary<Guid, List<AttributeObjectCompositeKey>>(), new Dictionary<Guid, List<AttributeObjectCompositeKey>>(),
         new Dictionary<Guid, List<AttributeObjectCompositeKey>>(),
         frame.Attributes.Keys.ToDictionary(id => id, id => frame.EnumerationValues.Where(kv => kv.Value.AttributeId == id).Select(kv => kv.Key).ToList()),
         new Dictionary<Guid, List<Guid>>(), new Dictionary<Guid, List<Guid>>(), new Dictionary<Guid, List<Guid>>(), new Dictionary<Guid, List<Guid>>(),
         new Dictionary<Guid, Guid>(), new Dictionary<Guid, Guid>());

      public static Frame Make(IDictionary<Guid, Quantum.Entities.Attribute> attributes = null, IDictionary<Guid, AttributeCorrelation<EnumerationValue>> enumerationValues = null,
         IDictionary<Guid, Item> items = null, IDictionary<Guid, Person> people = null, IDictionary<Guid, ItemPersonCorrelation<Period>> periods = null, params Guid[] timing) => new Frame(
         attributes ?? new Dictionary<Guid, Quantum.Entities.Attribute>(), new Dictionary<AttributeObjectCompositeKey, object>(),
         enumerationValues ?? new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>(), new Dictionary<Guid, ItemPersonCorrelation<Interest>>(),
         items ?? new Dictionary<Guid, Item>(), people ?? new Dictionary<Guid, Person>(), periods ?? new Dictionary<Guid, ItemPersonCorrelation<Period>>(), timing);
   }
}
