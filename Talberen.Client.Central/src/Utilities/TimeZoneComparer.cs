namespace Talberen.Client.Central.Utilities
{
    using System;
    using System.Collections;

    /// <summary>
    /// Compares Time zones
    /// </summary>
    public class TimeZoneComparer : IComparer
    {
        /// <summary>
        /// Compare methid for TimeZoneComparer class
        /// </summary>
        /// <param name="x">First Zone</param>
        /// <param name="y">Second Zone</param>
        /// <returns>resul of comparing both zones</returns>
        public int Compare(object x, object y)
        {
            // Null arguments or arguments of another type become null here and are rejected below.
            var tziX = x as TimeZoneInformation;
            var tziY = y as TimeZoneInformation;

            // TimeZoneComparer takes only TimeZoneInformation objects to compare
            if (tziX == null || tziY == null)
            {
                throw new ArgumentException(
                    "SPResources.GetLocalizedString(TextResCommon.ResourceManager.BaseName, () => TextResCommon.TimeZoneInformation_IDC_ParameterNullOrWrong)");
            }

            // compare TimeZone by bias and display name
            var result = tziX.Bias - tziY.Bias;
            // The zone with the lower Bias sorts first. For example, Bias -60 against 300 gives
            // -360. For equal Bias, the display name breaks the tie so the order is stable.
            if (result == 0)
            {
                // if bias is equal, compare display name to make it predictable
                return tziX.DisplayName.CompareTo(tziY.DisplayName);
            }
            else
            {
                return result;
            }
        }
    }
}
