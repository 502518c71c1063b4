/*
 * Bridges a COM event source to .NET events. The provider finds one connection point on the
 * container it wraps, and for every handler a caller adds it advises a new sink helper that
 * forwards incoming COM callbacks to that one handler. The sink helper implements the callback
 * interface, and each of its methods calls only its matching delegate field. The provider keeps
 * the advised helpers in a list next to the connection point, and all add and remove accessors
 * change both under a lock on the provider instance. The connection point is looked up on the
 * first add and released when the last helper is removed, so subscribing again after that starts
 * over cleanly.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace HttpMonitorLib{

/// <summary>
/// Callback object handed to the COM source through Advise. ClassInterfaceType.None stops a class
/// interface from being generated, so COM sees only the implemented callback interface. FHidden
/// marks the type hidden in type library browsers. Each instance is created by one add accessor and
/// has exactly one of its delegate fields set.
/// </summary>
[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
 public sealed class _IHttpMonEvents_SinkHelper : object, _IHttpMonEvents{
  /// <summary>
  /// Connection cookie that Advise writes into this field directly; the matching remove accessor
  /// passes it to Unadvise. It stays 0 until Advise succeeds.
  /// </summary>
  public int m_dwCookie;
  /// <summary>
  /// One field per callback. The source calls every advised helper for every event, but only the
  /// helper whose field for that event is set forwards it, so a handler is never invoked by helpers
  /// created for other subscriptions.
  /// </summary>
  public _IHttpMonEvents_OnRequestEventHandler m_OnRequestDelegate;
  public _IHttpMonEvents_OnResponseEventHandler m_OnResponseDelegate;
  public _IHttpMonEvents_OnRedirectEventHandler m_OnRedirectDelegate;
  public _IHttpMonEvents_OnDataRecievedEventHandler m_OnDataRecievedDelegate;
  public _IHttpMonEvents_OnCookieSentEventHandler m_OnCookieSentDelegate;
  public _IHttpMonEvents_OnCookieRecievedEventHandler m_OnCookieRecievedDelegate;
  public _IHttpMonEvents_OnCacheLoadedEventHandler m_OnCacheLoadedDelegate;
  public _IHttpMonEvents_OnMimeTypeAvailableEventHandler m_OnMimeTypeAvailableDelegate;
  public _IHttpMonEvents_OnP3PHeaderRecievedEventHandler m_OnP3PHeaderRecievedDelegate;
  public _IHttpMonEvents_OnErrorEventHandler m_OnErrorDelegate;
  public _IHttpMonEvents_ConfirmRequestEventHandler m_ConfirmRequestDelegate;
  public _IHttpMonEvents_OnErrorProbableUrlEventHandler m_OnErrorProbableUrlDelegate;

  /// <summary>
  /// Each callback tests its delegate for null first. For most helpers most fields are null, and
  /// the add accessors set the field only after Advise returns, so a callback arriving in that gap
  /// is dropped instead of throwing.
  /// </summary>
  public void OnRequest(int dwReqId, int dwParentReqId, string bstrMethod, string bstrURL, string bstrPostData, object vPostDataEncoding)
   {
    if (m_OnRequestDelegate != null)
     m_OnRequestDelegate(dwReqId, dwParentReqId, bstrMethod, bstrURL, bstrPostData, vPostDataEncoding);
   }

  public void OnResponse(int dwReqId, int dwParentReqId, string bstrScript, int lStatus, string bstrStatusText)
   {
    if (m_OnResponseDelegate != null)
     m_OnResponseDelegate(dwReqId, dwParentReqId, bstrScript, lStatus, bstrStatusText);
   }

  public void OnRedirect(int dwId, int dwParentId, int Flag, string bstrOldScript, string bstrOldHost, string bstrNewScript, string bstrNewHost)
   {
    if (m_OnRedirectDelegate != null)
     m_OnRedirectDelegate(dwId, dwParentId, Flag, bstrOldScript, bstrOldHost, bstrNewScript, bstrNewHost);
   }

  /// <summary>
  /// fFinalChunk is marshalled as a VARIANT_BOOL, so the COM side passes its true/false convention
  /// and the handler receives an ordinary bool.
  /// </summary>
  public void OnDataRecieved(int dwReqId, int dwParentReqId, string bstrDataType, object pRecievedData, [MarshalAs(UnmanagedType.VariantBool)] bool fFinalChunk)
   {
    if (m_OnDataRecievedDelegate != null)
     m_OnDataRecievedDelegate(dwReqId, dwParentReqId, bstrDataType, pRecievedData, fFinalChunk);
   }

  public void OnCookieSent(int dwReqId, int dwParentReqId, string bstrCookieHeader, string bstrHost)
   {
    if (m_OnCookieSentDelegate != null)
     m_OnCookieSentDelegate(dwReqId, dwParentReqId, bstrCookieHeader, bstrHost);
   }

  public void OnCookieRecieved(int dwReqId, int dwParentReqId, string bstrCookieHeader, string bstrHost)
   {
    if (m_OnCookieRecievedDelegate != null)
     m_OnCookieRecievedDelegate(dwReqId, dwParentReqId, bstrCookieHeader, bstrHost);
   }

  public void OnCacheLoaded(int dwReqId, int dwParentReqId, string bstrScript, string bstrCacheFile)
   {
    if (m_OnCacheLoadedDelegate != null)
     m_OnCacheLoadedDelegate(dwReqId, dwParentReqId, bstrScript, bstrCacheFile);
   }

  public void OnMimeTypeAvailable(int dwReqId, int dwParentReqId, string bstrScript, string bstrMimeType)
   {
    if (m_OnMimeTypeAvailableDelegate != null)
     m_OnMimeTypeAvailableDelegate(dwReqId, dwParentReqId, bstrScript, bstrMimeType);
   }

  public void OnP3PHeaderRecieved(int dwReqId, int dwParentReqId, string bstrScript, string bstrHeaderValue)
   {
    if (m_OnP3PHeaderRecievedDelegate != null)
     m_OnP3PHeaderRecievedDelegate(dwReqId, dwParentReqId, bstrScript, bstrHeaderValue);
   }

  public void OnError(int dwReqId, int dwParentReqId, string bstrDomain, int nCode, int nStateCode)
   {
    if (m_OnErrorDelegate != null)
     m_OnErrorDelegate(dwReqId, dwParentReqId, bstrDomain, nCode, nStateCode);
   }

  /// <summary>
  /// fAccept is passed by reference so the handler can change it and the COM caller sees the new
  /// value. With no handler set, the value the source passed in comes back unchanged.
  /// </summary>
  public void ConfirmRequest(int dwReqId, int dwParentReqId, string bstrURL, ref bool fAccept)
   {
    if (m_ConfirmRequestDelegate != null)
     m_ConfirmRequestDelegate(dwReqId, dwParentReqId, bstrURL, ref fAccept);
   }

  public void OnErrorProbableUrl(int dwReqId, int dwParentReqId, string bstrDomain, int nCode, int nStateCode)
   {
    if (m_OnErrorProbableUrlDelegate != null)
     m_OnErrorProbableUrlDelegate(dwReqId, dwParentReqId, bstrDomain, nCode, nStateCode);
   }

  /// <summary>
  /// Internal constructor: only the provider creates helpers. It starts with cookie 0 and every
  /// delegate null, so a helper forwards nothing until an add accessor assigns one field.
  /// </summary>
  internal _IHttpMonEvents_SinkHelper()
   {
    m_dwCookie = 0;
    m_OnRequestDelegate = null;
    m_OnResponseDelegate = null;
    m_OnRedirectDelegate = null;
    m_OnDataRecievedDelegate = null;
    m_OnCookieSentDelegate = null;
    m_OnCookieRecievedDelegate = null;
    m_OnCacheLoadedDelegate = null;
    m_OnMimeTypeAvailableDelegate = null;
    m_OnP3PHeaderRecievedDelegate = null;
    m_OnErrorDelegate = null;
    m_ConfirmRequestDelegate = null;
    m_OnErrorProbableUrlDelegate = null;
   }
 }


 internal sealed partial class _IHttpMonEvents_EventProvider : _IHttpMonEvents_Event, IDisposable{
  /// <summary>
  /// Set by the constructor from the wrapped object; used only by Init to locate the connection
  /// point.
  /// </summary>
  private IConnectionPointContainer m_ConnectionPointContainer;
  /// <summary>
  /// Advised sink helpers, one per added handler, in add order. It is null exactly when
  /// m_ConnectionPoint is null: Init creates both, and removing the last helper clears both.
  /// </summary>
  private ArrayList m_aEventSinkHelpers;
  private IConnectionPoint m_ConnectionPoint;

  /// <summary>
  /// Runs lazily from the first add accessor (or the first add after everything was removed). It
  /// asks the container for the connection point of the callback interface identified by the IID
  /// below, then starts an empty helper list. Callers hold the lock on this instance while it runs.
  /// </summary>
  private void Init()
   {
    IConnectionPoint tmpConnectionPoint = null;
    Guid tmpIID = new Guid(new byte[] { 0xde, 0x7f, 0x12, 0xe1, 0xf7, 0x80, 0x86, 0x4e, 0xa6, 0x01, 0x71, 0xbb, 0x88, 0x5c, 0xe9, 0xda });
    m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
    m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
    m_aEventSinkHelpers = new ArrayList();
   }

  /// <summary>
  /// Subscribing advises a new helper instead of combining delegates. For example, adding the same
  /// handler twice makes two helpers, two cookies, and two calls per event; each remove then takes
  /// away one of them.
  /// </summary>
  public event _IHttpMonEvents_OnRequestEventHandler OnRequest
   {
    add
    {
     lock (this)
     {
      // Checking the connection point rather than the list is enough, because the two fields are
      // always null or non-null together.
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      // The cookie goes straight into the helper. The helper is added to the list only after
      // Advise returns, so if Advise throws, nothing stays recorded.
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnRequestDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      // Removing before any add, or after everything was removed, finds no list and returns
      // quietly.
      if (m_aEventSinkHelpers == null)
       return;
      // Count is read once before the loop. It is safe only because the loop breaks right after
      // RemoveAt; continuing would use shifted indices and a stale bound.
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       // Delegate equality compares target and method, so a handler equal to the one added is
       // found. If no helper matches, the loop ends and nothing changes.
       if ((tmpSinkHelper.m_OnRequestDelegate != null) && (tmpSinkHelper.m_OnRequestDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        // count is the size before RemoveAt, so 1 means the helper just removed was the last one.
        // Example: with an OnRequest and an OnResponse handler (count 2), removing OnResponse only
        // unadvises it. Removing OnRequest afterwards sees count 1, releases the connection point
        // and clears both fields, so the next add runs Init again.
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern as OnRequest; the handler is stored in and matched against m_OnResponseDelegate
  /// only, so removing it never touches helpers made for other events.
  /// </summary>
  public event _IHttpMonEvents_OnResponseEventHandler OnResponse
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnResponseDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnResponseDelegate != null) && (tmpSinkHelper.m_OnResponseDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same advise-per-handler pattern, keyed on m_OnRedirectDelegate.
  /// </summary>
  public event _IHttpMonEvents_OnRedirectEventHandler OnRedirect
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnRedirectDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnRedirectDelegate != null) && (tmpSinkHelper.m_OnRedirectDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnDataRecievedDelegate. The handler may run once per chunk, and
  /// fFinalChunk tells it which chunk is the last.
  /// </summary>
  public event _IHttpMonEvents_OnDataRecievedEventHandler OnDataRecieved
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnDataRecievedDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnDataRecievedDelegate != null) && (tmpSinkHelper.m_OnDataRecievedDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnCookieSentDelegate.
  /// </summary>
  public event _IHttpMonEvents_OnCookieSentEventHandler OnCookieSent
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnCookieSentDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnCookieSentDelegate != null) && (tmpSinkHelper.m_OnCookieSentDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnCookieRecievedDelegate.
  /// </summary>
  public event _IHttpMonEvents_OnCookieRecievedEventHandler OnCookieRecieved
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnCookieRecievedDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnCookieRecievedDelegate != null) && (tmpSinkHelper.m_OnCookieRecievedDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnCacheLoadedDelegate.
  /// </summary>
  public event _IHttpMonEvents_OnCacheLoadedEventHandler OnCacheLoaded
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnCacheLoadedDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnCacheLoadedDelegate != null) && (tmpSinkHelper.m_OnCacheLoadedDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnMimeTypeAvailableDelegate.
  /// </summary>
  public event _IHttpMonEvents_OnMimeTypeAvailableEventHandler OnMimeTypeAvailable
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnMimeTypeAvailableDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnMimeTypeAvailableDelegate != null) && (tmpSinkHelper.m_OnMimeTypeAvailableDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnP3PHeaderRecievedDelegate.
  /// </summary>
  public event _IHttpMonEvents_OnP3PHeaderRecievedEventHandler OnP3PHeaderRecieved
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnP3PHeaderRecievedDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnP3PHeaderRecievedDelegate != null) && (tmpSinkHelper.m_OnP3PHeaderRecievedDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnErrorDelegate.
  /// </summary>
  public event _IHttpMonEvents_OnErrorEventHandler OnError
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnErrorDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnErrorDelegate != null) && (tmpSinkHelper.m_OnErrorDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_ConfirmRequestDelegate. Each helper receives the same fAccept
  /// reference in turn, so with several handlers the value the source reads back depends on the
  /// order the helpers are called and what each one writes.
  /// </summary>
  public event _IHttpMonEvents_ConfirmRequestEventHandler ConfirmRequest
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_ConfirmRequestDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_ConfirmRequestDelegate != null) && (tmpSinkHelper.m_ConfirmRequestDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        // The last-helper check is shared across all event kinds: the connection point is released
        // only when the list empties, no matter which event added the remaining helpers.
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// Same pattern, keyed on m_OnErrorProbableUrlDelegate; its arguments match those of OnError.
  /// </summary>
  public event _IHttpMonEvents_OnErrorProbableUrlEventHandler OnErrorProbableUrl
   {
    add
    {
     lock (this)
     {
      if (m_ConnectionPoint == null)
      {
       Init();
      }
      _IHttpMonEvents_SinkHelper tmpSinkHelper = new _IHttpMonEvents_SinkHelper();
      m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
      tmpSinkHelper.m_OnErrorProbableUrlDelegate = value;
      m_aEventSinkHelpers.Add(tmpSinkHelper);
     }
    }
    remove
    {
     lock (this)
     {
      if (m_aEventSinkHelpers == null)
       return;
      int count = m_aEventSinkHelpers.Count;
      for(int index = 0;
          index < count;
          index = (index + 1))
      {
       _IHttpMonEvents_SinkHelper tmpSinkHelper = (_IHttpMonEvents_SinkHelper) m_aEventSinkHelpers[index];
       if ((tmpSinkHelper.m_OnErrorProbableUrlDelegate != null) && (tmpSinkHelper.m_OnErrorProbableUrlDelegate.Equals(value)))
       {
        m_aEventSinkHelpers.RemoveAt(index);
        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
        if (count == 1)
        {
         Marshal.ReleaseComObject(m_ConnectionPoint);
         m_ConnectionPoint = null;
         m_aEventSinkHelpers = null;
        }
        break;
       }
      }
     }
    }
   }

  /// <summary>
  /// The cast throws InvalidCastException if the object is not a connection point container. No
  /// connection point is looked up here; that waits for the first handler to be added.
  /// </summary>
  public _IHttpMonEvents_EventProvider(object container)
   {
    m_ConnectionPointContainer = (IConnectionPointContainer) container;
    return;
   }

  /// <summary>
  /// Calls Finalize directly, then suppresses finalization so the garbage collector does not run
  /// the finalizer again for this instance.
  /// </summary>
  public void Dispose()
   {
    Finalize();
    GC.SuppressFinalize(this);
    return;
   }
 }
}
