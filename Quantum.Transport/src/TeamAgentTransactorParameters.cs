/*
 * Converts a team agent's settings and member permission flags to and from two wire forms: an XML
 * element under XmlNamespaceUri and a JSON object, both using the same short keys. The two
 * SerializeAsync overloads write the fields in the same order, skip null values, and write
 * permission flags only when true, as "1". The id arrays and the nested Frame come last. The two
 * static Deserialize methods read that shape back into a new instance, and any field absent from
 * the input keeps its default: null for nullable values and arrays, false for flags. Scalars
 * become text through SerializeValue and are read back through SetIfNotNull or DeserializeValue,
 * so both sides must agree on those formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quantum.Entities;
using Quantum.Transport.Localization;
using JsonWriter = Newtonsoft.Json.JsonWriter;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents transactional parameters for a team agent.
    /// </summary>
    public class TeamAgentTransactorParameters
    {
        /// <summary>
        /// The XML namespace URI for a team agent's transactional
        /// parameters.
        /// </summary>
        public static readonly string XmlNamespaceUri = "http://vendor.example/ns/quantum/teamAgentParameters/v1.0";

        /// <summary>
        /// Gets or sets the administrator IDs for a team agent.
        /// </summary>
        public Guid[] AdminIds { get; set; }

        /// <summary>
        /// Gets or sets extrapolated supervisee IDs for a team agent.
        /// </summary>
        public Guid[] ExtrapolatedSuperviseeIds { get; set; }

        /// <summary>
        /// Gets or sets the last online frame for a team agent.
        /// </summary>
        public Frame LastOnlineFrame { get; set; }

        /// <summary>
        /// Gets or sets the last synchronization for a team agent.
        /// </summary>
        public DateTime? LastSync { get; set; }

        /// <summary>
        /// Gets or sets the member period window for a team agent.
        /// </summary>
        public TimeSpan? MemberPeriodWindow { get; set; }

        /// <summary>
        /// Gets or sets whether a team agent's team members can create attributes.
        /// </summary>
        public bool MembersCanCreateAttributes { get; set; }

        /// <summary>
        /// Gets or sets whether a team agent's team members can create items.
        /// </summary>
        public bool MembersCanCreateItems { get; set; }

        /// <summary>
        /// Gets or sets whether a team agent's team members can delete attributes.
        /// </summary>
        public bool MembersCanDeleteAttributes { get; set; }

        /// <summary>
        /// Gets or sets whether a team agent's team members can delete items.
        /// </summary>
        public bool MembersCanDeleteItems { get; set; }

        /// <summary>
        /// Gets or sets whether a team agent's team members can read all items.
        /// </summary>
        public bool MembersCanReadAllItems { get; set; }

        /// <summary>
        /// Gets or sets whether a team agent's team members can update attributes.
        /// </summary>
        public bool MembersCanUpdateAttributes { get; set; }

        /// <summary>
        /// Gets or sets whether a team agent's team members can update items.
        /// </summary>
        public bool MembersCanUpdateItems { get; set; }

        /// <summary>
        /// Gets or sets the paired client ID for a team agent.
        /// </summary>
        public Guid? PairedClientId { get; set; }

        /// <summary>
        /// Gets or sets a team agent's URL.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Asynchronously serializes a collection of team agent transactor parameters to an XML stream.
        /// </summary>
        /// <param name="writer">An XML writer.</param>
        public async Task SerializeAsync(XmlWriter writer)
        {
            // Opens the root element in XmlNamespaceUri with no prefix. Everything written before
            // the matching WriteEndElementAsync at the end becomes an attribute or child of this
            // element.
            await writer.WriteStartElementAsync(null, "teamAgentParameters", XmlNamespaceUri).ConfigureAwait(false);
            // Declares XmlNamespaceUri as the default namespace, matching the root element's own
            // namespace. The a, e and i elements below are written with a null namespace, so they
            // fall into this default, which is where Deserialize looks for them.
            await writer.WriteAttributeStringAsync(null, "xmlns", null, XmlNamespaceUri).ConfigureAwait(false);
            // LastSync is written as its tick count rather than a formatted date. Deserialize
            // reads the attribute with long.TryParse, so the text must be a plain integer. The
            // DateTime Kind is not written.
            if (LastSync != null)
                await writer.WriteAttributeStringAsync(null, "l", null, (LastSync?.Ticks).SerializeValue()).ConfigureAwait(false);
            if (MemberPeriodWindow != null)
                await writer.WriteAttributeStringAsync(null, "pw", null, MemberPeriodWindow.SerializeValue()).ConfigureAwait(false);
            // Each permission flag is written only when true, as "1". A false flag produces no
            // attribute, and on reading a missing attribute leaves the property at false. For
            // example, with only MembersCanCreateItems set, the element carries ci="1" and none of
            // ca, da, di, ri, ua or ui.
            if (MembersCanCreateAttributes)
                await writer.WriteAttributeStringAsync(null, "ca", null, "1").ConfigureAwait(false);
            if (MembersCanCreateItems)
                await writer.WriteAttributeStringAsync(null, "ci", null, "1").ConfigureAwait(false);
            if (MembersCanDeleteAttributes)
                await writer.WriteAttributeStringAsync(null, "da", null, "1").ConfigureAwait(false);
            if (MembersCanDeleteItems)
                await writer.WriteAttributeStringAsync(null, "di", null, "1").ConfigureAwait(false);
            if (MembersCanReadAllItems)
                await writer.WriteAttributeStringAsync(null, "ri", null, "1").ConfigureAwait(false);
            if (MembersCanUpdateAttributes)
                await writer.WriteAttributeStringAsync(null, "ua", null, "1").ConfigureAwait(false);
            if (MembersCanUpdateItems)
                await writer.WriteAttributeStringAsync(null, "ui", null, "1").ConfigureAwait(false);
            // The attribute name "i" is separate from the child "i" elements used inside a and e,
            // because Deserialize reads attributes and elements through different lookups.
            if (PairedClientId != null)
                await writer.WriteAttributeStringAsync(null, "i", null, PairedClientId.SerializeValue()).ConfigureAwait(false);
            if (Url != null)
                await writer.WriteAttributeStringAsync(null, "u", null, Url).ConfigureAwait(false);
            // The a wrapper is written whenever AdminIds is non-null, even when the array is
            // empty. This lets Deserialize tell an empty array (an empty a element) from null (no
            // a element). For example, two ids become an a element holding two i children.
            if (AdminIds != null)
            {
                await writer.WriteStartElementAsync(null, "a", null).ConfigureAwait(false);
                foreach (var administratorId in AdminIds)
                    await writer.WriteElementStringAsync(null, "i", null, administratorId.SerializeValue()).ConfigureAwait(false);
                await writer.WriteEndElementAsync().ConfigureAwait(false);
            }
            // Works the same way as the a block, using e as the wrapper. Deserialize keeps the two
            // lists apart by the wrapper name alone, since both use i for their items.
            if (ExtrapolatedSuperviseeIds != null)
            {
                await writer.WriteStartElementAsync(null, "e", null).ConfigureAwait(false);
                foreach (var superviseeId in ExtrapolatedSuperviseeIds)
                    await writer.WriteElementStringAsync(null, "i", null, superviseeId.SerializeValue()).ConfigureAwait(false);
                await writer.WriteEndElementAsync().ConfigureAwait(false);
            }
            // Frame writes its own element here. Deserialize looks for a child named frame in
            // Frame.XmlNamespaceUri, so what Frame.SerializeAsync writes must match that name for
            // the value to round-trip.
            if (LastOnlineFrame != null)
                await LastOnlineFrame.SerializeAsync(writer).ConfigureAwait(false);
            // Closes the root element opened at the start. Any element left open by
            // Frame.SerializeAsync would be closed here instead, which would shift the XML
            // structure.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Asynchronously serializes a collection of team agent transactor parameters to a JSON stream.
        /// </summary>
        /// <param name="writer">A JSON writer.</param>
        public async Task SerializeAsync(JsonTextWriter writer)
        {
            // Uses the same keys and the same skip rules as the XML overload, so a given instance
            // yields the same set of names in both forms. The id lists become JSON arrays instead
            // of wrapper elements.
            await writer.WriteStartObjectAsync().ConfigureAwait(false);
            // The tick count is written as a string value, not a JSON number. Deserialize reads it
            // back with Value<string> and long.TryParse.
            if (LastSync != null)
            {
                await writer.WritePropertyNameAsync("l").ConfigureAwait(false);
                await writer.WriteValueAsync((LastSync?.Ticks).SerializeValue()).ConfigureAwait(false);
            }
            if (MemberPeriodWindow != null)
            {
                await writer.WritePropertyNameAsync("pw").ConfigureAwait(false);
                await writer.WriteValueAsync(MemberPeriodWindow.SerializeValue()).ConfigureAwait(false);
            }
            // Flags are written as the string "1", not as JSON true, matching the XML form. They
            // are read back through the same SetIfNotNull<bool> path as the XML attributes.
            if (MembersCanCreateAttributes)
            {
                await writer.WritePropertyNameAsync("ca").ConfigureAwait(false);
                await writer.WriteValueAsync("1").ConfigureAwait(false);
            }
            if (MembersCanCreateItems)
            {
                await writer.WritePropertyNameAsync("ci").ConfigureAwait(false);
                await writer.WriteValueAsync("1").ConfigureAwait(false);
            }
            if (MembersCanDeleteAttributes)
            {
                await writer.WritePropertyNameAsync("da").ConfigureAwait(false);
                await writer.WriteValueAsync("1").ConfigureAwait(false);
            }
            if (MembersCanDeleteItems)
            {
                await writer.WritePropertyNameAsync("di").ConfigureAwait(false);
                await writer.WriteValueAsync("1").ConfigureAwait(false);
            }
            if (MembersCanReadAllItems)
            {
                await writer.WritePropertyNameAsync("ri").ConfigureAwait(false);
                await writer.WriteValueAsync("1").ConfigureAwait(false);
            }
            if (MembersCanUpdateAttributes)
            {
                await writer.WritePropertyNameAsync("ua").ConfigureAwait(false);
                await writer.WriteValueAsync("1").ConfigureAwait(false);
            }
            if (MembersCanUpdateItems)
            {
                await writer.WritePropertyNameAsync("ui").ConfigureAwait(false);
                await writer.WriteValueAsync("1").ConfigureAwait(false);
            }
            if (PairedClientId != null)
            {
                await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                await writer.WriteValueAsync(PairedClientId.SerializeValue()).ConfigureAwait(false);
            }
            if (Url != null)
            {
                await writer.WritePropertyNameAsync("u").ConfigureAwait(false);
                await writer.WriteValueAsync(Url).ConfigureAwait(false);
            }
            // As in the XML form, an empty AdminIds array is written as an empty JSON array, and a
            // null array is left out. For example, one id gives "a": ["…"].
            if (AdminIds != null)
            {
                await writer.WritePropertyNameAsync("a").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);
                foreach (var administratorId in AdminIds)
                    await writer.WriteValueAsync(administratorId.SerializeValue()).ConfigureAwait(false);
                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }
            if (ExtrapolatedSuperviseeIds != null)
            {
                await writer.WritePropertyNameAsync("e").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);
                foreach (var superviseeId in ExtrapolatedSuperviseeIds)
                    await writer.WriteValueAsync(superviseeId.SerializeValue()).ConfigureAwait(false);
                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }
            // Only the property name comes from this class. The value is a nested object written
            // by Frame.SerializeAsync, and it must be complete before WriteEndObjectAsync closes
            // the outer object.
            if (LastOnlineFrame != null)
            {
                await writer.WritePropertyNameAsync("f").ConfigureAwait(false);
                await LastOnlineFrame.SerializeAsync(writer).ConfigureAwait(false);
            }
            await writer.WriteEndObjectAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Deserializes a collection of team agent transactor parameters from an XML element.
        /// </summary>
        /// <param name="parametersXml">An XML element representing a collection of team agent transactor parameters.</param>
        public static TeamAgentTransactorParameters Deserialize(XElement parametersXml)
        {
            // A missing element fails with an exception rather than yielding an empty instance, so
            // callers must handle the absence of parameters themselves.
            if (parametersXml == null)
                throw new InvalidOperationException(Text.TeamAgentTransactorParametersDeserializeXmlException);
            // Starts from the defaults: null for nullable values, arrays and Url, and false for
            // flags. Every lookup below only overwrites a property when its key is present.
            var parameters = new TeamAgentTransactorParameters();
            // A missing or non-integer l attribute leaves LastSync null instead of failing. The
            // resulting DateTime has Kind Unspecified. Ticks outside the DateTime range make the
            // constructor throw ArgumentOutOfRangeException; for example, 0 yields
            // DateTime.MinValue.
            if (long.TryParse(parametersXml.Attribute(XName.Get("l"))?.Value, out long lastSyncTicks))
                parameters.LastSync = new DateTime(lastSyncTicks);
            // The null-conditional operator skips the call entirely when the attribute is absent.
            // Only present values reach SetIfNotNull, whose parsing determines what text is
            // accepted.
            parametersXml.Attribute(XName.Get("pw"))?.Value.SetIfNotNull<TimeSpan>(pw => parameters.MemberPeriodWindow = pw);
            // The serializers write "1" for true, so SetIfNotNull<bool> must accept that text for
            // flags to round-trip.
            parametersXml.Attribute(XName.Get("ca"))?.Value.SetIfNotNull<bool>(ca => parameters.MembersCanCreateAttributes = ca);
            parametersXml.Attribute(XName.Get("ci"))?.Value.SetIfNotNull<bool>(ci => parameters.MembersCanCreateItems = ci);
            parametersXml.Attribute(XName.Get("da"))?.Value.SetIfNotNull<bool>(da => parameters.MembersCanDeleteAttributes = da);
            parametersXml.Attribute(XName.Get("di"))?.Value.SetIfNotNull<bool>(di => parameters.MembersCanDeleteItems = di);
            parametersXml.Attribute(XName.Get("ri"))?.Value.SetIfNotNull<bool>(ri => parameters.MembersCanReadAllItems = ri);
            parametersXml.Attribute(XName.Get("ua"))?.Value.SetIfNotNull<bool>(ua => parameters.MembersCanUpdateAttributes = ua);
            parametersXml.Attribute(XName.Get("ui"))?.Value.SetIfNotNull<bool>(ui => parameters.MembersCanUpdateItems = ui);
            parametersXml.Attribute(XName.Get("i"))?.Value.SetIfNotNull<Guid>(i => parameters.PairedClientId = i);
            parametersXml.Attribute(XName.Get("u"))?.Value.SetIfNotNull<string>(u => parameters.Url = u);
            // Attributes are looked up with no namespace, but child elements must be in
            // XmlNamespaceUri. This matches how SerializeAsync writes them under the default
            // namespace declaration.
            var adminIdsElement = parametersXml.Element(XName.Get("a", XmlNamespaceUri));
            if (adminIdsElement != null)
            {
                var adminIds = new List<Guid>();
                // Only i children in XmlNamespaceUri are collected, and any other children are
                // ignored. Each value goes through DeserializeValue<Guid>, whose parsing
                // determines what happens on malformed text.
                foreach (var adminIdElement in adminIdsElement.Elements(XName.Get("i", XmlNamespaceUri)))
                    adminIds.Add(adminIdElement.Value.DeserializeValue<Guid>());
                // An a element with no i children yields an empty array, not null, which keeps the
                // serializer's distinction between empty and absent.
                parameters.AdminIds = adminIds.ToArray();
            }
            var superviseeIdsElement = parametersXml.Element(XName.Get("e", XmlNamespaceUri));
            if (superviseeIdsElement != null)
            {
                var superviseeIds = new List<Guid>();
                foreach (var superviseeIdElement in superviseeIdsElement.Elements(XName.Get("i", XmlNamespaceUri)))
                    superviseeIds.Add(superviseeIdElement.Value.DeserializeValue<Guid>());
                parameters.ExtrapolatedSuperviseeIds = superviseeIds.ToArray();
            }
            // The frame is found by its own namespace, not XmlNamespaceUri. The whole element is
            // passed to Frame.Deserialize.
            var lastOnlineFrameElement = parametersXml.Element(XName.Get("frame", Frame.XmlNamespaceUri));
            if (lastOnlineFrameElement != null)
                parameters.LastOnlineFrame = Frame.Deserialize(lastOnlineFrameElement);
            return parameters;
        }

        /// <summary>
        /// Deserializes a collection of team agent transactor parameters from a JSON object.
        /// </summary>
        /// <param name="jsonParameters">A JSON object representing a collection of team agent transactor parameters.</param>
        public static TeamAgentTransactorParameters Deserialize(JToken jsonParameters)
        {
            // Only a JSON object is accepted. Arrays, primitives and null all fail with the same
            // exception.
            if ((jsonParameters == null) || (jsonParameters.Type != JTokenType.Object))
                throw new InvalidOperationException(Text.TeamAgentTransactorParametersDeserializeJsonException);
            var parameters = new TeamAgentTransactorParameters();
            // Value<string> also converts a numeric l token to text, so both a string and a number
            // tick count parse. Anything that TryParse rejects leaves LastSync null.
            if (long.TryParse(jsonParameters["l"]?.Value<string>(), out long lastSyncTicks))
                parameters.LastSync = new DateTime(lastSyncTicks);
            // Only a missing key is skipped by ?. here. A key whose value is JSON null still
            // returns a token, and its Value<string> gives null, which is then passed to
            // SetIfNotNull.
            jsonParameters["pw"]?.Value<string>().SetIfNotNull<TimeSpan>(pw => parameters.MemberPeriodWindow = pw);
            jsonParameters["ca"]?.Value<string>().SetIfNotNull<bool>(ca => parameters.MembersCanCreateAttributes = ca);
            jsonParameters["ci"]?.Value<string>().SetIfNotNull<bool>(ci => parameters.MembersCanCreateItems = ci);
            jsonParameters["da"]?.Value<string>().SetIfNotNull<bool>(da => parameters.MembersCanDeleteAttributes = da);
            jsonParameters["di"]?.Value<string>().SetIfNotNull<bool>(di => parameters.MembersCanDeleteItems = di);
            jsonParameters["ri"]?.Value<string>().SetIfNotNull<bool>(ri => parameters.MembersCanReadAllItems = ri);
            jsonParameters["ua"]?.Value<string>().SetIfNotNull<bool>(ua => parameters.MembersCanUpdateAttributes = ua);
            jsonParameters["ui"]?.Value<string>().SetIfNotNull<bool>(ui => parameters.MembersCanUpdateItems = ui);
            jsonParameters["i"]?.Value<string>().SetIfNotNull<Guid>(i => parameters.PairedClientId = i);
            jsonParameters["u"]?.Value<string>().SetIfNotNull<string>(u => parameters.Url = u);
            // A value for a that is not an array is silently ignored, leaving AdminIds null,
            // rather than raising an error.
            var adminIdsArray = jsonParameters["a"];
            if ((adminIdsArray != null) && (adminIdsArray.Type == JTokenType.Array))
            {
                var adminIds = new List<Guid>();
                // Each element is read as a string before Guid parsing, matching the string values
                // written by SerializeAsync.
                foreach (var adminIdToken in adminIdsArray.Children())
                    adminIds.Add(adminIdToken.Value<string>().DeserializeValue<Guid>());
                parameters.AdminIds = adminIds.ToArray();
            }
            // Follows the same rules as the a array: a wrong token type leaves the property null,
            // and an empty array gives an empty array.
            var superviseeIdsArray = jsonParameters["e"];
            if ((superviseeIdsArray != null) && (superviseeIdsArray.Type == JTokenType.Array))
            {
                var superviseeIds = new List<Guid>();
                foreach (var superviseeIdToken in superviseeIdsArray.Children())
                    superviseeIds.Add(superviseeIdToken.Value<string>().DeserializeValue<Guid>());
                parameters.ExtrapolatedSuperviseeIds = superviseeIds.ToArray();
            }
            // Unlike the arrays, the f token is not type-checked here. Any present token,
            // including a JSON null, is handed to Frame.Deserialize.
            var lastOnlineFrameToken = jsonParameters["f"];
            if (lastOnlineFrameToken != null)
                parameters.LastOnlineFrame = Frame.Deserialize(lastOnlineFrameToken);
            return parameters;
        }
    }
}
