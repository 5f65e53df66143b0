/*
 * Immutable zone record tied to a location by LocationId, compared by value as a record.
 */
namespace PresenceGateway.Core.Entities;

public sealed record Zone(Guid Id, Guid LocationId, string Name, bool Active);
