/*
 * Mobile number validation rule. Null, empty or non-string values pass; any other string must pass
 * three regex checks: only ASCII digits, exactly eleven digits, and a 1 followed by 3, 5, 7 or 8.
 */
using System.Windows.Controls;

namespace WelreTro.Comm
{
    /// <summary>
    /// 手机号验证规则
    /// </summary>
    public class PhoneNumRule : ValidationRule
    {
        //电话号码验证规则
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            string str = value as string;
            if (!string.IsNullOrEmpty(str))
            {
                string reg = @"^[0-9]*$"; //纯数字验证
                string regTest = @"^\d{11}$"; //长度验证
                //中国移动：China Mobile:
                //130,131,132,133,134,135,136,137,138,139,147,150,151,152,153,155,156,157,158,159,182,183,184,185,186,188,187
                //中国联通：China Unicom
                //130,131,132,136,185,186,145,155,156,176
                //中国电信：China Telecom
                //133,153,180,181,189,177,170
                string unit = @"^1[3|7|5|8][0-9]\d{8}$"; //匹配运营商
                // The operator class [3|7|5|8] also matches the | character, but the digits-only
                // test has already rejected that. The \d in regTest can match non-ASCII digits,
                // which reg also rejects. For example, 13912345678 passes all three checks, while
                // 12912345678 fails only the operator check.
                if (!System.Text.RegularExpressions.Regex.IsMatch(str, reg) || !System.Text.RegularExpressions.Regex.IsMatch(str, regTest) || !System.Text.RegularExpressions.Regex.IsMatch(str, unit))
                    return new ValidationResult(false, "手机号输入不正确！！");
            }
            return new ValidationResult(true, null);
        }
    }
}
