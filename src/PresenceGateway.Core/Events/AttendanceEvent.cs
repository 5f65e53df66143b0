/*
 * Records a person's attendance at a session, and always names the person, unlike access events.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Events;

public sealed record AttendanceEvent(Guid Id, string ExternalEventId, Guid PersonId, Guid SessionId, Guid DeviceId, VerificationMethod VerificationMethod, DateTimeOffset OccurredAt);
