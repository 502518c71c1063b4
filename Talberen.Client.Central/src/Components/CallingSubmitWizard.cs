namespace Talberen.Client.Central.Components {
    using System;
    
    /// <summary>
    /// Enum to store which file type is launching the submit wizard 
    /// to name reports respectively
    /// </summary>
    public enum CallingSubmitWizard {
        /// <summary>
        /// Numbering starts at 1, so default(CallingSubmitWizard) is 0 and matches no member.
        /// </summary>
        ShuttleWizard = 1,
        DataWizard = 2,
        QueryWizard =3,
        ShuttleRepublishWizard = 4
    }
}
