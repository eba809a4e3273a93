/*
 * Process-wide state shared by all forms. ChangePasswdWnd compares entries against passwd and
 * replaces it after a successful save.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    public static class GlobalSysData
    {
        public static Accessor accessor = null;
        public static UserType userType = UserType.User;
        public static WorkMode workMode = WorkMode.DisplayMode;
        public static WLANInfor wlanInfor = WLANInfor.None;
        public static string passwd = "";
    }
}
