/*
 * Tracks one access group entry of a person together with a change state. Each setter of
 * AccessGroupId, CtlChannelId, ValidFrom and ValidTo sets State to AddOrUpdate when the new value
 * differs, so an edited entry reports AddOrUpdate. Type and Index are fixed at construction.
 */
using System;
using AlneVik;

internal class PersonAccessGroup : IEvvirenPersonAccessGroup
{
    #region Properties

    public DateTime ValidTo
    {
        get
        {
            return validTo;
        }
        set
        {
            // Assigning the same value leaves State as it was. Only the public State setter ever
            // changes it back.
            if (validTo != value)
            {
                State = EvvirenPersonAccessGroupState.AddOrUpdate;
            }

            validTo = value;
        }
    }
    public DateTime ValidFrom
    {
        get
        {
            return validFrom;
        }
        set
        {
            if (validFrom != value)
            {
                State = EvvirenPersonAccessGroupState.AddOrUpdate;
            }

            validFrom = value;
        }
    }
    public int CtlChannelId
    {
        get
        {
            return ctlChannelId;
        }
        set
        {
            if (ctlChannelId != value)
            {
                State = EvvirenPersonAccessGroupState.AddOrUpdate;
            }

            ctlChannelId = value;
        }
    }
    public EvvirenPersonAccessGroupType Type
    {
        get
        {
            return type;
        }
    }
    public int AccessGroupId
    {
        get
        {
            return accessGroupId;
        }
        set
        {
            if (accessGroupId != value)
            {
                State = EvvirenPersonAccessGroupState.AddOrUpdate;
            }

            accessGroupId = value;
        }
    }

    #endregion

    #region Private VAriables
    private DateTime validTo;
    private DateTime validFrom;
    private int ctlChannelId;
    private int accessGroupId;
    private readonly int index;
    private EvvirenPersonAccessGroupState state;
    private readonly EvvirenPersonAccessGroupType type;
    #endregion
    public int Index
    {
        get { return index; }
    }

    public EvvirenPersonAccessGroupState State
    {
        get
        {
            return state;
        }
        set
        {
            state = value;
        }
    }
	#region Public EvvirenPersonAccessGroup
    /// <summary>
    /// The setters run first. Since the fields start at 0 or DateTime.MinValue, any non-default
    /// value switches State to AddOrUpdate. The last line then replaces that with the record's own
    /// State, so it must stay last. Example: Id 5 sets AddOrUpdate, then State takes the record's
    /// value. Note the mapping: Count becomes CtlChannelId and Flags becomes Index.
    /// </summary>
    public PersonAccessGroup(StateRecord accessGroupInfo)
    {
        AccessGroupId = accessGroupInfo.Id;
        type = (EvvirenPersonAccessGroupType)accessGroupInfo.Mode;
        CtlChannelId = accessGroupInfo.Count;
        ValidFrom = accessGroupInfo.Start;
        ValidTo = accessGroupInfo.End;
        index = accessGroupInfo.Flags;
        State = (EvvirenPersonAccessGroupState) accessGroupInfo.State;
    }


	/// <summary>
	/// A new entry is always Personal, starts as AddOrUpdate, and keeps Index 0.
	/// </summary>
	public PersonAccessGroup(int accessGroupId, int ctlChannelId, DateTime validFrom, DateTime validTo)
	{
		AccessGroupId = accessGroupId;
		CtlChannelId = ctlChannelId;
		ValidFrom = validFrom;
		ValidTo = validTo;
        type = EvvirenPersonAccessGroupType.Personal;
		State = EvvirenPersonAccessGroupState.AddOrUpdate;
	}
	#endregion
}
