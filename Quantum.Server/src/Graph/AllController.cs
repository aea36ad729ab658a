/*
 * Answers GET on the graph route with every collection of the snapshot visible to the caller's
 * access grant, converted into client types. The request logs its start, checks authorization and
 * returns that check's status when it fails. Otherwise it takes one snapshot from the host's flow
 * stacks manager, maps attributes, attribute values, enumeration values, interests, items, people
 * and periods, and logs the finished response. Any exception after authorization is logged and
 * rethrown, wrapped with the controller and method name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;
using Quantum.Entities;
using Quantum.Server.Docs;
using Swashbuckle.Swagger.Annotations;

namespace Quantum.Server.Graph
{
	[RoutePrefix("graph"), OperationGroup("All Data"), SwaggerExample(typeof(Api.Client.Frame), typeof(ExampleFrame))]
	public class AllController : Controller
	{
		[HttpGet, Route, SwaggerResponse(HttpStatusCode.OK, Type = typeof(Api.Client.Frame))]
		public async Task<IHttpActionResult> Get()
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
				var frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId);

				// Read once, so every period flagged in PeriodsTiming gets the same End value in
				// this response.
				var now = DateTime.UtcNow.ApplyGranularity(TemporalGranularity.CoarseSeconds);
				// A set gives constant-time lookups while the periods are mapped below.
				var periodsTiming = new HashSet<Guid>(frame.PeriodsTiming);

				var attributes = frame.Attributes.ToDictionary(kv => kv.Key, kv => new Api.Client.Attribute { IsEnumeration = kv.Value.IsEnumeration, Name = kv.Value.Name, Notes = kv.Value.Notes });
				// Attribute values are keyed by an attribute id and object id pair, so they are
				// flattened into a list whose entries carry both ids.
				var attributeValues = frame.AttributeValues.Select(kv => new Api.Client.AttributeValue { AttributeId = kv.Key.AttributeId, ItemId = kv.Key.ObjectId, Value = kv.Value }).ToList();
				var enumerationValues = frame.EnumerationValues.ToDictionary(kv => kv.Key, kv => new Api.Client.EnumerationValue { AttributeId = kv.Value.AttributeId, Name = kv.Value.CorrelatedEntity.Name });
				var interests = frame.Interests.ToDictionary(kv => kv.Key, kv => new Api.Client.Interest { Complete = kv.Value.CorrelatedEntity.Complete, Due = kv.Value.CorrelatedEntity.Due, Estimate = kv.Value.CorrelatedEntity.Estimate, ItemId = kv.Value.ItemId, PersonId = kv.Value.PersonId });
				var items = frame.Items.ToDictionary(kv => kv.Key, kv => new Api.Client.Item { Name = kv.Value.Name, Notes = kv.Value.Notes });
				var people = frame.People.ToDictionary(kv => kv.Key, kv => new Api.Client.Person { Name = kv.Value.Name });
				// Periods whose ids are in PeriodsTiming report End as the current time instead of
				// their stored End; all others keep the stored value.
				var periods = frame.Periods.ToDictionary(kv => kv.Key, kv => new Api.Client.Period { End = periodsTiming.Contains(kv.Key) ? now : kv.Value.CorrelatedEntity.End, ItemId = kv.Value.ItemId, Notes = kv.Value.CorrelatedEntity.Notes, PersonId = kv.Value.PersonId, Start = kv.Value.CorrelatedEntity.Start });

				var responseFrame = new Api.Client.Frame { Attributes = attributes, AttributeValues = attributeValues, EnumerationValues = enumerationValues, Interests = interests, Items = items, People = people, Periods = periods };

				LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, responseFrame);

				return Ok(responseFrame);
			}
			catch (Exception exception)
			{
				LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

				throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", exception);
			}
		}
	}
}
