/*
 * Validated device network address, whose construction fails unless the address parses as IPv4 or
 * IPv6 and the port is between 1 and 65535.
 */
using System.Net;

namespace PresenceGateway.Core.ValueObjects;

public sealed record DeviceEndpoint
{
    public DeviceEndpoint(string ipAddress, int port)
    {
        if (!IPAddress.TryParse(ipAddress, out _))
        {
            throw new ArgumentException("A valid IPv4 or IPv6 address is required.", nameof(ipAddress));
        }

        if (port is < 1 or > 65535)
        {
            throw new ArgumentOutOfRangeException(nameof(port), "Port must be between 1 and 65535.");
        }

        // The address string is stored as given, not in its parsed form.
        IpAddress = ipAddress;
        Port = port;
    }

    public string IpAddress { get; }

    public int Port { get; }
}
