/*
 * Serves HTTP endpoints under "graph" that read, create, update and delete interests, each linking
 * one item to one person and carrying completion, due and estimate values. Each public action runs
 * the same sequence: log the start, check authorization (returning the status from that check on
 * failure), take a snapshot for the caller's access grant, validate against that snapshot, then
 * either map entities to API Interest models or submit a ChangeSet through ApiApplyChangesAsync.
 * Lookups scoped to an item or a person use the indexed snapshot's id lists, and lookups by
 * item-and-person pair intersect both lists through HasIntersection and use the first shared id.
 * Several public routes delegate to private GetInterests and PutInterest overloads, passing
 * default for the id their route lacks. Exceptions raised after authorization are logged and
 * rethrown wrapped with the controller and method name.
 */
using Quantum.Entities;
using Quantum.Server.Api.Client;
using Quantum.Server.Docs;
using Quantum.Server.Entities;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Http;
using Interest = Quantum.Server.Api.Client.Interest;
using Frame = Quantum.Entities.Frame;

namespace Quantum.Server.Graph {
  /// <summary>
  /// Every route below is relative to the "graph" prefix; the SwaggerExample attributes attach
  /// example payloads to the single Interest and the IDictionary&lt;Guid, Interest&gt; response
  /// schemas in the generated API description.
  /// </summary>
  [RoutePrefix("graph")]
  [OperationGroup("Interests (Assignments)")]
  [SwaggerExample(typeof(Interest), typeof(ExampleInterest))]
  [SwaggerExample(typeof(IDictionary<Guid, Interest>), typeof(ExampleInterestsDictionary))]

  public class InterestsController : Controller {

    /// <summary>
    /// Sets intersection to the LINQ set intersection of both sequences (duplicates collapsed,
    /// order of first kept) and reports whether it has any element; e.g. first {A, B} and second
    /// {B, C} give intersection {B} and true. The out sequence is deferred, so each later
    /// enumeration, such as First(), recomputes Intersect over the inputs.
    /// </summary>
    private bool HasIntersection<T>(IEnumerable<T> first, IEnumerable<T> second, out IEnumerable<T> intersection) {
      intersection = first.Intersect(second);
      return intersection.Any();
    }

