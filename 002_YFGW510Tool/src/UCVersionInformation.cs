using System.Windows.Forms;

namespace YFGW510Tool
{
    #region Subclasses
    /// <summary>
    /// Version information read from the gateway.
    /// </summary>
    public class VersionInforData
    {
        public string vendor = "";
        public string model = "";
        public string EUI64 = "";
        public string fwVersion = "";
        public string CPUFwVersion = "";
        public string ISAFwVersion = "";
        public string WLANC1FwVersion = "";
        public string WLANC2FwVersion = "";
    }
    #endregion

    public partial class UCVersionInformation : UserControl, IUCPage
    {
        private VersionInforData versionInforData = new VersionInforData();

        public UCVersionInformation()
        {
            InitializeComponent();
            textBoxToolVersion.Text = ConstDefine.versionInfor;
        }

        public int UpdateGUI()
        {
            string retValue = "";
            int ret = GlobalSysData.accessor.GetInfor_VersionInfor(ref versionInforData, ref retValue);

            textBoxVendor.Text = versionInforData.vendor;
            textBoxModel.Text = versionInforData.model;
            textBoxEUI64.Text = versionInforData.EUI64;
            textBoxFwVersion.Text = versionInforData.fwVersion;
            textBoxCPUFwVersion.Text = versionInforData.CPUFwVersion;
            textBoxISAFwVersion.Text = versionInforData.ISAFwVersion;
            textBoxWLANC1FwVersion.Text = versionInforData.WLANC1FwVersion;
            textBoxWLANC2FwVersion.Text = versionInforData.WLANC2FwVersion;

            return ret;
        }

        /// <summary>
        /// The page only shows values.
        /// </summary>
        public bool CheckAllDataSaved()
        {
            return true;
        }
    }
}
