/*
 * Collects the alarm groups answered to one Get request. AlarmController.GetAllAlarmGroups hooks
 * AddMatching to StatusReceived while it waits. Each record with the same RequestId and of kind
 * EventStatus becomes an AlarmGroupItem, and all other records are ignored.
 */
using System.Collections.Generic;
using AlneVik;

class AlarmGroupList : System.Collections.Generic.List<IEvvirenAlarmGroup>
{
    private int _PacketNumber;
    private AlarmController _control;

    internal AlarmGroupList(AlarmController control,int PacketNumber)
    {
        _PacketNumber = PacketNumber;
        _control = control;
    }

    internal void AddMatching(object receiver, Record answer)
    {
        int answerPacketNumber = answer.RequestId;

        if (_PacketNumber != answerPacketNumber)
            return;

        if (answer.Kind == Record.RecordKind.EventStatus)
        {
            AlarmGroupItem door = new AlarmGroupItem(_control, (AlarmGroupRecord)answer);
            this.Add(door);
        }
    }
}
