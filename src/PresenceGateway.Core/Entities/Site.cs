/*
 * Immutable site record holding a time zone identifier as a string, plus an Active flag.
 */
namespace PresenceGateway.Core.Entities;

public sealed record Site(Guid Id, string Name, string TimeZoneId, bool Active);
