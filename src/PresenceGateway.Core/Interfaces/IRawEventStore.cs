/*
 * Stores raw device events asynchronously, returning a boolean from each cancellable append
 * attempt.
 */
using System.Threading;
using System.Threading.Tasks;
using PresenceGateway.Core.Events;

namespace PresenceGateway.Core.Interfaces;
public interface IRawEventStore { Task<bool> TryAppendAsync(RawDeviceEvent deviceEvent, CancellationToken cancellationToken); }
