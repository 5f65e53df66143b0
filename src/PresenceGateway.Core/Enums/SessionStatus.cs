/*
 * Session states Planned, Ongoing, Completed and Cancelled, with Planned as the default zero.
 */
namespace PresenceGateway.Core.Enums;
public enum SessionStatus { Planned, Ongoing, Completed, Cancelled }
