/*
 * Declares two plain data carriers: a serializable record tying a device's vendor, model and
 * revision to one object attribute and its database index, and a message code and text pair that
 * XML serialization maps to attributes.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Being a struct, each assignment copies every field, so edits to a copy never reach the
    /// original.
    /// </summary>
    [Serializable]
    public struct cfObjsForDB
    {
        public UInt16 nDevRev;
        public UInt16 nModelID;
        /// <summary>
        /// Vender ID
        /// </summary>
        public UInt32 nVendorID;
        public string CF_Vendor;
        public string CF_Model;
        /// <summary>
        /// コンパイルしたコンフィグレーション情報が格納されているTSAP ID
        /// </summary>
        public UInt16 nTSAPID;
        /// <summary>
        /// UInt16 fields hold at most 65535 and byte fields 255, so wider values must be
        /// range-checked before narrowing.
        /// </summary>
        public UInt16 nObjID;
        public byte nObjtype;
        public byte nCfRev;
        public string objName;
        public string blockDescrip;
        /// <summary>
        /// オブジェクトの元の名前
        /// </summary>
        public string rawObjName;
        public string Attrname;
        public UInt16 nAttrID;
        public UInt16 nAttrIndex;
        public UInt16 nAttrSize;
        /// <summary>
        /// DBのIndex
        /// </summary>
        public Int32 indexForDB;
    }

    /// <summary>
    /// 外部ファイル用メッセージコード・文字列管理構造体
    /// </summary>
    public struct msgDef
    {
        /// <summary>
        /// 外部ファイル用メッセージコード（XMLで使用）
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MsgID")]
        public int MsgID;
        /// <summary>
        /// 外部ファイル用メッセージ文字列（XMLで使用）
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Msg")]
        public string Msg;
    }
}
