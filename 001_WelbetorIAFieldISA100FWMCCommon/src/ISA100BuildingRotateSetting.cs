using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Turns a structure's drawing; OK applies the angle, Cancel changes nothing.
    /// </summary>
    public partial class ISA100BuildingRotateSetting : Form
    {
        private ISA100Building building;

        public ISA100BuildingRotateSetting(ISA100Building building)
        {
            InitializeComponent();
            this.building = building;
            numericUpDownAngle.Value = (decimal)building.Angle;
        }

        private void OnBtnOK_Click(object sender, EventArgs e)
        {
            building.Angle = (float)numericUpDownAngle.Value;
            building.InvalidateViews();
            DialogResult = DialogResult.OK;
        }
    }
}
