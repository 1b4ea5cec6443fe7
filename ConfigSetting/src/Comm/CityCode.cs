namespace ConfigSetting.Comm
{
    /// <summary>
    /// One city row; blnSelect is true only on the object GetEnableCityCode returns.
    /// </summary>
    public class CityCode
    {
        public int iLevel
        {
            get;
            set;
        }

        public string strProvinceName
        {
            get;
            set;
        }

        public string strCityName
        {
            get;
            set;
        }

        public string strAreaName
        {
            get;
            set;
        }

        public string strCityCode
        {
            get;
            set;
        }

        public bool blnSelect
        {
            get;
            set;
        }
        
    }
}
