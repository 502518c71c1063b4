using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using log4net;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Site preferences of the calling product, read once per login from the site configuration
    /// (keys txpreference / qspreference) as &lt;Preference Key="..." Value="..."/&gt; elements.
    /// Names are the values of SitePrefrences.
    /// </summary>
    public static class SitePreference
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static Dictionary<string, string> _preferences = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Drops the preferences of the previous login
        /// </summary>
        public static void ClearPreferenceData()
        {
            _preferences.Clear();
        }

        /// <summary>
        /// Loads the preferences stored on the site under the given configuration key
        /// </summary>
        public static void GetPreferences(string pstrConfigurationKey)
        {
            try
            {
                objLog.Debug("CENTRAL: Get site preferences Started. parameter pstrConfigurationKey: " + pstrConfigurationKey);
                ISiteConfiguration objConfiguration = CentralController.Instance.CentralContext.GetSiteConfiguration(pstrConfigurationKey);
                if (objConfiguration == null || string.IsNullOrEmpty(objConfiguration.Value))
                    return;
                foreach (XElement objPreference in XDocument.Parse(objConfiguration.Value).Descendants("Preference"))
                    _preferences[(string)objPreference.Attribute("Key")] = (string)objPreference.Attribute("Value");
                objLog.Debug("CENTRAL: Get site preferences Success");
            }
            catch (BusinessException exBusinessException)
            {
                objLog.Error("CENTRAL: " + exBusinessException.Message, exBusinessException);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, exBusinessException);
            }
        }

        /// <summary>
        /// Value of one preference, or an empty string when the site does not set it
        /// </summary>
        public static string GetPreference(string pstrName)
        {
            string strValue;
            return _preferences.TryGetValue(pstrName, out strValue) ? strValue : string.Empty;
        }
    }
}
