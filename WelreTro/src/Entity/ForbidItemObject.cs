/*
 * Plain record of a forbid setting: an account password, a type, its display name and an on/off
 * flag. It does not derive from ForbidParent or NotificationObject, so its AccountPassword is a
 * separate field and no setter raises PropertyChanged.
 */
using System;

namespace WelreTro.Entity
{
    public class ForbidItemObject
    {
        private string accountPassword;
        private string type;
        /// <summary>
        /// Starts false, so a new instance reads as not forbidden until IsForbid is set.
        /// </summary>
        private bool isForbid;
        private string typeName;

        public string AccountPassword
        {
            get
            {
                return accountPassword;
            }
            set
            {
                accountPassword = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public bool IsForbid
        {
            get
            {
                return isForbid;
            }
            set
            {
                isForbid = value;
            }
        }

        public string TypeName
        {
            get
            {
                return typeName;
            }
            set
            {
                typeName = value;
            }
        }
    }
}
