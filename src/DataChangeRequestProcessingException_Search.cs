using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Security.Claims;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    // ************************************************************************************
    // tbDataChangeRequestProcessingException
    // <summary>
    /// Container Class for tbDataChangeRequestProcessingException
    /// </summary>
    // ************************************************************************************

    public partial class DataChangeRequestProcessingException_Search
    {
        #region Fields
        #region Fields
        // Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DataChangeRequestFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DataChangeRequestFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExceptionTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExceptionTypeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateRaised_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateRaised_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExceptionNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExceptionNotes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResolutionNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResolutionNotes_2;
        #endregion
        // End of Variables
        #endregion
        #region Constructors
        #region Constructors
        public DataChangeRequestProcessingException_Search()
        {
        }

        #endregion
        #endregion
        #region Sql
        #region Sql
        #if REPEAT // built in DataChangeRequestProcessingException.Search.cs
        private string _SysDataSP = UsersController.IsSysHasData;
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public string Search()
        {
            return
            "Exec " + SysDataSP + ".spDataChangeRequestProcessingException_ALL" +
            " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!DataChangeRequestFK_1.HasValue ? "" : ", @DataChangeRequestFK_1=" + Utils.valNull(DataChangeRequestFK_1.ToString(), true)) +
            (!DataChangeRequestFK_2.HasValue ? "" : ", @DataChangeRequestFK_2=" + Utils.valNull(DataChangeRequestFK_2.ToString(), true)) +
            (!ExceptionTypeFK_1.HasValue ? "" : ", @ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
            (!ExceptionTypeFK_2.HasValue ? "" : ", @ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
            (!DateRaised_1.HasValue ? "" : ", @DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1))) +
            (!DateRaised_2.HasValue ? "" : ", @DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2))) +
            (!DateResolved_1.HasValue ? "" : ", @DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1))) +
            (!DateResolved_2.HasValue ? "" : ", @DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2))) +
            (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false)) +
            (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false));
        }
        #endregion
        #endregion
    }
}
