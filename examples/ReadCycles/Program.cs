/*
 * Prints one line per fixed-size cycle record packed back to back in a binary file. It pins the
 * file's bytes and marshals each record-sized slice into the struct. Raw codes are cast to their
 * enums for display.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

if (args.Length == 0 || !File.Exists(args[0]))
{
    Console.Error.WriteLine(args.Length == 0 ? "usage: ReadCycles FILE" : $"no such file: {args[0]}");
    return 1;
}

byte[] bytes = File.ReadAllBytes(args[0]);
int size = Marshal.SizeOf(typeof(ISCT_CYCLE_DATA_CLR));
// Pinning stops the collector from moving the array while its address plus an offset is read.
GCHandle pinned = GCHandle.Alloc(bytes, GCHandleType.Pinned);
try
{
    // Trailing bytes shorter than one record are skipped, and an empty file prints nothing.
    for (int offset = 0; offset + size <= bytes.Length; offset += size)
    {
        var cycle = (ISCT_CYCLE_DATA_CLR)Marshal.PtrToStructure(pinned.AddrOfPinnedObject() + offset, typeof(ISCT_CYCLE_DATA_CLR));
        Console.WriteLine($"sleep {cycle.SleepTimeStamp} wake {cycle.WakeTimeStamp} duration {cycle.WakeDuration}"
            + $" sleepReason {(ISCT_SUSPEND_REASON)cycle.SleepReason} wakeReason {(ISCT_WAKEUP_REASON)cycle.WakeReason}"
            + $" state {(ISCT_STATES)cycle.ISCTStateBeforeSuspend} power {(SystemPowerSource)cycle.PowerSource} battery {cycle.BatteryLevel}");
    }
}
finally
{
    pinned.Free();
}
return 0;
