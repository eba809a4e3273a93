using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Identifies one configuration file.
    /// </summary>
    public struct cfFiles
    {
        public string vendor;
        public string model;
        public ushort nDevRev;
        public byte nCfRev;
    }

    public enum CFGAttrType
    {
        Standard,
        Custom,
        NoAttr
    }

    public enum CFGFieldDevRoles
    {
        IOAuto
    }

    public enum NodeType
    {
        SM,
        GW,
        BBR,
        IO,
        RT,
        Group,
        OtherDev,
        Comment
    }

    public enum NodeStatus
    {
        None,
        Joining,
        Normal,
        Warning,
        Bad,
        NotJoin
    }

    public enum BuildingShapeType
    {
        Rectangle,
        Ellipse
    }

    public class DRANOTROFontStyle
    {
        public static readonly Font NormalFont = new Font(AppConst.FontStyle, 9F);
    }
}
