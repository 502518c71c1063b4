#pragma warning disable 1591

namespace AldaDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches an instance
    /// only through the event interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ISapApoGridEvents_SinkHelper : ISapApoGridEvents {
        public ISapApoGridEvents_ContextMenuRequestedEventHandler m_ContextMenuRequestedDelegate;
        /// <summary>
        /// Starts at zero; code that subscribes this instance stores its connection cookie here.
        /// </summary>
        public int m_dwCookie;
    	public ISapApoGridEvents_GridStayCellEventHandler m_GridStayCellDelegate;
	    public ISapApoGridEvents_GridKeyPressEventHandler m_GridKeyPressDelegate;
	    public ISapApoGridEvents_GridKeyUpEventHandler m_GridKeyUpDelegate;
	    public ISapApoGridEvents_GridKeyDownEventHandler m_GridKeyDownDelegate;
	    public ISapApoGridEvents_PositionChangedEventHandler m_PositionChangedDelegate;
	    public ISapApoGridEvents_DoubleClickEventHandler m_DoubleClickDelegate;
        public void ContextMenuRequested(short x, short y) {
			// Each event method follows this pattern: call the matching delegate when it is set,
			// otherwise swallow the event.
			if (m_ContextMenuRequestedDelegate != null) m_ContextMenuRequestedDelegate(x, y);
			else {
			}
        }
        public void GridStayCell(short curCol, short curRow) {
			if (m_GridStayCellDelegate != null) m_GridStayCellDelegate(curCol, curRow);
			else {
			}
        }
        public void GridKeyPress(short curCol, short curRow, short keyNo) {
			if (m_GridKeyPressDelegate != null) m_GridKeyPressDelegate(curCol, curRow, keyNo);
			else {
			}
        }
        public void GridKeyUp(short curCol, short curRow, short keyNo, short keyModif) {
			if (m_GridKeyUpDelegate != null) m_GridKeyUpDelegate(curCol, curRow, keyNo, keyModif);
			else {
			}
        }
        public void GridKeyDown(short curCol, short curRow, short keyNo, short keyModif) {
			if (m_GridKeyDownDelegate != null) m_GridKeyDownDelegate(curCol, curRow, keyNo, keyModif);
			else {
			}
        }
        public void PositionChanged(short /*in*/ curCol, short /*in*/ curRow, bool /*in*/ ctrl, string /*in*/ id) {
			if (m_PositionChangedDelegate != null) m_PositionChangedDelegate(curCol, curRow, ctrl, id);
			else {
			}
        }
        public void DoubleClick(short curCol, short curRow) {
			if (m_DoubleClickDelegate != null) m_DoubleClickDelegate(curCol, curRow);
			else {
			}
        }
		/// <summary>
		/// Internal, so only code in this assembly can create an instance.
		/// </summary>
		internal ISapApoGridEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ContextMenuRequestedDelegate = null;
			m_GridStayCellDelegate = null;
			m_GridKeyPressDelegate = null;
			m_GridKeyUpDelegate = null;
			m_GridKeyDownDelegate = null;
			m_PositionChangedDelegate = null;
			m_DoubleClickDelegate = null;
		}
		
	}
}
