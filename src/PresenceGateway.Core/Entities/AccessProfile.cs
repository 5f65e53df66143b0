/*
 * Holds a named access profile with a flag marking whether it is active.
 */
namespace PresenceGateway.Core.Entities;

public sealed record AccessProfile(Guid Id, string Name, bool Active);
