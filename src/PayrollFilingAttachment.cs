using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using ErpWeb.Services.Models;	
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model: PayrollFilingAttachment
	/// </summary>
	#if REPEAT // built in PayrollFilingAttachment.Mapped.cs
	[Table("tbPayrollFilingAttachment", Schema="dbo")]
	#endif
	public partial class PayrollFilingAttachment // tbPayrollFilingAttachment
	{

		#region Private Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _PayrollFilingFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _FileSize;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _AttachmentType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Form;

		// Foreign keys
		#if REPEAT // built in PayrollFilingAttachment.Mapped.cs
		private	PayrollFiling _PayrollFilingPayrollFilingFK;
		private	PayrollFilingAttachmentType _PayrollFilingAttachmentTypeAttachmentType;
		#endif

		#endregion

		static string _ClassName="PayrollFilingAttachment";

		#region Model

		#if REPEAT // built in PayrollFilingAttachment.Mapped.cs
		public string _ModelName 	
		{ 	
			get { return "PayrollFilingAttachment"; }
		}
		#endif

		#if REPEAT // built in PayrollFilingAttachment.Mapped.cs
		public string _TableName
		{ 	
			get { return "tbPayrollFilingAttachment"; }
		}
		#endif

		#if REPEAT // built in PayrollFilingAttachment.Mapped.cs
		public string _SelectSQL
		{ 	
			get { return "SELECT * FROM tbPayrollFilingAttachment"; }
		}
		#endif

		#endregion

		#region Generated all

        /// <summary>
        /// ToString - returns a string that is used in URL parameters (leaves null's out)
        /// </summary>
        #if REPEAT // built in PayrollFilingAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "{").Replace(",", "");
        }
        #endif
        
        // <summary>
        // ToStringJson - generates a json string useful when you need to reload the model from a json string (for ajax scenarios)
        // Example: $scope.Rows.unshift(new PayrollFilingAttachment({{0}})); 
        // </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "{").Replace(",", "")
                .Replace("PayrollFilingPayrollFilingFK'", "PayrollFilingFK'").Replace("//'", "");
        }

        /// <summary>
        /// ToStringUrlParameters - returns a string that is used in URL parameters (leaves null's out)
		/// Useful to call when writing Active Views and javascript controls that require query parameters when using this object		/// 
        /// </summary>
        #if REPEAT // built in PayrollFilingAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return (
				"{" +
				"EntryID:" + (_EntryID < 1 ? "0" : _EntryID.ToString()) + "," +
				(PayrollFilingFK < 1 ? "" : (withParents ? "PayrollFilingPayrollFilingFK:" + PayrollFilingPayrollFilingFK.ToStringUrlParameters(withParents) + "," : "PayrollFilingFK:" + PayrollFilingFK.ToString() + ",")) + 
				(string.IsNullOrEmpty(Filename) ? "Filename:null," : "Filename:" + Filename + ",") +
				(!FileSize.HasValue ? "FileSize:null," : "FileSize:" + FileSize.ToString() + ",") +
				(string.IsNullOrEmpty(MimeType) ? "MimeType:null," : "MimeType:" + MimeType + ",") +
				(string.IsNullOrEmpty(Notes) ? "Notes:null," : "Notes:" + Notes + ",") +
				(!AttachmentType.HasValue ? "" : (withParents ? "PayrollFilingAttachmentTypeAttachmentType:" + PayrollFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "," : "AttachmentType:" + AttachmentType.ToString() + ",")) +
				(!CreatedBy.HasValue ? "CreatedBy:null," : "CreatedBy:" + CreatedBy.ToString() + ",") +
				(!CreatedOn.HasValue ? "CreatedOn:null," : "CreatedOn:" + CreatedOn.ToString() + ",") +
				(!UpdatedBy.HasValue ? "UpdatedBy:null," : "UpdatedBy:" + UpdatedBy.ToString() + ",") +
				(!UpdatedOn.HasValue ? "UpdatedOn:null," : "UpdatedOn:" + UpdatedOn.ToString() + ",") +
				"IsDeleted:" + _IsDeleted.ToString() + "," +
				"SysRowVersion:" + _SysRowVersion.ToString() + "," +
				(string.IsNullOrEmpty(SysRef) ? "SysRef:null" : "SysRef:" + SysRef + ",") + 
				"}"
            );
        }
        #endif
            
        /// <summary>
        /// ToStringURL - returns a string that is used in URL parameters (leaves null's out)
        /// </summary>
        #if REPEAT // built in PayrollFilingAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif

		/// <summary>
        /// all foreign keys - return a single record of the linked one
		/// </summary>
               
		[InverseProperty("PayrollFilingAttachmentPayrollFilingFKs"), ForeignKey("PayrollFilingFK")]
		public virtual PayrollFiling  PayrollFilingPayrollFilingFK
        {
            get
            {
				PayrollFiling _PayrollFilingPayrollFilingFK1 = null;

				if (PayrollFilingFK >= 1)
				{
					_PayrollFilingPayrollFilingFK1 = _PayrollFilingPayrollFilingFK;
					if (_PayrollFilingPayrollFilingFK1 == null)
						_PayrollFilingPayrollFilingFK1 = _PayrollFilingPayrollFilingFK = DTO.PayrollFiling_X("SELECT * FROM tbPayrollFiling WHERE EntryID = " + PayrollFilingFK.ToString()).FirstOrDefault();
				}

				return _PayrollFilingPayrollFilingFK1;
            }
        }



		[InverseProperty("PayrollFilingAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
		public virtual PayrollFilingAttachmentType  PayrollFilingAttachmentTypeAttachmentType
        {
            get
            {
				PayrollFilingAttachmentType _PayrollFilingAttachmentTypeAttachmentType1 = null;

				if (AttachmentType != null)
				{
					_PayrollFilingAttachmentTypeAttachmentType1 = _PayrollFilingAttachmentTypeAttachmentType;
					if (_PayrollFilingAttachmentTypeAttachmentType1 == null)
						_PayrollFilingAttachmentTypeAttachmentType1 = _PayrollFilingAttachmentTypeAttachmentType = DTO.PayrollFilingAttachmentType_X("SELECT * FROM tbPayrollFilingAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
				}

				return _PayrollFilingAttachmentTypeAttachmentType1;
            }
        }


	    #if REPEAT // built in PayrollFilingAttachment.Mapped.cs
	    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachment', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                "@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
	    #endif

        #if REPEAT // built in PayrollFilingAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachment', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1, @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachment', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1,  @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PayrollFilingAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachment', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1,  @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PayrollFilingAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachment', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1,  @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

		#endregion
		#pragma warning restore 1591
	}
}
