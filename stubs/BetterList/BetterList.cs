// Stand-in for NGUI's BetterList<T>: a growable array whose public buffer and size the callers read;
// the indexer reads and writes buffer[i] directly. Items compare with EqualityComparer<T>.Default.
using System.Collections.Generic;

public class BetterList<T>
{
    public T[] buffer;
    public int size;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            T[] grown = new T[buffer == null ? 32 : buffer.Length * 2];
            if (size > 0) System.Array.Copy(buffer, grown, size);
            buffer = grown;
        }
        buffer[size++] = item;
    }

    public int IndexOf(T item)
    {
        if (buffer == null) return -1;
        var cmp = EqualityComparer<T>.Default;
        for (int i = 0; i < size; i++)
            if (cmp.Equals(buffer[i], item)) return i;
        return -1;
    }

    public bool Contains(T item)
    {
        return IndexOf(item) >= 0;
    }

    public bool Remove(T item)
    {
        int i = IndexOf(item);
        if (i < 0) return false;
        RemoveAt(i);
        return true;
    }

    public void RemoveAt(int index)
    {
        if (buffer == null || index < 0 || index >= size) return;
        size--;
        System.Array.Copy(buffer, index + 1, buffer, index, size - index);
        buffer[size] = default(T);
    }

    /// <summary>Forgets the items; the buffer is kept for reuse.</summary>
    public void Clear()
    {
        size = 0;
    }
}
