using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quantum.Entities;
using Xunit;

namespace Quantum.Entities.Tests
{
   public class FrameTests
   {
      static readonly Guid Client = Guid.NewGuid(), Code = Guid.NewGuid(), Abc = Guid.NewGuid(), Campaign = Guid.NewGuid(),
         Site = Guid.NewGuid(), Ann = Guid.NewGuid(), Bob = Guid.NewGuid(), Interest1 = Guid.NewGuid(), Period1 = Guid.NewGuid(), Period2 = Guid.NewGuid();

      static DateTime At(int hour) => new DateTime(2024, 5, 6, hour, 30, 15, DateTimeKind.Utc);

      static Frame Sample() => new Frame(
         new Dictionary<Guid, Attribute> { [Client] = new Attribute("Client", "Who pays", isEnumeration: true), [Code] = new Attribute("Code", "Accounting code", false) },
         new Dictionary<AttributeObjectCompositeKey, object> { [new AttributeObjectCompositeKey(Client, Campaign)] = Abc, [new AttributeObjectCompositeKey(Code, Campaign)] = "ABC-4518" },
         new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { [Abc] = new AttributeCorrelation<EnumerationValue>(Client, new EnumerationValue("ABC Inc.")) },
         new Dictionary<Guid, ItemPersonCorrelation<Interest>> { [Interest1] = new ItemPersonCorrelation<Interest>(Campaign, Ann, new Interest(null, At(9), new TimeSpan(1, 2, 30, 0))) },
         new Dictionary<Guid, Item> { [Campaign] = new Item("Print campaign", "Spring"), [Site] = new Item("Web site", "New shop") },
         new Dictionary<Guid, Person> { [Ann] = new Person("Ann"), [Bob] = new Person("Bob", At(8)) },
         new Dictionary<Guid, ItemPersonCorrelation<Period>> { [Period1] = new ItemPersonCorrelation<Period>(Campaign, Ann, new Period(At(11), At(10), "layout")) },
         new List<Guid> { Period1 });

      static void AssertSame(Frame expected, Frame actual)
      {
         Assert.True(expected.Difference(actual).IsEmpty);
         Assert.True(actual.Difference(expected).IsEmpty);
         Assert.Equal(expected.Attributes.Count, actual.Attributes.Count);
         Assert.Equal(Abc, actual.AttributeValues[new AttributeObjectCompositeKey(Client, Campaign)]);
      }

      [Fact]
      public async Task FrameWrittenToXmlReadsBackEqual()
      {
         var frame = Sample();
         var text = new StringWriter();
         using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Async = true }))
            await frame.SerializeAsync(writer);

         var element = XElement.Parse(text.ToString());
         Assert.Equal(XName.Get("frame", Frame.XmlNamespaceUri), element.Name);
         AssertSame(frame, Frame.Deserialize(element));
      }

      [Fact]
      public async Task FrameWrittenToJsonReadsBackEqual()
      {
         var frame = Sample();
         var text = new StringWriter();
         using (var writer = new JsonTextWriter(text))
            await frame.SerializeAsync(writer);

         AssertSame(frame, Frame.Deserialize(JToken.Parse(text.ToString())));
      }

      [Fact]
      public async Task NumbersAreWrittenTheSameInACommaDecimalCulture()
      {
         var frame = new Frame(
            new Dictionary<Guid, Attribute> { [Code] = new Attribute("Hours", null, false) },
            new Dictionary<AttributeObjectCompositeKey, object> { [new AttributeObjectCompositeKey(Code, Campaign)] = 1.5 },
            new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>(), new Dictionary<Guid, ItemPersonCorrelation<Interest>>(),
            new Dictionary<Guid, Item> { [Campaign] = new Item("Print campaign") }, new Dictionary<Guid, Person>(),
            new Dictionary<Guid, ItemPersonCorrelation<Period>>(), new List<Guid>());
         var xml = new StringWriter();
         var json = new StringWriter();
         var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
         System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
         try
         {
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Async = true }))
               await frame.SerializeAsync(writer);
            using (var writer = new JsonTextWriter(json))
               await frame.SerializeAsync(writer);
         }
         finally
         {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
         }

         var key = new AttributeObjectCompositeKey(Code, Campaign);
         Assert.Equal("1.5", Frame.Deserialize(XElement.Parse(xml.ToString())).AttributeValues[key]);
         Assert.Equal("1.5", Frame.Deserialize(JToken.Parse(json.ToString())).AttributeValues[key]);
      }

      [Fact]
      public void ReadingRejectsWhatIsNotAFrame()
      {
         Assert.Throws<InvalidOperationException>(() => Frame.Deserialize((XElement)null));
         Assert.Throws<InvalidOperationException>(() => Frame.Deserialize(JToken.Parse("[]")));
         Assert.Throws<InvalidOperationException>(() => Frame.Deserialize(JToken.Parse("{\"t\":{}}")));
         Assert.Throws<InvalidOperationException>(() => Frame.Deserialize(JToken.Parse("{\"v\":[{\"a\":\"x\",\"i\":\"y\"}]}")));
      }

      [Fact]
      public void OldAscii85GuidsAreStillRead()
      {
         var guid = Guid.Parse("00112233-4455-6677-8899-aabbccddeeff");
         // Ascii85 of the Guid's 16 bytes, written by hand from the five-digit base-85 groups.
         var bytes = guid.ToByteArray();
         var text = "";
         for (var i = 0; i < 16; i += 4)
         {
            var value = (uint)(bytes[i] << 24 | bytes[i + 1] << 16 | bytes[i + 2] << 8 | bytes[i + 3]);
            var group = new char[5];
            for (var j = 4; j >= 0; j--, value /= 85)
               group[j] = (char)('!' + value % 85);
            text += new string(group);
         }

         Assert.Equal(guid, text.DeserializeValue<Guid>());
         Assert.Equal(guid, guid.SerializeValue().DeserializeValue<Guid>());
      }
   }
}
