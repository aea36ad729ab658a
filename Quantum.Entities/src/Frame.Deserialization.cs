/*
 * Rebuilds a Frame from either an XML element or a JSON token by filling eight local collections
 * and passing them all to the Frame constructor. Both overloads read the sections in the same
 * order: attributes, attribute values, enumeration values, interests, items, people, periods, then
 * period timings. The order matters because attributes flagged as complex decide whether later
 * attribute values are kept as strings or turned into Guids. Every timestamp is parsed with the
 * invariant culture and then marked as UTC.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Quantum.Entities {
	public partial class Frame {

		/// <summary>
		/// Reads the namespaced child sections of frameXml; a section element that is absent leaves
		/// its collection empty rather than failing.
		/// </summary>
		public static Frame Deserialize(XElement frameXml) {
			Dictionary<Guid, Attribute> frameAttributes = new Dictionary<Guid, Attribute>();
			Dictionary<AttributeObjectCompositeKey, object> frameAttributeValues = new Dictionary<AttributeObjectCompositeKey, object>();
			Dictionary<Guid, AttributeCorrelation<EnumerationValue>> frameEnumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>();
			Dictionary<Guid, ItemPersonCorrelation<Interest>> frameInterests = new Dictionary<Guid, ItemPersonCorrelation<Interest>>();
			Dictionary<Guid, Item> frameItems = new Dictionary<Guid, Item>();
			Dictionary<Guid, Person> framePeople = new Dictionary<Guid, Person>();
			Dictionary<Guid, ItemPersonCorrelation<Period>> framePeriods = new Dictionary<Guid, ItemPersonCorrelation<Period>>();
			// Unlike the dictionaries, this is an ordered list of Guids, so repeated entries and
			// document order are both kept.
			List<Guid> framePeriodsTiming = new List<Guid>();
			// Filled while attributes are read and consulted while attribute values are read,
			// which is why attributes must be parsed first.
			List<Guid> complexValueAttributeKeys = new List<Guid>();
			// These unqualified one-letter names address XML attributes, not elements, and one
			// name can carry a different meaning per element kind: "s" is the complex flag on
			// attributes but the second timestamp on periods.
			XName valuePropertyName = XName.Get("a");
			XName parsePropertyName = XName.Get("c");
			XName startPropertyName = XName.Get("d");
			XName durationPropertyName = XName.Get("e");
			XName idPropertyName = XName.Get("i");
			XName namePropertyName = XName.Get("n");
			XName personIdPropertyName = XName.Get("p");
			XName finishPropertyName = XName.Get("s");
			XName itemIdPropertyName = XName.Get("t");
			// The check sits after the name setup but before any element is touched, so a null
			// input fails here with InvalidOperationException.
			if (frameXml == null) throw new InvalidOperationException("XML document is not a frame");
			XElement frameAttributesXml = frameXml.Element(XName.Get("attributes", XmlNamespaceUri));
			// Only children named "a" in the frame namespace are read; other children of the
			// section are ignored.
			if (frameAttributesXml != null) foreach (XElement attributeXml in frameAttributesXml.Elements(XName.Get("a", XmlNamespaceUri))) {
				bool attributeIsComplex = false;
				// The complex flag is optional and defaults to false when the "s" attribute is
				// absent.
				XAttribute сomplexValueAttribute = attributeXml.Attribute(finishPropertyName);
				if (сomplexValueAttribute != null) attributeIsComplex = сomplexValueAttribute.Value.DeserializeValue<bool>();
				// The "i" and "n" attributes are required: a missing one makes Attribute() return
				// null and the following .Value throws.
				Guid attributeKey = attributeXml.Attribute(idPropertyName).Value.DeserializeValue<Guid>();
				// The element's own text becomes the description, so an empty element yields an
				// empty string, never null; a repeated id throws ArgumentException from
				// Dictionary.Add.
				frameAttributes.Add(attributeKey, new Attribute(attributeXml.Attribute(namePropertyName).Value, attributeXml.Value, attributeIsComplex));
				if (attributeIsComplex) complexValueAttributeKeys.Add(attributeKey);
			}
			XElement frameAttributeValuesXml = frameXml.Element(XName.Get("attributeValues", XmlNamespaceUri));
			if (frameAttributeValuesXml != null) foreach (XElement attributeValueXml in frameAttributeValuesXml.Elements(XName.Get("v", XmlNamespaceUri))) {
				string attributeValue = attributeValueXml.Value;
				object attributeValueObject = attributeValue;
				Guid attributeId = attributeValueXml.Attribute(valuePropertyName).Value.DeserializeValue<Guid>();
				// A value whose attribute was flagged complex is stored as a Guid, otherwise as
				// the raw string; a value naming an unknown or later-declared attribute stays a
				// string.
				if (complexValueAttributeKeys.Contains(attributeId)) attributeValueObject = attributeValue.DeserializeValue<Guid>();
				// The key pairs the attribute id from "a" with the object id from "i", so one
				// object holds at most one value per attribute.
				frameAttributeValues.Add(new AttributeObjectCompositeKey(attributeId, attributeValueXml.Attribute(idPropertyName).Value.DeserializeValue<Guid>()), attributeValueObject);
			}
			XElement frameEnumerationValuesXml = frameXml.Element(XName.Get("enumerationValues", XmlNamespaceUri));
			if (frameEnumerationValuesXml != null) foreach (XElement enumerationValueXml in frameEnumerationValuesXml.Elements(XName.Get("e", XmlNamespaceUri))) {
				// Each enumeration value is keyed by its own id and remembers the owning attribute
				// id from "a"; the attribute is not checked to exist.
				frameEnumerationValues.Add(
					enumerationValueXml.Attribute(idPropertyName).Value.DeserializeValue<Guid>(),
					new AttributeCorrelation<EnumerationValue>(
						enumerationValueXml.Attribute(valuePropertyName).Value.DeserializeValue<Guid>(),
						new EnumerationValue(enumerationValueXml.Attribute(namePropertyName).Value)
					)
				);
			}
			XElement frameInterestsXml = frameXml.Element(XName.Get("interests", XmlNamespaceUri));
			if (frameInterestsXml != null) foreach (XElement interestXml in frameInterestsXml.Elements(XName.Get("i", XmlNamespaceUri))) {
				DateTime? interestBegin = null;
				DateTime? interestEnd = null;
				TimeSpan? interestExtent = null;
				XAttribute beginXAttribute = interestXml.Attribute(parsePropertyName);
				// RoundtripKind reads a trailing Z or offset, and SpecifyKind then relabels the
				// result as UTC without shifting its clock value, so text without zone info is
				// taken as UTC as written.
				if (beginXAttribute != null) interestBegin = DateTime.SpecifyKind(DateTime.Parse(beginXAttribute.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc);
				XAttribute endXAttribute = interestXml.Attribute(startPropertyName);
				if (endXAttribute != null) interestEnd = DateTime.SpecifyKind(DateTime.Parse(endXAttribute.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc);
				XAttribute extentXAttribute = interestXml.Attribute(durationPropertyName);
				// TimeSpan.Parse is given no culture here; for example "1.02:03:04" reads as one
				// day, two hours, three minutes and four seconds.
				if (extentXAttribute != null) interestExtent = TimeSpan.Parse(extentXAttribute.Value);
				// Begin, end and extent are each optional and stay null when absent; item "t" and
				// person "p" ids are required and are not checked against the items or people
				// sections.
				frameInterests.Add(
					interestXml.Attribute(idPropertyName).Value.DeserializeValue<Guid>(),
					new ItemPersonCorrelation<Interest>(
						interestXml.Attribute(itemIdPropertyName).Value.DeserializeValue<Guid>(),
						interestXml.Attribute(personIdPropertyName).Value.DeserializeValue<Guid>(),
						new Interest(interestBegin, interestEnd, interestExtent)
					)
				);
			}
			XElement frameItemsXml = frameXml.Element(XName.Get("items", XmlNamespaceUri));
			if (frameItemsXml != null) foreach (XElement itemXml in frameItemsXml.Elements(XName.Get("t", XmlNamespaceUri))) {
				// Items take their name from the "n" attribute and their description from the
				// element text.
				frameItems.Add(itemXml.Attribute(idPropertyName).Value.DeserializeValue<Guid>(), new Item(itemXml.Attribute(namePropertyName).Value, itemXml.Value));
			}
			XElement framePeopleXml = frameXml.Element(XName.Get("people", XmlNamespaceUri));
			if (framePeopleXml != null) foreach (XElement personXml in framePeopleXml.Elements(XName.Get("p", XmlNamespaceUri))) {
				DateTime? personAge = null;
				XAttribute ageXAttribute = personXml.Attribute(valuePropertyName);
				// The optional "a" attribute is parsed as a UTC timestamp; without it the person's
				// value stays null.
				if (ageXAttribute != null) personAge = DateTime.SpecifyKind(DateTime.Parse(ageXAttribute.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc);
				framePeople.Add(personXml.Attribute(idPropertyName).Value.DeserializeValue<Guid>(), new Person(personXml.Attribute(namePropertyName).Value, personAge));
			}
			XElement framePeriodsXml = frameXml.Element(XName.Get("periods", XmlNamespaceUri));
			if (framePeriodsXml != null) foreach (XElement periodXml in framePeriodsXml.Elements(XName.Get("r", XmlNamespaceUri))) {
				// Both timestamps are required: "e" is passed first and "s" second to the Period
				// constructor, and the element text becomes the period's name.
				framePeriods.Add(
					periodXml.Attribute(idPropertyName).Value.DeserializeValue<Guid>(),
					new ItemPersonCorrelation<Period>(
						periodXml.Attribute(itemIdPropertyName).Value.DeserializeValue<Guid>(),
						periodXml.Attribute(personIdPropertyName).Value.DeserializeValue<Guid>(),
						new Period(
							DateTime.SpecifyKind(DateTime.Parse(periodXml.Attribute(durationPropertyName).Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc),
							DateTime.SpecifyKind(DateTime.Parse(periodXml.Attribute(finishPropertyName).Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc),
							periodXml.Value
						)
					)
				);
			}
			XElement framePeriodsTimingXml = frameXml.Element(XName.Get("periodsTiming", XmlNamespaceUri));
			if (framePeriodsTimingXml != null) foreach (XElement currentTimingsXml in framePeriodsTimingXml.Elements(XName.Get("m", XmlNamespaceUri))) {
				// Each "m" element's text is read as one Guid; nothing here checks that it names a
				// period in the periods section.
				framePeriodsTiming.Add(currentTimingsXml.Value.DeserializeValue<Guid>());
			}
			// The freshly built collections are handed to the constructor; this method keeps no
			// other reference to them.
			return new Frame(frameAttributes, frameAttributeValues, frameEnumerationValues, frameInterests, frameItems, framePeople, framePeriods, framePeriodsTiming);
		}

		/// <summary>
		/// Mirrors the XML overload over a JSON object whose one-letter properties name the
		/// sections, adding explicit type checks that raise InvalidOperationException for malformed
		/// structure.
		/// </summary>
		public static Frame Deserialize(JToken jsonFrame) {
			Dictionary<Guid, Attribute> frameAttributes = new Dictionary<Guid, Attribute>();
			Dictionary<AttributeObjectCompositeKey, object> frameAttributeValues = new Dictionary<AttributeObjectCompositeKey, object>();
			Dictionary<Guid, AttributeCorrelation<EnumerationValue>> frameEnumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>();
			Dictionary<Guid, ItemPersonCorrelation<Interest>> frameInterests = new Dictionary<Guid, ItemPersonCorrelation<Interest>>();
			Dictionary<Guid, Item> frameItems = new Dictionary<Guid, Item>();
			Dictionary<Guid, Person> framePeople = new Dictionary<Guid, Person>();
			Dictionary<Guid, ItemPersonCorrelation<Period>> framePeriods = new Dictionary<Guid, ItemPersonCorrelation<Period>>();
			List<Guid> framePeriodsTiming = new List<Guid>();
			List<Guid> complexValueAttributeKeys = new List<Guid>();
			// Anything other than a JSON object, such as an array or a string, is rejected before
			// any section is read.
			if (jsonFrame.Type != JTokenType.Object) throw new InvalidOperationException("JSON token is not a frame");
			JToken frameAttributesToken = jsonFrame["a"];
			// A section that is missing, JSON null or undefined is skipped and leaves its
			// collection empty; any other non-array value throws on the next line.
			if (frameAttributesToken != null && frameAttributesToken.Type != JTokenType.Null && frameAttributesToken.Type != JTokenType.Undefined) {
				if (frameAttributesToken.Type != JTokenType.Array) throw new InvalidOperationException("attributes property is not an array");
				foreach (JToken attributeToken in frameAttributesToken.Children()) {
					if (attributeToken.Type != JTokenType.Object) throw new InvalidOperationException("element of attributes array is not an object");
					bool attributeIsComplex = false;
					JToken сomplexValueToken = attributeToken["s"];
					// The flag arrives as a string, not a JSON boolean, and is only read when the
					// "s" property exists.
					if (сomplexValueToken != null) attributeIsComplex = сomplexValueToken.Value<string>().DeserializeValue<bool>();
					Guid attributeKey = attributeToken["i"].Value<string>().DeserializeValue<Guid>();
					string attributeDescription = null;
					JToken attributeDescriptionToken = attributeToken["o"];
					// JSON carries the description in its own "o" property, so when it is absent
					// the description is null, where XML would give element text.
					if (attributeDescriptionToken != null) attributeDescription = attributeDescriptionToken.Value<string>();
					frameAttributes.Add(attributeKey, new Attribute(attributeToken["n"].Value<string>(), attributeDescription, attributeIsComplex));
					if (attributeIsComplex) complexValueAttributeKeys.Add(attributeKey);
				}
			}
			JToken frameAttributeValuesToken = jsonFrame["v"];
			if (frameAttributeValuesToken != null && frameAttributeValuesToken.Type != JTokenType.Null && frameAttributeValuesToken.Type != JTokenType.Undefined) {
				if (frameAttributeValuesToken.Type != JTokenType.Array) throw new InvalidOperationException("attributeValues property is not an array");
				foreach (JToken attributeValueToken in frameAttributeValuesToken.Children()) {
					if (attributeValueToken.Type != JTokenType.Object) throw new InvalidOperationException("element of attributeValues array is not an object");
					JToken attributeValueValueToken = attributeValueToken["v"];
					// This is the one field whose absence gets a descriptive error; other required
					// properties fail inside the indexer or conversion chain instead.
					if (attributeValueValueToken == null || attributeValueValueToken.Type == JTokenType.Null || attributeValueValueToken.Type == JTokenType.Undefined) throw new InvalidOperationException("attributeValue element value property is null or undefined");
					string attributeValue = attributeValueValueToken.Value<string>();
					object attributeValueObject = attributeValue;
					Guid attributeId = attributeValueToken["a"].Value<string>().DeserializeValue<Guid>();
					// The same complex rule as in XML applies, so attribute "a" arrays that follow
					// "v" in the source make no difference, since the whole "a" section is read
					// first.
					if (complexValueAttributeKeys.Contains(attributeId)) attributeValueObject = attributeValue.DeserializeValue<Guid>();
					frameAttributeValues.Add(new AttributeObjectCompositeKey(attributeId, attributeValueToken["i"].Value<string>().DeserializeValue<Guid>()), attributeValueObject);
				}
			}
			JToken frameEnumerationValuesToken = jsonFrame["e"];
			if (frameEnumerationValuesToken != null && frameEnumerationValuesToken.Type != JTokenType.Null && frameEnumerationValuesToken.Type != JTokenType.Undefined) {
				if (frameEnumerationValuesToken.Type != JTokenType.Array) throw new InvalidOperationException("enumerationValues property is not an array");
				foreach (JToken enumerationValueToken in frameEnumerationValuesToken.Children()) {
					if (enumerationValueToken.Type != JTokenType.Object) throw new InvalidOperationException("element of enumerationValues array is not an object");
					// Enumeration entries need "i", "a" and "n"; the id in "i" keys the dictionary
					// and a repeated id throws ArgumentException.
					frameEnumerationValues.Add(
						enumerationValueToken["i"].Value<string>().DeserializeValue<Guid>(),
						new AttributeCorrelation<EnumerationValue>(
							enumerationValueToken["a"].Value<string>().DeserializeValue<Guid>(),
							new EnumerationValue(enumerationValueToken["n"].Value<string>())
						)
					);
				}
			}
			JToken frameInterestsToken = jsonFrame["i"];
			if (frameInterestsToken != null && frameInterestsToken.Type != JTokenType.Null && frameInterestsToken.Type != JTokenType.Undefined) {
				if (frameInterestsToken.Type != JTokenType.Array) throw new InvalidOperationException("interests property is not an array");
				foreach (JToken interestToken in frameInterestsToken.Children()) {
					if (interestToken.Type != JTokenType.Object) throw new InvalidOperationException("element in interests array is not an object");
					DateTime? interestBegin = null;
					DateTime? interestEnd = null;
					TimeSpan? interestExtent = null;
					JToken beginToken = interestToken["c"];
					// Each optional timestamp counts as present only when it is neither missing,
					// JSON null nor undefined, and is relabelled as UTC like the others.
					if (beginToken != null && beginToken.Type != JTokenType.Null && beginToken.Type != JTokenType.Undefined) interestBegin = DateTime.SpecifyKind(DateTime.Parse(beginToken.Value<string>(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc);
					JToken endToken = interestToken["d"];
					if (endToken != null && endToken.Type != JTokenType.Null && endToken.Type != JTokenType.Undefined) interestEnd = DateTime.SpecifyKind(DateTime.Parse(endToken.Value<string>(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc);
					JToken extentToken = interestToken["e"];
					// Extent is parsed with TimeSpan.Parse and the current culture, matching the
					// XML overload.
					if (extentToken != null && extentToken.Type != JTokenType.Null && extentToken.Type != JTokenType.Undefined) interestExtent = TimeSpan.Parse(extentToken.Value<string>());
					frameInterests.Add(
						interestToken["i"].Value<string>().DeserializeValue<Guid>(),
						new ItemPersonCorrelation<Interest>(
							interestToken["t"].Value<string>().DeserializeValue<Guid>(),
							interestToken["p"].Value<string>().DeserializeValue<Guid>(),
							new Interest(interestBegin, interestEnd, interestExtent)
						)
					);
				}
			}
			JToken frameItemsToken = jsonFrame["t"];
			if (frameItemsToken != null && frameItemsToken.Type != JTokenType.Null && frameItemsToken.Type != JTokenType.Undefined) {
				if (frameItemsToken.Type != JTokenType.Array) throw new InvalidOperationException("items property is not an array");
				foreach (JToken itemToken in frameItemsToken.Children()) {
					if (itemToken.Type != JTokenType.Object) throw new InvalidOperationException("element in items array is not an object");
					string itemDescription = null;
					JToken descriptionToken = itemToken["o"];
					// The description is optional; only a missing property gives null here, while
					// a JSON null yields null through Value<string>().
					if (descriptionToken != null) itemDescription = descriptionToken.Value<string>();
					frameItems.Add(itemToken["i"].Value<string>().DeserializeValue<Guid>(), new Item(itemToken["n"].Value<string>(), itemDescription));
				}
			}
			JToken framePeopleToken = jsonFrame["p"];
			if (framePeopleToken != null && framePeopleToken.Type != JTokenType.Null && framePeopleToken.Type != JTokenType.Undefined) {
				if (framePeopleToken.Type != JTokenType.Array) throw new InvalidOperationException("people property is not an array");
				foreach (JToken personToken in framePeopleToken.Children()) {
					if (personToken.Type != JTokenType.Object) throw new InvalidOperationException("element in people array is not an object");
					DateTime? personAge = null;
					JToken ageToken = personToken["a"];
					// The optional "a" property is treated like interest timestamps: missing, null
					// or undefined leaves the value null.
					if (ageToken != null && ageToken.Type != JTokenType.Null && ageToken.Type != JTokenType.Undefined) personAge = DateTime.SpecifyKind(DateTime.Parse(ageToken.Value<string>(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc);
					framePeople.Add(personToken["i"].Value<string>().DeserializeValue<Guid>(), new Person(personToken["n"].Value<string>(), personAge));
				}
			}
			JToken framePeriodsToken = jsonFrame["r"];
			if (framePeriodsToken != null && framePeriodsToken.Type != JTokenType.Null && framePeriodsToken.Type != JTokenType.Undefined) {
				if (framePeriodsToken.Type != JTokenType.Array) throw new InvalidOperationException("periods property is not an array");
				foreach (JToken periodToken in framePeriodsToken.Children()) {
					if (periodToken.Type != JTokenType.Object) throw new InvalidOperationException("element in periods array is not an object");
					string periodName = null;
					JToken nameToken = periodToken["n"];
					// Unlike XML, the period name comes from an optional "n" property and is null
					// when absent.
					if (nameToken != null) periodName = nameToken.Value<string>();
					// "e" and "s" are required here and are passed in the same first and second
					// order as in the XML overload.
					framePeriods.Add(
						periodToken["i"].Value<string>().DeserializeValue<Guid>(),
						new ItemPersonCorrelation<Period>(
							periodToken["t"].Value<string>().DeserializeValue<Guid>(),
							periodToken["p"].Value<string>().DeserializeValue<Guid>(),
							new Period(
								DateTime.SpecifyKind(DateTime.Parse(periodToken["e"].Value<string>(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc),
								DateTime.SpecifyKind(DateTime.Parse(periodToken["s"].Value<string>(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Utc),
								periodName
							)
						)
					);
				}
			}
			JToken framePeriodsTimingToken = jsonFrame["m"];
			if (framePeriodsTimingToken != null && framePeriodsTimingToken.Type != JTokenType.Null && framePeriodsTimingToken.Type != JTokenType.Undefined) {
				// Elements are not checked to be objects; each is read as a string holding a Guid,
				// and list order follows the array.
				if (framePeriodsTimingToken.Type != JTokenType.Array) throw new InvalidOperationException("periodsTiming property is not an array");
				foreach (JToken currentTimingsToken in framePeriodsTimingToken.Children()) {
					framePeriodsTiming.Add(currentTimingsToken.Value<string>().DeserializeValue<Guid>());
				}
			}
			// Same constructor call as the XML overload, so both formats produce frames with
			// identical shape.
			return new Frame(frameAttributes, frameAttributeValues, frameEnumerationValues, frameInterests, frameItems, framePeople, framePeriods, framePeriodsTiming);
		}

	}

}
