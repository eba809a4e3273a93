using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    // Payloads exchanged with the YFGW410, laid out byte by byte. Each carries only the fields
    // this library reads or writes.

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct UploadData
    {
        public uint blockNum;
        public uint size;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct UploadStart
    {
        public uint fileSize;
        public uint blockSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct DownloadStart
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInYFGW410IF.maxLenOfFileName)]
        public byte[] fileName;
        public uint fileSize;
        public uint blockSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct ReadImageStatusPara
    {
        public ushort imageEntityID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct ReadImageStatusResponse
    {
        public byte imageType;
        public uint imageSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct ReadImageBinaryPara
    {
        public ushort imageEntityID;
        public uint hadReadBinarySize;
        public uint requireReadBinarySize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct TableHead
    {
        public ushort headUsedRecordMax;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct WriteImageStatusPara
    {
        public TableHead head;
        public ushort imageEntityID;
        public byte imageType;
        public uint imageSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct WriteImageBinaryPara
    {
        public ushort imageEntityID;
        public uint hadWriteBinarySize;
        public uint requireWriteBinarySize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct LogReadResponsePara
    {
        public uint recordNum;
    }

    public class LogReadDataPara
    {
        [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
        public struct Log
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct MonUploadOneDevInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct MonUploadAllDevsInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CfgDownUploadConcentratorObjects
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CfgDownUploadDispersionAndCFObjects
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CfgDownUploadEntitySet
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CfgDownUploadMonShareEntities
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CfgDownUploadInputReg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct YFGW410UTCTime
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CfgUpStageNumber
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct UserAccountsFromDB
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct Entity_L_ENT_DELIVERY_SERVICE
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct Entity_L_ENT_DEVICE_DOWNLOAD_STATUS
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct Entity_L_ENT_UAP_DOWNLOAD_STATUS
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CFGReadGeneralInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct CFGReadReserved2Struct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct MNTReadY410VersionStruct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct ReadTimeOffsetStruct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct LTReadKeyCodeStruct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct LTReadMacAddrStruct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct LTReadTypeCodeStruct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct LTReadReservedStruct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct ReadObjectAttrData
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct UserLogin
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = ConstValueInYFGW410IF.MemoryAlignControlPack)]
    public struct Group
    {
    }
}
