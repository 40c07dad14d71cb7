using System;
using System.Configuration;
using System.Windows.Forms;

namespace ParagraphFormatter
{
    /// <summary>
    /// Edits the saved formatting options: OK saves them, Cancel drops the edits.
    /// </summary>
    public partial class OptionsForm : Form
    {
        public OptionsForm()
        {
            InitializeComponent();
            propertyGrid.SelectedObject = Properties.Settings.Default;
        }

        private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Mono saves an option still at its default as an empty value; assigning each
                // value to itself has it saved as it reads.
                foreach (SettingsPropertyValue value in Properties.Settings.Default.PropertyValues)
                    value.PropertyValue = value.PropertyValue;
                Properties.Settings.Default.Save();
            }
            else
                Properties.Settings.Default.Reload();
        }
    }
}
