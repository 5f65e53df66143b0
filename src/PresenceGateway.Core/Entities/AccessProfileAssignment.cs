using PresenceGateway.Core.ValueObjects;

namespace PresenceGateway.Core.Entities;

/// <summary>
/// Vínculo profile -> pessoa. effect_conflict_rule referencia profile_id.
/// </summary>
public sealed record AccessProfileAssignment(
    Guid Id,
    Guid PersonId,
    Guid AccessProfileId,
    DateRange Validity,
    bool Active);
