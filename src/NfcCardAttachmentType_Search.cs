/*
 * Builds the text of a T-SQL EXEC command for the stored procedure named by SysDataSP. The current
 * user and session ID are read from session state, and each filter property is appended only when
 * it has a value. SysDataSP is excluded from MVC model binding, so a posted form cannot set it;
 * the caller assigns it before calling Search.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace  ErpWeb.Services.Models
{
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NfcCardAttachmentType_Search
    { 

     #region "[-Body-]"



        #region "Variables" 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]		
		private Nullable<int> _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]        		
		private string _NfcCardAttachmentTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]        		
		private Nullable<bool> _IsRequired;
        /// <summary>
        /// Backing fields for the _1 filter properties, which Search reads to build the command.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]		
		private Nullable<int> _EntryID_1;	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]        		
		private string _NfcCardAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]		
		private Nullable<bool> _IsRequired_1;

        #endregion		
		

        #region "Declaration"

            #region "General"
            private string MySqlSP = "NfcCardAttachmentTypes_X";
            #endregion
            

        #endregion		


        #region "General Methods"
        public NfcCardAttachmentType_Search()
        {
        }

        /// <summary>
        /// Returns the command text only; executing it is left to the caller.
        /// </summary>
        public string Search()
        {
            // A null filter adds no parameter, so the procedure's own default applies. EntryID_1
            // is sent as @EntryID, and a bool is sent as its ToString() text "True" or "False".
            // For example, with only EntryID_1 = 5 set, the text ends with ",@EntryID=" followed
            // by valNull("5", true).
            return "EXEC dbo." + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""+ (EntryID_1==null? "" : ",@EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) ) + "" + (EntryID_2==null? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) ) + "" + (NfcCardAttachmentTypeName_1==null? "" : ",@NfcCardAttachmentTypeName=" + ErpWeb.Services.MyCode.Utils.valNull(NfcCardAttachmentTypeName_1,false) ) + "" + (IsRequired_1==null? "" : ",@IsRequired=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(),true) );
        }

        #endregion		



     #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get; set; }
        public Nullable<bool> IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// Passed to valNull with false, unlike the numeric and bool filters, which pass true.
        /// </summary>
        public string NfcCardAttachmentTypeName_1 { get { return _NfcCardAttachmentTypeName_1; } set { _NfcCardAttachmentTypeName_1 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }

}
