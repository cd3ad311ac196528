using System.Windows.Forms;

namespace GarveNix.Revit.SmartFloors.Forms
{
    /// <summary>
    /// The void spacing data dialog: OK and Cancel close it with that result.
    /// </summary>
    public class LoadSettingsForm : Form
    {
        public LoadSettingsForm()
        {
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(12, 12) };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(96, 12) };
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Text = Ac.Mui.Localization.GetString("formVoidSpacingData", "Configure Void Spacing Data");
            ClientSize = new System.Drawing.Size(183, 47);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
