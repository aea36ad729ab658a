/*
 * Exposes work items over HTTP under the graph route prefix, with actions to list all items, fetch
 * one, create or replace one by ID, and delete one. Every action runs the same sequence: log the
 * start, await CheckAuthorizationAsync, and on refusal return the status that check supplies.
 * Otherwise it reads a Frame snapshot from Host.Current.FlowStacksManager for the returned grant
 * ID. Reads project snapshot entities to Api.Client.Item, carrying only name and notes, while
 * writes wrap a ChangeSet in an ApiInitiatedChangeSet tagged with the grant ID and submit it
 * through ApiApplyChangesAsync. Each path logs its outcome, and exceptions inside the try are
 * logged and rethrown wrapped.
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
using Item = Quantum.Entities.Item;

namespace Quantum.Server.Graph
{
	/// <summary>
	/// Routes resolve as graph/items and graph/items/{itemId}; the SwaggerExample attributes pair
	/// the single-item and dictionary response types with example types for the generated docs.
	/// </summary>
	[RoutePrefix( "graph" )]
	[OperationGroup( "Items (Work Items)" )]
	[SwaggerExample( typeof(Api.Client.Item), typeof(Docs.ExampleItem) ), SwaggerExample( typeof(IDictionary<Guid, Api.Client.Item>), typeof(Docs.ExampleItemsDictionary) )]
	public class ItemsController : Controller
	{
		/// <summary>Delete an item.</summary>
		/// <param name="itemId">The item ID.</param>
		/// <response code="202">The item was marked for deletion.</response>
		/// <response code="404">The item was not found.</response>
		[HttpDelete, Route( "items/{itemId}" )]
		[SwaggerResponse( HttpStatusCode.Accepted, "The item was marked for deletion." ), SwaggerResponse( HttpStatusCode.NotFound, "The item was not found." )]
		public async Task<IHttpActionResult> DeleteItem( Guid itemId )
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(DeleteItem) );
			// This one anonymous object goes to every log call in the action, so the start, finish
			// and failure entries all carry the same route values.
			var loggingParameters = new { ItemId = itemId };
			LogApiMethodInvocationStarted( loggingMethod, loggingParameters );

			// validate authorization
			( bool apiAccessIsAuthorized, Guid apiAccessGrantId, HttpStatusCode status ) = await CheckAuthorizationAsync();
			// The authorization check sits outside the try, so an exception from it is not logged
			// through LogApiMethodInvocationFailed; a refusal returns whatever status the check
			// chose rather than a fixed code.
			if ( !apiAccessIsAuthorized )
			{
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, status );
				return StatusCode( status );
			}

			try
			{
				// evaluate request
				var flowStacksManager = Host.Current.FlowStacksManager;
				// The snapshot is requested for this grant and taken before the deletion is
				// submitted, so existence is judged against that frame.
				Frame frame = await flowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// An unknown ID returns 404 before any change set is built, so nothing is
				// submitted for it.
				if ( !frame.Items.ContainsKey( itemId ) )
				{
					LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.NotFound );
					return NotFound();
				}

				// create changes
				ApiInitiatedChangeSet changes =
					new ApiInitiatedChangeSet(
						new ChangeSet(
							deleteItems: new[]
							              {
								              itemId
							              } ),
						apiAccessGrantId );

				// apply changes
				await flowStacksManager.ApiApplyChangesAsync( changes );

				// log completion
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.Accepted );
				// Accepted is returned only after ApiApplyChangesAsync completes without throwing,
				// and the response has no body.
				return StatusCode( HttpStatusCode.Accepted );
			}
			catch ( Exception x )
			{
				// The failure is logged with the same parameters, then a new Exception is thrown
				// whose InnerException is the original and whose message names LoggingController
				// and the method.
				LogApiMethodInvocationFailed( loggingMethod, loggingParameters, x );
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}

		/// <summary>Get an item by its ID.</summary>
		/// <param name="itemId">The item ID.</param>
		/// <returns>The current item.</returns>
		/// <response code="200">The item.</response>
		/// <response code="404">The item was not found.</response>
		[HttpGet, Route( "items/{itemId}" )]
		[SwaggerResponse( HttpStatusCode.OK, Type = typeof(Api.Client.Item) ), SwaggerResponse( HttpStatusCode.NotFound, "The item was not found." )]
		public async Task<IHttpActionResult> GetItem( Guid itemId )
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(GetItem) );
			var loggingParameters = new { ItemId = itemId };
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
				// get the item
				Frame frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// TryGetValue tests existence and fetches the entity in one lookup against the
				// snapshot.
				if ( !frame.Items.TryGetValue( itemId, out Item item ) )
				{
					LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.NotFound );
					return NotFound();
				}
				// Only Name and Notes are copied to the client model; no other state on the stored
				// entity is exposed by this endpoint.
				var apiItem = new Api.Client.Item
				{
					Name = item.Name,
					Notes = item.Notes
				};

				// return the item
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.OK, apiItem );
				return Ok( apiItem );
			}
			catch ( Exception x )
			{
				LogApiMethodInvocationFailed( loggingMethod, loggingParameters, x );
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}

		/// <summary>Get all items, keyed by ID.</summary>
		/// <returns>The current items.</returns>
		/// <response code="200">The items.</response>
		[HttpGet, Route( "items" )]
		[SwaggerResponse( HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Api.Client.Item>) )]
		public async Task<IHttpActionResult> GetItems()
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(GetItems) );
			// There are no route parameters, so null is passed as the logging parameters for every
			// log call in this action.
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
				// get the items
				Frame frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// Keys are kept as they are and each value is projected to name and notes. An
				// empty frame yields an empty dictionary and still returns 200, and a frame
				// holding two items yields a two-entry dictionary keyed by their GUIDs.
				Dictionary<Guid, Api.Client.Item> apiItems = frame.Items.ToDictionary( kv => kv.Key, kv => new Api.Client.Item
				{
					Name = kv.Value.Name,
					Notes = kv.Value.Notes
				} );

				// return the items
				LogApiMethodInvocationFinished( loggingMethod, loggingParameters, HttpStatusCode.OK, apiItems );
				return Ok( apiItems );
			}
			catch ( Exception x )
			{
				LogApiMethodInvocationFailed( loggingMethod, loggingParameters, x );
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}

		/// <summary>Create or update an item.</summary>
		/// <param name="itemId">The item ID.</param>
		/// <param name="item">The item.</param>
		/// <response code="201">The item was created.</response>
		/// <response code="204">The item was updated.</response>
		[HttpPut, Route( "items/{itemId}" )]
		[SwaggerResponse( HttpStatusCode.Created, "The item was created." ), SwaggerResponse( HttpStatusCode.NoContent, "The item was updated." )]
		public async Task<IHttpActionResult> PutItem( Guid itemId, [FromBody] Api.Client.Item item )
		{
			// log invocation
			string loggingMethod = Utilities.GetMethodName( nameof(PutItem) );
			// The request body is part of the logged parameters, so the item's contents appear in
			// the start, finish and failure entries.
			var loggingParameters = new
			{
				ItemId = itemId,
				Item = item
			};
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
				// evaluate request
				var flowStacksManager = Host.Current.FlowStacksManager;
				// If the request has no body, item is null and reading item.Name below throws
				// inside the try, which logs the failure and rethrows.
				Frame frame = await flowStacksManager.ApiSnapshotAsync( apiAccessGrantId );
				// Existence is captured before the change is applied, and this flag alone chooses
				// 204 for an update or 201 for a create. The same change set is sent in both
				// cases: a new Item built only from the body's name and notes, stored under the
				// given ID.
				bool itemUpdated = frame.Items.ContainsKey( itemId );

				// create changes
				ApiInitiatedChangeSet changes =
					new ApiInitiatedChangeSet(
						new ChangeSet(
							createOrUpdateItems: new Dictionary<Guid, Item>
							              {
								              {
									              itemId,
									              new Item( name: item.Name,
									                        notes: item.Notes )
								              }
							              } ),
						apiAccessGrantId );

				// apply changes
				await flowStacksManager.ApiApplyChangesAsync( changes );

				// log completion
				if ( itemUpdated )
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
				throw new Exception( $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", x );
			}
		}
	}
}
