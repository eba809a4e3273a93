/*
 * Plain holder for the device tag, password settings and four MAC addresses shown on the backbone
 * interface page.
 */
namespace YFGW510Tool
{
    public class BackboneIFData
    {
        public string devTag = "";
        public bool defaultPasswdOn = false;
        public string passwd = "";
        public string macAddr_LAN = "";
        public string macAddr_WLAN1 = "";
        public string macAddr_WLAN2 = "";
        public string macAddr_ICL = "";
    }
}
