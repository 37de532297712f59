// Stand-in for the Evviren server: the state it keeps in memory, seeded from a JSON data file.
using System;
using System.Collections.Generic;
using System.IO;
using ServiceStack;

namespace EvvirenServer
{
    public class ServerData
    {
        public List<string> Identifiers { get; set; } = new List<string>();
        public string Version { get; set; }
        public int HeartBeatMilliseconds { get; set; } = 1000;
        public List<NamedItem> Units { get; set; } = new List<NamedItem>();
        public List<NamedItem> AccessGroups { get; set; } = new List<NamedItem>();
        public List<Device> Doors { get; set; } = new List<Device>();
        public List<Device> AlarmGroups { get; set; } = new List<Device>();
        public List<Device> ControlChannels { get; set; } = new List<Device>();
        public List<ReservationObject> ReservationObjects { get; set; } = new List<ReservationObject>();
        public List<Reservation> Reservations { get; set; } = new List<Reservation>();
        public List<NamedItem> Organizations { get; set; } = new List<NamedItem>();
        public List<NamedItem> Departments { get; set; } = new List<NamedItem>();
        public List<NamedItem> PersonTypes { get; set; } = new List<NamedItem>();
        public List<Person> Persons { get; set; } = new List<Person>();
        public List<EventItem> EventItems { get; set; } = new List<EventItem>();
        public List<CardEvent> CardEvents { get; set; } = new List<CardEvent>();

        public static ServerData Load(string path)
        {
            return File.ReadAllText(path).FromJson<ServerData>();
        }
    }

    /// <summary>
    /// A unit (Code), access group (UnitId), organization, department (ParentId = organization) or person type (ParentId = organization).
    /// </summary>
    public class NamedItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int UnitId { get; set; }
        public int ParentId { get; set; }
        public int Code { get; set; }
    }

    /// <summary>
    /// A door, alarm group or control channel: Status is the SDK's status enum value, Authority the allowed actions as bits,
    /// Visibility (control channels) the VisibleTo bits.
    /// </summary>
    public class Device
    {
        public int Id { get; set; }
        public int UnitId { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        public int Authority { get; set; }
        public int Visibility { get; set; }
    }

    public class ReservationObject
    {
        public int ObjectId { get; set; }
        public int AccessGroup { get; set; }
        public int Unit { get; set; }
        public string Object1 { get; set; }
        public string Object2 { get; set; }
        public string Object3 { get; set; }
    }

    public class Reservation
    {
        public int ReservationId { get; set; }
        public string Identifier { get; set; }
        public string Object1 { get; set; }
        public string Object2 { get; set; }
        public string Object3 { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public int ObjectId { get; set; } = -1;
        public int UnitId { get; set; }
        public int AccessGroupId { get; set; }
        public int State { get; set; }
    }

    public class Person
    {
        public int Id { get; set; }
        public string ExternalId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string PhoneHome { get; set; }
        public string PhoneMobile { get; set; }
        public string PhoneOffice { get; set; }
        public string Pin { get; set; }
        public string Remark { get; set; }
        public int Organization { get; set; } = -1;
        public int Department { get; set; } = -1;
        public int PersonType { get; set; } = -1;
        public int State { get; set; } = 1;
        public int Vip { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public DateTime Modified { get; set; }
        public List<Card> Cards { get; set; } = new List<Card>();
        public Dictionary<int, string> Fields { get; set; } = new Dictionary<int, string>();
        public List<NamedItem> Shares { get; set; } = new List<NamedItem>();
        public List<Access> Access { get; set; } = new List<Access>();
        public byte[] Photo { get; set; }
    }

    public class Card
    {
        public string Code { get; set; }
        public int State { get; set; } = 1;
        public string Description { get; set; }
    }

    /// <summary>
    /// A personal access group of a person at a unit.
    /// </summary>
    public class Access
    {
        public int UnitId { get; set; }
        public int AccessGroupId { get; set; }
        public int ControlChannelId { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
    }

    /// <summary>
    /// An event queue item: ActionFlags and EventFlags are the SDK's EventActionFlags and EventStatusFlags bits;
    /// InputIdx is the virtual input that raised it, or -1.
    /// </summary>
    public class EventItem
    {
        public int EventId { get; set; }
        public int EventItemId { get; set; }
        public int Event { get; set; }
        public string EventText { get; set; }
        public int UnitId { get; set; }
        public string UnitName { get; set; }
        public int Priority { get; set; }
        public int ActionFlags { get; set; }
        public int EventFlags { get; set; }
        public DateTime AlarmTime { get; set; }
        public DateTime AckedTime { get; set; }
        public DateTime ClosedTime { get; set; }
        public string ClosedText { get; set; }
        public int InputIdx { get; set; } = -1;
        public string Owner { get; set; }
    }

    public class CardEvent
    {
        public int Sequence { get; set; }
        public string Identifier { get; set; }
        public DateTime LogTime { get; set; }
        public string Operation { get; set; }
        public int Unit { get; set; }
        public int SubUnit { get; set; }
    }
}
