/*
 * Holds one card access event as a plain ICardEvent value, copied field by field from a
 * CardAccessEventRecord at construction. All six properties stay settable afterwards, and ToString
 * gives a one-line summary.
 */
using System;
using AlneVik;

internal class CardEventRecord : ICardEvent
{
    private string identifier;
    private DateTime logTime;
    private string operation;
    private int sequence;
    private int subUnit;
    private int unit;

    /// <summary>
    /// Copies through the property setters. The four value-type fields are copied, and Identifier
    /// and Operation are immutable strings, so later changes to message do not reach this object.
    /// </summary>
    public CardEventRecord(CardAccessEventRecord message)
    {
        Identifier = message.Identifier;
        LogTime = message.LogTime;
        Operation = message.Operation;
        Sequence = message.Sequence;
        SubUnit = message.SubUnit;
        Unit = message.Unit;
    }

    public override string ToString()
    {
        // The order differs from the declaration order: Sequence comes before LogTime, and Unit
        // before SubUnit. LogTime is formatted with the current culture's default DateTime format.
        return string.Format("Identifier: {0}, Sequence: {1}, LogTime: {2}, Operation: {3}, Unit: {4}, SubUnit: {5}", Identifier, Sequence, LogTime, Operation, Unit, SubUnit);
    }

	public string Identifier
	{
        get
        {
            return identifier;
        }
        set
        {
            identifier = value;
        }
	}

	public DateTime LogTime
	{
        get
        {
            return logTime;
        }
        set
        {
            logTime = value;
        }
	}

	public string Operation
	{
        get
        {
            return operation;
        }
        set
        {
            operation = value;
        }
	}

	public int Sequence
	{
        get
        {
            return sequence;
        }
        set
        {
            sequence = value;
        }
	}
	/// <summary>
	/// SubUnit
	/// </summary>
	public int SubUnit
	{
        get
        {
            return subUnit;
        }
        set
        {
            subUnit = value;
        }
	}
	/// <summary>
	/// Unit
	/// </summary>
	public int Unit
	{
        get
        {
            return unit;
        }
        set
        {
            unit = value;
        }
	}
}
