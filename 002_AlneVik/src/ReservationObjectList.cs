using System.Collections.Generic;

/// <summary>
/// Receives reservation objects
/// </summary>
internal class ReservationObjectList : List<AlneVik.IEvvirenReservationObject>
{
    int requestID;
    
    /// <summary>
    /// Creates a receiver that will filter out objects based on the supplied request ID.
    /// </summary>
    /// <param name="requestID">The ID of the request whose objects are collected.</param>
    internal ReservationObjectList(int requestID)
    {
        this.requestID = requestID;
    }

    /// <summary>
    /// Receives reservation objects.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="record">The message that has been sent back.</param>
    internal void AddMatching(object sender, ReservationObjectRecord record)
    {
        if (record.Size == requestID)
        {
            AlneVik.EvvirenReservationObject obj = new AlneVik.EvvirenReservationObject(record);
            this.Add(obj);
        }
    }
}
