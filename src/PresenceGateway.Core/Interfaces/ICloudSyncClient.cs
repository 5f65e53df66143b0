/*
 * Cloud sync contract: push pending events and pull configuration, each asynchronous and
 * cancellable.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PresenceGateway.Core.Interfaces;
public interface ICloudSyncClient { Task PushPendingEventsAsync(CancellationToken cancellationToken); Task PullConfigurationAsync(CancellationToken cancellationToken); }
