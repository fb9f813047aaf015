using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// A password needs at least 6 characters, as the hint beside the password box says.
    /// </summary>
    public class PasswordValidationRule : ValidationRuleBase
    {
        public const int MinimumLength = 6;

        public override bool Validate(Control control, object value)
        {
            return (value?.ToString() ?? string.Empty).Length >= MinimumLength;
        }
    }
}
