/*
 * Builds the text of a command that executes the DeliveryAction.ALL stored procedure with the
 * current session's login and session IDs and any search filters that are set. Callers set
 * SysDataSP and the filter properties, then call Search to get the EXEC string. The Bind attribute
 * keeps model binding from filling SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{

    #region Model
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DeliveryAction_Search
    {

        /// <summary>
        /// Backing fields are hidden from debugger views and are reached through the properties at
        /// the end of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _DeliveryActionName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _DeliveryActionName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsRequired_2;

        /// <summary>
        /// This value is placed directly before the procedure name. With the empty default, the
        /// command begins "EXEC DeliveryAction.ALL".
        /// </summary>
        public string SysDataSP { private get; set; } = "";


        #region Generated SP Wrapper
        /// <summary>
        /// A filter left null is left out of the command, so the procedure's own parameter defaults
        /// apply to it.
        /// </summary>
        public string Search()
        {

            // The N placed before the name value marks it as a Unicode string literal in T-SQL.
            return "EXEC " + SysDataSP + "DeliveryAction.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                     (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                     (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                     (DeliveryActionName_1 == null ? "" : ", @DeliveryActionName_1 = N" + Utils.valNull(DeliveryActionName_1)) +
                     (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true)) ;
        }


        #endregion
        /// <summary>
        /// These properties only pass values to and from the backing fields.
        /// </summary>
        public string DeliveryActionName_1 { get { return _DeliveryActionName_1; } set { _DeliveryActionName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    }
    #endregion

}
