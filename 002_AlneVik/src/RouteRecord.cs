/*
 * Holds a route node: a Node of kind Route that adds a start and an end position, each stored as
 * an integer and exposed through the nested enums. The Node section of kind and count is built
 * first, and this section follows it. Node.Deserialize reaches FromBytes here when the header kind
 * is Route.
 */
using System;

internal class RouteRecord : Node
{
    private IntValue startField = new IntValue();
    private IntValue endField = new IntValue();

    private RouteRecord(RouteStart start, RouteEnd end, Int32 count) :
        base(NodeKind.Route)
    {
        // The constructor is private, so only code inside RouteRecord, such as FromBytes, can
        // create one. Count is stored in the Node base section, not in this one.
        FieldList fields = this.CreateSection();
        fields.Add(ref this.startField);
        fields.Add(ref this.endField);
        this.Start = start;
        this.End = end;
        this.Count = count;
    }

    public RouteStart Start
    {
        // The stored number is cast without a range check, so unnamed values pass through as
        // RouteStart values.
        get { return (RouteStart)this.startField.Number; }
        set { this.startField.Number = (Int32)value; }
    }

    public RouteEnd End
    {
        get { return (RouteEnd)this.endField.Number; }
        set { this.endField.Number = (Int32)value; }
    }

    public static RouteRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new RouteRecord(RouteStart.Origin, RouteEnd.Terminus, 0);
    }

    public enum RouteStart : int
    {
        Origin = 0,
        Midpoint = 1,
        Current = 2,
    }

    public enum RouteEnd : int
    {
        Terminus = 0,
        Waypoint = 1,
        Exit = 2,
    }
}
