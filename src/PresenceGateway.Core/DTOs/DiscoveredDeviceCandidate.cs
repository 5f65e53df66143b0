/*
 * Immutable record of a device found on the network, unapproved by default.
 */
using System;

namespace PresenceGateway.Core.DTOs;

public sealed record DiscoveredDeviceCandidate(string IpAddress, int Port, string SerialNumber, string Model, string Source, DateTimeOffset DetectedAtUtc, bool Approved = false);
