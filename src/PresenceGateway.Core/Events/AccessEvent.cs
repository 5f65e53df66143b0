/*
 * Records one access attempt at a device, with an optional person, the verification method, and
 * the identity and authorization outcomes plus their reason.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Events;

public sealed record AccessEvent(Guid Id, string ExternalEventId, Guid? PersonId, Guid DeviceId, VerificationMethod VerificationMethod, IdentityResult IdentityResult, AuthorizationResult AuthorizationResult, AccessDecisionReason Reason, DateTimeOffset OccurredAt);
