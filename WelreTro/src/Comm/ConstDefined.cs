/*
 * Provides WPF password validation for two kinds of password, a master one and a child one, each
 * checked against a stored value on ConstObject. Each kind has three ValidationRule classes, one
 * per text field (current, new and confirmation), that report a message while the user types. Each
 * kind also has an IMultiValueConverter that combines all three fields into a single boolean. The
 * rules accept empty text, so only the converter refuses a form that has a blank field. Master
 * passwords must be 6 to 20 characters and child passwords 3 to 20.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Globalization;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace WelreTro.Comm
{
    #region 自定义验证类
    /// <summary>
    /// Validates the current-master-password field by checking its format first and then checking
    /// that it equals ConstObject.MasterPwd. A wrong but well-formed entry therefore gets the
    /// second message, not the format one.
    /// </summary>
    public class MasterPwdRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string data = value.ToString();


            // Empty text skips both checks and is reported valid, so the field shows no error
            // before the user types.
            if (!string.IsNullOrEmpty(data))
            {
                // The pattern accepts 6 to 20 ASCII letters or digits in any mix. "abc123",
                // "abcdef" and "123456" all match, while "abc_12", "abc12" (5 characters) and any
                // 21-character string fail.
                if (!Regex.IsMatch(data, "^[a-zA-Z0-9]{6,20}$"))
                {
                    return new ValidationResult(false, "密码长度为6-20位，必须设置字母与数字组合，不区分大小写！");
                }

                else if (!(data.Equals(ConstObject.MasterPwd)))
                {
                    return new ValidationResult(false, "密码不正确");
                }
            }
            return new ValidationResult(true, null);
        }
    }
    /// <summary>
    /// Validates the new-master-password field with the same format check as MasterPwdRule. It then
    /// does the opposite comparison, rejecting a value identical to the stored password.
    /// </summary>
    public class NewMasterPwdRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string data = value.ToString();

            if (!string.IsNullOrEmpty(data))
            {
                if (!Regex.IsMatch(data, "^[a-zA-Z0-9]{6,20}$"))
                {
                    return new ValidationResult(false, "密码长度为6-20位，必须设置字母与数字组合，不区分大小写！");
                }
                else if ((value.ToString().Equals(ConstObject.MasterPwd)))
                {
                    return new ValidationResult(false, "输入的密码与原密码一致！");
                }
            }
            return new ValidationResult(true, null);
        }
    }
    /// <summary>
    /// Validates the confirmation field for format only. Whether it matches the new password is
    /// decided by MultiBindingValidate, because a single-value rule cannot see the other field.
    /// </summary>
    public class NewConfirmMasterPwdRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string data = value.ToString();
            if (!string.IsNullOrEmpty(data) && !Regex.IsMatch(data, "^[a-zA-Z0-9]{6,20}$"))
            {
                return new ValidationResult(false, "密码长度为6-20位，必须设置字母与数字组合，不区分大小写！");
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// Expects values in the order current password, new password, confirmation, and returns true
    /// only if every check passes. With MasterPwd "abc123", the input ("abc123", "xyz789",
    /// "xyz789") gives true. Input ("abc123", "abc123", "abc123") gives false because the new
    /// password equals the current one, and ("abc123", "xyz789", "xyz788") gives false because the
    /// confirmation differs.
    /// </summary>
    public class MultiBindingValidate : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            #region 新密码栏位验证
            if (string.IsNullOrEmpty(values[0].ToString()))
            {
                return false;
            }
            if (!Regex.IsMatch(values[0].ToString(), "^[a-zA-Z0-9]{6,20}$"))
            {
                return false;
            }
            // The first value must equal the stored master password, which mirrors MasterPwdRule.
            if (!values[0].ToString().Equals(ConstObject.MasterPwd))
            {
                return false;
            }


            if (string.IsNullOrEmpty(values[1].ToString()))
            {
                return false;
            }
            if (!Regex.IsMatch(values[1].ToString(), "^[a-zA-Z0-9]{6,20}$"))
            {
                return false;
            }
            // The new password must differ from the entered current password. Since that value
            // already equals MasterPwd here, this matches the check in NewMasterPwdRule.
            if (values[0].ToString().Equals(values[1].ToString()))
            {
                return false;
            }
            #endregion

            #region 确认新密码栏位数据
            if (string.IsNullOrEmpty(values[2].ToString()))
            {
                return false;
            }
            if (!Regex.IsMatch(values[2].ToString(), "^[a-zA-Z0-9]{6,20}$"))
            {
                return false;
            }
            #endregion

            // Runs last, so the confirmation is only compared once both values have passed the
            // format check.
            if (!values[1].ToString().Equals(values[2].ToString()))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// The converter is one-way, so any binding that writes back through it throws.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }


    /// <summary>
    /// Validates the current-child-password field for format only, 3 to 20 letters or digits.
    /// Unlike MasterPwdRule, it does not compare the value with ConstObject.ChildPwd;
    /// MultiChildBindingValidate does that.
    /// </summary>
    public class ChildPwdRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string data = value.ToString();
            if (!string.IsNullOrEmpty(data) && !Regex.IsMatch(data, "^[a-zA-Z0-9]{3,20}$"))
            {
                return new ValidationResult(false, "密码长度为3-20位，必须设置字母与数字组合，不区分大小写！");
            }

            return new ValidationResult(true, null);
        }
    }
    /// <summary>
    /// Validates the new-child-password field. It rejects a malformed value, then rejects a value
    /// equal to ConstObject.ChildPwd; empty text passes.
    /// </summary>
    public class NewChildPwdRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string data = value.ToString();
            if (!string.IsNullOrEmpty(data))
            {
                if (!Regex.IsMatch(data, "^[a-zA-Z0-9]{3,20}$"))
                {
                    return new ValidationResult(false, "密码长度为3-20位，必须设置字母与数字组合，不区分大小写！");
                }
                else if (value.ToString().Equals(ConstObject.ChildPwd))
                {
                    return new ValidationResult(false, "输入的密码与原密码一致！");
                }

            }
            return new ValidationResult(true, null);
        }
    }
    /// <summary>
    /// Validates the child confirmation field for format only. Its match with the new password is
    /// enforced in MultiChildBindingValidate.
    /// </summary>
    public class NewChildConfirmPwdRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string data = value.ToString();
            if (!string.IsNullOrEmpty(data) && !Regex.IsMatch(data, "^[a-zA-Z0-9]{3,20}$"))
            {
                return new ValidationResult(false, "密码长度为3-20位，必须设置字母与数字组合，不区分大小写！");
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// Follows the same order and checks as MultiBindingValidate, but with the 3 to 20 character
    /// pattern and ConstObject.ChildPwd. For example, with ChildPwd "ab1", the input ("ab1", "cd2",
    /// "cd2") gives true.
    /// </summary>
    public class MultiChildBindingValidate : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            #region 新密码栏位验证
            if (string.IsNullOrEmpty(values[0].ToString()))
            {
                return false;
            }
            if (!Regex.IsMatch(values[0].ToString(), "^[a-zA-Z0-9]{3,20}$"))
            {
                return false;
            }
            if (!values[0].ToString().Equals(ConstObject.ChildPwd))
            {
                return false;
            }


            if (string.IsNullOrEmpty(values[1].ToString()))
            {
                return false;
            }
            if (!Regex.IsMatch(values[1].ToString(), "^[a-zA-Z0-9]{3,20}$"))
            {
                return false;
            }
            if (values[0].ToString().Equals(values[1].ToString()))
            {
                return false;
            }
            #endregion

            #region 确认新密码栏位数据
            if (string.IsNullOrEmpty(values[2].ToString()))
            {
                return false;
            }
            if (!Regex.IsMatch(values[2].ToString(), "^[a-zA-Z0-9]{3,20}$"))
            {
                return false;
            }
            #endregion

            if (!values[1].ToString().Equals(values[2].ToString()))
            {
                return false;
            }

            return true;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
}
