/*
 * Shows and edits the wireless LAN redundancy settings: the initial port, a read-only path switch
 * value and the hysteresis. UpdateGUI applies the work mode, reads the settings through
 * GlobalSysData.accessor into wlanRedundancyData and fills the controls. The save button writes
 * the initial port, then the hysteresis, and commits them with Save. A paint handler draws a
 * connector from the Path Switch label to the Hysteresis label, and the combo events drive the
 * isDataChanged flag read by CheckAllDataSaved.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    #region Subclasses
    /// <summary>
    /// WLANの冗長情報を管理
    /// </summary>
    public class WLANRedundancyData
    {
        // Inforレポートから取得する設定値
        public WLANPortType initialPort;
        /// <summary>
        /// pathSwitch is only displayed; the page never writes it back, and its text box stays
        /// disabled because SetCtrlEditable does not touch it.
        /// </summary>
        public PathSwitchType pathSwitch;
        // Configレポートから取得する設定値
        public string hysteresis = "";
    }
    #endregion

    //WLAN Redundancy
    public partial class UCWLANRedundancy : UserControl, IUCPage
    {
        #region Fields
        /// <summary>
        /// PageのDATAに変化があるか
        /// </summary>
        private bool isDataChanged = false;
        // WLAN冗長の設定値を保持する
        WLANRedundancyData wlanRedundancyData = new WLANRedundancyData();
        #endregion

        #region Properties
        #endregion

        #region Function
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCWLANRedundancy()
        {
            InitializeComponent();
        }

        private void OnUCWLANRedundancy_Paint(object sender, PaintEventArgs e)
        {
            //　Path Switch と　Hysteresis をラインで結ぶ
            Point p1 = new Point(labelPathSwitch.Location.X + labelPathSwitch.Width / 2, labelPathSwitch.Location.Y + labelPathSwitch.Height + 2);
            // With the designer layout the line runs from (147,182) just below the Path Switch
            // label down to (147,245), then right to (193,245) just left of the Hysteresis label;
            // the vertical midpoint uses the Path Switch label height, 15 for both labels.
            Point p2 = new Point(labelPathSwitch.Location.X + labelPathSwitch.Width / 2, labelHysteresis.Location.Y + labelPathSwitch.Height / 2 );
            Point p3 = new Point(labelHysteresis.Location.X - 2, labelHysteresis.Location.Y + labelPathSwitch.Height / 2);
            // A new Pen is created on every paint and released after the lines are drawn.
            Pen myPen = new Pen(Color.Black, 1);
            e.Graphics.DrawLine(myPen, p1, p2);
            e.Graphics.DrawLine(myPen, p2, p3);
            myPen.Dispose();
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
            // Display Model設定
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
                // Only direct children of exact type TextBox or ComboBox are reset, removing error
                // colours from an earlier save.
                if (control.GetType() == typeof(TextBox) || control.GetType() == typeof(ComboBox))
                {
                    control.ForeColor = ConstDefine.normalForeColor;
                }
            }
            ret = ReadData(ref wlanRedundancyData);

            // 機器から取得した設定値を画面に表示する
            this.comboBoxInitPort.SelectedIndex = (byte)this.wlanRedundancyData.initialPort;
            this.textBoxPathSwitch.Text = GUIMethod.GetStringFromPathSwitchType(this.wlanRedundancyData.pathSwitch);
            // Hysteresis is kept as text and selected by matching the stored string against the
            // entries 100 down to 0 in steps of 10.
            this.comboBoxHysteresis.SelectedItem = this.wlanRedundancyData.hysteresis;

            // The selections above fire OnComboBoxAll_SelectedIndexChanged, so the flag is cleared
            // afterwards to mark the read values as saved.
            isDataChanged = false;
            return ret;
        }
        /// <summary>
        /// 画面で操作できるかを設定する
        /// </summary>
        /// <param name="editable">true-操作できる</param>
        private void SetCtrlEditable(bool editable)
        {
            this.comboBoxHysteresis.Enabled = editable;
            this.comboBoxInitPort.Enabled = editable;
        }
        /// <summary>
        /// WLAN冗長の設定値を機器から読み込む
        /// </summary>
        /// <param name="data">設定値を保存したデータ構造体</param>
        /// <returns>0-正常終了、0以外はエラー番号</returns>
        private int ReadData(ref WLANRedundancyData data)
        {
            string errMessage = "";

            int err = GlobalSysData.accessor.GetInfor_WLANRedundancy(ref data, ref errMessage);

            return err;
        }
        /// <summary>
        /// 本ページのデータが全て保存されているか
        /// </summary>
        /// <returns>true-全データー保存している。</returns>
        public bool CheckAllDataSaved()
        {  
            return !this.isDataChanged;
        }
        #endregion

        #region Control-events
        private void OnBtnSave_Click(object sender, EventArgs e)
        {
           string errMessage = "";

           // 保存するデータ
           WLANPortType initPort = (WLANPortType)this.comboBoxInitPort.SelectedIndex;
           // Hysteresis is sent as the displayed text rather than an index, the same string form
           // UpdateGUI selects by.
           string hysteresis = this.comboBoxHysteresis.Text;
           
           // The initial port is written before hysteresis. Hysteresis and Save run only if the
           // earlier step returned Ret_OK.
           int err = GlobalSysData.accessor.SetInitPort( initPort, ref errMessage);
           GUIMethod.SetControlForeColor(err, comboBoxInitPort);

            if (err == ErrorCode.Ret_OK)
            {
                 err = GlobalSysData.accessor.SetHysteresis( hysteresis, ref errMessage);
                 GUIMethod.SetControlForeColor(err, comboBoxHysteresis);
            }
            if (err == ErrorCode.Ret_OK)
            {
                err = GlobalSysData.accessor.Save(ref errMessage);
            }
               
            // isDataChanged is cleared only when both writes and Save succeeded; otherwise the
            // page keeps reporting unsaved data.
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
               // The code of the first failing step goes to ErrorHandler.Handle.
               ErrorHandler.Handle(err);
            }
        }
        /// <summary>
        /// 画面に入力したデータ更新する
        /// </summary>
        private void UpdateData()
        {
            this.wlanRedundancyData.initialPort = (WLANPortType)this.comboBoxInitPort.SelectedIndex;
            // Mirrors the save handler's conversions: the port from the index and the hysteresis
            // as text.
            this.wlanRedundancyData.hysteresis = this.comboBoxHysteresis.Text;
        }

        private void OnComboBoxAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.isDataChanged = true;
        }

        /// <summary>
        /// Opening either list restores its normal text colour after a failed save marked it.
        /// </summary>
        private void OnComboBoxAll_DropDown(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                cb.ForeColor = ConstDefine.normalForeColor;
            }
        }

        #endregion
    }
}
