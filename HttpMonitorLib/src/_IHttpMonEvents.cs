/*
 * COM event plumbing for an HTTP monitor component. The dispatch interface lists the callbacks the
 * component makes, one for each stage of a request. The event interface pairs each of those
 * callbacks with a delegate of the same name and parameter order, so managed code can subscribe
 * with ordinary events. The provider part shown here tears the COM connection down. It runs under
 * a lock on the provider: it unadvises each sink by its cookie and then releases the connection
 * point.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace HttpMonitorLib{

/// <summary>
/// Outgoing event interface of the HTTP monitor component; the sink helper implements it and the
/// provider asks the component's container for its connection point by this IID. The type
/// library's DispIds are not in the code.
/// </summary>
[ComImport, Guid("E1127FDE-80F7-4E86-A601-71BB885CE9DA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
 public interface _IHttpMonEvents{
  void OnRequest(int dwReqId, int dwParentReqId, string bstrMethod, string bstrURL, string bstrPostData, object vPostDataEncoding);
  void OnResponse(int dwReqId, int dwParentReqId, string bstrScript, int lStatus, string bstrStatusText);
  void OnRedirect(int dwId, int dwParentId, int Flag, string bstrOldScript, string bstrOldHost, string bstrNewScript, string bstrNewHost);
  /// <summary>
  /// VariantBool marshals fFinalChunk as a COM VARIANT_BOOL (0 for false, -1 for true) rather than
  /// as a four-byte Win32 BOOL.
  /// </summary>
  void OnDataRecieved(int dwReqId, int dwParentReqId, string bstrDataType, object pRecievedData, [MarshalAs(UnmanagedType.VariantBool)] bool fFinalChunk);
  void OnCookieSent(int dwReqId, int dwParentReqId, string bstrCookieHeader, string bstrHost);
  void OnCookieRecieved(int dwReqId, int dwParentReqId, string bstrCookieHeader, string bstrHost);
  void OnCacheLoaded(int dwReqId, int dwParentReqId, string bstrScript, string bstrCacheFile);
  void OnMimeTypeAvailable(int dwReqId, int dwParentReqId, string bstrScript, string bstrMimeType);
  void OnP3PHeaderRecieved(int dwReqId, int dwParentReqId, string bstrScript, string bstrHeaderValue);
  void OnError(int dwReqId, int dwParentReqId, string bstrDomain, int nCode, int nStateCode);
  /// <summary>
  /// The parameter is ref, so a value the sink writes to fAccept goes back to the caller of this
  /// dispatch method.
  /// </summary>
  void ConfirmRequest(int dwReqId, int dwParentReqId, string bstrURL, [MarshalAs(UnmanagedType.VariantBool)] ref bool fAccept);
  void OnErrorProbableUrl(int dwReqId, int dwParentReqId, string bstrDomain, int nCode, int nStateCode);
 }

/// <summary>
/// The events a caller subscribes to. ComEventInterface names the provider that the runtime
/// creates, with the component as its argument, on the first subscription.
/// </summary>
[ComVisible(false), ComEventInterface(typeof(_IHttpMonEvents), typeof(_IHttpMonEvents_EventProvider))]
 public interface _IHttpMonEvents_Event{
  event _IHttpMonEvents_OnRequestEventHandler OnRequest;
  event _IHttpMonEvents_OnResponseEventHandler OnResponse;
  event _IHttpMonEvents_OnRedirectEventHandler OnRedirect;
  event _IHttpMonEvents_OnDataRecievedEventHandler OnDataRecieved;
  event _IHttpMonEvents_OnCookieSentEventHandler OnCookieSent;
  event _IHttpMonEvents_OnCookieRecievedEventHandler OnCookieRecieved;
  event _IHttpMonEvents_OnCacheLoadedEventHandler OnCacheLoaded;
  event _IHttpMonEvents_OnMimeTypeAvailableEventHandler OnMimeTypeAvailable;
  event _IHttpMonEvents_OnP3PHeaderRecievedEventHandler OnP3PHeaderRecieved;
  event _IHttpMonEvents_OnErrorEventHandler OnError;
  event _IHttpMonEvents_ConfirmRequestEventHandler ConfirmRequest;
  event _IHttpMonEvents_OnErrorProbableUrlEventHandler OnErrorProbableUrl;
 }

 /// <summary>
 /// Each delegate repeats the parameter list of its interface method in the same order, so an event
 /// can be raised by forwarding the arguments unchanged.
 /// </summary>
 public delegate void _IHttpMonEvents_OnRequestEventHandler(int dwReqId, int dwParentReqId, string bstrMethod, string bstrURL, string bstrPostData, object vPostDataEncoding);
 public delegate void _IHttpMonEvents_OnResponseEventHandler(int dwReqId, int dwParentReqId, string bstrScript, int lStatus, string bstrStatusText);
 public delegate void _IHttpMonEvents_OnRedirectEventHandler(int dwId, int dwParentId, int Flag, string bstrOldScript, string bstrOldHost, string bstrNewScript, string bstrNewHost);
 /// <summary>
 /// The VariantBool marshalling lives only on the interface method; the delegate is a plain managed
 /// signature.
 /// </summary>
 public delegate void _IHttpMonEvents_OnDataRecievedEventHandler(int dwReqId, int dwParentReqId, string bstrDataType, object pRecievedData, bool fFinalChunk);
 public delegate void _IHttpMonEvents_OnCookieSentEventHandler(int dwReqId, int dwParentReqId, string bstrCookieHeader, string bstrHost);
 public delegate void _IHttpMonEvents_OnCookieRecievedEventHandler(int dwReqId, int dwParentReqId, string bstrCookieHeader, string bstrHost);
 public delegate void _IHttpMonEvents_OnCacheLoadedEventHandler(int dwReqId, int dwParentReqId, string bstrScript, string bstrCacheFile);
 public delegate void _IHttpMonEvents_OnMimeTypeAvailableEventHandler(int dwReqId, int dwParentReqId, string bstrScript, string bstrMimeType);
 public delegate void _IHttpMonEvents_OnP3PHeaderRecievedEventHandler(int dwReqId, int dwParentReqId, string bstrScript, string bstrHeaderValue);
 public delegate void _IHttpMonEvents_OnErrorEventHandler(int dwReqId, int dwParentReqId, string bstrDomain, int nCode, int nStateCode);
 /// <summary>
 /// If several handlers are combined into one delegate and it is invoked as a whole, each handler
 /// sees fAccept as the previous handler left it. The caller gets the value the last handler wrote.
 /// </summary>
 public delegate void _IHttpMonEvents_ConfirmRequestEventHandler(int dwReqId, int dwParentReqId, string bstrURL, ref bool fAccept);
 public delegate void _IHttpMonEvents_OnErrorProbableUrlEventHandler(int dwReqId, int dwParentReqId, string bstrDomain, int nCode, int nStateCode);

 internal sealed partial class _IHttpMonEvents_EventProvider{
  /// <summary>
  /// Teardown for Dispose: unadvises every sink still listed and releases the connection point
  /// (a managed stand-in is not a COM object and is only dropped).
  /// </summary>
  private void Finalize()
   {
    // Locks on the provider itself, so teardown does not interleave with other code that takes the
    // same lock.
    lock (this)
    {
     // After a first teardown the field is null, because it is set to null below, so a second call
     // returns here and does nothing.
     if (m_ConnectionPoint == null)
      return;
     // The cookies are the ones Advise returned; unadvising each one stops the component from
     // calling that sink.
     foreach (_IHttpMonEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
      m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
     // Marshal.ReleaseComObject throws for an object that is not a runtime callable wrapper, so
     // only a real COM object is released.
     if (Marshal.IsComObject(m_ConnectionPoint))
      Marshal.ReleaseComObject(m_ConnectionPoint);
     // Both fields are cleared so that any later call takes the early return instead of unadvising
     // the same cookies again.
     m_ConnectionPoint = null;
     m_aEventSinkHelpers = null;
    }
   }
 }
}
