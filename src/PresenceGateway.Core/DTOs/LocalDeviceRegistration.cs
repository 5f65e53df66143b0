/*
 * Immutable record of an approved device, including its endpoint, protocol, discovery source and
 * approval time, with an optional room.
 */
using System;

namespace PresenceGateway.Core.DTOs;

public sealed record LocalDeviceRegistration(
	string SerialNumber,
	string Name,
	string Model,
	string IpAddress,
	int Port,
	string Protocol,
	string DiscoverySource,
	DateTimeOffset ApprovedAtUtc,
	Guid? RoomId = null);
