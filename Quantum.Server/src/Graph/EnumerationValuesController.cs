/*
 * Serves HTTP endpoints under the "graph" prefix that read, list, create or replace, and delete
 * enumeration values, and list the items that use a given value. Each action follows one shape: it
 * logs the start, calls CheckAuthorizationAsync to get a grant id, takes a snapshot from
 * Host.Current.FlowStacksManager for that grant, and checks the route ids against the snapshot. It
 * then either maps stored AttributeCorrelation entries into the client EnumerationValue shape, or
 * submits a ChangeSet through ApiApplyChangesAsync. Routes come in pairs: a flat form keyed by
 * value id, and a nested form under attributes/{attributeId} that also requires the value to
 * belong to that attribute. Every return logs a finished entry with its status, and unexpected
 * exceptions are logged as failed and rethrown wrapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;
using Quantum.Entities;
using Quantum.Server.Api.Client;
using Quantum.Server.Docs;
using Quantum.Server.Entities;
using Swashbuckle.Swagger.Annotations;
using EnumerationValue = Quantum.Server.Api.Client.EnumerationValue;

namespace Quantum.Server.Graph
{
    /// <summary>
    /// Contains endpoints available for working with enumeration values
    /// </summary>
    [RoutePrefix("graph")]
    [OperationGroup("Enumeration Values (List Values)")]
    [SwaggerExample(typeof(EnumerationValue), typeof(ExampleEnumerationValue))]
    [SwaggerExample(typeof(IDictionary<Guid, EnumerationValue>), typeof(ExampleEnumerationValuesDictionary))]
    public class EnumerationValuesController : Controller
    {
        /// Documented
        [HttpDelete]
        [Route("enumerationValues/{enumerationValueId}")]
        [SwaggerResponse(HttpStatusCode.Accepted, "The enumeration value was marked for deletion.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The enumeration value was not found.")]
        public async Task<IHttpActionResult> DeleteEnumerationValue(Guid enumerationValueId)
        {
            // Captured once and reused by every log call in this request, so the start, finish and
            // failure entries of one invocation carry the same method name and parameter set.
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = Logging.CreateParameterSet(enumerationValueId);

            // The start is logged before authorization, so rejected requests also leave a matching
            // start and finish entry.
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // The grant id returned here scopes both the snapshot and any change set below; on
            // failure, statusCode is the status sent back to the caller.
            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            // An authorization failure returns before the try block, so it is logged as finished
            // with its own status and never reaches the failure logging in the catch.
            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            // Everything after authorization sits inside this try, so any exception from the
            // snapshot, the lookups or the change submission is logged as failed before it is
            // rethrown.
            try
            {
                // The manager is read once, so the snapshot and the later change submission go
                // through the same instance.
                var flowStacksManager = Host.Current.FlowStacksManager;
                // Existence is decided against this per-grant snapshot, not against the state at
                // the moment the change set is applied.
                var frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

                // The flat route only checks that the id exists; it does not look at which
                // attribute owns the value.
                if (!frame.EnumerationValues.TryGetValue(enumerationValueId, out var enumerationValue))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                    return NotFound();
                }

                // The change set holds a single id to delete; once the submission completes, the
                // caller gets 202 with no body.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(
                    deleteEnumerationValues: new[] {enumerationValueId}), apiAccessGrantId));

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);

                return StatusCode(HttpStatusCode.Accepted);
            }
            catch (Exception ex)
            {
                // The failure entry uses the same method name and parameters as the start entry,
                // so the two can be paired in the log.
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                // The original exception is kept as the inner exception, and the message names the
                // controller and method taken from LoggingController and loggingMethod.
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// Documented
        [HttpDelete]
        [Route("attributes/{attributeId}/enumerationValues/{enumerationValueId}")]
        [SwaggerResponse(HttpStatusCode.Accepted, "The enumeration value was marked for deletion.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The enumeration value was not found.")]
        public async Task<IHttpActionResult> DeleteEnumerationValue(Guid attributeId, Guid enumerationValueId)
        {
            // The parameter set holds both route ids, so log entries show which attribute the
            // request was scoped to.
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = Logging.CreateParameterSet(attributeId, enumerationValueId);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // The tuple has the same meaning as in the flat delete: success flag, grant id for the
            // snapshot and change set, and the status to return on failure.
            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                var flowStacksManager = Host.Current.FlowStacksManager;
                // The snapshot supplies both the attribute table and the value table that the
                // ownership check below needs.
                var frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

                // The checks short-circuit in order: the attribute must exist, the value must
                // exist, and the value's AttributeId must equal the path id. A value owned by
                // another attribute therefore gives the same 404 as a missing one. Only the
                // attribute's existence is tested here, not its IsEnumeration flag.
                if (!frame.Attributes.TryGetValue(attributeId, out _) ||
                    !frame.EnumerationValues.TryGetValue(enumerationValueId, out var enumerationValue) ||
                    enumerationValue.AttributeId != attributeId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                    return NotFound();
                }

                // The change set only carries the value id; the attribute id from the path is used
                // only for the checks above.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(
                    deleteEnumerationValues: new[] {enumerationValueId}), apiAccessGrantId));

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);

                // The response is 202 with no body, the same as the flat delete.
                return StatusCode(HttpStatusCode.Accepted);
            }
            catch (Exception ex)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// Documented
        [HttpGet]
        [Route("enumerationValues/{enumerationValueId}")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(EnumerationValue))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The enumeration value was not found.")]
        public async Task<IHttpActionResult> GetEnumerationValue(Guid enumerationValueId)
        {
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = Logging.CreateParameterSet(enumerationValueId);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // Unlike the delete actions, the read actions use the grant id only to take the
            // snapshot; nothing is written.
            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                // The manager is used inline because no change set is submitted after the lookup.
                var frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

                // A value id missing from the snapshot gives 404; the flat route accepts a value
                // under any attribute.
                if (!frame.EnumerationValues.TryGetValue(enumerationValueId, out var enumerationValue))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                    return NotFound();
                }

                // Only AttributeId and the name from CorrelatedEntity are copied; the value id is
                // not in the body because the caller already supplied it in the route. For
                // example, a stored value owned by attribute A and named "Red" becomes {
                // AttributeId: A, Name: "Red" }.
                var enumerationValueResult = new EnumerationValue
                {
                    AttributeId = enumerationValue.AttributeId,
                    Name        = enumerationValue.CorrelatedEntity.Name
                };

                // The result object is passed to the finished log entry as well as returned, so
                // the logged payload matches the response.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, enumerationValueResult);
                return Ok(enumerationValueResult);
            }
            catch (Exception ex)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// Documented
        [HttpGet]
        [Route("attributes/{attributeId}/enumerationValues/{enumerationValueId}")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(EnumerationValue))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The enumeration value was not found.")]
        public async Task<IHttpActionResult> GetEnumerationValue(Guid attributeId, Guid enumerationValueId)
        {
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = Logging.CreateParameterSet(attributeId, enumerationValueId);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // Authorization runs before any lookup, so an unauthorized caller gets the
            // authorization status even for ids that do not exist.
            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                // A plain snapshot is enough here because the lookups go through the attribute and
                // value tables only.
                var frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

                // Short-circuiting makes attribute safe to read in the second test, because it is
                // only reached when the first lookup succeeded. Unlike the nested delete, this
                // read also requires the attribute to be enumerated, and all four failures give
                // the same 404.
                if (!frame.Attributes.TryGetValue(attributeId, out var attribute) ||
                    !attribute.IsEnumeration ||
                    !frame.EnumerationValues.TryGetValue(enumerationValueId, out var enumerationValue) ||
                    enumerationValue.AttributeId != attributeId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                    return NotFound();
                }

                // The mapping matches the flat read, so both routes return the same shape for the
                // same stored value.
                var enumerationValueResult = new EnumerationValue
                {
                    AttributeId = enumerationValue.AttributeId,
                    Name        = enumerationValue.CorrelatedEntity.Name
                };

                // The result is logged with the 200 status before being returned.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, enumerationValueResult);
                return Ok(enumerationValueResult);
            }
            catch (Exception ex)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// Documented
        [HttpGet]
        [Route("enumerationValues")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, EnumerationValue>))]
        public Task<IHttpActionResult> GetEnumerationValues() => GetEnumerationValues(null);

        /// Documented
        [HttpGet]
        [Route("attributes/{attributeId}/enumerationValues")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, EnumerationValue>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The attribute was not found -OR- the attribute is not enumerated.")]
        public async Task<IHttpActionResult> GetEnumerationValuesForAttribute(Guid attributeId) => await GetEnumerationValues(attributeId);

        /// <summary>
        /// Shared by both list endpoints: null lists every value in the snapshot, while an
        /// attribute id lists only that attribute's values and gives 404 when the attribute is
        /// missing or not enumerated.
        /// </summary>
        private async Task<IHttpActionResult> GetEnumerationValues(Guid? attributeId)
        {
            var loggingMethod = Utilities.GetMethodName();
            // For the unfiltered listing the parameter set holds null, which keeps the two list
            // routes distinguishable in the log.
            var loggingParameters = Logging.CreateParameterSet(attributeId);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                // The indexed snapshot is needed because it carries
                // EnumerationValueIdsByAttributeId, which the filter below reads.
                var frame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);

                // Null means "no filter"; once a set exists, only ids in it survive into the
                // result.
                HashSet<Guid> possibleEnumerationValueIds = null;

                if (attributeId.HasValue)
                {
                    // An attribute with no values has no entry in the index of value ids keyed by
                    // attribute, so it is looked up in the snapshot and an existing enumerated
                    // attribute gets an empty list.
                    if (!frame.EnumerationValueIdsByAttributeId.TryGetValue(attributeId.Value, out var attributeEnumerationValueIds))
                    {
                        // This runs only when the index has no entry. An attribute that exists but
                        // is not enumerated, or one that does not exist, gives 404; an enumerated
                        // attribute with no values falls through with an empty list and ends as
                        // 200 with an empty dictionary.
                        if (!frame.Attributes.TryGetValue(attributeId.Value, out var attribute) || !attribute.IsEnumeration)
                        {
                            LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                            return NotFound();
                        }

                        // The empty array yields an empty filter set, so no snapshot entry passes
                        // the filter below.
                        attributeEnumerationValueIds = new Guid[0];
                    }


                    // On first use the filter set is built from the attribute's ids; an existing
                    // set would instead be narrowed to the ids present in both.
                    if (possibleEnumerationValueIds == null)
                    {
                        // The ids are copied into a HashSet, so each membership test in the filter
                        // below is a hash lookup rather than a scan.
                        possibleEnumerationValueIds = new HashSet<Guid>(attributeEnumerationValueIds);
                    }
                    else
                    {
                        possibleEnumerationValueIds.IntersectWith(attributeEnumerationValueIds);
                    }
                }

                // The cast lets the same variable hold either the whole table or a filtered
                // sequence, so the mapping below is written once.
                var enumerationValues = (IEnumerable<KeyValuePair<Guid, AttributeCorrelation<Quantum.Entities.EnumerationValue>>>) frame.EnumerationValues;

                // Without an attribute id the set stays null and every snapshot entry is mapped.
                if (possibleEnumerationValueIds != null)
                {
                    // Where is deferred, so the filter runs while ToDictionary enumerates below,
                    // against the snapshot already taken.
                    enumerationValues = enumerationValues.Where(kv => possibleEnumerationValueIds.Contains(kv.Key));
                }

                // Keys come from the snapshot dictionary, so they are unique and ToDictionary
                // cannot meet a duplicate. For example, with snapshot entries v1 and v2 and a
                // filter holding only v1, the result is { v1: { AttributeId, Name } }.
                var enumerationValuesResult = enumerationValues.ToDictionary(kv => kv.Key, kv => new EnumerationValue
                {
                    AttributeId = kv.Value.AttributeId,
                    Name        = kv.Value.CorrelatedEntity.Name
                });

                // The whole dictionary is logged with the 200 status, which can make the entry
                // large when no filter is applied.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, enumerationValuesResult);

                // An empty dictionary is still returned with 200, not 404, once the attribute
                // checks have passed.
                return Ok(enumerationValuesResult);
            }
            catch (Exception ex)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Creates a new enumeration value or replaces the specified enumeration value.
        /// </summary>
        [HttpPut]
        [Route("enumerationValues/{enumerationValueId}")]
        [SwaggerResponse(HttpStatusCode.Created,   "The enumeration value was created.")]
        [SwaggerResponse(HttpStatusCode.NoContent, "The enumeration value was updated.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "The attribute was not found -OR- the attribute is not enumerated -OR- an attempt is being made to change " +
                                                  "the attribute to which the enumeration value belongs.")]
        public async Task<IHttpActionResult> PutEnumerationValue(Guid enumerationValueId, [FromBody] EnumerationValue enumerationValue)
        {
            // The parameter set includes the request body as well as the route id, so the logged
            // parameters show the submitted name and attribute.
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = Logging.CreateParameterSet(enumerationValueId, enumerationValue);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                var flowStacksManager = Host.Current.FlowStacksManager;
                // The existence checks and the choice between 201 and 204 are all made against
                // this snapshot, taken before the write.
                var frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);
                // The owning attribute comes from the body on this route. A missing AttributeId is
                // replaced with Guid.Empty so the lookup below still runs, and the request passes
                // only if the snapshot holds an enumerated attribute under that key.
                var attributeId = enumerationValue.AttributeId ?? Guid.Empty;

                // This route answers 409 rather than 404 because the attribute is named in the
                // body, not in the route.
                if (!frame.Attributes.TryGetValue(attributeId, out var attribute) || !attribute.IsEnumeration)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Conflict);

                    return Conflict();
                }

                // The flag records whether the value already existed; it decides the 204 or 201
                // status after the write and triggers the ownership check.
                var enumerationValueUpdated = frame.EnumerationValues.TryGetValue(enumerationValueId, out var storedEnumerationValue);

                // An existing value cannot be moved to another attribute. For example, a value
                // stored under attribute A, with a body naming B, gives 409 and nothing is
                // written.
                if (enumerationValueUpdated && storedEnumerationValue.AttributeId != attributeId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Conflict);

                    return Conflict();
                }

                // The upsert has a single entry: a new entity built from the body's Name only,
                // correlated to the attribute checked above, which replaces any stored value under
                // this id.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(
                    createOrUpdateEnumerationValues: new Dictionary<Guid, AttributeCorrelation<Quantum.Entities.EnumerationValue>>
                    {
                        {
                            enumerationValueId, new AttributeCorrelation<Quantum.Entities.EnumerationValue>(enumerationValue.AttributeId ?? attributeId,
                                new Quantum.Entities.EnumerationValue(enumerationValue.Name))
                        }
                    }), apiAccessGrantId));

                // The status comes from the pre-write snapshot: 204 when the id existed, otherwise
                // 201; neither response has a body.
                if (enumerationValueUpdated)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NoContent);

                    return StatusCode(HttpStatusCode.NoContent);
                }

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Created);

                // A newly created value gets 201 without a body or a location.
                return StatusCode(HttpStatusCode.Created);

            }
            catch (Exception ex)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Creates a new enumeration value or replaces the specified enumeration value.
        /// </summary>
        [HttpPut]
        [Route("attributes/{attributeId}/enumerationValues/{enumerationValueId}")]
        [SwaggerResponse(HttpStatusCode.Created,   "The enumeration value was created.")]
        [SwaggerResponse(HttpStatusCode.NoContent, "The enumeration value was updated.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The attribute was not found -OR- the attribute is not enumerated.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "An attempt is being made to change the attribute to which the enumeration value belongs.")]
        public async Task<IHttpActionResult> PutEnumerationValue(Guid attributeId, Guid enumerationValueId, [FromBody] EnumerationValue enumerationValue)
        {
            var loggingMethod = Utilities.GetMethodName();
            // The parameter set holds the path attribute id, the value id and the body, in that
            // order.
            var loggingParameters = Logging.CreateParameterSet(attributeId, enumerationValueId, enumerationValue);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                var flowStacksManager = Host.Current.FlowStacksManager;
                // Taken once and used for the attribute check, the ownership check and the 201 or
                // 204 choice.
                var frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

                // On this route the attribute comes from the path, so a missing or non-enumerated
                // attribute gives 404 instead of the flat route's 409.
                if (!frame.Attributes.TryGetValue(attributeId, out var attribute) || !attribute.IsEnumeration)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                    return NotFound();
                }

                // The result decides both the ownership check below and the status after the
                // write.
                var enumerationValueUpdated = frame.EnumerationValues.TryGetValue(enumerationValueId, out var storedEnumerationValue);

                // The conflict check compares the stored value with the path attributeId, the one
                // the value is written under.
                if (enumerationValueUpdated && storedEnumerationValue.AttributeId != attributeId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Conflict);

                    return Conflict();
                }

                // The path attributeId is written as the owner and only the body's Name is used,
                // so any AttributeId in the body has no effect on this route.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(
                    createOrUpdateEnumerationValues: new Dictionary<Guid, AttributeCorrelation<Quantum.Entities.EnumerationValue>>
                    {
                        {
                            enumerationValueId, new AttributeCorrelation<Quantum.Entities.EnumerationValue>(attributeId,
                                new Quantum.Entities.EnumerationValue(enumerationValue.Name))
                        }
                    }), apiAccessGrantId));

                // A value that existed before the write gets 204; a new one falls through to 201.
                if (enumerationValueUpdated)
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

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// Documented
        [HttpGet]
        [Route("enumerationValues/{enumerationValueId}/items")]
        [SwaggerExample(typeof(IEnumerable<Guid>), typeof(ExampleItemKeysList))]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IEnumerable<Guid>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The enumeration value was not found.")]
        public async Task<IHttpActionResult> GetItemsByEnumerationValue(Guid enumerationValueId)
        {
            var loggingMethod = Utilities.GetMethodName();
            // Only the value id is logged; this route does not involve an attribute.
            var loggingParameters = Logging.CreateParameterSet(enumerationValueId);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                // The indexed snapshot is needed for AttributeValueKeysByEnumerationValueId, which
                // is read below.
                var frame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);

                // The value's existence is checked in the value table before the index is read, so
                // an unknown id gives 404.
                if (!frame.EnumerationValues.TryGetValue(enumerationValueId, out _))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                    return NotFound();
                }

                // The index maps a value id to attribute-value keys; only each key's ObjectId is
                // returned, so the caller gets item ids. Select is deferred, so the projection
                // runs when the sequence is enumerated for the log and the response.
                var itemsResult = frame.AttributeValueKeysByEnumerationValueId[enumerationValueId].Select(key => key.ObjectId);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, itemsResult);

                // The response is a sequence of item ids with no attribute or value details.
                return Ok(itemsResult);
            }
            catch (Exception ex)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// Documented
        [HttpGet]
        [Route("attributes/{attributeId}/enumerationValues/{enumerationValueId}/items")]
        [SwaggerExample(typeof(IEnumerable<Guid>), typeof(ExampleItemKeysList))]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IEnumerable<Guid>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The enumeration value was not found.")]
        public async Task<IHttpActionResult> GetItemsByEnumerationValue(Guid attributeId, Guid enumerationValueId)
        {
            var loggingMethod = Utilities.GetMethodName();
            // Both route ids are logged, matching the other nested routes.
            var loggingParameters = Logging.CreateParameterSet(attributeId, enumerationValueId);

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            var (authorizationSuccessful, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

            if (!authorizationSuccessful)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

                return StatusCode(statusCode);
            }

            try
            {
                // The indexed snapshot serves both the ownership checks and the item index lookup.
                var frame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);

                // These are the same four short-circuiting checks as the nested read: the
                // attribute exists, it is enumerated, the value exists, and the value belongs to
                // it. Each failure gives 404.
                if (!frame.Attributes.TryGetValue(attributeId, out var attribute) ||
                    !attribute.IsEnumeration ||
                    !frame.EnumerationValues.TryGetValue(enumerationValueId, out var enumerationValue) ||
                    enumerationValue.AttributeId != attributeId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                    return NotFound();
                }

                // The lookup is by value id alone; the checks above have already tied the value to
                // the path attribute.
                var itemsResult = frame.AttributeValueKeysByEnumerationValueId[enumerationValueId].Select(key => key.ObjectId);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, itemsResult);

                // The result is the same item-id sequence the flat route returns for this value.
                return Ok(itemsResult);
            }
            catch (Exception ex)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);

                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }
    }
}
