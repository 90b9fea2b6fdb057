/*
 * Builds, without running it, the text of an EXEC statement for dbo.UnitsOfMeasure_Search from the
 * search criteria held in the class. The system-data value, the session's user entry ID and the
 * session ID always come first. Each entry ID bound, parent key, name or quantity is added only
 * when set, so the procedure receives just the filters in use.
 */
using System;
using System.Diagnostics;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    
    // =============================================================================
    //	Title:		Search UnitsOfMeasure
    // =============================================================================
    public partial class UnitsOfMeasure_Search
    {
        // Entry ID range Search criteria
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        /// <summary>
        /// Together with _EntryID_1, this holds the other end of the entry ID search range, sent as
        /// its own named parameter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysDataSP;
        
        // Foreign Keys
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ParentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ParentFK_2;
        
        // Data columns
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EquivParentQuantity_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _UnitsOfMeasureName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EquivParentQuantity_2;

        private string strProcedure = "UnitsOfMeasure_Search";
        
        public string Search()
        {
            string strSql;
            // A null SysDataSP becomes an empty quoted string, and each single quote is doubled to
            // stay inside the literal, so O'Brien becomes 'O''Brien'.
            strSql = "EXEC dbo.UnitsOfMeasure_Search @SysDataSP = '" + (SysDataSP ?? "").Replace("'", "''") + "'" + Environment.NewLine;
            // The user entry ID is inserted as read from the session, with no quoting.
            strSql += ", @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" + Environment.NewLine;
            strSql += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + Environment.NewLine;
            // A null criterion adds nothing; a set one adds a comma-led named parameter with no
            // line break, so EntryID_1 = 5 appends ", @EntryID_1=" plus valNull("5", true).
            strSql += EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true);
            strSql += EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true);
            strSql += ParentFK_1 == null ? "" : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true);
            strSql += ParentFK_2 == null ? "" : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true);
            // Only the name criterion passes false to valNull; the numeric criteria pass true.
            strSql += UnitsOfMeasureName_1 == null ? "" : ", @UnitsOfMeasureName_1=" + Utils.valNull(UnitsOfMeasureName_1, false);
            strSql += EquivParentQuantity_1 == null ? "" : ", @EquivParentQuantity_1=" + Utils.valNull(EquivParentQuantity_1.ToString(), true);
            strSql += EquivParentQuantity_2 == null ? "" : ", @EquivParentQuantity_2=" + Utils.valNull(EquivParentQuantity_2.ToString(), true);
            // Returns the SQL text only; running it is left to the caller.
            return strSql;

        }
    }
}
