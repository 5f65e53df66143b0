/*
 * Immutable door record linked to a zone by ZoneId, optionally to a room through RoomId.
 */
namespace PresenceGateway.Core.Entities;

public sealed record Door(Guid Id, Guid ZoneId, string Name, Guid? RoomId, bool Active);
