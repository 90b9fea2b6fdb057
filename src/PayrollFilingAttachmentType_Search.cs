/*
 * Holds optional search criteria for attachment types and turns them into an exec statement for
 * the search_PayrollFilingAttachmentType command. Each criterion is a nullable field with a
 * matching property, and Search adds a parameter only for the criteria that are set. The procedure
 * name comes from the instance SysDataSP. The Bind attribute excludes that property from MVC model
 * binding, so it is not filled from request values and must be set in code before Search runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model: PayrollFilingAttachmentType_Search
	/// </summary>

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PayrollFilingAttachmentType_Search
    {

		#region Private Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PayrollFilingAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PayrollFilingAttachmentTypeName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean? _IsRequired_2;

		private string _ClassName = "PayrollFilingAttachmentType";

		#endregion

		/// <summary>
		/// Constructor: PayrollFilingAttachmentType_Search
		/// </summary>
		public PayrollFilingAttachmentType_Search()
        {
        }

        
		#region Methods

        public string Search()
        {
            // Starts with the command and the session values, then appends ", @Name=value" for
            // each criterion that is set. A name that is non-null but empty still counts as set.
            // For example, with only IsRequired_1 = true the statement ends in ", @IsRequired_1="
            // followed by valNull applied to the text True.
            return "exec " + SysDataSP + " @Command='search_PayrollFilingAttachmentType', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +

                (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (PayrollFilingAttachmentTypeName_1 != null ? ", @PayrollFilingAttachmentTypeName_1=" + Utils.valNull(PayrollFilingAttachmentTypeName_1, false) : "") +
                (IsRequired_1.HasValue ? ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : "");
        }

		#endregion
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    	public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    	public Boolean? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    	public string PayrollFilingAttachmentTypeName_1 { get { return _PayrollFilingAttachmentTypeName_1; } set { _PayrollFilingAttachmentTypeName_1 = value; } }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public string SysDataSP { get; set; }
    }
}
