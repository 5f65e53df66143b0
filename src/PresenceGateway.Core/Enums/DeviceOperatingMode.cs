/*
 * Device modes: attendance only, access control, both combined, or enrollment; AttendanceOnly is
 * the default.
 */
namespace PresenceGateway.Core.Enums;
public enum DeviceOperatingMode { AttendanceOnly, AccessControl, AttendanceAndAccess, Enrollment }
