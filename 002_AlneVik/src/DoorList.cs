/*
 * Collects the doors answered to one Get request. DoorController.GetAllDoors hooks AddMatching to
 * StatusReceived while it waits. Records carrying that RequestId and of kind Action become
 * DoorItem entries, and the rest are skipped.
 */
using System.Collections.Generic;
using AlneVik;

class DoorList : System.Collections.Generic.List<IEvvirenDoor>
{
    private int _PacketNumber;
    private DoorController _control;

    internal DoorList(DoorController control,int PacketNumber)
    {
        _PacketNumber = PacketNumber;
        _control = control;
    }

    internal void AddMatching(object receiver, Record answer)
    {
        int answerPacketNumber = answer.RequestId;

        if (_PacketNumber != answerPacketNumber)
            return;

        if (answer.Kind == Record.RecordKind.Action)
        {
            DoorItem door = new DoorItem(_control, (DoorRecord)answer);
            this.Add(door);
        }
    }
}
