/*
 * WPF validation rule for host password input: null, empty or non-string values pass, and
 * otherwise only ASCII digits are allowed. A failure carries an empty message.
 */
using System.Windows.Controls;

namespace WelreTro.Comm
{
    public class HostPwNumRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            string str = value as string;
            string errMsg = string.Empty;
            if (!string.IsNullOrEmpty(str))
            {
                // The star allows any length, so 007 passes while 12a fails.
                string reg = @"^[0-9]*$"; //纯数字验证
                if (!System.Text.RegularExpressions.Regex.IsMatch(str, reg))
                    return new ValidationResult(false, errMsg);
            }
            return new ValidationResult(true, null);
        }
    }
}
