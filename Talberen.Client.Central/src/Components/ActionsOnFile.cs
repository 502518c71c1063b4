namespace Talberen.Client.Central.Components {
    using System;

    /// <summary>
    /// Actions available on a file
    /// </summary>
    public struct ActionsOnFile {
        /// <summary>
        /// Whether can run or not
        /// </summary>
        public Boolean Run;
        
        /// <summary>
        /// Whether can submit or not
        /// </summary>
        public Boolean Submit;

        /// <summary>
        /// Whether can revise or not
        /// </summary>
        public Boolean Revise;

    }
}
