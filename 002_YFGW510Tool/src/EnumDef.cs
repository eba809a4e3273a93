/*
 * Byte-backed enums for device settings and user roles, plus an XML-serializable message record;
 * members without an explicit value count up from 0 in declared order.
 */
using System.Xml.Serialization;

namespace YFGW510Tool
{
    public enum UserType : byte
    {
        User = 0,
        Engineer
    }

    public enum WorkMode : byte
    {
        DisplayMode = 0,
        EditMode
    }

    public enum BandType : byte
    {
        Band2_4 = 0,
        Band5
    }

    public enum SecurityType : byte
    {
        Open = 0,
        WPA1,
        WPA2,
        WEP
    }

    /// <summary>
    /// Channel_Auto is 0 and the rest follow in order, so Channel_2_412 is 1 and Channel_2_484 is
    /// 14; reordering entries changes every numeric value.
    /// </summary>
    public enum ChannelType : byte
    {
        Channel_Auto = 0,
        Channel_2_412,
        Channel_2_417,
        Channel_2_422,
        Channel_2_427,
        Channel_2_432,
        Channel_2_437,
        Channel_2_442,
        Channel_2_447,
        Channel_2_452,
        Channel_2_457,
        Channel_2_462,
        Channel_2_467,
        Channel_2_472,
        Channel_2_484
    }

    public enum EncriptionType : byte
    { 
        AES = 0,
    }

    /// <summary>
    /// DataRate_Auto is 0 and DataRate_54 ends at 12 by the same counting.
    /// </summary>
    public enum DataRateType : byte
    { 
        DataRate_Auto = 0,
        DataRate_1,
        DataRate_2,
        DataRate_5_5,
        DataRate_6,
        DataRate_9,
        DataRate_11,
        DataRate_12,
        DataRate_18,
        DataRate_24,
        DataRate_36,
        DataRate_48,
        DataRate_54
    }

    public enum WLANPortType : byte
    {
        Auto = 0,
        WLANC1,
        WLANC2
    }

    public enum AntennaType : byte
    { 
        ISA100 = 0,
        WLANC1_2_4,
        WLANC1_5,
        WLANC2_2_4,
        WLANC2_5
    }

    public enum WLANInfor : byte
    {
        None = 0,
        C1,
        C2,
        Redundant
    }

    public enum PathSwitchType : byte
    {
        RSSI = 0,
        LQI,
        Other
    }

    /// <summary>
    /// XmlSerializer writes both fields as attributes named MsgID and Msg on the element rather
    /// than as child elements.
    /// </summary>
    public struct msgDef
    {
        [XmlAttribute("MsgID")]
        public int MsgID;
        [XmlAttribute("Msg")]
        public string Msg;
    } 
}
