/*
 * Declares six enumerations whose members all carry explicit integer values, so each member casts
 * to a fixed number rather than one based on its position.
 */
namespace Telbenix.Excel9.Interop {
    
    
    public enum xLSubtototalLocationType {
        
        xlAtTop = 1,
        
        xlAtBottom = 2,
    }
    
    
    /// <summary>
    /// Values run without gaps from 1 to 10, so any int in that range maps to a named member; 0,
    /// the default for an unset field, maps to none.
    /// </summary>
    public enum xlColumnDataType {
        
        xlGeneralFormat = 1,
        
        xlTextFormat = 2,
        
        xlMDYFormat = 3,
        
        xlDMYFormat = 4,
        
        xlYMDFormat = 5,
        
        xlMYDFormat = 6,
        
        xlDYMFormat = 7,
        
        xlYDMFormat = 8,
        
        xlSkipColumn = 9,
        
        xlEMDFormat = 10,
    }
    
    
    /// <summary>
    /// Declaration order doesn't follow value order, so compare these members by value, never by
    /// position.
    /// </summary>
    public enum xlDisplayDrawingObjects {
        
        xlDisplayShapes = -4104,
        
        xlHide = 3,
        
        xlPlaceholders = 2,
    }
    
    
    /// <summary>
    /// The numbering skips 3, so casting 3 yields an unnamed value.
    /// </summary>
    public enum xlQueryType {
        
        xlODBCQuery = 1,
        
        xlDAORecordSet = 2,
        
        xlWebQuery = 4,
        
        xlOLEDBQuery = 5,
        
        xlTextImport = 6,
        
        xlADORecordset = 7,
    }
    
    
    public enum xlWebFormatting {
        
        xlWebFormattingAll = 1,
        
        xlWebFormattingRTF = 2,
        
        xlWebFormattingNone = 3,
    }
    
    
    public enum xlWebSelectionType {
        
        xlEntirePage = 1,
        
        xlAllTables = 2,
        
        xlSpecifiedTables = 3,
    }
}
