using PresenceGateway.Core.Entities;

namespace PresenceGateway.Core.Models;

/// <summary>
/// Marshals access-control business input into domain policy without direction.
/// </summary>
public sealed record AccessRequest(
    Person Person,
    Device Device,
    DateTimeOffset OccurredAt);
