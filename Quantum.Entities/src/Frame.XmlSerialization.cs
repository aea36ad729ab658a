/*
 * Writes a Frame as one XML "frame" element in the XmlNamespaceUri namespace. The element has one
 * optional child section for each of these collections: attributes, attribute values, enumeration
 * values, interests, items, people, periods and period timing. SerializeAsync walks the
 * collections in that fixed order. Each entry becomes a short element whose identifiers are
 * rendered by SerializeValue into one-letter attributes. A section is written only when its
 * collection has entries, so an empty frame yields just the root element. The method neither
 * flushes nor closes the writer, which must be positioned where an element may start.
 */
namespace Quantum.Entities
{
  using System;
  using System.Globalization;
  using System.Xml;
  using System.Xml.Linq;
  using System.Threading.Tasks;
  using System.Runtime.CompilerServices;

  /// <summary>
  ///class used to describe an import or export 
  /// transfer file
  /// 
  /// </summary>
  public partial class Frame
  {
    /// <summary>
    /// asynchronously writes an import or export transfer
    /// file
    /// </summary>
    public async Task SerializeAsync(XmlWriter writer)
    {
      // ConfigureAwait(false) is used on every await so the continuations do not need to resume on
      // the caller's synchronization context.
      await writer.WriteStartElementAsync(null, "frame", XmlNamespaceUri).ConfigureAwait(false);
      // The explicit xmlns attribute repeats the URI given to the start element, and the two must
      // stay equal, because XmlWriter rejects an xmlns declaration that conflicts with the
      // element's own namespace.
      await writer.WriteAttributeStringAsync(null, "xmlns", null, XmlNamespaceUri).ConfigureAwait(false);

      // This count check, like the one before each later section, leaves out the wrapper element
      // entirely when there is nothing to write, rather than writing an empty one.
      if (this.Attributes.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "attributes", null).ConfigureAwait(false);
        foreach (var xattribute in this.Attributes)
        {
          await writer.WriteStartElementAsync(null, "a", null).ConfigureAwait(false);
          // The key written as i is the identifier that attribute-value and enumeration entries
          // later cite in their own a attribute.
          await writer.WriteAttributeStringAsync(null, "i", null, xattribute.Key.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "n", null, xattribute.Value.Name).ConfigureAwait(false);
          // s="1" is written only for enumeration attributes, so a reader must treat a missing s
          // as not an enumeration.
          if (xattribute.Value.IsEnumeration)
            await writer.WriteAttributeStringAsync(null, "s", null, "1").ConfigureAwait(false);
          // Notes become the element's text content, written after all attributes because
          // attributes must be written before any content.
          writer.WriteValue(xattribute.Value.Notes);
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      if (this.AttributeValues.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "attributeValues", null).ConfigureAwait(false);
        foreach (var attributeValue in this.AttributeValues)
        {
          await writer.WriteStartElementAsync(null, "v", null).ConfigureAwait(false);
          // An attribute value is keyed by the pair of attribute and object, so each v element
          // carries both identifiers, with a pointing back to an entry of the attributes section.
          await writer.WriteAttributeStringAsync(null, "a", null, attributeValue.Key.AttributeId.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "i", null, attributeValue.Key.ObjectId.SerializeValue()).ConfigureAwait(false);
          // Guid values go through SerializeValue so they match the identifier format used in the
          // i and a attributes; any other value is written with Convert.ToString, which uses the
          // invariant culture for numbers and dates.
          writer.WriteValue(attributeValue.Value is Guid ? ((Guid)attributeValue.Value).SerializeValue() : Convert.ToString(attributeValue.Value, CultureInfo.InvariantCulture));
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      if (this.EnumerationValues.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "enumerationValues", null).ConfigureAwait(false);
        foreach (var enumValue in this.EnumerationValues)
        {
          await writer.WriteStartElementAsync(null, "e", null).ConfigureAwait(false);
          // Each enumeration value records its own identifier, the identifier of the attribute it
          // belongs to, and its display name. It has no text content.
          await writer.WriteAttributeStringAsync(null, "i", null, enumValue.Key.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "a", null, enumValue.Value.AttributeId.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "n", null, enumValue.Value.CorrelatedEntity.Name).ConfigureAwait(false);
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      if (this.Interests.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "interests", null).ConfigureAwait(false);
        foreach (var interest in this.Interests)
        {
          await writer.WriteStartElementAsync(null, "i", null).ConfigureAwait(false);
          // An interest links an item (t) to a person (p) under its own identifier (i). The c, d
          // and e attributes below are added only when the matching value is set.
          await writer.WriteAttributeStringAsync(null, "i", null, interest.Key.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "t", null, interest.Value.ItemId.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "p", null, interest.Value.PersonId.SerializeValue()).ConfigureAwait(false);
          if (interest.Value.CorrelatedEntity.Complete != null)
            await writer.WriteAttributeStringAsync(null, "c", null, interest.Value.CorrelatedEntity.Complete.Value.SerializeValue()).ConfigureAwait(false);
          if (interest.Value.CorrelatedEntity.Due != null)
            await writer.WriteAttributeStringAsync(null, "d", null, interest.Value.CorrelatedEntity.Due.Value.SerializeValue()).ConfigureAwait(false);
          if (interest.Value.CorrelatedEntity.Estimate != null)
            await writer.WriteAttributeStringAsync(null, "e", null, interest.Value.CorrelatedEntity.Estimate.Value.ToString("c")).ConfigureAwait(false);
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      if (this.Items.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "items", null).ConfigureAwait(false);
        foreach (var item in this.Items)
        {
          await writer.WriteStartElementAsync(null, "t", null).ConfigureAwait(false);
          // Items mirror the attributes section: identifier and name as attributes, notes as text.
          await writer.WriteAttributeStringAsync(null, "i", null, item.Key.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "n", null, item.Value.Name).ConfigureAwait(false);
          writer.WriteValue(item.Value.Notes);
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      if (this.People.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "people", null).ConfigureAwait(false);
        foreach (var person in this.People)
        {
          await writer.WriteStartElementAsync(null, "p", null).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "i", null, person.Key.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "n", null, person.Value.Name).ConfigureAwait(false);
          // The a attribute is written only when WentAway has a value, so its absence means no
          // such date.
          if (person.Value.WentAway.HasValue)
            await writer.WriteAttributeStringAsync(null, "a", null, person.Value.WentAway.Value.SerializeValue()).ConfigureAwait(false);
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      if (this.Periods.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "periods", null).ConfigureAwait(false);
        foreach (var period in this.Periods)
        {
          await writer.WriteStartElementAsync(null, "r", null).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "i", null, period.Key.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "t", null, period.Value.ItemId.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "p", null, period.Value.PersonId.SerializeValue()).ConfigureAwait(false);
          // Unlike the optional dates on interests, a period always writes both e and s. Attribute
          // order carries no meaning to XML readers, so writing End before Start is harmless.
          await writer.WriteAttributeStringAsync(null, "e", null, period.Value.CorrelatedEntity.End.SerializeValue()).ConfigureAwait(false);
          await writer.WriteAttributeStringAsync(null, "s", null, period.Value.CorrelatedEntity.Start.SerializeValue()).ConfigureAwait(false);
          writer.WriteValue(period.Value.CorrelatedEntity.Notes);
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      if (this.PeriodsTiming.Count > 0)
      {
        await writer.WriteStartElementAsync(null, "periodsTiming", null).ConfigureAwait(false);
        foreach (var interestKey in this.PeriodsTiming)
        {
          // Each timing entry is an m element whose only content is the serialized key, with no
          // attributes. One element is written per key in the collection's enumeration order.
          await writer.WriteElementStringAsync(null, "m", null, interestKey.SerializeValue()).ConfigureAwait(false);
        }
        await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      // This closes the root frame element. Each section's end call must pair with its start call
      // above, or the remaining elements would nest under the wrong parent.
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
  }
}
