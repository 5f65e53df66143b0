/*
 * Enumerates why access was allowed or denied: exceptions, timetable, profile, inactive person,
 * disabled device, unknown identity, time, location.
 */
namespace PresenceGateway.Core.Enums;

public enum AccessDecisionReason { AllowedByTemporaryException, DeniedByTemporaryException, AllowedByTimetable, AllowedByAccessProfile, DeniedByAccessProfile, PersonInactive, DeviceDisabled, IdentityUnknown, NoAccessPermission, OutsideAllowedTime, UnauthorizedLocation }
