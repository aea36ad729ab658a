/*
 * Exposes people over HTTP under the graph route prefix, with actions to list all people, fetch
 * one, create or replace one by ID, and delete one. Each action logs its start, awaits
 * CheckAuthorizationAsync, reads a Frame snapshot from Host.Current.FlowStacksManager for the
 * returned grant, and logs its outcome. Reads expose only each person's name through
 * Api.Client.Person, and writes submit a ChangeSet wrapped in an ApiInitiatedChangeSet tagged with
 * the grant ID. PutPerson adds one rule: it keeps an existing person's WentAway value on update
 * and stamps the current UTC time, at second granularity, on create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;
using Quantum;
using Quantum.Entities;
using Quantum.Server;
using Quantum.Server.Docs;
using Quantum.Server.Entities;
using Swashbuckle.Swagger.Annotations;
using Person = Quantum.Entities.Person;

namespace Quantum.Server.Graph
{
	/// <summary>
	/// Routes resolve as graph/people and graph/people/{personId}; the example types feed the
	/// single-person and dictionary schemas in the generated docs.
	/// </summary>
	[RoutePrefix( "graph" )]
	[OperationGroup( "People" )]
	[SwaggerExample( typeof(Api.Client.Person), typeof(Docs.ExamplePerson) ), SwaggerExample( typeof(IDictionary<Guid, Api.Client.Person>), typeof(Docs.ExamplePeopleDictionary) )]
	public class PeopleController : Controller
	{
		/// <summary>Delete a person.</summary>
		/// <param name="personId">The person ID.</param>
		/// <response code="202">The person was marked for deletion.</response>
		/// <response code="404">The person was not found.</response>
		[HttpDelete, Route( "people/{personId}" )]
		[SwaggerResponse( HttpStatusCode.Accepted, "The person was marked for deletion." ), SwaggerResponse( HttpStatusCode.NotFound, "The person was not found." )]
		public async Task<IHttpActionResult> DeletePerson( Guid personId )
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(DeletePerson) );
			// The same anonymous object is passed to every log call in the action, so all of its
			// entries carry the person ID.
			var loggingParameters = new { PersonId = personId };
			LogApiMethodInvocationStarted( loggingMethod, loggingParameters );

			// validate authorization
			( bool apiAccessIsAuthorized, Guid apiAccessGrantId, HttpStatusCode status ) = await CheckAuthorizationAsync();
			// A refusal is logged with the status the check returned, and that same status is sent
			// back; this check runs before the try, so its own exceptions bypass the failure log.
			if ( !apiAccessIsAuthorized )
			{
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, status );
				return StatusCode( status );
			}

			try
			{
				// evaluate request
				var flowStacksManager = Host.Current.FlowStacksManager;
				Frame frame = await flowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// The existence check reads the snapshot taken before the deletion is submitted,
				// and an unknown ID returns 404 without building a change set.
				if ( !frame.People.ContainsKey( personId ) )
				{
					LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.NotFound );
					return NotFound();
				}

				// create changes
				ApiInitiatedChangeSet changes =
					new ApiInitiatedChangeSet(
						new ChangeSet(
							deletePeople: new[]
							               {
								               personId
							               } ),
						apiAccessGrantId );

				// apply changes
				await flowStacksManager.ApiApplyChangesAsync( changes );

				// log completion
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.Accepted );
				// Accepted is returned once ApiApplyChangesAsync completes without throwing, with
				// no response body.
				return StatusCode( HttpStatusCode.Accepted );
			}
			catch ( Exception x )
			{
				// The original exception becomes the InnerException of a new Exception whose
				// message names LoggingController and this method.
				LogApiMethodInvocationFailed( loggingMethod, loggingParameters, x );
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}

		/// <summary>Get a person by their ID.</summary>
		/// <param name="personId">The person ID.</param>
		/// <returns>The current person.</returns>
		/// <response code="200">The person.</response>
		/// <response code="404">The person was not found.</response>
		[HttpGet, Route( "people/{personId}" )]
		[SwaggerResponse( HttpStatusCode.OK, Type = typeof(Api.Client.Person) ), SwaggerResponse( HttpStatusCode.NotFound, "The person was not found." )]
		public async Task<IHttpActionResult> GetPerson( Guid personId )
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(GetPerson) );
			var loggingParameters = new { PersonId = personId };
			LogApiMethodInvocationStarted( loggingMethod, loggingParameters );

			// validate authorization
			( bool apiAccessIsAuthorized, Guid apiAccessGrantId, HttpStatusCode status ) = await CheckAuthorizationAsync();
			if ( !apiAccessIsAuthorized )
			{
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, status );
				return StatusCode( status );
			}

			try
			{
				// get the person
				Frame frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// One lookup both tests existence and fetches the stored person from the snapshot.
				if ( !frame.People.TryGetValue( personId, out Person person ) )
				{
					LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.NotFound );
					return NotFound();
				}
				// Only Name is returned; the WentAway value held on the entity is not part of the
				// response.
				var apiPerson = new Api.Client.Person
				{
					Name = person.Name
				};

				// return the person
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.OK, apiPerson );
				return Ok( apiPerson );
			}
			catch ( Exception x )
			{
				LogApiMethodInvocationFailed( loggingMethod, loggingParameters, x );
				// Logged with the same parameters as the start entry before the wrapped exception
				// is thrown.
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}

		/// <summary>Get all people, keyed by ID.</summary>
		/// <returns>The current people.</returns>
		/// <response code="200">The people.</response>
		[HttpGet, Route( "people" )]
		[SwaggerResponse( HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Api.Client.Person>) )]
		public async Task<IHttpActionResult> GetPeople()
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(GetPeople) );
			// With no route parameters, null is logged as the parameters for every entry of this
			// action.
			object loggingParameters = null;
			LogApiMethodInvocationStarted( loggingMethod, loggingParameters );

			// validate authorization
			( bool apiAccessIsAuthorized, Guid apiAccessGrantId, HttpStatusCode status ) = await CheckAuthorizationAsync();
			if ( !apiAccessIsAuthorized )
			{
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, status );
				return StatusCode( status );
			}

			try
			{
				// get the people
				Frame frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// Keys are kept and each value is reduced to its name. An empty frame returns an
				// empty dictionary with 200, and three stored people return three entries keyed by
				// their GUIDs.
				Dictionary<Guid, Api.Client.Person> apiPeople = frame.People.ToDictionary( kv => kv.Key, kv => new Api.Client.Person
				{
					Name = kv.Value.Name
				} );

				// return the people
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.OK, apiPeople );
				return Ok( apiPeople );
			}
			catch ( Exception x )
			{
				LogApiMethodInvocationFailed( loggingMethod, loggingParameters, x );
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}

		/// <summary>Create or update a person.</summary>
		/// <param name="personId">The person ID.</param>
		/// <param name="person">The person.</param>
		/// <response code="201">The person was created.</response>
		/// <response code="204">The person was updated.</response>
		[HttpPut, Route( "people/{personId}" )]
		[SwaggerResponse( HttpStatusCode.Created, "The person was created." ), SwaggerResponse( HttpStatusCode.NoContent, "The person was updated." )]
		public async Task<IHttpActionResult> PutPerson( Guid personId, [FromBody] Api.Client.Person person )
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(PutPerson) );
			// The request body is logged together with the ID, so the submitted name appears in
			// every log entry for the call.
			var loggingParameters = new
			{
				PersonId = personId,
				Person = person
			};
			LogApiMethodInvocationStarted( loggingMethod, loggingParameters );

			// validate authorization
			( bool apiAccessIsAuthorized, Guid apiAccessGrantId, HttpStatusCode status ) = await CheckAuthorizationAsync();
			if ( !apiAccessIsAuthorized )
			{
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, status );
				return StatusCode( status );
			}

			// If the request has no body, person is null and person.Name below throws inside this
			// try, which logs and rethrows.
			try
			{
				// evaluate request
				var flowStacksManager = Host.Current.FlowStacksManager;
				// For example, a PUT for a new ID stores WentAway as the request's UTC time
				// reduced to second granularity and returns 201. A later PUT for the same ID
				// replaces the name, carries over that stored WentAway, and returns 204.
				Frame frame = await flowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// This flag both picks the response code and supplies p. When the ID is absent, p
				// keeps its default value, but the conditional below reads p.WentAway only when
				// personUpdated is true.
				bool personUpdated = frame.People.TryGetValue( personId, out Person p );

				// create changes
				ApiInitiatedChangeSet changes =
					new ApiInitiatedChangeSet(
						new ChangeSet(
							createOrUpdatePeople: new Dictionary<Guid, Person>
							               {
								               {
									               personId,
									               new Person( name: person.Name,
									                           wentAway: personUpdated ? p.WentAway : DateTime.UtcNow.ApplyGranularity( TemporalGranularity.Second ) )
								               }
							               } ),
						apiAccessGrantId );

				// apply changes
				await flowStacksManager.ApiApplyChangesAsync( changes );

				// log completion
				if ( personUpdated )
				{
					LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.NoContent );
					return StatusCode( HttpStatusCode.NoContent );
				}
				else
				{
					LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.Created );
					return StatusCode( HttpStatusCode.Created );
				}
			}
			catch ( Exception x )
			{
				LogApiMethodInvocationFailed( loggingMethod, loggingParameters, x );
				// Logged with the same parameters, then rethrown wrapped with the original as
				// InnerException.
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}
	}
}
