/*
 * Enrollment states Requested, InProgress, Enrolled, Failed and Cancelled; Requested is the
 * default zero value.
 */
namespace PresenceGateway.Core.Enums;
public enum EnrollmentStatus { Requested, InProgress, Enrolled, Failed, Cancelled }
