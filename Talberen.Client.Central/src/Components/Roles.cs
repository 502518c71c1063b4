using System;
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
    /// Roles of the signed-in user on the site, as CentralController loads them after login.
    /// </summary>
    public class Roles
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Role flags of the current user
        /// </summary>
        public struct UserRoles
        {
            public bool Runner;
        }

        /// <summary>
        /// Roles of the current user, filled by FillUserRoles
        /// </summary>
        public static UserRoles CurrentUersRoles;

        /// <summary>
        /// Proficiency level of the current user (site configuration "devproflevel")
        /// </summary>
        public static string ProficiencyLevel = string.Empty;

        /// <summary>
        /// Sets the role flags from the roles CentralController holds for the user
        /// </summary>
        public static void FillUserRoles()
        {
            objLog.Debug("CENTRAL: Fill user roles Started");
            CurrentUersRoles = new UserRoles();
            if (CentralController.Instance.objUserRoles != null)
                CurrentUersRoles.Runner = CentralController.Instance.objUserRoles.Any(x => "Runner".Equals(x.RoleName, StringComparison.InvariantCultureIgnoreCase));
            objLog.Debug("CENTRAL: Fill user roles Success. Runner: " + CurrentUersRoles.Runner);
        }

        /// <summary>
        /// Reads the user's proficiency level from the site (ProficiencyLevelSettings)
        /// </summary>
        public void FillProficiencyLevelofUser()
        {
            try
            {
                ISiteConfiguration objConfiguration = CentralController.Instance.CentralContext.GetSiteConfiguration("devproflevel");
                ProficiencyLevel = string.Empty;
                if (objConfiguration != null && !string.IsNullOrEmpty(objConfiguration.Value))
                {
                    XElement objLevel = XDocument.Parse(objConfiguration.Value).Descendants("Preference").FirstOrDefault();
                    if (objLevel != null)
                        ProficiencyLevel = (string)objLevel.Attribute("Value");
                }
            }
            catch (BusinessException exBusinessException)
            {
                objLog.Error("CENTRAL: " + exBusinessException.Message, exBusinessException);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, exBusinessException);
            }
        }
    }
}
