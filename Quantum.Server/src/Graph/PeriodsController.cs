namespace Quantum.Server.Graph
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using System.Web.Http;
    using Api.Client;
    using Docs;
    using Entities;
    using Quantum.Entities;
    using Swashbuckle.Swagger.Annotations;
    using Period = Api.Client.Period;
    using EntityPeriod = Quantum.Entities.Period;
    using Frame = Quantum.Entities.Frame;
    using Quantum.Transport;

    /// <summary>
    /// Provides access to periods.
    /// </summary>
    [RoutePrefix("graph")]
    [OperationGroup("Periods (Time Slices)")]
    [SwaggerExample(typeof(Period), typeof(ExamplePeriod))]
    [SwaggerExample(typeof(IDictionary<Guid, Period>), typeof(ExamplePeriodsDictionary))]
    public class PeriodsController : Controller
    {
        /// <summary>
        /// Marks the period identified by the specified identifier for deletion.
        /// </summary>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.Accepted"/> response when no problems occur and the period is marked for deletion --OR-- a <see cref="HttpStatusCode.NotFound"/> response when the period can't be found for the specified identifier. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpDelete]
        [Route("periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Accepted, "The period was marked for deletion.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> DeletePeriod(Guid periodId)
        {
            // Every endpoint logs under its own method name, so the start, finish and failure
            // entries of one call can be matched up.
            string loggingMethod = Utilities.GetMethodName();
            // Only the route value is logged here, because this route carries nothing else to
            // record.
            var loggingParameters = new {periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            // The authorization check runs before the try block. A denied call therefore returns
            // the status chosen by the check, such as Unauthorized, and is logged as finished
            // rather than failed.
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                // The manager comes from the host singleton and is never created per request. Both
                // the snapshot and the change go through this one instance.
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                // The snapshot is requested for the caller's access grant, so only periods visible
                // through that grant can be found.
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // Existence is the only test on this route: any visible period can be marked,
                // whatever its item or person.
                if (!snapshot.Periods.ContainsKey(periodId))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // ChangeSet takes its parts by position. Here every part is null except the
                // fourteenth, which lists the period identifiers to delete, so only this one
                // period is touched.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(
                    new ChangeSet(null, null, null, null, null, null, null, null, null, null, null, null, null, new[] {periodId}, null, null),
                    apiAccessGrantId)).ConfigureAwait(false);
                // Accepted, not OK or NoContent, is returned because the period is only marked for
                // deletion by the applied change set.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
                return StatusCode(HttpStatusCode.Accepted);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                // Unexpected errors are logged as failures and rethrown wrapped. The message names
                // the controller and method, and the original exception is kept as the inner
                // exception.
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //DeletePeriod

        /// <summary>
        /// Marks the period identified by the specified identifier for deletion.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.Accepted"/> response when no problems occur and the period is marked for deletion --OR-- a <see cref="HttpStatusCode.NotFound"/> response when the period can't be found for the specified identifiers. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpDelete]
        [Route("items/{itemId}/periodsByPerson/{personId}/{periodId}")]
        [Route("people/{personId}/periodsByItem/{itemId}/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Accepted, "The period was marked for deletion.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> DeletePeriod(Guid itemId, Guid personId, Guid periodId)
        {
            string loggingMethod = Utilities.GetMethodName();
            // Only the period identifier is logged, although the route also carries the item and
            // person.
            var loggingParameters = new {periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // The period must exist and also belong to both the item and the person in the
                // route. A period reached through the wrong parent path gets NotFound even though
                // it exists.
                if (!snapshot.Periods.TryGetValue(periodId, out var correlation) || correlation.ItemId != itemId || correlation.PersonId != personId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // This change set has the same shape as the one on the plain period route: only
                // the fourteenth part, the deletion list, is set.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(
                    new ChangeSet(null, null, null, null, null, null, null, null, null, null, null, null, null, new[] {periodId}, null, null),
                    apiAccessGrantId)).ConfigureAwait(false);
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
                return StatusCode(HttpStatusCode.Accepted);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //DeletePeriod

        /// <summary>
        /// Marks the period identified by the specified identifier for deletion.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.Accepted"/> response when no problems occur and the period is marked for deletion --OR-- a <see cref="HttpStatusCode.NotFound"/> response when the period can't be found for the specified identifiers. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpDelete]
        [Route("items/{itemId}/periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Accepted, "The period was marked for deletion.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> DeletePeriodForItem(Guid itemId, Guid periodId)
        {
            string loggingMethod = Utilities.GetMethodName();
            // Both route values are logged, so a NotFound can be traced to a wrong item or a
            // missing period.
            var loggingParameters = new {itemId, periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // Only the item is matched here, and the stored person is ignored. For example, a
                // period stored under item A with any person is deleted through
                // items/A/periods/{id}, but not through items/B/periods/{id}.
                if (!snapshot.Periods.TryGetValue(periodId, out var correlation) || correlation.ItemId != itemId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // The change set is built on one line here, but it has the same shape as on the
                // other delete routes.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(null, null, null, null, null, null, null, null, null, null, null, null, null, new[] {periodId}, null, null), apiAccessGrantId)).ConfigureAwait(false);
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
                return StatusCode(HttpStatusCode.Accepted);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //DeletePeriodForItem

        /// <summary>
        /// Marks the period identified by the specified identifier for deletion.
        /// </summary>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.Accepted"/> response when no problems occur and the period is marked for deletion --OR-- a <see cref="HttpStatusCode.NotFound"/> response when the period can't be found for the specified identifiers. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpDelete]
        [Route("people/{personId}/periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Accepted, "The period was marked for deletion.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> DeletePeriodForPerson(Guid personId, Guid periodId)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {personId, periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // Only the person is matched here, and the stored item is ignored.
                if (!snapshot.Periods.TryGetValue(periodId, out var correlation) || correlation.PersonId != personId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // Only the deletion list, the fourteenth part, is set.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(new ChangeSet(null, null, null, null, null, null, null, null, null, null, null, null, null, new[] {periodId}, null, null), apiAccessGrantId)).ConfigureAwait(false);
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Accepted);
                return StatusCode(HttpStatusCode.Accepted);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //DeletePeriodForPerson

        /// <summary>
        /// Gets the period identified by the specified identifier.
        /// </summary>
        /// <param name="periodId">The unique identifier of the period.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a serialization of the period when no problems occur -OR- a <see cref="HttpStatusCode.NotFound"/> response when the period identifier doesn't identify a known period. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Period))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> GetPeriod(Guid periodId)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                // The Frame is read once, and every lookup below uses this same snapshot, so the
                // returned values are consistent with each other.
                Frame snapshot = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // An unknown identifier and a period hidden from this grant both produce NotFound.
                if (!snapshot.Periods.TryGetValue(periodId, out ItemPersonCorrelation<EntityPeriod> periodCorrelation))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // The response is built from the stored correlation. ItemId and PersonId come from
                // storage, not from the route.
                var period = new Period
                {
                    End = snapshot.PeriodsTiming.Contains(periodId) ? DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second) : periodCorrelation.CorrelatedEntity.End,
                    ItemId = periodCorrelation.ItemId,
                    Notes = periodCorrelation.CorrelatedEntity.Notes,
                    PersonId = periodCorrelation.PersonId,
                    Start = periodCorrelation.CorrelatedEntity.Start
                };
                // The built period is passed to the finish log as the response body.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, period);
                return Ok(period);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //GetPeriod

        /// <summary>
        /// Gets the period identified by the specified identifier.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a serialization of the period when no problems occur -OR- a <see cref="HttpStatusCode.NotFound"/> response when the period or item identifier doesn't identify a known object. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("items/{itemId}/periodsByPerson/{personId}/{periodId}")]
        [Route("people/{personId}/periodsByItem/{itemId}/{periodId}")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Period))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> GetPeriod(Guid itemId, Guid personId, Guid periodId)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {itemId, personId, periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                Frame snapshot = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // All three route identifiers must match the stored period. A mismatch is reported
                // the same way as a missing period.
                if (!snapshot.Periods.TryGetValue(periodId, out ItemPersonCorrelation<EntityPeriod> periodCorrelation) || periodCorrelation.ItemId != itemId || periodCorrelation.PersonId != personId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // The running-period rule for End applies here too, so this route returns the same
                // body as the plain period route.
                var period = new Period
                {
                    End = snapshot.PeriodsTiming.Contains(periodId) ? DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second) : periodCorrelation.CorrelatedEntity.End,
                    ItemId = periodCorrelation.ItemId,
                    Notes = periodCorrelation.CorrelatedEntity.Notes,
                    PersonId = periodCorrelation.PersonId,
                    Start = periodCorrelation.CorrelatedEntity.Start
                };
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, period);
                return Ok(period);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //GetPeriod

        /// <summary>
        /// Gets the period for the item identified by the specified identifier, specifically the period with the specified identifier.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a serialization of the period when no problems occur and it's found -OR- a <see cref="HttpStatusCode.NotFound"/> response when the period or item identifier doesn't identify a known object. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("items/{itemId}/periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Period))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> GetPeriodForItem(Guid itemId, Guid periodId)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {itemId, periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                Frame snapshot = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // Only the item is compared. The person in the response is whatever is stored.
                if (!snapshot.Periods.TryGetValue(periodId, out ItemPersonCorrelation<EntityPeriod> periodCorrelation) || periodCorrelation.ItemId != itemId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // The same body construction is used as on the other read routes, including the
                // current-time End for periods in PeriodsTiming.
                var period = new Period
                {
                    End = snapshot.PeriodsTiming.Contains(periodId) ? DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second) : periodCorrelation.CorrelatedEntity.End,
                    ItemId = periodCorrelation.ItemId,
                    Notes = periodCorrelation.CorrelatedEntity.Notes,
                    PersonId = periodCorrelation.PersonId,
                    Start = periodCorrelation.CorrelatedEntity.Start
                };
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, period);
                return Ok(period);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //GetPeriodForItem

        /// <summary>
        /// Gets the period for the person identified by the specified identifier, specifically the period with the specified identifier.
        /// </summary>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a serialization of the period when no problems occur and it's found -OR- a <see cref="HttpStatusCode.NotFound"/> response when the period or person identifier doesn't identify a known object. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("people/{personId}/periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Period))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The period was not found.")]
        public async Task<IHttpActionResult> GetPeriodForPerson(Guid personId, Guid periodId)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {personId, periodId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                Frame snapshot = await Host.Current.FlowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // Only the person is compared. The item in the response is whatever is stored.
                if (!snapshot.Periods.TryGetValue(periodId, out ItemPersonCorrelation<EntityPeriod> periodCorrelation) || periodCorrelation.PersonId != personId)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                // The same body construction is used as on the other read routes, including the
                // current-time End for periods in PeriodsTiming.
                var period = new Period
                {
                    End = snapshot.PeriodsTiming.Contains(periodId) ? DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second) : periodCorrelation.CorrelatedEntity.End,
                    ItemId = periodCorrelation.ItemId,
                    Notes = periodCorrelation.CorrelatedEntity.Notes,
                    PersonId = periodCorrelation.PersonId,
                    Start = periodCorrelation.CorrelatedEntity.Start
                };
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, period);
                return Ok(period);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //GetPeriodForPerson

        /// <summary>
        /// Gets every period.
        /// </summary>
        /// <param name="from">The date-and-time at which to start limiting returned periods. The minimum value for this parameter is <see cref="DateTime.MinValue"/>.</param>
        /// <param name="to">The date-and-time at which to stop limiting returned periods. The maximum value for this parameter is <see cref="DateTime.MaxValue"/>.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a <see cref="IDictionary{TKey,TValue}"/> of <see cref="Guid"/> to <see cref="Period"/> objects when no problems occur. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("periods")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Period>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "No periods were found.")]
        public Task<IHttpActionResult> GetPeriods(DateTime? from = null, DateTime? to = null)
        {
            // The unfiltered list passes null for both the item and the person, so the shared
            // method applies only the optional date limits.
            return GetPeriods(null, null, from, to);
        } //GetPeriods

        /// <summary>
        /// Gets the periods for the item identified by the specified identifier.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="from">The date-and-time at which to start limiting returned periods. The minimum value for this parameter is <see cref="DateTime.MinValue"/>.</param>
        /// <param name="to">The date-and-time at which to stop limiting returned periods. The maximum value for this parameter is <see cref="DateTime.MaxValue"/>.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a <see cref="IDictionary{TKey,TValue}"/> of <see cref="Guid"/> to <see cref="Period"/> objects when no problems occur -OR- a <see cref="HttpStatusCode.NotFound"/> response when the item identifier doesn't identify a known item. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("items/{itemId}/periods")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Period>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "No periods were found.")]
        public Task<IHttpActionResult> GetPeriodsForItem(Guid itemId, DateTime? from = null, DateTime? to = null)
        {
            // This route fixes the item filter and leaves the person filter null.
            return GetPeriods(itemId, null, from, to);
        } //GetPeriodsForItem

        /// <summary>
        /// Gets the periods for the person identified by the specified identifier.
        /// </summary>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="from">The date-and-time at which to start limiting returned periods. The minimum value for this parameter is <see cref="DateTime.MinValue"/>.</param>
        /// <param name="to">The date-and-time at which to stop limiting returned periods. The maximum value for this parameter is <see cref="DateTime.MaxValue"/>.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a <see cref="IDictionary{TKey,TValue}"/> of <see cref="Guid"/> to <see cref="Period"/> objects when no problems occur -OR- a <see cref="HttpStatusCode.NotFound"/> response when the person identifier doesn't identify a known person. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("people/{personId}/periods")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Period>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "No periods were found.")]
        public Task<IHttpActionResult> GetPeriodsForPerson(Guid personId, DateTime? from = null, DateTime? to = null)
        {
            // This route fixes the person filter and leaves the item filter null.
            return GetPeriods(null, personId, from, to);
        } //GetPeriodsForPerson

        /// <summary>
        /// Gets the periods for the item and/or person identified by the specified identifiers.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="from">The date-and-time at which to start limiting returned periods. The minimum value for this parameter is <see cref="DateTime.MinValue"/>.</param>
        /// <param name="to">The date-and-time at which to stop limiting returned periods. The maximum value for this parameter is <see cref="DateTime.MaxValue"/>.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.OK"/> response with a body that contains a <see cref="IDictionary{TKey,TValue}"/> of <see cref="Guid"/> to <see cref="Period"/> objects when no problems occur -OR- a <see cref="HttpStatusCode.NotFound"/> response when the item or person identifier doesn't identify a known object. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpGet]
        [Route("items/{itemId}/periodsByPerson/{personId}")]
        [Route("people/{personId}/periodsByItem/{itemId}")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IDictionary<Guid, Period>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "No periods were found.")]
        public async Task<IHttpActionResult> GetPeriods(Guid? itemId, Guid? personId, DateTime? from = null, DateTime? to = null)
        {
            string loggingMethod = Utilities.GetMethodName();
            // The date limits are not part of the logged parameters, only the item and person
            // filters.
            var loggingParameters = new {itemId, personId};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                // The indexed snapshot is used because it provides the item-to-period and
                // person-to-period maps that the filters below need.
                IndexedFrame frame = await Host.Current.FlowStacksManager.ApiIndexedSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // This is the sequence of period identifiers that will be returned. It starts as
                // every period and is narrowed by the filters.
                IEnumerable<Guid> periodIds = null;
                // Null means no item or person filter has been applied. A non-null set holds the
                // only identifiers allowed through.
                HashSet<Guid> possiblePeriodIds = null;
                if (itemId.HasValue)
                {
                    // An item missing from the index gives NotFound rather than an empty
                    // dictionary, so an unknown item and an empty result look different to the
                    // caller.
                    if (!frame.PeriodIdsByItemId.TryGetValue(itemId.Value, out IReadOnlyList<Guid> itemPeriodIds))
                    {
                        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                        return NotFound();
                    } //if
                    // The first filter to run creates the set from its own list, and any later
                    // filter intersects with it.
                    if (possiblePeriodIds == null)
                        possiblePeriodIds = new HashSet<Guid>(itemPeriodIds);
                    else
                        possiblePeriodIds.IntersectWith(itemPeriodIds);
                } //if
                if (personId.HasValue)
                {
                    // An unknown person also gives NotFound, even when the item filter has already
                    // matched.
                    if (!frame.PeriodIdsByPersonId.TryGetValue(personId.Value, out IReadOnlyList<Guid> personPeriodIds))
                    {
                        LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                        return NotFound();
                    } //if
                    // When both filters are given, only periods listed under both the item and the
                    // person remain. For example, item periods {A, B} and person periods {B, C}
                    // leave {B}.
                    if (possiblePeriodIds == null)
                        possiblePeriodIds = new HashSet<Guid>(personPeriodIds);
                    else
                        possiblePeriodIds.IntersectWith(personPeriodIds);
                } //if
                // The candidates always come from Periods.Keys, so every identifier indexed below
                // exists in frame.Periods.
                periodIds = frame.Periods.Keys;
                // Contains on a HashSet keeps this narrowing cheap per identifier.
                if (possiblePeriodIds != null)
                    periodIds = periodIds.Where(id => possiblePeriodIds.Contains(id));
                // PeriodsTiming is copied into a HashSet so the per-period test in the projection
                // is a constant-time lookup.
                var periodsTiming = new HashSet<Guid>(frame.PeriodsTiming);
                // The current time is read once, so every period in PeriodsTiming gets the same
                // End value in one response.
                var now = DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second);
                // Nothing here runs yet. The filters and the lookup are evaluated only when
                // ToDictionary enumerates them.
                var periodCorrelations = periodIds.Select(id => (Id: id, Correlation: frame.Periods[id]));
                // This keeps periods whose stored End is after from. A period from 09:00 to 10:00
                // is dropped when from is 10:00, because the end must be strictly later.
                if (from != null)
                    periodCorrelations = periodCorrelations.Where(t => t.Correlation.CorrelatedEntity.End > from);
                // This keeps periods whose Start is before to. Together with the from test, it
                // keeps periods that overlap the range with at least one instant.
                if (to != null)
                    periodCorrelations = periodCorrelations.Where(t => t.Correlation.CorrelatedEntity.Start < to);
                // ToDictionary runs the whole query. Keys cannot repeat because they come from a
                // dictionary's keys. With no matches, the response is OK with an empty dictionary.
                var periods = periodCorrelations.ToDictionary(t => t.Id, t => new Period
                {
                    End = periodsTiming.Contains(t.Id) ? now : t.Correlation.CorrelatedEntity.End,
                    ItemId = t.Correlation.ItemId,
                    Notes = t.Correlation.CorrelatedEntity.Notes,
                    PersonId = t.Correlation.PersonId,
                    Start = t.Correlation.CorrelatedEntity.Start
                });
                // The whole dictionary is passed to the finish log as the response body.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, periods);
                return Ok(periods);
            } //try
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //GetPeriods

        /// <summary>
        /// Updates or creates the period identified by the specified identifier.
        /// </summary>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <param name="period">The period.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.NoContent"/> response if the specified period identifier identifies an existing period and it was updated --OR-- a <see cref="HttpStatusCode.Created"/> response if the specified period identifier doesn't identify an existing period and a new period is created. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpPut]
        [Route("periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Created, "The period was created.")]
        [SwaggerResponse(HttpStatusCode.NoContent, "The period was updated.")]
        public async Task<IHttpActionResult> PutPeriod(Guid periodId, [FromBody] Period period)
        {
            string loggingMethod = Utilities.GetMethodName();
            // The request body is logged with the route value.
            var loggingParameters = new {periodId, period};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                // This snapshot is taken before the change is applied. It decides the status code
                // and is not refreshed afterwards.
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // Whether the period already existed picks the response: NoContent for an update
                // and Created for a new period.
                bool periodUpdated = snapshot.Periods.ContainsKey(periodId);
                // A single-entry dictionary keyed by the route identifier. The body carries no
                // identifier of its own, so the route decides which period is written.
                var periodCorrelationsToCreateOrUpdate = new Dictionary<Guid, ItemPersonCorrelation<EntityPeriod>>
                {
                    [periodId] = new ItemPersonCorrelation<EntityPeriod>(period.ItemId ?? Guid.Empty, period.PersonId ?? Guid.Empty, new EntityPeriod(period.End, period.Start, period.Notes))
                };
                // The seventh part of ChangeSet carries the correlations to create or update. All
                // other parts are null.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(
                    new ChangeSet(null, null, null, null, null, null, periodCorrelationsToCreateOrUpdate, null, null, null, null, null, null, null, null, null),
                    apiAccessGrantId)).ConfigureAwait(false);
                // This branch uses the existence flag from the earlier snapshot, not the result of
                // the apply call.
                if (periodUpdated)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NoContent);
                    return StatusCode(HttpStatusCode.NoContent);
                } //if
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Created);
                return StatusCode(HttpStatusCode.Created);
            } //try
            catch (ChangeSetRejectedException e)
            {
                // A rejected change set is logged as finished rather than failed. It is returned
                // as InternalServerError carrying the exception, not rethrown.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.InternalServerError, e);
                return InternalServerError(e);
            } //catch
            catch (Exception e)
            {
                // Any other error is logged as a failure and rethrown wrapped with the controller
                // and method name.
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //PutPeriod

        /// <summary>
        /// Updates or creates the period identified by the specified identifier.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <param name="period">The period.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.NoContent"/> response if the specified period identifier identifies an existing period and it was updated --OR-- a <see cref="HttpStatusCode.Created"/> response if the specified period identifier doesn't identify an existing period and a new period is created. <see cref="HttpStatusCode.NotFound"/> may be returned if the item or person identifier is for an object that doesn't exist -OR- the period identifier already exists and it is associated with a different item and/or person identifier. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpPut]
        [Route("items/{itemId}/periodsByPerson/{personId}/{periodId}")]
        [Route("people/{personId}/periodsByItem/{itemId}/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Created, "The period was created.")]
        [SwaggerResponse(HttpStatusCode.NoContent, "The period was updated.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The item was not found -OR- the person was not found.")]
        public async Task<IHttpActionResult> PutPeriod(Guid itemId, Guid personId, Guid periodId, [FromBody] Period period)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {itemId, personId, periodId, period};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                // A single lookup gives both the existence flag and the stored correlation, which
                // the ownership check below needs.
                bool periodUpdated = snapshot.Periods.TryGetValue(periodId, out ItemPersonCorrelation<EntityPeriod> periodCorrelation);
                // The item and the person in the route must both exist. An existing period must
                // already belong to both, so this route can update but never move a period away
                // from another parent pair.
                if (!snapshot.Items.ContainsKey(itemId) || !snapshot.People.ContainsKey(personId) || (periodUpdated && (periodCorrelation.ItemId != itemId || periodCorrelation.PersonId != personId)))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                var periodCorrelationsToCreateOrUpdate = new Dictionary<Guid, ItemPersonCorrelation<EntityPeriod>>
                {
                    [periodId] = new ItemPersonCorrelation<EntityPeriod>(itemId, personId, new EntityPeriod(period.End, period.Start, period.Notes))
                };
                // Only the seventh part, the create-or-update correlations, is set.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(
                    new ChangeSet(null, null, null, null, null, null, periodCorrelationsToCreateOrUpdate, null, null, null, null, null, null, null, null, null),
                    apiAccessGrantId)).ConfigureAwait(false);
                // NoContent or Created depends on the flag read before the change was applied.
                if (periodUpdated)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NoContent);
                    return StatusCode(HttpStatusCode.NoContent);
                } //if
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Created);
                return StatusCode(HttpStatusCode.Created);
            } //try
            catch (ChangeSetRejectedException e)
            {
                // Rejections are reported as InternalServerError here, the same as on the plain
                // period route.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.InternalServerError, e);
                return InternalServerError(e);
            } //catch
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //PutPeriod

        /// <summary>
        /// Updates or creates the period identified by the specified identifier.
        /// </summary>
        /// <param name="itemId">The item's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <param name="period">The period.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.NoContent"/> response if the specified period identifier identifies an existing period and it was updated --OR-- a <see cref="HttpStatusCode.Created"/> response if the specified period identifier doesn't identify an existing period and a new period is created. <see cref="HttpStatusCode.NotFound"/> may be returned if the item identifier is for an object that doesn't exist -OR- if the explicit period identifier identifies a period associated with a different item identifier. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpPut]
        [Route("items/{itemId}/periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Created, "The period was created.")]
        [SwaggerResponse(HttpStatusCode.NoContent, "The period was updated.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The item was not found.")]
        public async Task<IHttpActionResult> PutPeriodForItem(Guid itemId, Guid periodId, [FromBody] Period period)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {itemId, periodId, period};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                bool periodUpdated = snapshot.Periods.TryGetValue(periodId, out ItemPersonCorrelation<EntityPeriod> periodCorrelation);
                // Only the item is checked. The person is neither required to exist nor compared
                // with the stored period.
                if (!snapshot.Items.ContainsKey(itemId) || (periodUpdated && periodCorrelation.ItemId != itemId))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                var periodCorrelationsToCreateOrUpdate = new Dictionary<Guid, ItemPersonCorrelation<EntityPeriod>>
                {
                    [periodId] = new ItemPersonCorrelation<EntityPeriod>(itemId, period.PersonId ?? Guid.Empty, new EntityPeriod(period.End, period.Start, period.Notes))
                };
                // Only the seventh part of ChangeSet is set.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(
                    new ChangeSet(null, null, null, null, null, null, periodCorrelationsToCreateOrUpdate, null, null, null, null, null, null, null, null, null),
                    apiAccessGrantId)).ConfigureAwait(false);
                if (periodUpdated)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NoContent);
                    return StatusCode(HttpStatusCode.NoContent);
                } //if
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Created);
                return StatusCode(HttpStatusCode.Created);
            } //try
            catch (ChangeSetRejectedException e)
            {
                // Rejections become InternalServerError with the exception attached.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.InternalServerError, e);
                return InternalServerError(e);
            } //catch
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //PutPeriodForItem

        /// <summary>
        /// Updates or creates the period identified by the specified identifier.
        /// </summary>
        /// <param name="personId">The person's unique identifier.</param>
        /// <param name="periodId">The period's unique identifier.</param>
        /// <param name="period">The period.</param>
        /// <returns>A result that, when executed, will create a <see cref="HttpStatusCode.NoContent"/> response if the specified period identifier identifies an existing period and it was updated --OR-- a <see cref="HttpStatusCode.Created"/> response if the specified period identifier doesn't identify an existing period and a new period is created. <see cref="HttpStatusCode.NotFound"/> may be returned if the person identifier is for an object that doesn't exist -OR- if the explicit period identifier identifies a period associated with a different person identifier. <see cref="HttpStatusCode.Unauthorized"/> may be returned if the API access grant specified as part of the authorization header in the request is invalid, expired, or denied.</returns>
        [HttpPut]
        [Route("people/{personId}/periods/{periodId}")]
        [SwaggerResponse(HttpStatusCode.Created, "The period was created.")]
        [SwaggerResponse(HttpStatusCode.NoContent, "The period was updated.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The person was not found.")]
        public async Task<IHttpActionResult> PutPeriodForPerson(Guid personId, Guid periodId, [FromBody] Period period)
        {
            string loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new {personId, periodId, period};
            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            bool authorized;
            Guid apiAccessGrantId;
            HttpStatusCode httpStatusCode;
            (authorized, apiAccessGrantId, httpStatusCode) = await CheckAuthorizationAsync().ConfigureAwait(false);
            if (!authorized)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, httpStatusCode);
                return StatusCode(httpStatusCode);
            } //if

            try
            {
                IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
                var snapshot = await flowStacksManager.ApiSnapshotAsync(apiAccessGrantId).ConfigureAwait(false);
                bool periodUpdated = snapshot.Periods.TryGetValue(periodId, out ItemPersonCorrelation<EntityPeriod> periodCorrelation);
                // Only the person is checked. The item is neither required to exist nor compared
                // with the stored period.
                if (!snapshot.People.ContainsKey(personId) || (periodUpdated && periodCorrelation.PersonId != personId))
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                } //if
                var periodCorrelationsToCreateOrUpdate = new Dictionary<Guid, ItemPersonCorrelation<EntityPeriod>>
                {
                    [periodId] = new ItemPersonCorrelation<EntityPeriod>(period.ItemId ?? Guid.Empty, personId, new EntityPeriod(period.End, period.Start, period.Notes))
                };
                // Only the seventh part of ChangeSet is set.
                await flowStacksManager.ApiApplyChangesAsync(new ApiInitiatedChangeSet(
                    new ChangeSet(null, null, null, null, null, null, periodCorrelationsToCreateOrUpdate, null, null, null, null, null, null, null, null, null),
                    apiAccessGrantId)).ConfigureAwait(false);
                if (periodUpdated)
                {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NoContent);
                    return StatusCode(HttpStatusCode.NoContent);
                } //if
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Created);
                return StatusCode(HttpStatusCode.Created);
            } //try
            catch (ChangeSetRejectedException e)
            {
                // Rejections become InternalServerError with the exception attached.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.InternalServerError, e);
                return InternalServerError(e);
            } //catch
            catch (Exception e)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, e);
                throw new Exception("An error occurred while attempting to invoke " + LoggingController + "." + loggingMethod, e);
            } //catch
        } //PutPeriodForPerson
    } //PeriodsController
} //Quantum.Server.Graph
