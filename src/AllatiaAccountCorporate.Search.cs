/*
 * Builds the text of a stored-procedure call for the 'AllatiaAccountCorporate-SEARCH' operation
 * from filter values held on a partial search model. Search() names the procedure held in
 * SysDataSP and always passes the user entry and session values read from the session. It then
 * appends one named parameter for each filter property that is not null. The procedure name
 * defaults to HubCms_SSP and can be changed only through its setter, which model binding skips.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AllatiaAccountCorporate_Search
    {
		/// <summary>
		/// Backing fields for the filters come in _1/_2 pairs for numeric columns and as single _1
		/// values for text columns, and all are hidden from the debugger view.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _entryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _entryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _id_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _id_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _allatiaBankAccountId_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _allatiaBankAccountId_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _allatiaBankAccountFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _allatiaBankAccountFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _corporateFullname_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _companyRegNumber_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _companyTIN_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _sysRef_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _createdOn_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _updatedOn_1;
		
		

		/// <summary>
		/// Procedure name placed after EXEC; this value is used unless a caller assigns SysDataSP.
		/// </summary>
		private string _sysDataSP = "HubCms_SSP";

        public AllatiaAccountCorporate_Search()
        {
        }

        public string SysDataSP
        {
			// The getter is private and the setter public, so outside code can replace the
			// procedure name but not read it back, and the Bind attribute on the class keeps
			// request data from setting it.
			private get {return _sysDataSP;}
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            // A null filter adds nothing, so that parameter is left out of the call. Numeric
            // filters pass true and text filters pass false to valNull. For example, with only
            // Id_1 set to 7, the text ends with the two session parameters followed by ", @Id_1="
            // and valNull's result for "7".
            return "EXEC " + SysDataSP + " 'AllatiaAccountCorporate-SEARCH'" +
				 ", @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
				 ", @HubZeebraAccountID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				 (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
					(EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
					(Id_1 == null ? "" : ", @Id_1=" + ErpWeb.Services.MyCode.Utils.valNull(Id_1.ToString(), true)) +
					(Id_2 == null ? "" : ", @Id_2=" + ErpWeb.Services.MyCode.Utils.valNull(Id_2.ToString(), true)) +
					(AllatiaBankAccountId_1 == null ? "" : ", @AllatiaBankAccountId_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankAccountId_1.ToString(), true)) +
					(AllatiaBankAccountId_2 == null ? "" : ", @AllatiaBankAccountId_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankAccountId_2.ToString(), true)) +
					(AllatiaBankAccountFK_1 == null ? "" : ", @AllatiaBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankAccountFK_1.ToString(), true)) +
					(AllatiaBankAccountFK_2 == null ? "" : ", @AllatiaBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankAccountFK_2.ToString(), true)) +
					(CorporateFullname_1 == null ? "" : ", @CorporateFullname_1=" + ErpWeb.Services.MyCode.Utils.valNull(CorporateFullname_1, false)) +
					(CompanyRegNumber_1 == null ? "" : ", @CompanyRegNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyRegNumber_1, false)) +
					(CompanyTIN_1 == null ? "" : ", @CompanyTIN_1=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyTIN_1, false)) +

            "";
        }
    }
}
