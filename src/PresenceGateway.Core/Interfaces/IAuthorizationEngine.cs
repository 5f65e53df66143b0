/*
 * Contract for a synchronous evaluator that turns an access request plus sessions, exceptions,
 * rules, timetable settings and the site time zone into an authorization decision.
 */
using System;
using System.Collections.Generic;
using PresenceGateway.Core.Entities;
using PresenceGateway.Core.Models;

namespace PresenceGateway.Core.Interfaces;
public interface IAuthorizationEngine { AuthorizationDecision Evaluate(AccessRequest request, IReadOnlyCollection<AcademicSession> sessions, IReadOnlyCollection<AccessException> exceptions, IReadOnlyCollection<AccessRule> rules, TimetableAccessSettings settings, TimeZoneInfo siteTimeZone); }