    [Route("interests/{interestId}"), HttpDelete]
    [SwaggerResponse(HttpStatusCode.Accepted, Description = "The interest was marked for deletion.")]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> DeleteInterest(Guid interestId) {
      // The method name and the anonymous parameter object are reused by every log call in this
      // action and by the wrapped exception message.
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { interestId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      // When authorization fails, the status from the check is returned as-is and no snapshot is
      // read.
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
        // The plain snapshot is enough here because only key existence in Interests is checked.
        Frame frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);
        // 404 when the id is not a key of this snapshot's Interests; the check is made before any
        // change is submitted.
        if (!frame.Interests.ContainsKey(interestId)) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        // The deletion is submitted as a ChangeSet holding only deleteInterests, tied to the
        // caller's access grant id.
        await flowStacksManager.ApiApplyChangesAsync(
          new ApiInitiatedChangeSet(
            new ChangeSet(
              deleteInterests: new Guid[] { interestId }
            ),
            apiAccessGrantId
          )
        );
        // 202 Accepted is returned once ApiApplyChangesAsync has completed without throwing.
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
        return StatusCode(HttpStatusCode.Accepted);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        // The original exception is kept as InnerException; the message names the controller
        // through LoggingController and this action through loggingMethod.
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    [Route("items/{itemId}/interests/{interestId}"), HttpDelete]
    [SwaggerResponse(HttpStatusCode.Accepted, Description = "The interest was marked for deletion.")]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> DeleteInterestForItem(Guid itemId, Guid interestId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { itemId, interestId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
        // The indexed snapshot is needed for the per-item interest id lists.
        IndexedFrame indexedFrame = await flowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // 404 unless the item has an entry in the index and its list contains interestId; an
        // interest that exists but belongs to another item is therefore not found through this
        // route, e.g. item X listing {A, B} with interestId C gives 404.
        if (!indexedFrame.InterestIdsByItemId.TryGetValue(itemId, out IReadOnlyList<Guid> interestIds) || !interestIds.Contains(interestId)) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        // Once membership is confirmed, the delete is the same single-id ChangeSet used by the
        // unscoped route.
        await flowStacksManager.ApiApplyChangesAsync(
          new ApiInitiatedChangeSet(
            new ChangeSet(
              deleteInterests: new Guid[] { interestId }
            ),
            apiAccessGrantId
          )
        );
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
        return StatusCode(HttpStatusCode.Accepted);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    [Route("people/{personId}/interests/{interestId}"), HttpDelete]
    [SwaggerResponse(HttpStatusCode.Accepted, Description = "The interest was marked for deletion.")]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> DeleteInterestForPerson(Guid personId, Guid interestId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { personId, interestId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
        // The indexed snapshot supplies the per-person interest id lists.
        IndexedFrame indexedFrame = await flowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // Same membership rule as the item route, but against the person's list: a missing person
        // entry or an id not in that list both give 404.
        if (!indexedFrame.InterestIdsByPersonId.TryGetValue(personId, out IReadOnlyList<Guid> interestIds) || !interestIds.Contains(interestId)) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        await flowStacksManager.ApiApplyChangesAsync(
          new ApiInitiatedChangeSet(
            new ChangeSet(
              deleteInterests: new Guid[] { interestId }
            ),
            apiAccessGrantId
          )
        );
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
        return StatusCode(HttpStatusCode.Accepted);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    /// <summary>
    /// Both route templates bind to this action, and Web API matches itemId and personId by name,
    /// so either path order reaches the same parameters.
    /// </summary>
    [Route("items/{itemId}/interestByPerson/{personId}"), Route("people/{personId}/interestByItem/{itemId}"), HttpDelete]
    [SwaggerResponse(HttpStatusCode.Accepted, Description = "The interest was marked for deletion.")]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> DeleteInterest(Guid itemId, Guid personId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { itemId, personId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
        IndexedFrame indexedFrame = await flowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // The conditions short-circuit, so each out variable is only read after the lookup that
        // assigns it succeeded; e.g. item interests {A, B} and person interests {B, C} pass with
        // intersection {B}, while disjoint lists give 404.
        if (
               !indexedFrame.InterestIdsByItemId.TryGetValue(itemId, out IReadOnlyList<Guid> itemIdInterests)
            || !indexedFrame.InterestIdsByPersonId.TryGetValue(personId, out IReadOnlyList<Guid> personIdInterests)
            || !HasIntersection(itemIdInterests, personIdInterests, out IEnumerable<Guid> intersection)
        ) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        // Only the first shared id is deleted; if the pair shares several interests, e.g. {B, D},
        // D stays in place.
        await flowStacksManager.ApiApplyChangesAsync(
          new ApiInitiatedChangeSet(
            new ChangeSet(
              deleteInterests: new Guid[] { intersection.First() }
            ),
            apiAccessGrantId
          )
        );
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
        return StatusCode(HttpStatusCode.Accepted);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    [Route("interests/{interestId}"), HttpGet]
    [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Interest))]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> GetInterest(Guid interestId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { interestId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        // The plain snapshot is used because the lookup is by interest id alone.
        Frame frame = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId);
        // The stored value is an ItemPersonCorrelation holding the item id, person id and the
        // interest entity as CorrelatedEntity.
        if (!frame.Interests.TryGetValue(interestId, out ItemPersonCorrelation<Quantum.Entities.Interest> interest)) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        // Complete, Due and Estimate come from the wrapped entity, and ItemId and PersonId from
        // the correlation around it.
        Interest getInterest = new Interest {
          Complete = interest.CorrelatedEntity.Complete,
          Due = interest.CorrelatedEntity.Due,
          Estimate = interest.CorrelatedEntity.Estimate,
          ItemId = interest.ItemId,
          PersonId = interest.PersonId
        };
        // The response body is passed to the finish log along with the status.
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, getInterest);
        return Ok(getInterest);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    [Route("items/{itemId}/interests/{interestId}"), HttpGet]
    [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Interest))]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> GetInterestForItem(Guid itemId, Guid interestId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { itemId, interestId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        // The indexed snapshot serves both the per-item list and the Interests map, so both checks
        // read the same snapshot.
        IndexedFrame indexedFrame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // Three checks in order: the item has an index entry, its list holds interestId, and the
        // entity is present in Interests; failing any one gives 404, and interest is only used
        // after all three pass.
        if (
             !indexedFrame.InterestIdsByItemId.TryGetValue(itemId, out IReadOnlyList<Guid> interestIds)
          || !interestIds.Contains(interestId)
          || !indexedFrame.Interests.TryGetValue(interestId, out ItemPersonCorrelation<Quantum.Entities.Interest> interest)
        ) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        Interest getInterest = new Interest {
          Complete = interest.CorrelatedEntity.Complete,
          Due = interest.CorrelatedEntity.Due,
          Estimate = interest.CorrelatedEntity.Estimate,
          ItemId = interest.ItemId,
          PersonId = interest.PersonId
        };
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, getInterest);
        return Ok(getInterest);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    [Route("people/{personId}/interests/{interestId}"), HttpGet]
    [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Interest))]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> GetInterestForPerson(Guid personId, Guid interestId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { personId, interestId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        // Mirrors the item-scoped read, with the person's id list as the scope.
        IndexedFrame indexedFrame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // Fails with 404 when the person has no index entry, its list lacks interestId, or the
        // entity is absent from Interests.
        if (
             !indexedFrame.InterestIdsByPersonId.TryGetValue(personId, out IReadOnlyList<Guid> interestIds)
          || !interestIds.Contains(interestId)
          || !indexedFrame.Interests.TryGetValue(interestId, out ItemPersonCorrelation<Quantum.Entities.Interest> interest)
        ) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        Interest getInterest = new Interest {
          Complete = interest.CorrelatedEntity.Complete,
          Due = interest.CorrelatedEntity.Due,
          Estimate = interest.CorrelatedEntity.Estimate,
          ItemId = interest.ItemId,
          PersonId = interest.PersonId
        };
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, getInterest);
        return Ok(getInterest);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    [Route("items/{itemId}/interestByPerson/{personId}"), Route("people/{personId}/interestByItem/{itemId}"), HttpGet]
    [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Interest))]
    [SwaggerResponse(HttpStatusCode.NotFound, "The interest was not found.")]
    public async Task<IHttpActionResult> GetInterest(Guid itemId, Guid personId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { itemId, personId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IndexedFrame indexedFrame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // Same pair rule as the delete by item and person: both index entries must exist and share
        // at least one interest id.
        if (
             !indexedFrame.InterestIdsByItemId.TryGetValue(itemId, out IReadOnlyList<Guid> itemIdInterests)
          || !indexedFrame.InterestIdsByPersonId.TryGetValue(personId, out IReadOnlyList<Guid> personIdInterests)
          || !HasIntersection(itemIdInterests, personIdInterests, out IEnumerable<Guid> intersection)
        ) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return NotFound();
        }
        // The first shared id is used as the key; with several shared ids only that one is
        // returned.
        ItemPersonCorrelation<Quantum.Entities.Interest> interest = indexedFrame.Interests[intersection.First()];
        Interest getInterest = new Interest {
          Complete = interest.CorrelatedEntity.Complete,
          Due = interest.CorrelatedEntity.Due,
          Estimate = interest.CorrelatedEntity.Estimate,
          ItemId = interest.ItemId,
          PersonId = interest.PersonId
        };
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, getInterest);
        return Ok(getInterest);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    /// <summary>
    /// default for Guid? is null, so both filters are off and every interest in the snapshot is
    /// returned.
    /// </summary>
    [Route("interests"), HttpGet]
    [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Interest>))]
    [SwaggerResponse(HttpStatusCode.NotFound, "No interests were found.")]
    public Task<IHttpActionResult> GetInterests() => GetInterests(default, default);

