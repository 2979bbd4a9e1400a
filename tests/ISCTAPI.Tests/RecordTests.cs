/*
 * Checks that the interop record structs match a hand-built native layout. Each record is written
 * at fixed byte offsets into a zeroed unmanaged buffer and marshalled back into its struct. The
 * tests then compare the fields and check that stored codes cast to the expected enum members and
 * flags.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public class RecordTests
{
    // Lays out a native record by hand (little-endian, BOOL as 4 bytes) and reads it back as T.
    static T Read<T>(int size, Action<IntPtr> write)
    {
        IntPtr native = Marshal.AllocHGlobal(size);
        try
        {
            // Zero-filling first means any field the writer skips reads back as 0 or false.
            Marshal.Copy(new byte[size], 0, native, size);
            write(native);
            return (T)Marshal.PtrToStructure(native, typeof(T));
        }
        finally
        {
            // Freed in finally, so the buffer is released even when marshalling or an assert
            // inside the writer throws.
            Marshal.FreeHGlobal(native);
        }
    }

    /// <summary>
    /// Value i lands at offset + 4*i, so offset 16 with 19 values fills bytes 16 through 91.
    /// </summary>
    static void WriteInt32s(IntPtr native, int offset, params int[] values)
    {
        for (int i = 0; i < values.Length; i++)
            Marshal.WriteInt32(native, offset + 4 * i, values[i]);
    }

    /// <summary>
    /// Two 8-byte timestamps at 0 and 8, then 19 ints from 16; the last four of the 96 bytes stay
    /// zero.
    /// </summary>
    static ISCT_CYCLE_DATA_CLR ReadCycle() => Read<ISCT_CYCLE_DATA_CLR>(96, p =>
    {
        Marshal.WriteInt64(p, 0, 0x0102030405060708);
        Marshal.WriteInt64(p, 8, 0x1112131415161718);
        WriteInt32s(p, 16, 300, 5, 2, 7, 8, 9, 10, 1, 0, 1, 4, 3, 2, 1, 0, 1, 0, 1, 55);
    });

    [Fact]
    public void NativeRecordsReadIntoTheirFields()
    {
        // Checking the size first makes a layout change fail here instead of as shifted field
        // values.
        Assert.Equal(96, Marshal.SizeOf(typeof(ISCT_CYCLE_DATA_CLR)));
        var cycle = ReadCycle();
        Assert.Equal(0x0102030405060708, cycle.SleepTimeStamp);
        Assert.Equal(0x1112131415161718, cycle.WakeTimeStamp);
        Assert.Equal(new[] { 300, 5, 2, 7, 8, 9, 10 }, new[] { cycle.WakeDuration, cycle.WakeReason, cycle.SleepReason,
            cycle.OutlookEmailReceived, cycle.POP3PacketReceived, cycle.IMAPPacketReceived, cycle.MediaTrafficDetected });
        // BOOL ints 1, 0, 1 at offsets 44, 48 and 52 read back as true, false, true.
        Assert.Equal(new[] { true, false, true }, new[] { cycle.HasNetworkConnection, cycle.HasInternetConnection, cycle.RadioStateOn });
        Assert.Equal(new[] { 4, 3, 2, 1 }, new[] { cycle.SystemPowerStateBeforeWakeup, cycle.ISCTStateBeforeSuspend,
            cycle.NicSelectedForRW, cycle.PowerSource });
        Assert.Equal(new[] { false, true, false, true }, new[] { cycle.RemoteWakeEnabled, cycle.NetDetectEnabled,
            cycle.PerioidicWakeEnabled, cycle.OverTemperatureDetected });
        Assert.Equal(55, cycle.BatteryLevel);

        // Only the timestamp and code are written; bytes 12 to 15 of the 16 stay zero.
        var error = Read<ISCT_ERROR_DATA_CLR>(16, p =>
        {
            Marshal.WriteInt64(p, 0, 0x2122232425262728);
            Marshal.WriteInt32(p, 8, -5);
        });
        Assert.Equal(0x2122232425262728, error.ErrorTimeStamp);
        Assert.Equal(-5, error.ErrorCode);

        // The first four ints are counts, and the BOOLs 0 and 1 fill OutlookOnline and VPNUsed.
        var outlook = Read<ISCT_OUTLOOK_UPDATE_DATA_CLR>(24, p => WriteInt32s(p, 0, 40, 12, 3, 2, 0, 1));
        Assert.Equal(new uint[] { 40, 12, 3, 2 }, new[] { outlook.TotalEmails, outlook.TotalUnreadEmails, outlook.EmailReceived, outlook.EmailSent });
        Assert.False(outlook.OutlookOnline);
        Assert.True(outlook.VPNUsed);
    }

    [Fact]
    public void CodesNameTheServiceValues()
    {
        // Reuses the cycle record, so the raw codes 5, 2, 3, 2 and 1 must decode to these members.
        var cycle = ReadCycle();
        Assert.Equal(ISCT_WAKEUP_REASON.WAKEUP_REMOTEWAKE_LAN, (ISCT_WAKEUP_REASON)cycle.WakeReason);
        Assert.Equal(ISCT_SUSPEND_REASON.SUSPEND_WHITELIST, (ISCT_SUSPEND_REASON)cycle.SleepReason);
        Assert.Equal(ISCT_STATES.STATE_S3, (ISCT_STATES)cycle.ISCTStateBeforeSuspend);
        Assert.Equal(RemoteWakeNicSelection.E_ISCT_RW_NIC_SELECT_WLAN, (RemoteWakeNicSelection)cycle.NicSelectedForRW);
        Assert.Equal(SystemPowerSource.E_ISCT_POWER_SOURCE_DC, (SystemPowerSource)cycle.PowerSource);

        // Mask 0x06 sets bits 1 and 2. Both flag enums must place ND and RW within those bits and
        // PW outside them.
        byte mask = 0x06;
        var available = (FeatureAvailability)mask;
        Assert.True(available.HasFlag(FeatureAvailability.E_ISCT_FEATURE_AVAILABLE_ND));
        Assert.True(available.HasFlag(FeatureAvailability.E_ISCT_FEATURE_AVAILABLE_RW));
        Assert.False(available.HasFlag(FeatureAvailability.E_ISCT_FEATURE_AVAILABLE_PW));
        var capable = (FeatureCapability)mask;
        Assert.True(capable.HasFlag(FeatureCapability.E_ISCT_FEATURE_CAPABLE_ND));
        Assert.True(capable.HasFlag(FeatureCapability.E_ISCT_FEATURE_CAPABLE_RW));
        Assert.False(capable.HasFlag(FeatureCapability.E_ISCT_FEATURE_CAPABLE_PW));

        Assert.Equal(ISCT_CONFIG_STATUS.ISCT_CONFIG_STATUS_TIMEOUT, (ISCT_CONFIG_STATUS)7);
    }
}
