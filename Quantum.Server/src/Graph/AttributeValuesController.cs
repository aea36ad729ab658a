/*
 * Serves HTTP endpoints that read, create, update and delete the value stored for one attribute on
 * one item. Each value can be addressed from the attribute side or from the item side. Every
 * action logs its start, then checks the api_key through the base class, then reads a snapshot for
 * that access grant from the host's flow stacks manager. Writes go through ApiApplyChangesAsync as
 * a change set tagged with the grant. The three list routes all feed one private method, which
 * narrows the keys by attribute, by item or by both. Each exit logs a finish with the status it
 * returns, and any exception after authorization is logged and rethrown wrapped.
 */
namespace Quantum.Server.Graph
{
  using Docs;
  using Quantum.Entities;
  using Quantum.Server.Api.Client;
  using Quantum.Server.Entities;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Net;
  using System;
  using System.Web.Http;
  using Swashbuckle.Swagger.Annotations;
  
  /// <summary>
  /// Contains actions that handle HTTP requests that concern attribute values (i.e. property values).
  /// </summary>
  /// <seealso cref="Quantum.Server.Graph.Controller" />
  [OperationGroup("Attribute Values (Property Values)")]
  [SwaggerExample(typeof(AttributeValue), typeof(ExampleAttributeValue))]
  [SwaggerExample(typeof(IEnumerable<AttributeValue>), typeof(ExampleAttributeValuesEnumeration))]
  [RoutePrefix("graph")]
  public class AttributeValuesController : Controller
  {
    /// <summary>
    /// Deletes the attribute value associated with the specified attribute ID and item ID.
    /// </summary>
    /// <param name="attributeId">The attribute identifier.</param>
    /// <param name="itemId">The item identifier.</param>
    /// <response code="202">The attribute value was marked for deletion.</response>
    /// <response code="404">The attribute value was not found.</response>
    [HttpDelete]
    [Route("attributes/{attributeId}/values/{itemId}")]
    [Route("items/{itemId}/attributeValues/{attributeId}")]
    [SwaggerResponse(HttpStatusCode.Accepted, "The attribute value was marked for deletion.")]
    [SwaggerResponse(HttpStatusCode.NotFound, "The attribute value was not found.")]
    public async Task<IHttpActionResult> DeleteAttributeValue(Guid attributeId, Guid itemId)
    {
      // The method name and this anonymous object are passed to every log call below, so the
      // start, finish and failure entries for one request carry the same identifiers.
      var loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new {attributeId, itemId};

      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

      bool authorized;
      Guid apiAccessGrantId;
      HttpStatusCode httpStatusCode;
      (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync();

      // Authorization runs before the try block, so a 401 or 403 from CheckAuthorizationAsync
      // returns at once without reading a snapshot or writing a failure log entry.
      if (!authorized)
      {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
        return StatusCode(httpStatusCode);
      }

      try
      {
        var flowStacksManager = Host.Current.FlowStacksManager;
        // The snapshot is requested for the caller's grant, so the existence checks below use
        // whatever view that grant is given.
        var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

        var attributeObjectKey = new AttributeObjectCompositeKey(attributeId, itemId);
        
        // All three lookups must succeed. A key present in AttributeValues still gives 404 if its
        // attribute or its item is missing from the snapshot.
        if (!snapshot.Attributes.ContainsKey(attributeId) ||
            !snapshot.Items.ContainsKey(itemId) ||
            !snapshot.AttributeValues.ContainsKey(attributeObjectKey))
        {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }

        // The change set holds only this one key to delete and carries the grant ID. The 202 that
        // follows matches the documented meaning that the value was marked for deletion.
        await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(deleteAttributeValues: new [] {attributeObjectKey}), apiAccessGrantId));

        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
        return StatusCode(HttpStatusCode.Accepted);
      }
      catch (Exception ex)
      {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        // The failure is logged before the throw. The wrapping message names the controller class
        // and action, and the original exception is kept as the inner exception.
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    /// <summary>
    /// Gets the attribute value associated with the specified attribute ID and item ID.
    /// </summary>
    /// <param name="attributeId">The attribute identifier.</param>
    /// <param name="itemId">The item identifier.</param>
    /// <response code="200">OK</response>
    /// <response code="404">The attribute value was not found.</response>
    [HttpGet]
    [Route("attributes/{attributeId}/values/{itemId}")]
    [Route("items/{itemId}/attributeValues/{attributeId}")]
    [SwaggerResponse(HttpStatusCode.OK, Type=typeof(AttributeValue))]
    [SwaggerResponse(HttpStatusCode.NotFound, "The attribute value was not found.")]
    public async Task<IHttpActionResult> GetAttributeValue(Guid attributeId, Guid itemId)
    {
      var loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new {attributeId, itemId};

      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

      bool authorized;
      Guid apiAccessGrantId;
      HttpStatusCode httpStatusCode;
      (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync();

      if (!authorized)
      {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
        return StatusCode(httpStatusCode);
      }

      try
      {
        // This single-value read uses the plain snapshot; only the list method needs the indexed
        // one.
        var frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId);
        
        // The checks short-circuit in order, so the value lookup runs only after the attribute and
        // the item are found, and TryGetValue fetches the stored value in the same step.
        if (!frame.Attributes.ContainsKey(attributeId) ||
            !frame.Items.ContainsKey(itemId) ||
            !frame.AttributeValues.TryGetValue(new AttributeObjectCompositeKey(attributeId, itemId), out object value))
        {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }

        // The IDs come from the route, and the stored object is returned as it is: a Guid for
        // enumeration attributes and a string otherwise, as written by PutAttributeValue.
        var attributeValue = new AttributeValue
        {
          AttributeId = attributeId,
          ItemId = itemId,
          Value = value
        };

        // The built value is also passed to the logger as the response content.
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, attributeValue);
        return Ok(attributeValue);
      }
      catch (Exception ex)
      {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    /// <summary>
    /// Gets the attribute values.
    /// </summary>
    /// <response code="200">OK</response>
    [HttpGet]
    [Route("attributeValues")]
    [SwaggerResponse(HttpStatusCode.OK, Type=typeof(IEnumerable<AttributeValue>))]
    public Task<IHttpActionResult> GetAttributeValues()
    {
      // Passing null for both filters makes the shared method return every attribute value in the
      // snapshot.
      return GetAttributeValues(null, null);
    }

    /// <summary>
    /// Gets the attribute values associated with the specified attribute ID.
    /// </summary>
    /// <param name="attributeId">The attribute identifier.</param>
    /// <response code="200">OK</response>
    /// <response code="404">The attribute was not found.</response>
    [HttpGet]
    [Route("attributes/{attributeId}/values")]
    [SwaggerResponse(HttpStatusCode.OK, Type=typeof(IEnumerable<AttributeValue>))]
    [SwaggerResponse(HttpStatusCode.NotFound, "The attribute was not found.")]
    public Task<IHttpActionResult> GetAttributeValuesForAttribute(Guid attributeId)
    {
      return GetAttributeValues(attributeId, null);
    }

    /// <summary>
    /// Gets the attribute values associated with the specified item ID.
    /// </summary>
    /// <param name="itemId">The item identifier.</param>
    /// <response code="200">OK</response>
    /// <response code="404">The item was not found.</response>
    [HttpGet]
    [Route("items/{itemId}/attributeValues")]
    [SwaggerResponse(HttpStatusCode.OK, Type=typeof(IEnumerable<AttributeValue>))]
    [SwaggerResponse(HttpStatusCode.NotFound, "The item was not found.")]
    public Task<IHttpActionResult> GetAttributeValuesForItem(Guid itemId)
    {
      return GetAttributeValues(null, itemId);
    }

    private async Task<IHttpActionResult> GetAttributeValues(Guid? attributeId, Guid? itemId)
    {
      var loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new {attributeId, itemId};

      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

      bool authorized;
      Guid apiAccessGrantId;
      HttpStatusCode httpStatusCode;
      (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync();

      if (!authorized)
      {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
        return StatusCode(httpStatusCode);
      }

      try
      {
        // The indexed snapshot adds lookups from an attribute ID, and from an object ID, to the
        // keys of their values, which lets filtering avoid a scan per key.
        var indexedFrame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);

        // Null means that no filter has been applied yet. This differs from an empty set, which is
        // a filter that matches nothing.
        HashSet<AttributeObjectCompositeKey> possibleAttributeValueKeys = null;

        if (attributeId != null)
        {
          // An attribute with no values has no index entry, so its existence is checked in the
          // snapshot and an existing attribute gets an empty list.
          if (!indexedFrame.AttributeValueKeysByAttributeId.TryGetValue(attributeId.Value,
            out IReadOnlyList<AttributeObjectCompositeKey> attributeValueKeysForAttributeId))
          {
            if (!indexedFrame.Attributes.ContainsKey(attributeId.Value))
            {
              LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
              return NotFound();
            }

            // An existing attribute with no values ends up with an empty key set, so the response
            // is 200 with an empty list rather than 404.
            attributeValueKeysForAttributeId = new AttributeObjectCompositeKey[0];
          }

          // The first filter applied seeds the set with its keys, and any later filter can only
          // shrink it.
          if (possibleAttributeValueKeys == null)
          {
            possibleAttributeValueKeys = new
              HashSet<AttributeObjectCompositeKey>(attributeValueKeysForAttributeId);
          }
          else
          {
            possibleAttributeValueKeys.IntersectWith(attributeValueKeysForAttributeId);
          }
        }

        if (itemId != null)
        {
          // An item with no values has no index entry, so its existence is checked in the
          // snapshot and an existing item gets an empty list.
          if (!indexedFrame.AttributeValueKeysByObjectId.TryGetValue(itemId.Value,
            out IReadOnlyList<AttributeObjectCompositeKey> attributeValueKeysForItemId))
          {
            if (!indexedFrame.Items.ContainsKey(itemId.Value))
            {
              LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
              return NotFound();
            }

            // As with attributes, an existing item without values yields an empty list, not 404.
            attributeValueKeysForItemId = new AttributeObjectCompositeKey[0];
          }

          if (possibleAttributeValueKeys == null)
          {
            possibleAttributeValueKeys = new
              HashSet<AttributeObjectCompositeKey>(attributeValueKeysForItemId);
          }
          else
          {
            // When both IDs are given, only keys in both lists remain. For example, attribute A
            // with keys (A,X) and (A,Y) and item X with keys (A,X) and (B,X) leave just (A,X).
            possibleAttributeValueKeys.IntersectWith(attributeValueKeysForItemId);
          }
        }

        // Filtering walks all values in the snapshot and keeps those whose key is in the set, so
        // the order of results follows the snapshot's enumeration.
        var keyValues = indexedFrame.AttributeValues.AsEnumerable();

        if (possibleAttributeValueKeys != null)
        {
          keyValues = keyValues.Where(kv => possibleAttributeValueKeys.Contains(kv.Key));
        }

        // Where and Select are deferred, so this projection runs again each time the sequence is
        // enumerated, for example when the response is serialized.
        var attributeValues = keyValues.Select(kv => new AttributeValue
        {
          AttributeId = kv.Key.AttributeId,
          ItemId = kv.Key.ObjectId,
          Value = kv.Value
        });

        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, attributeValues);
        return Ok(attributeValues);
      }
      catch (Exception ex)
      {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    /// <summary>
    /// Creates or updates an attribute value.
    /// </summary>
    /// <param name="attributeId">The attribute identifier.</param>
    /// <param name="itemId">The item identifier.</param>
    /// <param name="attributeValue">The attribute value.</param>
    /// <response code="201">The attribute value was created.</response>
    /// <response code="204">The attribute value was updated.</response>
    /// <response code="404">The attribute was not found -OR- the item was not found.</response>
    [HttpPut]
    [Route("attributes/{attributeId}/values/{itemId}")]
    [Route("items/{itemId}/attributeValues/{attributeId}")]
    [SwaggerResponse(HttpStatusCode.Created, "The attribute value was created.")]
    [SwaggerResponse(HttpStatusCode.NoContent, "The attribute value was updated.")]
    [SwaggerResponse(HttpStatusCode.NotFound, "The attribute was not found -OR- the item was not found.")]
    public async Task<IHttpActionResult> PutAttributeValue(Guid attributeId, Guid itemId,
      [FromBody] AttributeValue attributeValue)
    {
      var loggingMethod = Utilities.GetMethodName();
      // The request body is included so that the logs show the submitted value.
      var loggingParameters = new {attributeId, itemId, attributeValue};

      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

      bool authorized;
      Guid apiAccessGrantId;
      HttpStatusCode httpStatusCode;
      (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync();

      if (!authorized)
      {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
        return StatusCode(httpStatusCode);
      }

      try
      {
        var flowStacksManager = Host.Current.FlowStacksManager;
        var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

        var attributeObjectKey = new AttributeObjectCompositeKey(attributeId, itemId);
        // The incoming value is turned into a string with invariant culture before any check. For
        // example, the number 1.5 becomes "1.5" whatever the server's culture is. Non-enumeration
        // values are stored in this string form.
        object value = Convert.ToString(attributeValue.Value, CultureInfo.InvariantCulture);

        // The attribute itself is fetched because its IsEnumeration flag decides how the value is
        // parsed. A missing attribute or item gives 404 before the value is validated.
        if (!snapshot.Attributes.TryGetValue(attributeId, out Quantum.Entities.Attribute attribute) ||
            !snapshot.Items.ContainsKey(itemId))
        {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }

        if (attribute.IsEnumeration)
        {
          // Enumeration values must parse as a Guid. For example, "abc" gives 400, while a
          // well-formed Guid string is stored as a Guid rather than as text.
          if (Guid.TryParse((string)value, out Guid valueGuid))
          {
            value = valueGuid;
          }
          else
          {
            LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.BadRequest);
            return BadRequest();
          }
        }

        // Existence is read from the snapshot taken before the change is applied. That decides
        // between 204 for an existing value and 201 for a new one.
        var attributeValueUpdated = snapshot.AttributeValues.ContainsKey(attributeObjectKey);

        // The stored object is a Guid for enumeration attributes and the invariant string
        // otherwise. The key is the one that was checked above.
        await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(createOrUpdateAttributeValues: new Dictionary<AttributeObjectCompositeKey, object> { [attributeObjectKey] = attribute.IsEnumeration ? (Guid)value : value }), apiAccessGrantId));

        if (attributeValueUpdated)
        {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NoContent);
          return StatusCode(HttpStatusCode.NoContent);
        }

        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Created);
        return StatusCode(HttpStatusCode.Created);
      }
      catch (Exception ex)
      {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        // As in the other actions, the failure is logged first and then rethrown with the
        // controller and method name in the message.
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }
  }
}
