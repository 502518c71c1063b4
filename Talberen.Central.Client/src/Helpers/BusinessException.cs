using System;
using System.Runtime.Serialization;
using System.Text;

namespace Talberen.Central.Client.Helpers
{
    /// <summary>
    /// This class overrides the System.Exception class
    /// This class is used to fire user defined exception, to be used on the user/developer errors 
    /// </summary>
    [Serializable]
    public class BusinessException : Exception
    {
        /// <summary>
        /// ToString prints this fixed name instead of the runtime type name, so subclasses print it
        /// too.
        /// </summary>
        private const string ClassName = "BusinessException";
        /// <summary>
        /// Every constructor sets this, including the deserialising one. A deserialised instance
        /// therefore always carries this value, whatever HResult the stream held.
        /// </summary>
        private const int Hresult = -2146232832;

        
        /// <summary>
        /// This is the constructor for blank BusinessException with HResult initialised
        /// </summary>
        public BusinessException() : base() { HResult = Hresult; }

        /// <summary>
        /// This is the constructor for BusinessException with message
        /// </summary>
        /// <param name="message"></param>
        public BusinessException(string message) : base(message) { HResult = Hresult; }

        /// <summary>
        /// This is the constructor for BusinessException with message and InnerException
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public BusinessException(string message, Exception innerException) : base(message, innerException) { HResult = Hresult; }

        /// <summary>
        /// This is the constructor for BusinessException, that uses the Serializable Interface
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected BusinessException(SerializationInfo info, StreamingContext context)
            : base(info, context) { HResult = Hresult; }


        /// <summary>
        /// This method overrides the default ToString method 
        /// </summary>
        /// <returns>Class Name: Message ---> InnerExceptionMessage <--- \n StackTrace</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Output is "BusinessException: message", then the inner exception's full text between
            // arrows, then the stack trace on a new line. An exception that was never thrown has
            // no stack trace, so new BusinessException("X") prints just "BusinessException: X".
            stringBuilder.AppendFormat("{0}: {1}", ClassName, Message);
            if (InnerException != null)
                stringBuilder.AppendFormat(" ---> {0} <---", InnerException.ToString());

            if (StackTrace != null)
            {
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append(StackTrace);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// This method overrides the default GetObjectData 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Adds the message under an extra key on top of what the base stores. The
            // deserialising constructor does not read this key back.
            info.AddValue("BusinessException_Message", this.Message, typeof(string));
        }



        /// <summary>
        /// This method enables implicit casting of BusinessException into string
        /// </summary>
        /// <param name="ex"></param>
        public static implicit operator string(BusinessException ex)
        {
            // Lets an exception be used where a string is expected. A null ex throws here.
            return ex.ToString();
        }
    }
}
