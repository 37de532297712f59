/*
 * Gathers EvvirenReservation objects from ReservationRecord answers. Only answers whose Size
 * equals the number given to the constructor are kept, and each match is added in arrival order.
 */
using System.Collections.Generic;
using AlneVik;

class ReservationList : System.Collections.Generic.List<IEvvirenReservation>
{

    private int _PacketNumber;

    internal ReservationList(int PacketNumber)
    {
        _PacketNumber = PacketNumber;
    }

    internal void AddMatching(object receiver, ReservationRecord answer)
    {
        if (answer.Size != _PacketNumber)
            return;

        EvvirenReservation res = new EvvirenReservation(answer);
        this.Add(res);            
    }
}
