/*
 * Connects .NET delegates to session events raised by a COM object.
 * ISapSessionEvents_EventProvider wraps the object's connection point container. The first add_
 * call runs Init to find the event connection point, and every add_ call creates a fresh
 * ISapSessionEvents_SinkHelper, Advises it and stores the returned cookie, so each handler is its
 * own COM subscription. When COM calls an event method on a helper, the helper invokes whichever
 * delegate was set on it and ignores the call otherwise. A remove_ call finds the first helper
 * holding an equal delegate, Unadvises its cookie, and releases the connection point once the last
 * helper is gone.
 */
#pragma warning disable 1591

namespace AldaDex {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// ClassInterfaceType.None keeps COM from seeing a generated class interface, so calls arrive
    /// only through ISapSessionEvents. Each helper created by the provider's add_ methods has
    /// exactly one delegate field set, the one for the event it was added for.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ISapSessionEvents_SinkHelper : ISapSessionEvents {
        public ISapSessionEvents_FocusChangedEventHandler m_FocusChangedDelegate;
        /// <summary>
        /// The cookie returned by Advise for this helper; remove_ methods pass it to Unadvise, so
        /// it must be the one from this helper's own registration.
        /// </summary>
        public int m_dwCookie;
    	public ISapSessionEvents_ActivatedEventHandler m_ActivatedDelegate;
	    public ISapSessionEvents_AutomationFCodeEventHandler m_AutomationFCodeDelegate;
	    public ISapSessionEvents_ContextMenuEventHandler m_ContextMenuDelegate;
	    public ISapSessionEvents_HitEventHandler m_HitDelegate;
	    public ISapSessionEvents_ErrorEventHandler m_ErrorDelegate;
	    public ISapSessionEvents_DestroyEventHandler m_DestroyDelegate;
	    public ISapSessionEvents_EndRequestEventHandler m_EndRequestDelegate;
	    public ISapSessionEvents_StartRequestEventHandler m_StartRequestDelegate;
	    public ISapSessionEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// Forwards its arguments unchanged when the delegate is set. The empty else branch means
        /// an event with no handler on this helper is simply dropped, which is the usual case,
        /// since every advised helper receives every event.
        /// </summary>
        public void FocusChanged(GuiSession /*in*/ GuiSessionInst, GuiVComponent /*in*/ NewFocus) {
			if (m_FocusChangedDelegate != null) m_FocusChangedDelegate(GuiSessionInst, NewFocus);
			else {
			}
        }
        public void Activated(GuiSession /*in*/ GuiSessionInst) {
			if (m_ActivatedDelegate != null) m_ActivatedDelegate(GuiSessionInst);
			else {
			}
        }
        public void AutomationFCode(GuiSession /*in*/ GuiSessionInst, string /*in*/ FCode) {
			if (m_AutomationFCodeDelegate != null) m_AutomationFCodeDelegate(GuiSessionInst, FCode);
			else {
			}
        }
        public void ContextMenu(GuiSession /*in*/ GuiSessionInst, GuiVComponent /*in*/ Sender) {
			if (m_ContextMenuDelegate != null) m_ContextMenuDelegate(GuiSessionInst, Sender);
			else {
			}
        }
        public void Hit(GuiSession /*in*/ GuiSessionInst, GuiComponent /*in*/ Sender, string /*in*/ Reason) {
			if (m_HitDelegate != null) m_HitDelegate(GuiSessionInst, Sender, Reason);
			else {
			}
        }
        /// <summary>
        /// Passes the error code, message and all three extra parameters straight through; nothing
        /// is checked or converted here.
        /// </summary>
        public void Error(GuiSession /*in*/ GuiSessionInst, int /*in*/ errCode, string /*in*/ msg, string /*in*/ param1, string /*in*/ param2, string /*in*/ param3) {
			if (m_ErrorDelegate != null) m_ErrorDelegate(GuiSessionInst, errCode, msg, param1, param2, param3);
			else {
			}
        }
        public void Destroy(GuiSession /*in*/ Session) {
			if (m_DestroyDelegate != null) m_DestroyDelegate(Session);
			else {
			}
        }
        public void EndRequest(GuiSession /*in*/ GuiSessionInst) {
			if (m_EndRequestDelegate != null) m_EndRequestDelegate(GuiSessionInst);
			else {
			}
        }
        public void StartRequest(GuiSession /*in*/ GuiSessionInst) {
			if (m_StartRequestDelegate != null) m_StartRequestDelegate(GuiSessionInst);
			else {
			}
        }
        /// <summary>
        /// MarshalAs(UnmanagedType.Struct) receives the COM VARIANT as object, so the handler gets
        /// NewValue as an object and has to check its runtime type itself.
        /// </summary>
        public void Change(GuiSession /*in*/ GuiSessionInst, GuiComponent /*in*/ Sender, [In, MarshalAs(UnmanagedType.Struct)] object /*in*/ NewValue) {
			if (m_ChangeDelegate != null) m_ChangeDelegate(GuiSessionInst, Sender, NewValue);
			else {
			}
        }
		/// <summary>
		/// Every delegate starts null, so a new helper ignores all events until one is assigned.
		/// </summary>
		internal ISapSessionEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_FocusChangedDelegate = null;
			m_ActivatedDelegate = null;
			m_AutomationFCodeDelegate = null;
			m_ContextMenuDelegate = null;
			m_HitDelegate = null;
			m_ErrorDelegate = null;
			m_DestroyDelegate = null;
			m_EndRequestDelegate = null;
			m_StartRequestDelegate = null;
			m_ChangeDelegate = null;
		}
		
	}

    internal sealed partial class ISapSessionEvents_EventProvider : ISapSessionEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM object given to the constructor, viewed as a connection point container; Init
        /// uses it to look up the event connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null before the first add_ and again after the last handler is removed; the add_ methods
        /// test it to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Holds one helper per added handler, in the order they were added, and the remove_
        /// methods search it front to back. It is null exactly when m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Looks up the connection point for the session event interface and starts an empty helper
        /// list. The add_ methods call it only while m_ConnectionPoint is null, and it relies on
        /// the constructor having set m_ConnectionPointContainer.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint pCP;
            // These sixteen bytes form the interface identifier passed to FindConnectionPoint.
            Guid g = new Guid(new byte[] { 0xa4, 0x1f, 0xa7, 0x67,
                                           0x81, 0x93, 0x61, 0x40,
                                           0xb3, 0xbb, 0x74, 0xa5,
                                           0x45, 0xc7, 0x58, 0x74});
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)pCP;
            // A new list is created on each Init, so helpers from an earlier connection never mix
            // with the new one.
            m_aEventSinkHelpers = new ArrayList();
        }

        //  ISapSessionEvents Event Wiring

    public void add_FocusChanged(ISapSessionEvents_FocusChangedEventHandler EventSink) {
			// The lock covers Init, Advise and the list update together, so two threads adding at
			// the same time cannot both run Init or interleave list changes with a remove_.
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	// A new helper for each handler: adding two handlers produces two helpers, two
            	// Advise calls and two cookies.
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	// Advise registers the helper with COM. From this call on, COM may call the
            	// helper's event methods, but they do nothing until the delegate is assigned.
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_FocusChangedDelegate = EventSink;
        		// Keeping the helper in the list is what lets remove_ find its cookie later.
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    /// <summary>
    /// Removes one subscription for EventSink. If it was never added, or every handler is already
    /// gone, the loop finds nothing and the call does nothing.
    /// </summary>
    public void remove_FocusChanged(ISapSessionEvents_FocusChangedEventHandler EventSink) {
				lock(this) {
            	// A null list means no connection is open, so a count of 0 skips the loop.
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	// Delegate Equals compares target and method, so a new delegate built from the
                 	// same method and object still matches.
                 	if (helper.m_FocusChangedDelegate != null && helper.m_FocusChangedDelegate.Equals(EventSink)) {
                 		// The helper is taken out of the list before Unadvise, and the loop then
                 		// ends at once, so the index shift caused by RemoveAt never affects a
                 		// later iteration.
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	// count was read before RemoveAt, so 1 means the list is now empty. With
                    	// one handler, the connection point is released and both fields are reset,
                    	// so the next add_ runs Init again. With two handlers, count is 2 and the
                    	// connection stays open.
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	// Only the first match is removed, so a handler added twice needs two
                    	// remove_ calls.
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// Same sequence as add_FocusChanged, with the handler stored in m_ActivatedDelegate. If Advise
    /// throws, the exception leaves before the helper is added to the list.
    /// </summary>
    public void add_Activated(ISapSessionEvents_ActivatedEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_ActivatedDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    /// <summary>
    /// Matches on m_ActivatedDelegate. Helpers added for other events have this field null and are
    /// skipped by the null check.
    /// </summary>
    public void remove_Activated(ISapSessionEvents_ActivatedEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_ActivatedDelegate != null && helper.m_ActivatedDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// The helper added here forwards FCode to the handler exactly as COM supplied it.
    /// </summary>
    public void add_AutomationFCode(ISapSessionEvents_AutomationFCodeEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_AutomationFCodeDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    /// <summary>
    /// Each remove_ searches the single shared list, so its cost grows with the handlers added for
    /// all events, not only this one.
    /// </summary>
    public void remove_AutomationFCode(ISapSessionEvents_AutomationFCodeEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_AutomationFCodeDelegate != null && helper.m_AutomationFCodeDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// A helper added here forwards only ContextMenu calls; the other events still reach it and are
    /// dropped.
    /// </summary>
    public void add_ContextMenu(ISapSessionEvents_ContextMenuEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_ContextMenuDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    /// <summary>
    /// If Unadvise throws, the helper has already been removed from the list, so its cookie cannot
    /// be found again.
    /// </summary>
    public void remove_ContextMenu(ISapSessionEvents_ContextMenuEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_ContextMenuDelegate != null && helper.m_ContextMenuDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// Like every add_, this opens the connection on first use even when no other event has
    /// handlers.
    /// </summary>
    public void add_Hit(ISapSessionEvents_HitEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_HitDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    /// <summary>
    /// Removing the last Hit handler closes the connection only if no handlers of any event remain,
    /// because count covers the whole shared list.
    /// </summary>
    public void remove_Hit(ISapSessionEvents_HitEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_HitDelegate != null && helper.m_HitDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// lock(this) locks on the provider object itself, which all twenty add_ and remove_ methods
    /// share.
    /// </summary>
    public void add_Error(ISapSessionEvents_ErrorEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_ErrorDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    public void remove_Error(ISapSessionEvents_ErrorEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_ErrorDelegate != null && helper.m_ErrorDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// Nothing here removes the helper when Destroy fires; it stays subscribed until remove_Destroy
    /// is called with an equal delegate.
    /// </summary>
    public void add_Destroy(ISapSessionEvents_DestroyEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_DestroyDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    public void remove_Destroy(ISapSessionEvents_DestroyEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_DestroyDelegate != null && helper.m_DestroyDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// StartRequest and EndRequest handlers are independent subscriptions; adding one does not add
    /// the other.
    /// </summary>
    public void add_EndRequest(ISapSessionEvents_EndRequestEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_EndRequestDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    public void remove_EndRequest(ISapSessionEvents_EndRequestEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_EndRequestDelegate != null && helper.m_EndRequestDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    public void add_StartRequest(ISapSessionEvents_StartRequestEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_StartRequestDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    public void remove_StartRequest(ISapSessionEvents_StartRequestEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_StartRequestDelegate != null && helper.m_StartRequestDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }
    /// <summary>
    /// The Change handler receives NewValue already converted from the COM VARIANT by the helper's
    /// marshaling.
    /// </summary>
    public void add_Change(ISapSessionEvents_ChangeEventHandler EventSink) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
            	ISapSessionEvents_SinkHelper helper = new ISapSessionEvents_SinkHelper();
            	int cookie;
            	m_ConnectionPoint.Advise(helper, out cookie);
            	helper.m_dwCookie = cookie;
		        helper.m_ChangeDelegate = EventSink;
        		m_aEventSinkHelpers.Add(helper);
            }
	    }

    /// <summary>
    /// Like every remove_, this releases the shared connection point when it removes the final
    /// helper of any kind.
    /// </summary>
    public void remove_Change(ISapSessionEvents_ChangeEventHandler EventSink) {
				lock(this) {
            	int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            	for (int index = 0; index < count; index++) {
                 	ISapSessionEvents_SinkHelper helper = (ISapSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                 	if (helper.m_ChangeDelegate != null && helper.m_ChangeDelegate.Equals(EventSink)) {
                 		m_aEventSinkHelpers.RemoveAt(index);
                 		m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    	if (count == 1) {
                        	System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        	m_ConnectionPoint = null;
                        	m_aEventSinkHelpers = null;
                    	}
                    	break;
                    }
                }
			}
	    }

        /// <summary>
        /// Only stores the container; no COM connection is made until the first add_. The cast
        /// throws InvalidCastException if RCW does not expose the connection point container
        /// interface.
        /// </summary>
        public ISapSessionEvents_EventProvider(Object RCW) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)RCW;
        }

        /// <summary>
        /// Runs the provider's Finalize cleanup directly, then SuppressFinalize stops the garbage
        /// collector from running the finalizer again.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
