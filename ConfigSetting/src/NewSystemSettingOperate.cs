/*
 * Wraps the eye-time settings in a NewSystemConfig. Reading fills only its ObjKeepEyeMinute from
 * KeepEyeSettingOperate, and updating writes only that member back, skipping a null config.
 */
using ConfigSetting.Comm;
using System.Xml.Serialization;

namespace ConfigSetting
{
    /// <summary>
    /// 网吧被限制上网时间和网站页面管理
    /// </summary>
    public class NewSystemSettingOperate
    {
        #region 获取和上网时间及网站页面相关的配置信息
        public static NewSystemConfig  GetNewSystemSettingConfig()
        {
            NewSystemConfig  objNewSystemConfig = new NewSystemConfig();
            // No other member of the config is filled here, so the other members keep their
            // initial values.
            objNewSystemConfig.ObjKeepEyeMinute = KeepEyeSettingOperate.GetKeepEyeMinuteConfig();
            return objNewSystemConfig;
        }
        #endregion

        #region 更改上网时间及网站页面相关的配置信息
        public static void UpdataNewSystemSettingConfig(NewSystemConfig  objData)
        {
            if (objData != null)
            {
                KeepEyeSettingOperate.UpdataKeeyEyeMinuteConfig(objData.ObjKeepEyeMinute);
            }
        }
        #endregion
    }
}
