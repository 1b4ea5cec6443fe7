/*
 * WPF validation rule that accepts null, empty or non-string input, and otherwise requires 6 to 20
 * characters of any kind, failing with a fixed message.
 */
using System.Windows.Controls;

namespace WelreTro.Comm
{
    public class ChildPwNumRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // A value that is not a string becomes null here, so it takes the empty branch and is
            // reported valid.
            string str = value as string;
            string errMsg = string.Empty;
            if (!string.IsNullOrEmpty(str))
            {
                string reg = @"^.{6,20}$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(str, reg))
                {
                    errMsg = "密码长度";
                    return new ValidationResult(false, errMsg);
                }
            }
            return new ValidationResult(true, null);
        }
    }
}
