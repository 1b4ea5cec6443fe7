namespace ConfigSetting.Comm
{
    /// <summary>
    /// Screenshot and recording settings; both parts are created up front, so they are never null
    /// after construction.
    /// </summary>
    public class AutoScreenSetting
    {

        AutoScreentObject objCapture = new AutoScreentObject();
        public AutoScreentObject ObjCapture
        {
            get { return objCapture; }
            set { objCapture = value; }
        }

        AutoScreentObject objVedio = new AutoScreentObject();
        public AutoScreentObject ObjVedio
        {
            get { return objVedio; }
            set { objVedio = value; }
        }
    }

    /// <summary>
    /// One schedule: enabled flag, clear time and automatic time, written to the file as integers.
    /// </summary>
    public class AutoScreentObject
    {
        bool blnEnable;
        public bool BlnEnable
        {
            get { return blnEnable; }
            set { blnEnable = value; }
        }

        int iClearTime;
        public int IClearTime
        {
            get { return iClearTime; }
            set { iClearTime = value; }
        }

        int iAutoTime;
        public int IAutoTime
        {
            get { return iAutoTime; }
            set { iAutoTime = value; }
        }
    }
}
