/*
 * Tracks one biometric enrollment of a person on a device; the completion time and error code are
 * optional.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Entities;

public sealed record EnrollmentSession(
    Guid Id,
    Guid PersonId,
    Guid DeviceId,
    BiometricModality Modality,
    EnrollmentStatus Status,
    DateTimeOffset RequestedAt,
    DateTimeOffset? CompletedAt,
    string? ErrorCode);
