/*
 * Kinds of person, Employee or Student; Employee is the default zero value.
 */
namespace PresenceGateway.Core.Enums;
public enum PersonType { Employee, Student }
