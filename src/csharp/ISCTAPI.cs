using System;
using System.Runtime.InteropServices;

/// <summary>
/// Member values are separate bits, so several features fit in one value. For example, RW and PW
/// together give 0x05. NONE is zero, which is the default of an unset field.
/// </summary>
public enum FeatureAvailability
{
    /// <summary>
    /// ERROR uses the high bit, apart from the feature bits, so it can be tested on its own.
    /// </summary>
    E_ISCT_FEATURE_AVAILABLE_ERROR = 0x80,
    E_ISCT_FEATURE_AVAILABLE_RW = 0x04,
    E_ISCT_FEATURE_AVAILABLE_ND = 0x02,
    E_ISCT_FEATURE_AVAILABLE_PW = 0x01,
    E_ISCT_FEATURE_AVAILABLE_NONE = 0x00
}

/// <summary>
/// Uses the same bit values as FeatureAvailability, so a capability and an availability value
/// compare bit by bit.
/// </summary>
public enum FeatureCapability
{
    E_ISCT_FEATURE_CAPABLE_ERROR = 0x80,
    E_ISCT_FEATURE_CAPABLE_RW = 0x04,
    E_ISCT_FEATURE_CAPABLE_ND = 0x02,
    E_ISCT_FEATURE_CAPABLE_PW = 0x01,
    E_ISCT_FEATURE_CAPABLE_NONE = 0x00
}

public enum RemoteWakeNicSelection
{
    E_ISCT_RW_NIC_SELECT_INVALID = 0x0F,
    E_ISCT_RW_NIC_SELECT_WLAN = 0x02,
    E_ISCT_RW_NIC_SELECT_LAN = 0x01,
    E_ISCT_RW_NIC_SELECT_NONE = 0x00
}

public enum SystemPowerSource
{
    /// <summary>
    /// AC is zero, so a field of this type left unset reads as AC.
    /// </summary>
    E_ISCT_POWER_SOURCE_DC = 0x01,
    E_ISCT_POWER_SOURCE_AC = 0x00
}

public enum IsvAppLaunchCondition
{
    /// <summary>
    /// ERROR is 0x8000, above the low byte the conditions use, so no combination of conditions can
    /// equal it.
    /// </summary>
    E_ISCT_ISV_APP_LAUNCH_CONDITION_ERROR = 0x8000,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_QUARTERLY = 0x40,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_MONTHLY = 0x20,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_WEEKLY = 0x10,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_DAILY = 0x08,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_DC = 0x04,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_AC = 0x02,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_ANY = 0x01,
    E_ISCT_ISV_APP_LAUNCH_CONDITION_NONE = 0x00
}

public enum ISCT_CONFIG_STATUS
{
    ISCT_CONFIG_STATUS_OK = 0x00,
    /// <summary>
    /// From here on, members are numbered implicitly in sequence (FAILED is 1, INVALID_PARAMETER is
    /// 2). Inserting or reordering one shifts the code of every member after it.
    /// </summary>
    ISCT_CONFIG_STATUS_FAILED,
    ISCT_CONFIG_STATUS_INVALID_PARAMETER,
    ISCT_CONFIG_STATUS_UNABLE_TO_OPEN_PIPE,
    ISCT_CONFIG_STATUS_PIPE_BUSY,
    ISCT_CONFIG_STATUS_UNABLE_TO_SET_STATE,
    ISCT_CONFIG_STATUS_PIPE_BROKEN,
    ISCT_CONFIG_STATUS_TIMEOUT,
    ISCT_CONFIG_STATUS_INVALID_ID,
    ISCT_CONFIG_STATUS_INVALID_DATA,
    ISCT_CONFIG_STATUS_OUT_OF_MEMORY,
    ISCT_CONFIG_STATUS_UNABLE_TO_UPDATE_REGISTRY,
    ISCT_CONFIG_STATUS_INVALID_ERROR_CODE,
    ISCT_CONFIG_STATUS_NO_MORE_DATA,
    ISCT_CONFIG_STATUS_INVALID
}

public class ISCT_CUSTOMER_REPORT_METHOD_CLR
{
    public ISCT_CUSTOMER_REPORT_METHOD_CHOICE ReportMethod;
    public string ReportMedia;
}

public enum ISCT_CUSTOMER_REPORT_METHOD_CHOICE
{
    ISCT_CUSTOMER_REPORT_NOT_AVAILABLE   = 0x00, //!< Customer report method is not available
    ISCT_CUSTOMER_REPORT_EMAIL           = 0x01, //!< Email is the customer method of contacting the IT support
    ISCT_CUSTOMER_REPORT_WEBSITE         = 0x02, //!< Web Site or URL is the customer method of contacting the IT support
    ISCT_CUSTOMER_REPORT_PHONE           = 0x03, //!< Phone number is the customer method of contacting the IT support
    ISCT_CUSTOMER_REPORT_INVALID         = 0x04 //!< Reserved for invalid values
}

