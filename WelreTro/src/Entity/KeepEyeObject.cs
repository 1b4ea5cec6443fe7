/*
 * Holds a type string and a minute count with no change notification; TotalMinute starts at 0, and
 * any int, including a negative one, is stored as given.
 */
namespace WelreTro.Entity
{
    public class KeepEyeObject
    {
        private string keepEyeType;
        private int totalMinute;

        public string KeepEyeType
        {
            get
            {
                return keepEyeType;
            }
            set
            {
                keepEyeType = value;
            }
        }

        public int TotalMinute
        {
            get
            {
                return totalMinute;
            }
            set
            {
                totalMinute = value;
            }
        }
    }
}
