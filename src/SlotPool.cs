/*
 * Keeps 100 integer slots in a list, with -1 marking an empty slot. Load or Reset must run first
 * to create the list. TryAdd puts a new value in the first empty slot and raises the filled
 * handlers when the last slot is taken. TakeAbove empties a randomly chosen slot holding a value
 * below a limit, and TakeSnapshot copies the slots and can clear them. Most methods catch
 * exceptions, write the message to the console and return a fallback value.
 */
using App;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Media.Effects;
using System.Windows;

internal sealed class SlotPool
{
    List<Int32> slots;
    Int32 marker;
    EventHandler filled;

    public SlotPool()
    {

    }

    internal void AddFilled(EventHandler handler)
    {
        var current = filled;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)(Delegate.Combine(previous, handler));
            current = Interlocked.CompareExchange(ref filled, combined, previous);
        }
        while (current != previous);
    }

    internal void RemoveFilled(EventHandler handler)
    {
        var current = filled;
        EventHandler previous;
        do
        {
            previous = current;
            var combined = (EventHandler)(Delegate.Remove(previous, handler));
            current = Interlocked.CompareExchange(ref filled, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Returns false when value is already present (this includes -1 whenever any slot is empty) or
    /// when no slot is empty. Storing at index 99 means slots 0 to 98 were already taken, so the
    /// pool has just become full and the filled handlers run on this thread before true is
    /// returned.
    /// </summary>
    internal Boolean TryAdd(Int32 value)
    {
        try
        {
            Boolean isFull = false;
            Boolean stored = false;

            for (Int32 index = 0; index < 100; index++)
            {
                if (slots[index] == value)
                {
                    return false;
                }
            }
            for (Int32 index = 0; index < 100; index++)
            {
                if (slots[index] == -1)
                {
                    slots[index] = value;
                    stored = true;
                    isFull = index == 99;
                    break;
                }
            }

            if (isFull)
            {
                if (filled != null)
                {
                    filled(this, new EventArgs());
                }
            }
            return stored;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            return false;
        }
    }

    internal Int32 GetMarker()
    {
        return marker;
    }

    internal void SetMarker(Int32 value)
    {
        marker = value;
    }

    /// <summary>
    /// The array is copied before Reset replaces the list, so the caller keeps the old values.
    /// Exceptions are logged and thrown again rather than swallowed.
    /// </summary>
    internal Int32[] TakeSnapshot(Boolean reset)
    {
        try
        {
            Int32[] snapshot = slots.ToArray();
            if (reset)
            {
                Reset();
            }
            return snapshot;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw ex;
        }
    }

    internal Int32 TakeAbove(Int32 limit)
    {
        Int32 result;
        try
        {
            Int32 taken = -1;

            // Returns -1 for a limit of zero or less, or when no occupied slot holds a value below
            // limit.
            if (limit <= 0)
            {
                return -1;
            }

            if (!slots.Exists(s => s != -1 && s < limit))
            {
                return -1;
            }

            // Picks slot indexes with AppHelper.GetRandomIndex until one holds an occupied value
            // below limit, then empties that slot. An empty slot also passes the comparison but
            // leaves taken at -1, so the loop keeps picking.
            while (taken == -1)
            {
                var index = AppHelper.GetRandomIndex(100);
                if ((slots[index] < limit))
                {
                    taken = slots[index];
                    slots[index] = -1;
                }
            }

            result = taken;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            result = -1;
        }
        return result;
    }

    /// <summary>
    /// Copies the first 100 entries of values. A shorter array throws partway through, and after
    /// the console message, slots holds only the entries copied so far.
    /// </summary>
    internal void Load(Int32[] values)
    {
        try
        {
            slots = new List<Int32>();

            for (Int32 index = 0; index < 100; index++)
            {
                slots.Add(values[index]);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    internal Boolean IsFull()
    {
        try
        {
            for (Int32 index = 0; index < 100; index++)
            {
                if (slots[index] == -1)
                {
                    return false;
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            return false;
        }
    }

    internal void Reset()
    {
        try
        {
            slots = new List<Int32>();
            for (Int32 index = 0; index < 100; index++)
            {
                slots.Add(-1);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }
}
