/*
 * Immutable request data for a detected device: network endpoint, protocol, discovery source,
 * gateway name and detection time, with an optional room.
 */
using System;

namespace PresenceGateway.Core.DTOs;

public sealed record DeviceRegistrationRequest(
	string SerialNumber,
	string Name,
	string Model,
	string IpAddress,
	int Port,
	string Protocol,
	string DiscoverySource,
	string GatewayName,
	DateTimeOffset DetectedAtUtc,
	Guid? RoomId = null);
