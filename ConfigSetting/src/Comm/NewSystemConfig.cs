namespace ConfigSetting.Comm
{
    /// <summary>
    /// Holds a KeepEyeMinute that starts null, unlike other wrappers here.
    /// </summary>
    public class NewSystemConfig
    {
        KeepEyeMinute objKeepEyeMinute;
        public KeepEyeMinute ObjKeepEyeMinute
        {
            get { return objKeepEyeMinute; }
            set { objKeepEyeMinute = value; }
        }
    }
}
