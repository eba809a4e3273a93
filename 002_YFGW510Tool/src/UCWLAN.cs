/*
 * Shows and edits the wireless LAN settings of the port chosen by PortType. UpdateGUI sets control
 * enablement from the work mode, reads the port's settings through GlobalSysData.accessor into
 * wlanData and fills the controls, rebuilding the channel list for the band before picking a
 * channel. Control events set isDataChanged, which CheckAllDataSaved reports. The save button
 * writes SSID, key, band, channel and data rate one at a time and commits them with Save only if
 * every write succeeded.
 */
using System;

using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    #region Subclasses
    /// <summary>
    /// WLANの設定値を管理するクラス
    /// </summary>
    public class WLANData
    {
        // Infoレポート
        public string SSID = "";
        /// <summary>
        /// Security and encription are only shown in disabled text boxes; nothing on this page
        /// writes them back.
        /// </summary>
        public SecurityType security;
        public EncriptionType encription;

        // Configレポート
        public string networkKey = "";
        /// <summary>
        /// These enum values are used directly as combo box indices in both directions, so each
        /// must match the position of its entry; for channel that position is within the list built
        /// for the current band.
        /// </summary>
        public BandType band;
        public ChannelType channel;
        public DataRateType dataRate;
    }
    #endregion

    //WLAN
    public partial class UCWLAN : UserControl, IUCPage
    {
        #region Fields
        /// <summary>
        /// PageのDATAに変化があるか
        /// </summary>
        private bool isDataChanged = false;
        /// <summary>
        /// 画面に表示しているポート
        /// </summary>
        private WLANPortType portType = WLANPortType.WLANC1;
        // WLANの設定値を保持する
        private WLANData wlanData = new WLANData();
        #endregion

        #region Properties
        /// <summary>
        /// WLAN Port Type
        /// </summary>
        public WLANPortType PortType
        {
            get { return portType; }
            set { portType = value; }
        }
        #endregion

        #region Function
        public UCWLAN()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ComboBoxChannelにItemsを設定する
        /// </summary>
        private void SetItemsForChannel()
        {
            // Clearing drops the current selection, so a caller wanting a particular channel must
            // select it after this method returns.
            comboBoxChannel.Items.Clear();

            // The cases compare the index with BandType values, so the list order 2.4GHz then 5GHz
            // must match them; an index matching neither, such as -1 before a band is chosen,
            // leaves the list empty.
            switch (comboBoxBand.SelectedIndex)
            {
                case (int)BandType.Band2_4:
                    // Index 0 is Auto in both lists, so one ChannelType value names different
                    // channels per band: index 1 is channel 1 at 2.412GHz here but channel 36 at
                    // 5.18GHz in the 5GHz list.
                    comboBoxChannel.Items.Add("Auto");
                    comboBoxChannel.Items.Add("1  2.412GHz");
                    comboBoxChannel.Items.Add("2  2.417GHz");
                    comboBoxChannel.Items.Add("3  2.422GHz");
                    comboBoxChannel.Items.Add("4  2.427GHz");
                    comboBoxChannel.Items.Add("5  2.432GHz");
                    comboBoxChannel.Items.Add("6  2.437GHz");
                    comboBoxChannel.Items.Add("7  2.442GHz");
                    comboBoxChannel.Items.Add("8  2.447GHz");
                    comboBoxChannel.Items.Add("9  2.452GHz");
                    comboBoxChannel.Items.Add("10 2.457GHz");
                    comboBoxChannel.Items.Add("11 2.462GHz");
                    comboBoxChannel.Items.Add("12 2.467GHz");
                    comboBoxChannel.Items.Add("13 2.472GHz");
                    comboBoxChannel.Items.Add("14 2.484GHz");
                    break;
                case (int)BandType.Band5:
                    comboBoxChannel.Items.Add("Auto");
                    comboBoxChannel.Items.Add("36  5.18GHz");
                    comboBoxChannel.Items.Add("40  5.2GHz");
                    comboBoxChannel.Items.Add("44  5.22GHz");
                    comboBoxChannel.Items.Add("48  5.24GHz");
                    comboBoxChannel.Items.Add("52  5.26GHz");
                    comboBoxChannel.Items.Add("56  5.28GHz");
                    comboBoxChannel.Items.Add("60  5.3GHz");
                    comboBoxChannel.Items.Add("64  5.32GHz");
                    comboBoxChannel.Items.Add("100 5.5GHz");
                    comboBoxChannel.Items.Add("104 5.52GHz");
                    comboBoxChannel.Items.Add("108 5.54GHz");
                    comboBoxChannel.Items.Add("112 5.56GHz");
                    comboBoxChannel.Items.Add("116 5.58GHz");
                    comboBoxChannel.Items.Add("120 5.6GHz");
                    comboBoxChannel.Items.Add("124 5.62GHz");
                    comboBoxChannel.Items.Add("128 5.64GHz");
                    comboBoxChannel.Items.Add("132 5.66GHz");
                    comboBoxChannel.Items.Add("136 5.68GHz");
                    comboBoxChannel.Items.Add("140 5.7GHz");
                    comboBoxChannel.Items.Add("149 5.745GHz");
                    comboBoxChannel.Items.Add("153 5.765GHz");
                    comboBoxChannel.Items.Add("157 5.785GHz");
                    comboBoxChannel.Items.Add("161 5.805GHz");
                    comboBoxChannel.Items.Add("165 5.825GHz");
                    break;
            }

            // After a rebuild the first entry, Auto, is selected; the guard skips this when no
            // band matched and the list is empty.
            if (comboBoxChannel.Items.Count > 0)
            {
                comboBoxChannel.SelectedIndex = 0;
            }
        }
        #endregion

        #region Event-handler
        /// <summary>
        /// 表示しているデータの更新を行う
        /// </summary>
        /// <returns>0-正常終了, 0以外：エラー番号</returns>
        public int UpdateGUI()
        {
            int ret = 0;
            
            switch (GlobalSysData.workMode)
            {
                case WorkMode.DisplayMode:
                    GUIMethod.SetBtnEnabled(btnSave, false);
                    SetCtrlEditable(false);
                    break;
                case WorkMode.EditMode:
                    GUIMethod.SetBtnEnabled(btnSave, true);
                    SetCtrlEditable(true);
                    break;
                default:
                    break;
            }
            // textboxの文字色を戻す
            foreach (Control control in this.Controls)
            {
                // The exact type test resets only direct children that are plain TextBox or
                // ComboBox, removing colours left by an earlier save.
                if (control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox))
                {
                    control.ForeColor = ConstDefine.normalForeColor;
                }
            }
            // The controls below are refreshed from wlanData whatever ret holds, and ret is passed
            // back to the caller afterwards.
            ret = ReadData(ref wlanData);

            // 機器から取得した設定値を画面に表示する
            this.textBoxSSID.Text = wlanData.SSID;
            this.textBoxSecurity.Text = GUIMethod.GetStringFromSecurityType(wlanData.security);
            this.textBoxEncription.Text = GUIMethod.GetStringFromEncriptionType(wlanData.encription);
            this.textBoxNetworkKey.Text = wlanData.networkKey;
            // Setting the band fires OnComboBoxBand_SelectedIndexChanged only when the index
            // actually changes, so the explicit SetItemsForChannel call below is still needed when
            // the band is unchanged.
            this.comboBoxBand.SelectedIndex = (byte)wlanData.band;
            this.comboBoxDataRate.SelectedIndex = (byte)wlanData.dataRate;
            SetItemsForChannel();
            // This must follow the rebuild, which clears the list and selects Auto; the stored
            // value must be below the list's item count, 15 for 2.4GHz and 25 for 5GHz.
            this.comboBoxChannel.SelectedIndex = (byte)wlanData.channel;

            // The programmatic selections above run the change handlers and set the flag, so it is
            // cleared last to mark the freshly read data as saved.
            isDataChanged = false;
            return ret;
        }
        /// <summary>
        /// コントロールの操作状態を設定する
        /// </summary>
        /// <param name="editable">true-操作可能</param>
        private void SetCtrlEditable(bool editable)
        {
            textBoxSSID.Enabled = editable;
            textBoxNetworkKey.Enabled = editable;
            comboBoxBand.Enabled = editable;
            comboBoxChannel.Enabled = editable;
            comboBoxDataRate.Enabled = editable;
        }
        /// <summary>
        /// WLANの設定値を機器から読み込む
        /// </summary>
        /// <param name="data">WLANの設定値</param>
        /// <returns>0-正常、0以外はエラー番号</returns>
        private int ReadData(ref WLANData data)
        {
            string errMessage = "";
            int err = GlobalSysData.accessor.GetInfor_WLAN(ref data, portType, ref errMessage);

            return err;
        }
        /// <summary>
        /// 本ページのデータが全て保存されているか
        /// </summary>
        /// <returns>true-全データー保存している</returns>
        public bool CheckAllDataSaved()
        {
            // isDataChanged is cleared only by UpdateGUI and by a fully successful save.
            return !this.isDataChanged;
        }
        #endregion

        #region Control-events
        /// <summary>
        /// 保存するボタンを押下時の処理
        /// </summary>
        private void OnBtnSave_Click(object sender, EventArgs e)
        {
            string errMessage = "";

            // 保存するデータ
            string ssid = this.textBoxSSID.Text;
            string networkKey = this.textBoxNetworkKey.Text;
            // These casts invert the mapping used by UpdateGUI; for example the 5GHz entry with
            // channel 40 selected gives band index 1 and channel index 2.
            BandType band = (BandType)this.comboBoxBand.SelectedIndex;
            ChannelType channel = (ChannelType)this.comboBoxChannel.SelectedIndex;
            DataRateType Rate = (DataRateType)this.comboBoxDataRate.SelectedIndex;
            
            // Each write colours its own control through SetControlForeColor, and each later step
            // runs only while err is still Ret_OK, so after a failure the remaining values are not
            // sent.
            int err = GlobalSysData.accessor.SetWLAN_SSID(this.portType, ssid, ref errMessage);
            GUIMethod.SetControlForeColor(err, textBoxSSID);

            if (err == ErrorCode.Ret_OK)
            {
                err = GlobalSysData.accessor.SetWLAN_NetworkKey(this.portType, networkKey, ref errMessage);
                GUIMethod.SetControlForeColor(err, textBoxNetworkKey);
            }
            if (err == ErrorCode.Ret_OK)
            {
                err = GlobalSysData.accessor.SetWLAN_Band(this.portType, band, ref errMessage);
                GUIMethod.SetControlForeColor(err, comboBoxBand);
            }
            if (err == ErrorCode.Ret_OK)
            {
                err = GlobalSysData.accessor.SetWLAN_Channel(this.portType, channel, ref errMessage);
                GUIMethod.SetControlForeColor(err, comboBoxChannel);
            }
            if (err == ErrorCode.Ret_OK)
            {
                err = GlobalSysData.accessor.SetWLAN_DataRate(this.portType, Rate, ref errMessage);
                GUIMethod.SetControlForeColor(err, comboBoxDataRate);
            }
            if (err == ErrorCode.Ret_OK)
            {
                // Save is reached only after all five writes succeeded, so this handler never
                // commits a partial set of changes.
                err = GlobalSysData.accessor.Save(ref errMessage);
            }
            if (err == ErrorCode.Ret_OK)
            {
                isDataChanged = false;
            }

            // エラー表示
            if (err == ErrorCode.Ret_OK)
            {

                string errString = ErrorHandler.GetErrorString(ErrorCode.Ret_SaveOK);
                YFGWMessageBox.Show(MessageType.Infomation, errString);
            }
            else
            { 
                // On failure the code of the first failing step is handed to ErrorHandler.Handle.
                ErrorHandler.Handle(err);
            }
        }
        /// <summary>
        /// 画面の入力内容は設定データを更新する
        /// </summary>
        private void UpdateData()
        {
            wlanData.SSID = this.textBoxSSID.Text;
            wlanData.networkKey = this.textBoxNetworkKey.Text;
            wlanData.band = (BandType)this.comboBoxBand.SelectedIndex;
            wlanData.channel = (ChannelType)this.comboBoxChannel.SelectedIndex;
            wlanData.dataRate = (DataRateType)this.comboBoxDataRate.SelectedIndex;
        }

        private void OnComboBoxBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A band change rebuilds the channel list and resets the channel to Auto, so a channel
            // index chosen under the other band is not carried over.
            this.isDataChanged = true;

            SetItemsForChannel();
        }

        private void OnTextBoxAll_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press counts as a change, even if the text ends up the same, and it also
            // clears an error colour left by a failed save.
            this.isDataChanged = true;
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                tb.ForeColor = ConstDefine.normalForeColor;
            }
        }

        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to both the channel and the data-rate lists, so
            // either selection change marks the page as changed.
            this.isDataChanged = true;
        }

        private void OnComboBoxAll_DropDown(object sender, EventArgs e)
        {
            // Opening a list restores its normal text colour after a failed save marked it; the
            // selection is left untouched.
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                cb.ForeColor = ConstDefine.normalForeColor;
            }
        }
        #endregion
    }
}
