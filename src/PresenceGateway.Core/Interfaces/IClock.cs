/*
 * Supplies the current UTC time as a DateTimeOffset behind a replaceable interface.
 */
using System;

namespace PresenceGateway.Core.Interfaces;
public interface IClock { DateTimeOffset UtcNow { get; } }
