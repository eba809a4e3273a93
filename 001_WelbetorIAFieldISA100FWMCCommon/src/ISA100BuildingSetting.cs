using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Edits a structure's name and height; OK applies them, Cancel changes nothing.
    /// </summary>
    public partial class ISA100BuildingSetting : Form
    {
        private ISA100Building building;

        public ISA100BuildingSetting(ISA100Building building)
        {
            InitializeComponent();
            this.building = building;
            textBoxName.Text = building.BuildingName;
            textBoxHeight.Text = building.BuildingHeight;
        }

        private void OnBtnOK_Click(object sender, EventArgs e)
        {
            building.BuildingName = textBoxName.Text;
            building.BuildingHeight = textBoxHeight.Text;
            building.InvalidateViews();
            DialogResult = DialogResult.OK;
        }
    }
}