/// <summary>
/// Values come from position, starting at zero, so reordering members changes the numbers stored
/// for them.
/// </summary>
public enum ISCT_SUSPEND_REASON
{
    SUSPEND_USER, //!<system manually put into standby by user without timer set
    SUSPEND_NO_IP, //!<system idles for IdleThreshold timeout without IP address
    SUSPEND_WHITELIST, //!<system doesn't detect any whitelisted LAN axis packets
    SUSPEND_MAX_WAKE_DURATION_TIMEOUT, //!<system exceeds max wake duration
    SUSPEND_NWH,
    SUSPEND_RW, //!<system detects no packets for LAN and WLAN > RWThreshold
    SUSPEND_ISV, //!<ISV application requests system to sleep
    SUSPEND_THERMAL, //!<Thermal sensor detects the system is too hot
    SUSPEND_BATTERY, //!<system detects battery is below minimum level,
    SUSPEND_UNKNOWN
}

/// <summary>
/// Values come from position, starting at zero, so the order of members fixes their numbers.
/// </summary>
public enum ISCT_WAKEUP_REASON
{
    WAKEUP_USER,

    /// <summary>
    /// Wakeup cause by internal RTC timer
    /// </summary>
    WAKEUP_RTC_TIMER, 

    /// <summary>
    /// Wakeup cause by external RTC timer within MCH chipset
    /// </summary>
    WAKEUP_EXT_RTC_TIMER,

    WAKEUP_BIOS_TIMER,

    /// <summary>
    /// Wakeup cause by matched netdetect Probe Respond frame received
    /// </summary>
    WAKEUP_NETDETECT,

    /// <summary>
    /// Wakeup cause by matched magic pattern, received network packet over LAN
    /// </summary>
    WAKEUP_REMOTEWAKE_LAN,

    /// <summary>
    /// Wakeup cause by matched magic pattern, received network packet over WLAN
    /// </summary>
    WAKEUP_REMOTEWAKE_WLAN,

    WAKEUP_REMOTEWAKE_HOUSEKEEPING, //!< This reason is obsolete and not in used
    WAKEUP_REMOTEWAKE_DHCP_EXPIRED,//!< This reason is obsolete and not in used
    WAKEUP_UNKNOWN
}

/// <summary>
/// Numbered by position from zero, so STATE_S0 is 0.
/// </summary>
public enum ISCT_STATES
{
    STATE_S0,

    /// <summary>
    /// State in D0ix sleep, ignore WLAN packets and respond only to LAN packets.
    /// </summary>
    STATE_S0_ISCT, 

    /// <summary>   
    /// State in D3 sleep, all packets are ignored.
    /// </summary>
    STATE_S0_RW, 

    /// <summary>
    /// state in S3 sleep or hibernations.
    /// </summary>
    STATE_S3,
    STATE_S0_UNKNOWN
}
/// <summary>
/// Numbered by position from zero, so ISCT_INITIALIZED is 0.
/// </summary>
public enum ISCT_BROADCAST_ENUM
{
    ISCT_INITIALIZED,
    
    /// <summary>
    /// System wake up due to NetDetect wakeup source after entering D0 for WLAN for LAN
    /// </summary>
    ISCT_ENTER_S0_ISCT_STATE,

    /// <summary>
    /// System wake up due to RW wakeup source after entering all devices to enter D3 host sleep
    /// </summary>
    ISCT_ENTER_S0_RW_STATE,

    /// <summary>
    /// System is in S0 after wake up any wakeup sources that are monitored
    /// </summary>
    ISCT_ENTER_S0_STATE,
    ISCT_SUSPENDING,
    ISCT_SERVICE_STOPPED
}

/// <summary>
/// Sequential layout makes field order the marshalled order, so reordering or inserting fields
/// changes the layout the native side reads.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class ISCT_ERROR_DATA_CLR
{
    public Int64 ErrorTimeStamp;
    public Int32 ErrorCode;
}

[StructLayout(LayoutKind.Sequential)]
public class ISCT_OUTLOOK_UPDATE_DATA_CLR
{
    public uint TotalEmails;
    public uint TotalUnreadEmails;
    public uint EmailReceived;
    public uint EmailSent;
    /// <summary>
    /// Without MarshalAs, these bool fields marshal as four-byte Win32 BOOL values.
    /// </summary>
    public bool OutlookOnline;
    public bool VPNUsed;
}

[StructLayout(LayoutKind.Sequential)]
public class ISCT_CYCLE_DATA_CLR
{
    public Int64 SleepTimeStamp;
    public Int64 WakeTimeStamp;
    public Int32 WakeDuration;
    public Int32 WakeReason;
    public Int32 SleepReason;
    public Int32 OutlookEmailReceived;
    public Int32 POP3PacketReceived;
    public Int32 IMAPPacketReceived;
    public Int32 MediaTrafficDetected;
    public bool HasNetworkConnection;
    public bool HasInternetConnection;
    public bool RadioStateOn;
    public Int32 SystemPowerStateBeforeWakeup;
    public Int32 ISCTStateBeforeSuspend;
    public Int32 NicSelectedForRW;
    public Int32 PowerSource;
    public bool RemoteWakeEnabled;
    public bool NetDetectEnabled;
    public bool PerioidicWakeEnabled;
    public bool OverTemperatureDetected;
    public Int32 BatteryLevel;
}
