/*
 * Drives AuthorizationEngine with one student and one reader, with a Monday 09:00 UTC request as
 * the default. Helpers give defaults: an allow rule on the reader's zone for Mondays with no
 * window and an open-ended validity, and a 09:00–11:00 session in the reader's room for the
 * student's group. The exception helper spans 08:00–10:00 on the reader device. Each test changes
 * one input through parameters or with-expressions to reach one branch or ordering of the engine.
 */
using PresenceGateway.Core.Entities;
using PresenceGateway.Core.Enums;
using PresenceGateway.Core.Models;
using PresenceGateway.Core.Services;
using PresenceGateway.Core.ValueObjects;

namespace PresenceGateway.Core.Tests;

public sealed class AuthorizationEngineTests
{
    // 2 March 2026 is a Monday.
    private static readonly DateTimeOffset Monday9 = new(2026, 3, 2, 9, 0, 0, TimeSpan.Zero);
    /// <summary>
    /// The student belongs to this group and every session uses it, so sessions include the
    /// student.
    /// </summary>
    private static readonly Guid Group = Guid.NewGuid();
    private static readonly Person Student = new(Guid.NewGuid(), "S1", "Ana", "Dias", PersonType.Student, true, Group);
    /// <summary>
    /// Site, location, zone, door and room each get a distinct id. A scope test can then hit
    /// exactly one kind, and the room id matches none of them.
    /// </summary>
    private static readonly Device Reader = new(Guid.NewGuid(), Guid.NewGuid(), "Entrée", "SN1", "F22",
        new DeviceEndpoint("127.0.0.1", 4370), DeviceOperatingMode.AccessControl, DeviceState.Online, true,
        Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), DeviceCapabilities.Unknown);

    /// <summary>
    /// Null arrays become empty collections, and the site zone defaults to UTC.
    /// </summary>
    private static AuthorizationDecision Evaluate(
        DateTimeOffset at,
        AccessRule[]? rules = null,
        AcademicSession[]? sessions = null,
        AccessException[]? exceptions = null,
        Person? person = null,
        Device? device = null,
        TimeZoneInfo? siteTimeZone = null) =>
        new AuthorizationEngine().Evaluate(new AccessRequest(person ?? Student, device ?? Reader, at),
            sessions ?? [], exceptions ?? [], rules ?? [], TimetableAccessSettings.Default,
            siteTimeZone ?? TimeZoneInfo.Utc);

    /// <summary>
    /// A null window makes the rule apply all day, and a null validUntil leaves the validity
    /// open-ended.
    /// </summary>
    private static AccessRule Rule(
        AccessEffect effect = AccessEffect.Allow,
        Guid? zoneId = null,
        DayOfWeek[]? days = null,
        DailyTimeWindow? window = null,
        DateOnly? validUntil = null) =>
        new(Guid.NewGuid(), Guid.NewGuid(), AccessScopeType.Zone, zoneId ?? Reader.ZoneId!.Value, effect,
            new HashSet<DayOfWeek>(days ?? [DayOfWeek.Monday]), window, new DateRange(new DateOnly(2026, 1, 1), validUntil));

    private static AcademicSession Session(Guid? roomId = null, SessionStatus status = SessionStatus.Planned) =>
        new(Guid.NewGuid(), roomId ?? Reader.RoomId!.Value, Guid.NewGuid(), Group, Monday9, Monday9.AddHours(2), status);

    /// <summary>
    /// The exception is scoped to the reader device and runs from one hour before to one hour after
    /// the default request time.
    /// </summary>
    private static AccessException Exception(AccessEffect effect) =>
        new(Guid.NewGuid(), Student.Id, AccessScopeType.Device, Reader.Id, effect, Monday9.AddHours(-1), Monday9.AddHours(1), null);

    [Fact]
    public void AllowRuleLetsThePersonPassAtTheDevice()
    {
        // 09:00 lies inside the 08:00–18:00 window on a Monday, so the rule id is reported.
        var rule = Rule(window: new DailyTimeWindow(new TimeOnly(8, 0), new TimeOnly(18, 0)));

        Assert.Equal(new AuthorizationDecision(AuthorizationResult.Allowed, AccessDecisionReason.AllowedByAccessProfile, rule.Id),
            Evaluate(Monday9, [rule]));
    }

    [Theory]
    [InlineData(AccessScopeType.Site)]
    [InlineData(AccessScopeType.Location)]
    [InlineData(AccessScopeType.Zone)]
    [InlineData(AccessScopeType.Door)]
    [InlineData(AccessScopeType.Device)]
    public void ScopeCoversTheDeviceByItsMatchingId(AccessScopeType scopeType)
    {
        // Each scope kind gets the reader's matching id, and the room id is used as the negative
        // case because no scope kind compares against it.
        var scopeId = scopeType switch
        {
            AccessScopeType.Site => Reader.SiteId!.Value,
            AccessScopeType.Location => Reader.LocationId!.Value,
            AccessScopeType.Zone => Reader.ZoneId!.Value,
            AccessScopeType.Door => Reader.DoorId!.Value,
            _ => Reader.Id
        };

        Assert.True(Evaluate(Monday9, [Rule() with { ScopeType = scopeType, ScopeId = scopeId }]).IsAllowed);
        Assert.False(Evaluate(Monday9, [Rule() with { ScopeType = scopeType, ScopeId = Reader.RoomId!.Value }]).IsAllowed);
    }

    [Fact]
    public void DisabledDeviceThenInactivePersonAreDeniedFirst()
    {
        // With both faults present, the disabled device is reported first. With only the inactive
        // person, that reason follows.
        var inactive = Student with { Active = false };

        Assert.Equal(AccessDecisionReason.DeviceDisabled,
            Evaluate(Monday9, [Rule()], person: inactive, device: Reader with { Enabled = false }).Reason);
        Assert.Equal(AccessDecisionReason.PersonInactive, Evaluate(Monday9, [Rule()], person: inactive).Reason);
    }

    [Fact]
    public void TemporaryExceptionsDecideBeforeRules()
    {
        // An allow and a deny exception are both active, and the deny decides.
        var deny = Evaluate(Monday9, [Rule()], exceptions: [Exception(AccessEffect.Allow), Exception(AccessEffect.Deny)]);
        Assert.Equal((AuthorizationResult.Denied, AccessDecisionReason.DeniedByTemporaryException), (deny.Result, deny.Reason));

        // The Monday-only rule cannot apply on Sunday. The test expects an exception whose start
        // and end both equal the request instant to count as active and allow.
        var sunday = Monday9.AddDays(-1);
        var allow = Exception(AccessEffect.Allow) with { StartsAt = sunday, EndsAt = sunday };
        Assert.Equal(new AuthorizationDecision(AuthorizationResult.Allowed, AccessDecisionReason.AllowedByTemporaryException),
            Evaluate(sunday, [Rule()], exceptions: [allow]));

        // Each exception fails exactly one filter: another person, ended a minute earlier, or a
        // different device id. The rule therefore decides.
        var ignored = new[]
        {
            Exception(AccessEffect.Deny) with { PersonId = Guid.NewGuid() },
            Exception(AccessEffect.Deny) with { EndsAt = Monday9.AddMinutes(-1) },
            Exception(AccessEffect.Deny) with { ScopeId = Guid.NewGuid() }
        };
        Assert.Equal(AccessDecisionReason.AllowedByAccessProfile, Evaluate(Monday9, [Rule()], exceptions: ignored).Reason);
    }

    [Fact]
    public void DenyRuleBeatsSessionAndSessionAllowsUntilExitGrace()
    {
        // The deny rule applies at 09:00 while the session is running, and the deny wins.
        var session = Session();
        var denyRule = Rule(AccessEffect.Deny);
        Assert.Equal(new AuthorizationDecision(AuthorizationResult.Denied, AccessDecisionReason.DeniedByAccessProfile, denyRule.Id),
            Evaluate(Monday9, [denyRule], [session]));

        // The last instant of the grace is still allowed. One second later, or one minute before
        // the start, is OutsideAllowedTime because the room has a session for the student.
        var endOfGrace = session.EndsAt + TimetableAccessSettings.Default.ExitGraceTime;
        Assert.Equal(new AuthorizationDecision(AuthorizationResult.Allowed, AccessDecisionReason.AllowedByTimetable, MatchedSessionId: session.Id),
            Evaluate(endOfGrace, sessions: [session]));
        Assert.Equal(AccessDecisionReason.OutsideAllowedTime, Evaluate(endOfGrace.AddSeconds(1), sessions: [session]).Reason);
        Assert.Equal(AccessDecisionReason.OutsideAllowedTime, Evaluate(Monday9.AddMinutes(-1), sessions: [session]).Reason);
        // A cancelled session is ignored, leaving no permission at all.
        Assert.Equal(AccessDecisionReason.NoAccessPermission,
            Evaluate(Monday9, sessions: [Session(status: SessionStatus.Cancelled)]).Reason);
    }

    [Fact]
    public void RuleAppliesOnlyOnItsDaysWindowAndValidity()
    {
        // The window crosses midnight. The test expects 23:00 and 05:00 on the same Monday to
        // pass, because the weekday is read from that very moment, while 09:00 falls outside.
        var night = Rule(days: [DayOfWeek.Monday], window: new DailyTimeWindow(new TimeOnly(22, 0), new TimeOnly(6, 0)));
        var monday = Monday9.Date;
        Assert.True(Evaluate(new DateTimeOffset(monday.AddHours(23), TimeSpan.Zero), [night]).IsAllowed);
        Assert.True(Evaluate(new DateTimeOffset(monday.AddHours(5), TimeSpan.Zero), [night]).IsAllowed);
        Assert.Equal(AccessDecisionReason.OutsideAllowedTime, Evaluate(Monday9, [night]).Reason);

        // An empty day set never applies, and neither does a validity ending the day before the
        // request.
        Assert.Equal(AccessDecisionReason.OutsideAllowedTime, Evaluate(Monday9, [Rule(days: [])]).Reason);
        Assert.Equal(AccessDecisionReason.OutsideAllowedTime,
            Evaluate(Monday9, [Rule(validUntil: new DateOnly(2026, 3, 1))]).Reason);
    }

    [Fact]
    public void SiteTimeZoneGivesTheLocalDay()
    {
        // At UTC+10 this instant is 08:00 Monday, so the Monday rule applies. Under UTC it is
        // still Sunday.
        var sundayEveningUtc = new DateTimeOffset(2026, 3, 1, 22, 0, 0, TimeSpan.Zero);
        var plusTen = TimeZoneInfo.CreateCustomTimeZone("UTC+10", TimeSpan.FromHours(10), "UTC+10", "UTC+10");

        Assert.True(Evaluate(sundayEveningUtc, [Rule()], siteTimeZone: plusTen).IsAllowed);
        Assert.False(Evaluate(sundayEveningUtc, [Rule()]).IsAllowed);
    }

    [Fact]
    public void DeniedReasonTellsWhetherTimeOrPlaceIsWrong()
    {
        // A Tuesday request with a covering Monday rule is a time fault. A rule for another zone,
        // or a session in another room, is a place fault. No rules and no sessions give
        // NoAccessPermission.
        Assert.Equal(AccessDecisionReason.OutsideAllowedTime, Evaluate(Monday9.AddDays(1), [Rule()]).Reason);
        Assert.Equal(AccessDecisionReason.UnauthorizedLocation, Evaluate(Monday9, [Rule(zoneId: Guid.NewGuid())]).Reason);
        Assert.Equal(AccessDecisionReason.UnauthorizedLocation, Evaluate(Monday9, sessions: [Session(Guid.NewGuid())]).Reason);
        var none = Evaluate(Monday9);
        Assert.Equal((AuthorizationResult.Denied, AccessDecisionReason.NoAccessPermission), (none.Result, none.Reason));
    }
}
