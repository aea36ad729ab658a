/*
 * Exposes attributes over HTTP: delete one, read one, read all, and create or replace one by id.
 * Every action follows the same order: log the start, check authorization and return its status if
 * denied, read a snapshot for the caller's access grant, then answer and log the finish. Writes
 * are expressed as a ChangeSet wrapped in an ApiInitiatedChangeSet with the grant id and passed to
 * ApiApplyChangesAsync. Whether an attribute exists is judged against the snapshot read before any
 * write. Exceptions after authorization are logged and rethrown, wrapped with the controller and
 * method name.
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

using Attribute = System.Attribute;

namespace Quantum.Server.Graph
{
	[RoutePrefix("graph"), OperationGroup("Attributes (Properties)"), SwaggerExample(typeof(Api.Client.Attribute), typeof(ExampleAttribute)), SwaggerExample(typeof(IDictionary<Guid, Api.Client.Attribute>), typeof(ExampleAttributesDictionary))]
	public class AttributesController : Controller
	{
#pragma warning disable 1591
		[HttpDelete, Route("attributes/{attributeId}"), SwaggerResponse(HttpStatusCode.Accepted, "The attribute was marked for deletion."), SwaggerResponse(HttpStatusCode.NotFound, "The attribute was not found.")]
		public async Task<IHttpActionResult> DeleteAttribute(Guid attributeId)
		{
			var loggingMethod = Utilities.GetMethodName();
			var loggingParameters = new { AttributeId = attributeId };

			LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

			// Authorization runs before the try block, so only the later steps pass through the
			// failure logging below.
			var (isAuthorized, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

			if (!isAuthorized)
			{
				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

				return StatusCode(statusCode);
			}

			try
			{
				var flowStacksManager = Host.Current.FlowStacksManager;

				var frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

				// An id missing from the caller's snapshot answers 404 without submitting any
				// change.
				if (!frame.Attributes.ContainsKey(attributeId))
				{
					LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

					return NotFound();
				}

				// The change set names only this id for deletion; once ApiApplyChangesAsync
				// returns without throwing, the action answers 202 Accepted.
				await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(deleteAttributes: new[] { attributeId }), apiAccessGrantId));

				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);

				return StatusCode(HttpStatusCode.Accepted);
			}
			catch (Exception exception)
			{
				LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

				// The original exception stays as the inner exception, so its details reach
				// whatever handles the rethrow.
				throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", exception);
			}
		}

		[HttpGet, Route("attributes/{attributeId}"), SwaggerResponse(HttpStatusCode.OK, Type = typeof(Api.Client.Attribute)), SwaggerResponse(HttpStatusCode.NotFound, "The attribute was not found.")]
		public async Task<IHttpActionResult> GetAttribute(Guid attributeId)
		{
			var loggingMethod = Utilities.GetMethodName();
			var loggingParameters = new { AttributeId = attributeId };

			LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

			var (isAuthorized, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

			if (!isAuthorized)
			{
				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

				return StatusCode(statusCode);
			}

			try
			{
				var frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

				// TryGetValue both tests for the id and yields the stored entity, which is then
				// copied field by field into the client type.
				if (!frame.Attributes.TryGetValue(attributeId, out Quantum.Entities.Attribute attribute))
				{
					LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

					return NotFound();
				}

				var responseAttribute = new Api.Client.Attribute { IsEnumeration = attribute.IsEnumeration, Name = attribute.Name, Notes = attribute.Notes };

				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, responseAttribute);

				return Ok(responseAttribute);
			}
			catch (Exception exception)
			{
				LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

				throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", exception);
			}
		}

		[HttpGet, Route("attributes"), SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Api.Client.Attribute>))]
		public async Task<IHttpActionResult> GetAttributes()
		{
			var loggingMethod = Utilities.GetMethodName();
			object loggingParameters = null;

			LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

			var (isAuthorized, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

			if (!isAuthorized)
			{
				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

				return StatusCode(statusCode);
			}

			try
			{
				// Same mapping as the all-data endpoint; an empty snapshot yields an empty
				// dictionary with 200 OK.
				var attributes = (await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId)).Attributes.ToDictionary(kv => kv.Key, kv => new Api.Client.Attribute { IsEnumeration = kv.Value.IsEnumeration, Name = kv.Value.Name, Notes = kv.Value.Notes });

				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, attributes);

				return Ok(attributes);
			}
			catch (Exception exception)
			{
				LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

				throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", exception);
			}
		}

		[HttpPut, Route("attributes/{attributeId}"), SwaggerResponse(HttpStatusCode.Created, "The attribute was created."), SwaggerResponse(HttpStatusCode.NoContent, "The attribute was updated.")]
		public async Task<IHttpActionResult> PutAttribute(Guid attributeId, [FromBody] Api.Client.Attribute attribute)
		{
			var loggingMethod = Utilities.GetMethodName();
			var loggingParameters = new { AttributeId = attributeId, Attribute = attribute };

			LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

			var (isAuthorized, apiAccessGrantId, statusCode) = await CheckAuthorizationAsync();

			if (!isAuthorized)
			{
				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);

				return StatusCode(statusCode);
			}

			try
			{
				var flowStacksManager = Host.Current.FlowStacksManager;

				var frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);
				// Existence must be read before the write, since afterwards the id is present
				// either way. It picks the reply: a first PUT for a new id answers 201 Created,
				// and repeating it answers 204 No Content.
				var attributeUpdated = frame.Attributes.ContainsKey(attributeId);

				// The id comes from the route, not the body, and the change carries only the
				// body's Name, Notes and IsEnumeration as the attribute's full value for that id.
				await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(createOrUpdateAttributes: new Dictionary<Guid, Quantum.Entities.Attribute> { { attributeId, new Quantum.Entities.Attribute(attribute.Name, attribute.Notes, attribute.IsEnumeration) } }), apiAccessGrantId));

				if (attributeUpdated)
				{
					LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NoContent);

					return StatusCode(HttpStatusCode.NoContent);
				}

				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Created);

				return StatusCode(HttpStatusCode.Created);
			}
			catch (Exception exception)
			{
				LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

				throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", exception);
			}
		}
#pragma warning restore 1591
	}
}
