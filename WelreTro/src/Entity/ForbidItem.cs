/*
 * Pairs a forbidden content string with an account string and raises no change notification; both
 * start as String.Empty rather than null, so readers need no null check unless a setter assigns
 * null.
 */
using System;

namespace WelreTro.Entity
{
    public class ForbidItem
    {
        // 禁止的内容
        private string strForbidContent = String.Empty;
        // 禁止的账户
        private string strForbidAccount = String.Empty;
        public ForbidItem()
        { }
        public string StrForbidContent
        {
            get { return strForbidContent; }
            set{ strForbidContent = value; } 
        }
        
        public string StrForbidAccount
        {
            get { return strForbidAccount; }
            set{ strForbidAccount = value; }
        }
    }
}
