using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Edits the length a scale stands for; OK applies it, Cancel changes nothing.
    /// </summary>
    public partial class ISA100ScaleSetting : Form
    {
        private ISA100Scale scale;

        public ISA100ScaleSetting(ISA100Scale scale)
        {
            InitializeComponent();
            this.scale = scale;
            textBoxScale.Text = scale.ScaleValue;
        }

        private void OnBtnOK_Click(object sender, EventArgs e)
        {
            scale.ScaleValue = textBoxScale.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