    /// <summary>
    /// Only the item filter is set; the person filter stays null.
    /// </summary>
    [Route("items/{itemId}/interests"), HttpGet]
    [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Interest>))]
    [SwaggerResponse(HttpStatusCode.NotFound, "No interests were found.")]
    public Task<IHttpActionResult> GetInterestsForItem(Guid itemId) => GetInterests(itemId, default);

    /// <summary>
    /// Only the person filter is set; the item filter stays null.
    /// </summary>
    [Route("people/{personId}/interests"), HttpGet]
    [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Interest>))]
    [SwaggerResponse(HttpStatusCode.NotFound, "No interests were found.")]
    public Task<IHttpActionResult> GetInterestsForPerson(Guid personId) => GetInterests(default, personId);

    /// <summary>
    /// Builds a dictionary of interests keyed by interest id, restricted to whichever of itemId and
    /// personId has a value; a null filter does not restrict the result.
    /// </summary>
    private async Task<IHttpActionResult> GetInterests(Guid? itemId, Guid? personId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { itemId, personId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      IndexedFrame indexedFrame;
      try {
        indexedFrame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // null stands for "no filter applied yet"; the first active filter seeds the set and any
        // later one narrows it.
        HashSet<Guid> possibleInterestIds = null;
        // A supplied item id with no entry in the item index ends the request with 404 rather than
        // an empty dictionary.
        if (itemId.HasValue) {
          if (!indexedFrame.InterestIdsByItemId.TryGetValue(itemId.Value, out IReadOnlyList<Guid> interestIds)) {
            LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
            return NotFound();
          }
          // The first active filter copies its list into a new HashSet; a later filter intersects
          // in place.
          if (possibleInterestIds == null)
            possibleInterestIds = new HashSet<Guid>(interestIds);
          else
            possibleInterestIds.IntersectWith(interestIds);
        }
        // Same rule for the person filter: an absent person entry gives 404.
        if (personId.HasValue) {
          if (!indexedFrame.InterestIdsByPersonId.TryGetValue(personId.Value, out IReadOnlyList<Guid> interestIds)) {
            LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
            return NotFound();
          }
          // With both filters set, e.g. item ids {A, B} and person ids {B, C}, the set narrows to
          // {B}.
          if (possibleInterestIds == null)
            possibleInterestIds = new HashSet<Guid>(interestIds);
          else
            possibleInterestIds.IntersectWith(interestIds);
        }
        // Starts from every interest in the snapshot; the Where below keeps only ids in the filter
        // set when one was built.
        IEnumerable<KeyValuePair<Guid, ItemPersonCorrelation<Quantum.Entities.Interest>>> interests = indexedFrame.Interests;
        if (possibleInterestIds != null)
          interests = interests.Where(kv => possibleInterestIds.Contains(kv.Key));
        // Each entry is mapped to the API model under its interest id; with no filters and no
        // interests in the snapshot, this yields an empty dictionary and still returns 200.
        IDictionary<Guid, Interest> getInterests = interests
          .ToDictionary(
              kv => kv.Key,
              kv => new Interest {
                Complete = kv.Value.CorrelatedEntity.Complete,
                Due = kv.Value.CorrelatedEntity.Due,
                Estimate = kv.Value.CorrelatedEntity.Estimate,
                ItemId = kv.Value.ItemId,
                PersonId = kv.Value.PersonId
              }
            );
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, getInterests);
        return Ok(getInterests);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    [Route("interests/{interestId}"), HttpPut]
    [SwaggerResponse(HttpStatusCode.Created, Description = "The interest was created.")]
    [SwaggerResponse(HttpStatusCode.NoContent, Description = "The interest was updated.")]
    [SwaggerResponse(HttpStatusCode.NotFound, Description = "The item was not found -OR- the person was not found.")]
    public async Task<IHttpActionResult> PutInterest(Guid interestId, [FromBody] Interest interest) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { interestId, interest };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
        Frame frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);
        // ItemId and PersonId come only from the body; a null value falls back to Guid.Empty
        // before the lookup.
        Guid itemId = interest.ItemId ?? Guid.Empty, personId = interest.PersonId ?? Guid.Empty;
        // Both ids must be keys of the snapshot's Items and People, otherwise 404 is returned and
        // nothing is submitted.
        if (!(frame.Items.ContainsKey(itemId) && frame.People.ContainsKey(personId))) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return StatusCode(HttpStatusCode.NotFound);
        }
        // Whether interestId already exists is read before the change is applied, and decides the
        // status returned afterwards.
        bool interestUpdated = frame.Interests.ContainsKey(interestId);
        // The route's interestId is the key of a create-or-update entry; the entity is rebuilt
        // from the body's Complete, Due and Estimate, so omitted body values replace stored ones
        // instead of keeping them.
        await flowStacksManager.ApiApplyChangesAsync(
          new ApiInitiatedChangeSet(
            new ChangeSet(
              createOrUpdateInterests: new Dictionary<Guid, ItemPersonCorrelation<Quantum.Entities.Interest>>() {
                {
                  interestId,
                  new ItemPersonCorrelation<Quantum.Entities.Interest>(
                    itemId,
                    personId,
                    new Quantum.Entities.Interest(
                      interest.Complete,
                      interest.Due,
                      interest.Estimate
                    )
                  )
                }
              }
            ),
            apiAccessGrantId
          )
        );
        // An existing interest yields 204 No Content, a new one 201 Created, both without a body.
        HttpStatusCode httpStatusCode = interestUpdated ? HttpStatusCode.NoContent : HttpStatusCode.Created;
        return StatusCode(httpStatusCode);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    /// <summary>
    /// The route supplies the item id and the person id is left null, so the person must come from
    /// the body.
    /// </summary>
    [Route("items/{itemId}/interests/{interestId}"), HttpPut]
    [SwaggerResponse(HttpStatusCode.Created, Description = "The interest was created.")]
    [SwaggerResponse(HttpStatusCode.NoContent, Description = "The interest was updated.")]
    [SwaggerResponse(HttpStatusCode.NotFound, Description = "The item was not found.")]
    public Task<IHttpActionResult> PutInterestForItem(Guid interestId, [FromBody] Interest interest, Guid itemId) =>
      PutInterest(interestId, interest, itemId, default);

    /// <summary>
    /// The route supplies the person id and the item id is left null, so the item must come from
    /// the body.
    /// </summary>
    [Route("people/{personId}/interests/{interestId}"), HttpPut]
    [SwaggerResponse(HttpStatusCode.Created, Description = "The interest was created.")]
    [SwaggerResponse(HttpStatusCode.NoContent, Description = "The interest was updated.")]
    [SwaggerResponse(HttpStatusCode.NotFound, Description = "The person was not found.")]
    public Task<IHttpActionResult> PutInterestForPerson(Guid interestId, [FromBody] Interest interest, Guid personId) =>
      PutInterest(interestId, interest, default, personId);

    /// <summary>
    /// Shared upsert for the scoped PUT routes, with the route's optional ids serving as fallbacks
    /// for the body.
    /// </summary>
    private async Task<IHttpActionResult> PutInterest(Guid interestId, [FromBody] Interest interest, Guid? itemId, Guid? personId) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { interestId, interest, itemId, personId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
        Frame frame = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId);
        // Each id resolves body first, then route, then Guid.Empty; e.g. body ItemId null with
        // route itemId X uses X, while body ItemId Y overrides X.
        Guid itemIdToUse = interest.ItemId ?? itemId ?? Guid.Empty, personIdToUse = interest.PersonId ?? personId ?? Guid.Empty;
        // The resolved pair must exist in Items and People, otherwise 404 is returned before any
        // change is built.
        if (!(frame.Items.ContainsKey(itemIdToUse) && frame.People.ContainsKey(personIdToUse))) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return StatusCode(HttpStatusCode.NotFound);
        }
        // Creation versus update is judged by the interest id alone, not by the item or person it
        // links.
        bool interestUpdated = frame.Interests.ContainsKey(interestId);
        // The entry keeps interestId as given and may move the interest to the resolved item and
        // person.
        await flowStacksManager.ApiApplyChangesAsync(
          new ApiInitiatedChangeSet(
            new ChangeSet(
              createOrUpdateInterests: new Dictionary<Guid, ItemPersonCorrelation<Quantum.Entities.Interest>>() {
                {
                  interestId,
                  new ItemPersonCorrelation<Quantum.Entities.Interest>(
                    itemIdToUse,
                    personIdToUse,
                    new Quantum.Entities.Interest(
                      interest.Complete,
                      interest.Due,
                      interest.Estimate
                    )
                  )
                }
              }
            ),
            apiAccessGrantId
          )
        );
        // The same status rule as the unscoped PUT: 204 when the id existed, 201 when it did not.
        HttpStatusCode httpStatusCode = interestUpdated ? HttpStatusCode.NoContent : HttpStatusCode.Created;
        return StatusCode(httpStatusCode);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

    /// <summary>
    /// Both route templates bind here by parameter name, as with the pair-based GET and DELETE.
    /// </summary>
    [Route("items/{itemId}/interestByPerson/{personId}"), Route("people/{personId}/interestByItem/{itemId}"), HttpPut]
    [SwaggerResponse(HttpStatusCode.Created, Description = "The interest was created.")]
    [SwaggerResponse(HttpStatusCode.NoContent, Description = "The interest was updated.")]
    [SwaggerResponse(HttpStatusCode.NotFound, Description = "The item was not found -OR- the person was not found.")]
    public async Task<IHttpActionResult> PutInterest(Guid itemId, Guid personId, [FromBody] Interest interest) {
      string loggingMethod = Utilities.GetMethodName();
      var loggingParameters = new { interest, itemId, personId };
      LogApiMethodInvocationStarted(loggingMethod, loggingParameters);
      (bool authorized, Guid apiAccessGrantId, HttpStatusCode status) = await CheckAuthorizationAsync();
      if (!authorized) {
        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, status);
        return StatusCode(status);
      }
      try {
        IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
        IndexedFrame indexedFrame = await flowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId);
        // Body ids override route ids; the route values are never null, so no empty fallback is
        // needed here.
        Guid itemIdToUse = interest.ItemId ?? itemId, personIdToUse = interest.PersonId ?? personId;
        // The indexed snapshot exposes Items and People as well, so this existence check and the
        // pair lookup below read the same snapshot.
        if (!(indexedFrame.Items.ContainsKey(itemIdToUse) && indexedFrame.People.ContainsKey(personIdToUse))) {
          LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
          return StatusCode(HttpStatusCode.NotFound);
        }
        bool interestUpdated;
        Guid interestIdToUse;
        // An existing interest for the pair is found by intersecting the item's and the person's
        // id lists; e.g. {A, B} and {B, C} select B for update.
        if (
             indexedFrame.InterestIdsByItemId.TryGetValue(itemIdToUse, out IReadOnlyList<Guid> itemInterestIds)
          && indexedFrame.InterestIdsByPersonId.TryGetValue(personIdToUse, out IReadOnlyList<Guid> personInterestIds)
          && HasIntersection(itemInterestIds, personInterestIds, out IEnumerable<Guid> intersection)
        ) {
          interestUpdated = true;
          // With several shared ids only the first is updated, and the others stay unchanged.
          interestIdToUse = intersection.First();
        } else {
          interestUpdated = false;
          // When the pair has no shared interest, the server creates a new id; the 201 response
          // carries no body, so the caller does not receive this id from it.
          interestIdToUse = Guid.NewGuid();
        }
        // The same create-or-update ChangeSet as the id-keyed PUT, keyed by the chosen or new id.
        await flowStacksManager.ApiApplyChangesAsync(
          new ApiInitiatedChangeSet(
            new ChangeSet(
              createOrUpdateInterests: new Dictionary<Guid, ItemPersonCorrelation<Quantum.Entities.Interest>>() {
                {
                  interestIdToUse,
                  new ItemPersonCorrelation<Quantum.Entities.Interest>(
                    itemIdToUse,
                    personIdToUse,
                    new Quantum.Entities.Interest(
                      interest.Complete,
                      interest.Due,
                      interest.Estimate
                    )
                  )
                }
              }
            ),
            apiAccessGrantId
          )
        );
        // 204 when an existing pair interest was updated, 201 when a new one was created.
        HttpStatusCode httpStatusCode = interestUpdated ? HttpStatusCode.NoContent : HttpStatusCode.Created;
        return StatusCode(httpStatusCode);
      } catch (Exception ex) {
        LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
        throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
      }
    }

  }

}
