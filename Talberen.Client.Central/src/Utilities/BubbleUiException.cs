namespace Talberen.Client.Central.Utilities
{
    using System;

    /// <summary>
    /// The name under which part of the code throws BubbleUiException11.
    /// </summary>
    [Serializable]
    public class BubbleUiException : BubbleUiException11
    {
        public BubbleUiException(string message) : base(message)
        {
        }

        public BubbleUiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
