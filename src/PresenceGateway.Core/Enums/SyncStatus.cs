/*
 * Sync states Pending, InProgress, Succeeded, Failed and NotRequired; Pending is the default zero
 * value.
 */
namespace PresenceGateway.Core.Enums;
public enum SyncStatus { Pending, InProgress, Succeeded, Failed, NotRequired }
