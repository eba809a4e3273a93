using System;
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    #region Subclasses
    /// <summary>
    /// Settings of one antenna, as shown on the page.
    /// </summary>
    public class AntennaSetting
    {
        public string antennaGain = "";
        public string cableLoss = "";
        public string maxEIRP = "";
    }

    /// <summary>
    /// Settings of the five antennas, one field for each AntennaType.
    /// </summary>
    public class AntennaData
    {
        public AntennaSetting ISA100 = new AntennaSetting();
        public AntennaSetting WLANC1_2_4 = new AntennaSetting();
        public AntennaSetting WLANC1_5 = new AntennaSetting();
        public AntennaSetting WLANC2_2_4 = new AntennaSetting();
        public AntennaSetting WLANC2_5 = new AntennaSetting();
    }
    #endregion

    //Antenna
    public partial class UCAntenna : UserControl, IUCPage
    {
        #region Fields
        private bool isDataChanged = false;
        private AntennaData antennaData = new AntennaData();
        /// <summary>
        /// Text boxes by AntennaType (row) and gain, cable loss, max EIRP (column).
        /// </summary>
        private TextBox[,] antennaBoxes;

        private delegate int SetAntennaValue(AntennaType antennaType, string value, ref string retValue);
        #endregion

        public UCAntenna()
        {
            InitializeComponent();
            antennaBoxes = new TextBox[,] {
                { textBoxISA100Gain, textBoxISA100Loss, textBoxISA100EIRP },
                { textBoxWLANC1_2_4Gain, textBoxWLANC1_2_4Loss, textBoxWLANC1_2_4EIRP },
                { textBoxWLANC1_5Gain, textBoxWLANC1_5Loss, textBoxWLANC1_5EIRP },
                { textBoxWLANC2_2_4Gain, textBoxWLANC2_2_4Loss, textBoxWLANC2_2_4EIRP },
                { textBoxWLANC2_5Gain, textBoxWLANC2_5Loss, textBoxWLANC2_5EIRP } };
        }

        private AntennaSetting[] GetSettings()
        {
            return new AntennaSetting[] { antennaData.ISA100, antennaData.WLANC1_2_4, antennaData.WLANC1_5,
                antennaData.WLANC2_2_4, antennaData.WLANC2_5 };
        }

        public int UpdateGUI()
        {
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
            }

            string retValue = "";
            int ret = GlobalSysData.accessor.GetInfor_Antenna(ref antennaData, ref retValue);

            AntennaSetting[] settings = GetSettings();
            for (int i = 0; i < settings.Length; i++)
            {
                antennaBoxes[i, 0].Text = settings[i].antennaGain;
                antennaBoxes[i, 1].Text = settings[i].cableLoss;
                antennaBoxes[i, 2].Text = settings[i].maxEIRP;
            }
            foreach (TextBox box in antennaBoxes)
            {
                box.ForeColor = ConstDefine.normalForeColor;
            }

            isDataChanged = false;
            return ret;
        }

        private void SetCtrlEditable(bool editable)
        {
            foreach (TextBox box in antennaBoxes)
            {
                box.Enabled = editable;
            }
        }

        public bool CheckAllDataSaved()
        {
            return !this.isDataChanged;
        }

        /// <summary>
        /// A value is a number from 0 up to its maximum with at most AntennaStep decimal places.
        /// </summary>
        private static int CheckValue(string text, float maxValue)
        {
            float value;
            if (!float.TryParse(text, out value) || value < 0 || value > maxValue)
            {
                return ErrorCode.Ret_InputFormatErr;
            }
            int point = text.IndexOf('.');
            if (point >= 0 && text.Length - point - 1 > ConstDefine.AntennaStep)
            {
                return ErrorCode.Ret_InputFormatErr;
            }
            return ErrorCode.Ret_OK;
        }

        private static int SaveValue(TextBox box, float maxValue, AntennaType antennaType, SetAntennaValue setValue)
        {
            string retValue = "";
            int err = CheckValue(box.Text, maxValue);
            if (err == ErrorCode.Ret_OK)
            {
                err = setValue(antennaType, GUIMethod.GetAntennaStringFromGUI(box.Text), ref retValue);
            }
            GUIMethod.SetControlForeColor(err, box);
            return err;
        }

        /// <summary>
        /// Writes gain, cable loss and max EIRP of each antenna in turn, then saves; the first
        /// field that is refused stops the chain and is coloured.
        /// </summary>
        private void OnBtnSave_Click(object sender, EventArgs e)
        {
            Accessor accessor = GlobalSysData.accessor;
            int err = ErrorCode.Ret_OK;
            for (int i = 0; (i < antennaBoxes.GetLength(0)) && (err == ErrorCode.Ret_OK); i++)
            {
                AntennaType antennaType = (AntennaType)i;
                // Only the ISA100 antenna has an EIRP limit of its own.
                float maxEIRP = (antennaType == AntennaType.ISA100) ? ConstDefine.ISA100EIRPMaxValue : float.MaxValue;

                err = SaveValue(antennaBoxes[i, 0], ConstDefine.AntennaGainMaxValue, antennaType, accessor.SetAntenna_AntennaGain);
                if (err == ErrorCode.Ret_OK)
                {
                    err = SaveValue(antennaBoxes[i, 1], ConstDefine.CableLossMaxValue, antennaType, accessor.SetAntenna_CableLoss);
                }
                if (err == ErrorCode.Ret_OK)
                {
                    err = SaveValue(antennaBoxes[i, 2], maxEIRP, antennaType, accessor.SetAntenna_MaxEIRP);
                }
            }

            if (err == ErrorCode.Ret_OK)
            {
                string retValue = "";
                err = accessor.Save(ref retValue);
            }

            if (err == ErrorCode.Ret_OK)
            {
                isDataChanged = false;
                YFGWMessageBox.Show(MessageType.Infomation, ErrorHandler.GetErrorString(ErrorCode.Ret_SaveOK));
            }
            else
            {
                ErrorHandler.Handle(err);
            }
        }

        private void OnTextBoxAll_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheck.AntennaCheck(e))
            {
                isDataChanged = true;
                ((TextBox)sender).ForeColor = ConstDefine.normalForeColor;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
