/*
 * Loads the site configuration named "clientfeature" once through the CentralController singleton
 * and caches it in a static field that all instances share. GetFeature then parses the cached
 * value as XML on every call and returns the first ClientFeature element whose FeatureKey matches
 * the requested name, ignoring case. If nothing was loaded, or no element matches, it returns
 * null.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;


using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Utilities;
using log4net;
using Talberen.Central.Client;

namespace Talberen.Client.Central.Components
{
    public class CentralControlledFeatures
    {
        /// <summary>
        /// Common logger object
        /// </summary>
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Static, so only the first successful constructor call fetches the configuration and
        /// later instances reuse it.
        /// </summary>
        static ISiteConfiguration mControlledFeatures = null;

        /// <summary>
        /// Get Controlled features
        /// </summary>
        public CentralControlledFeatures()
        {
            if (mControlledFeatures == null)
            {
                try
                {
                    // A BusinessException leaves the field null, so the next constructor call
                    // tries the fetch again.
                    mControlledFeatures = CentralController.Instance.CentralContext.GetSiteConfiguration("clientfeature");
                }
                catch (BusinessException exbusinessException)
                {
                    objLog.Error("Central: " + exbusinessException);
                    throw new BubbleUiException11(Client.Central.Resources.CentralResource.IDM_Central_Generic, exbusinessException);
                }
            }
        }
        /// <summary>
        /// Gets the feature.
        /// </summary>
        /// <returns></returns>
        public XElement GetFeature(string pstrFeature)
        {
            XElement objElement = null;
            if (mControlledFeatures != null)
            {
                XDocument objCentralFeatures = XDocument.Parse(mControlledFeatures.Value);
                // Each ClientFeature child of the root is compared by the text of its FeatureKey
                // child, using a case-insensitive invariant-culture comparison.
                IEnumerable<XElement> objFeatures = objCentralFeatures.Root.Elements("ClientFeature").Where(x => ((string)x.Element("FeatureKey")).Equals(pstrFeature, StringComparison.InvariantCultureIgnoreCase));
                if (objFeatures.Count() != 0)
                {
                    objElement = objFeatures.First();
                }
            }
            return objElement;
        }
    }
}
