using System.Collections.Generic;

internal class EntryRegistry
{
    private Dictionary<int, ObjectRegistry> entries = new Dictionary<int, ObjectRegistry>();

    public EntryRegistry()
    {
    }

    public EntryRegistry(int id)
    {
        Add(id);
    }

    public void Remove(int id)
    {
        entries.Remove(id);
    }

    public void Add(int id)
    {
        ObjectRegistry existing = null;
        if (entries.TryGetValue(id, out existing))
        {
            return;
        }
        entries.Add(id, new ObjectRegistry(id));
    }

    public ObjectRegistry Find(int id)
    {
        ObjectRegistry entry = null;
        if (entries != null)
        {
            entries.TryGetValue(id, out entry);
        }
        return entry;
    }

    public bool Contains(int id)
    {
        ObjectRegistry entry = null;
        return entries.TryGetValue(id, out entry);
    }
}
