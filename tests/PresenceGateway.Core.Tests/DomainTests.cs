/*
 * Checks the domain value objects and panel display texts. It covers endpoint address and port
 * validation, display fallbacks for scans, rooms and devices, and which people a session includes.
 */
using PresenceGateway.Core.DTOs;
using PresenceGateway.Core.Entities;
using PresenceGateway.Core.Enums;
using PresenceGateway.Core.ValueObjects;

namespace PresenceGateway.Core.Tests;

public sealed class DomainTests
{
    [Fact]
    public void DeviceEndpointKeepsValidAddressesAndRefusesBadOnes()
    {
        // IPv4 and IPv6 text are kept as given. Unparsable text throws ArgumentException. Port
        // 65535 is accepted while 0 and 65536 are out of range.
        var endpoint = new DeviceEndpoint("192.0.2.10", 4370);
        Assert.Equal(("192.0.2.10", 4370), (endpoint.IpAddress, endpoint.Port));
        Assert.Equal("::1", new DeviceEndpoint("::1", 65535).IpAddress);
        Assert.Throws<ArgumentException>(() => new DeviceEndpoint("not-an-ip", 4370));
        Assert.Throws<ArgumentOutOfRangeException>(() => new DeviceEndpoint("::1", 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => new DeviceEndpoint("::1", 65536));
    }

    [Fact]
    public void PanelTextsForScansRoomsAndDevices()
    {
        // This scan has no person name, only a device PIN, and the role, method and room name are
        // set as shown.
        var scan = new GatewayScan("1", "e1", DateTimeOffset.UnixEpoch, DateTimeOffset.UnixEpoch, "SN1", null, null,
            null, "Salle B", null, "teacher", null, "17", null, "rfid", "ok", "late", null);

        // Known roles and methods map to panel labels, and a PIN alone shows as "PIN" plus the
        // number.
        Assert.Equal(("PIN 17", "Professeur", "Carte RFID", "Salle B", "Retard enregistré"),
            (scan.PersonDisplay, scan.RoleDisplay, scan.MethodDisplay, scan.RoomDisplay, scan.ResultDisplay));
        // A name replaces the PIN and a null role becomes unknown. An unmapped method passes
        // through as is. A room code is preferred over the room name, and a set Message replaces
        // the derived result text.
        var named = scan with { PersonName = "Ana", PersonRole = null, Method = "pin", RoomCode = "B12", Message = "Refusé" };
        Assert.Equal(("Ana", "Inconnu", "pin", "B12", "Refusé"),
            (named.PersonDisplay, named.RoleDisplay, named.MethodDisplay, named.RoomDisplay, named.ResultDisplay));
        // A blank PIN counts as no identity. With no room code or name the room shows as none.
        Assert.Equal(("Non identifié", "Sans salle"),
            ((scan with { DevicePin = " " }).PersonDisplay, (scan with { RoomName = null }).RoomDisplay));

        // Room display joins code and name with a dash and adds the third value in parentheses. A
        // null room id gives "Sans salle" even when the texts are set. Device display is name,
        // dash, serial.
        var id = Guid.NewGuid();
        Assert.Equal("B12 — Biologie", new GatewayRoom(id, "B12", "Biologie").DisplayName);
        Assert.Equal("B12 — Biologie (Bloc A)", new GatewayRoom(id, "B12", "Biologie", "Bloc A").DisplayName);
        Assert.Equal("Sans salle", new GatewayRoom(null, "B12", "Biologie", "Bloc A").DisplayName);
        Assert.Equal("Entrée — SN1",
            new GatewayDevice(id, "SN1", "Entrée", "F22", "192.0.2.10", 4370, null, null, null).DisplayName);
    }

    [Fact]
    public void SessionIncludesItsTeacherAndItsGroupOnly()
    {
        var group = Guid.NewGuid();
        // The teacher has no group and is included by teacher id. Students are included by group,
        // so a student in another group is excluded.
        var teacher = new Person(Guid.NewGuid(), "T1", "Rita", "Lopes", PersonType.Employee, true);
        var session = new AcademicSession(Guid.NewGuid(), Guid.NewGuid(), teacher.Id, group,
            DateTimeOffset.UnixEpoch, DateTimeOffset.UnixEpoch.AddHours(1), SessionStatus.Planned);

        Assert.True(session.Includes(teacher));
        Assert.True(session.Includes(new Person(Guid.NewGuid(), "S1", "Ana", "Dias", PersonType.Student, true, group)));
        Assert.False(session.Includes(new Person(Guid.NewGuid(), "S2", "Rui", "Sá", PersonType.Student, true, Guid.NewGuid())));
    }
}
