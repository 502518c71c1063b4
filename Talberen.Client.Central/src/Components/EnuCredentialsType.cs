namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Central credentials types.
    /// </summary>
    public enum EnuCredentialsType
    {
        /// <summary>
        /// Windows default login credentials.
        /// </summary>
        Default,

        /// <summary>
        /// Windows network credentials.
        /// </summary>
        Network
    }
}
