/*
 * Holds one gateway device as an immutable record that is compared by value across all fields.
 */
using PresenceGateway.Core.Enums;
using PresenceGateway.Core.ValueObjects;

namespace PresenceGateway.Core.Entities;

/// <summary>
/// Each placement id, from SiteId to RoomId, is nullable and may be absent.
/// </summary>
public sealed record Device(
    Guid Id,
    Guid GatewayId,
    string Name,
    string SerialNumber,
    string? Model,
    DeviceEndpoint Endpoint,
    DeviceOperatingMode OperatingMode,
    DeviceState State,
    bool Enabled,
    Guid? SiteId,
    Guid? LocationId,
    Guid? ZoneId,
    Guid? DoorId,
    Guid? RoomId,
    DeviceCapabilities Capabilities);
