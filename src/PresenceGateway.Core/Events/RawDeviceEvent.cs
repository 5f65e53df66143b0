using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Events;

/// <summary>
/// An access event as marshalled by a hardware-side driver (e.g. ZKTeco),
/// prior to <c>IEventNormalizer</c> deriving a <see cref="NormalizedAccessEvent"/>
/// with a resolved person, device, and timetable direction.
/// </summary>
public sealed record RawDeviceEvent(
    string ExternalEventId,
    Guid DeviceId,
    string SerialNumber,
    string DeviceUserId,
    VerificationMethod VerificationMethod,
    DateTimeOffset OccurredAt,
    long? DeviceSequence,
    string RawPayload);
