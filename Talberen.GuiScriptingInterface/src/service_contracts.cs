using System.ServiceModel;
using System.ServiceModel.Description;
using System.Data;



namespace Talberen.GuiScriptingInterface
{
    #region Service Contracts

    //The intefaces below expose a WCF service between the 32 bit and the 64 bit process
    //The Call back contract are used for methods that are required to make calls back to the client process

    [ServiceContract(CallbackContract = typeof(IGuiScriptingRunstatusCallback))]
    [ServiceKnownType(typeof(string))]
    public interface IGuiScript64bitService
    {
        /// <summary>
        /// Request-reply: the caller blocks until the recording result comes back.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        RecordingResult Record(RecordingParameters objRecordParams, string strAppGuid);


        /// <summary>
        /// Errors are reported as FaultException of ShuttleException, which the client can catch
        /// with the detail attached.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(ShuttleException))]
        void RunTxr(ServiceRunOptions objRunOptions, string strAppGuid);


        [OperationContract()]
        int CloseGuiChanel(string strAppGuid);


        [OperationContract()]
        void Ping();

    }

    //Callbacks for the gui scripting layer
    public interface IGuiScriptingRunstatusCallback
    {
        /// <summary>
        /// Passed by ref, so changes the client makes to the message are returned to the helper in
        /// the reply.
        /// </summary>
        [OperationContract()]
        void OnCallbackNotify(ref NotifyMessage msg);

        /// <summary>
        /// By ref for the same reason: the helper can read back the client's changes, such as
        /// Close.
        /// </summary>
        [OperationContract()]
        void UpdateStatusMsg(ref UpdateStatusMessage message);

        [OperationContract()]
        void CloseWorkBookAddin64bitGuiScripting();

        [OperationContract]
        void SendConnectLog64bitGuiScripting(DataTable objtable);

        [OperationContract]
        void SendLogForXmlForms(string strXmlDocument);

    }

    #endregion
}
