namespace Talberen.Client.Central.Utilities
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Custom exception for errors shown to the user.
    /// </summary>
    [Serializable]
    public class BubbleUiException11 : Exception
    {
        /// <summary>
        /// ToString prints this fixed prefix rather than the runtime type name, so the text does
        /// not change if the class is renamed or subclassed.
        /// </summary>
        private const string ClassName = "BubbleUiException";
        /// <summary>
        /// Every constructor assigns this HResult, including the serialization one, so a
        /// deserialized instance carries it too.
        /// </summary>
        private const int Hresult = unchecked((int)0x80131600);

        /// <summary>
        /// Empty constructor
        /// </summary>
        public BubbleUiException11()
        {
            this.HResult = Hresult;
        }

        /// <summary>
        /// Contructor with message
        /// </summary>
        /// <param name="message">Message to show</param>
        public BubbleUiException11(string message) : base(message)
        {
            this.HResult = Hresult;
        }

        /// <summary>
        /// Constructor with throws
        /// </summary>
        /// <param name="message">Message to show</param>
        /// <param name="innerException">Exception thrown</param>
        public BubbleUiException11(string message, Exception innerException) : base(message, innerException)
        {
            this.HResult = Hresult;
        }

        /// <summary>
        /// Protected constructor with serialization
        /// </summary>
        /// <param name="info">Serizliation info</param>
        /// <param name="context">Streaming context</param>
        protected BubbleUiException11(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.HResult = Hresult;
        }

        /// <summary>
        /// Overridden implicit operator for string
        /// </summary>
        /// <param name="ex">CustomException Object</param>
        /// <returns>ex.ToString</returns>
        public static implicit operator string(BubbleUiException11 ex)
        {
            // Lets the exception be passed wherever a string is expected. A null reference
            // converted here throws NullReferenceException.
            return ex.ToString();
        }

        /// <summary>
        /// Overridden ToString() method
        /// </summary>
        /// <returns>ToString(string)</returns>
        public override string ToString()
        {
            var toString = new StringBuilder();
            // The output looks like "BubbleUiException: msg ---> inner <---", followed by the
            // stack trace on a new line.
            toString.AppendFormat("{0}: {1}", ClassName, this.Message);

            if (this.InnerException != null)
            {
                toString.AppendFormat(" ---> {0} <---", this.InnerException.ToString());
            }

            // StackTrace stays null until the exception has been thrown, so an instance that was
            // only constructed prints no trace line.
            if (this.StackTrace != null)
            {
                toString.Append(Environment.NewLine);
                toString.Append(this.StackTrace);
            }
            return toString.ToString();
        }

        /// <summary>
        /// Serialization info for class sent as argument
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Strreaming context</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stores the message under its own key, in addition to the fields the base class
            // writes.
            info.AddValue("BubbleUiException_Message", this.Message, typeof(string));
        }
    }
}
