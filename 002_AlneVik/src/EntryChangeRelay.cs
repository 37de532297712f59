internal class EntryChangeRelay
{
    public static event ChangedHandler Changed;

    private EntryRegistry registry = new EntryRegistry();

    public EntryChangeRelay()
    {
        RecordFile.ObjectLoaded += new RecordFile.ObjectLoadedHandler(OnRecordLoaded);
    }

    private void OnRecordLoaded(object sender, SerializedObject record)
    {
        ObjectRegistry entry = registry.Find(record.Id);
        switch (record.Kind)
        {
            case SerializedObject.ObjectKind.ModeRecord:
                registry.Add(((ModeRecord)record).Count);
                if (Changed != null)
                {
                    Changed(this, new ItemEventArgs(((ModeRecord)record).Count, false));
                }
                break;
            case SerializedObject.ObjectKind.TimestampedRecord:
                if (entry != null)
                {
                    entry.Add((TimestampedRecord)record);
                }
                break;
            case SerializedObject.ObjectKind.CountedRecord:
                if (entry != null)
                {
                    entry.Remove(((CountedRecord)record).Count);
                }
                break;
            case SerializedObject.ObjectKind.IndexRangeRecord:
                if (entry != null)
                {
                    entry.Add((IndexRangeRecord)record);
                }
                break;
            case SerializedObject.ObjectKind.RangeRecord:
                registry.Add(((RangeRecord)record).Start);
                if (Changed != null)
                {
                    Changed(this, new ItemEventArgs(((ModeRecord)record).Count, true));
                }
                break;
            case SerializedObject.ObjectKind.TripleRecord:
                if (entry != null)
                {
                    entry.Add((TripleRecord)record);
                }
                break;
        }
    }

    public delegate void ChangedHandler(object sender, ItemEventArgs e);
}
