/*
 * Immutable location record tied to a site by SiteId, compared by value as a record.
 */
namespace PresenceGateway.Core.Entities;

public sealed record Location(Guid Id, Guid SiteId, string Name, bool Active);
