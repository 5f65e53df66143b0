/*
 * Decides whether a person may pass at a device at one instant by checking stages in a fixed
 * order. The order is: device enabled, person active, that person's temporary exceptions covering
 * the device, deny rules, a timetable session in the device's room, then allow rules. The first
 * stage that matches returns the decision, with the id of the matched rule or session where there
 * is one. Rules are judged on the site's local date, weekday and time of day. Sessions are
 * compared on the raw instants. When nothing grants access, the denial reason separates wrong
 * time, wrong place and no permission at all.
 */
using PresenceGateway.Core.Entities;
using PresenceGateway.Core.Enums;
using PresenceGateway.Core.Interfaces;
using PresenceGateway.Core.Models;

namespace PresenceGateway.Core.Services;

public sealed class AuthorizationEngine : IAuthorizationEngine
{
    public AuthorizationDecision Evaluate(
        AccessRequest request,
        IReadOnlyCollection<AcademicSession> sessions,
        IReadOnlyCollection<AccessException> exceptions,
        IReadOnlyCollection<AccessRule> rules,
        TimetableAccessSettings settings,
        TimeZoneInfo siteTimeZone)
    {
        var (person, device, occurredAt) = request;
        if (!device.Enabled)
        {
            return Denied(AccessDecisionReason.DeviceDisabled);
        }

        if (!person.Active)
        {
            return Denied(AccessDecisionReason.PersonInactive);
        }

        // Only exceptions for this person that are active now and whose scope covers the device
        // count. Any deny among them wins, whatever the list order. Because exceptions are checked
        // before rules and sessions, an allow exception lets the person in even on a day no rule
        // covers.
        var activeExceptions = exceptions
            .Where(exception => exception.PersonId == person.Id
                                && exception.IsActiveAt(occurredAt)
                                && Covers(device, exception.ScopeType, exception.ScopeId))
            .ToList();
        if (activeExceptions.Any(exception => exception.Effect == AccessEffect.Deny))
        {
            return Denied(AccessDecisionReason.DeniedByTemporaryException);
        }

        if (activeExceptions.Count > 0)
        {
            return new(AuthorizationResult.Allowed, AccessDecisionReason.AllowedByTemporaryException);
        }

        // Day and time come from the site's clock. For example, 22:00 UTC on a Sunday is 08:00
        // Monday at UTC+10, so a Monday-only rule applies there.
        var local = TimeZoneInfo.ConvertTime(occurredAt, siteTimeZone);
        var localDate = DateOnly.FromDateTime(local.DateTime);
        var localTime = TimeOnly.FromDateTime(local.DateTime);
        // Days and time window are checked independently on the same local moment. A null window
        // means the whole day.
        bool AppliesNow(AccessRule rule) => Covers(device, rule.ScopeType, rule.ScopeId)
                                            && rule.Validity.Contains(localDate)
                                            && rule.Days.Contains(local.DayOfWeek)
                                            && (rule.TimeWindow is null || rule.TimeWindow.Value.Contains(localTime));

        // Deny rules are checked before sessions, so a matching deny overrides an ongoing class.
        var denyRule = rules.FirstOrDefault(rule => rule.Effect == AccessEffect.Deny && AppliesNow(rule));
        if (denyRule is not null)
        {
            return Denied(AccessDecisionReason.DeniedByAccessProfile, denyRule.Id);
        }

        // Cancelled sessions are dropped entirely, so they also play no part in choosing the
        // denial reason.
        var personSessions = sessions
            .Where(session => session.Status != SessionStatus.Cancelled && session.Includes(person))
            .ToList();
        var roomSessions = personSessions.Where(session => session.RoomId == device.RoomId).ToList();
        // Both ends are inclusive and there is no early allowance. Entry is allowed from StartsAt
        // up to EndsAt plus the exit grace.
        var currentSession = roomSessions.FirstOrDefault(session =>
            session.StartsAt <= occurredAt && occurredAt <= session.EndsAt + settings.ExitGraceTime);
        if (currentSession is not null)
        {
            return new(AuthorizationResult.Allowed, AccessDecisionReason.AllowedByTimetable, MatchedSessionId: currentSession.Id);
        }

        // All allow rules are kept in a list, not only the applicable ones, because the denial
        // reason below needs them.
        var allowRules = rules.Where(rule => rule.Effect == AccessEffect.Allow).ToList();
        var allowRule = allowRules.FirstOrDefault(AppliesNow);
        if (allowRule is not null)
        {
            return new(AuthorizationResult.Allowed, AccessDecisionReason.AllowedByAccessProfile, allowRule.Id);
        }

        // A session in this room, or an allow rule whose scope covers the device, shows the place
        // is right but the time is not. Any other session or allow rule means the place is wrong.
        // Deny rules play no part in this choice.
        if (roomSessions.Count > 0 || allowRules.Any(rule => Covers(device, rule.ScopeType, rule.ScopeId)))
        {
            return Denied(AccessDecisionReason.OutsideAllowedTime);
        }

        return Denied(personSessions.Count > 0 || allowRules.Count > 0
            ? AccessDecisionReason.UnauthorizedLocation
            : AccessDecisionReason.NoAccessPermission);
    }

    private static AuthorizationDecision Denied(AccessDecisionReason reason, Guid? matchedRuleId = null) =>
        new(AuthorizationResult.Denied, reason, matchedRuleId);

    /// <summary>
    /// A scope covers the device only when its id equals the device's id of that scope kind. An
    /// unknown scope type never covers.
    /// </summary>
    private static bool Covers(Device device, AccessScopeType scopeType, Guid scopeId) => scopeType switch
    {
        AccessScopeType.Site => device.SiteId == scopeId,
        AccessScopeType.Location => device.LocationId == scopeId,
        AccessScopeType.Zone => device.ZoneId == scopeId,
        AccessScopeType.Door => device.DoorId == scopeId,
        AccessScopeType.Device => device.Id == scopeId,
        _ => false
    };
}
