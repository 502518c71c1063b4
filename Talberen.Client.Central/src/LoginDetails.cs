/*
 * Holds the application address, user name and authentication object as plain get/set properties
 * with no checks, so any of them may be null; TxTemplateDoc's constructor reads ApplicationUrl
 * through CentralController.
 */
using System;
using Talberen.Central.Client.Common;

namespace Talberen.Client.Central
{
    public class LoginDetails
    {
        private Uri mApplicationUrl;
        private string mUserName;
        private IAuthentication mAuthentication;

        public Uri ApplicationUrl
        {
            get { return this.mApplicationUrl; }
            set { this.mApplicationUrl = value; }
        }

        public string UserName
        {
            get { return this.mUserName; }
            set { this.mUserName = value; }
        }

        public IAuthentication Authentication
        {
            get { return this.mAuthentication; }
            set { this.mAuthentication = value; }
        }
    }
}
