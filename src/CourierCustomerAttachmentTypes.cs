using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	// =======================================================
	// Model Class   : CourierCustomerAttachmentType
	// Table Name    : tbCourierCustomerAttachmentType
	// Primary Key   : [EntryID]
	// =======================================================

	#if REPEAT // built in CourierCustomerAttachmentType.cs
	[Table("tbCourierCustomerAttachmentType", Schema="dbo")]
	#endif
	public partial class CourierCustomerAttachmentType
	{
		#region Properties
		#if REPEAT // built in CourierCustomerAttachmentType.cs
		public string _ModelName => "CourierCustomerAttachmentType";
		public string _TableName => "tbCourierCustomerAttachmentType";
		public string _SelectSQL => Spc.CourierCustomerAttachmentType.Select();
		#endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CourierCustomerAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        #if REPEAT // built in CourierCustomerAttachmentType.cs
        private static string _SysDataSP = "[sp_CourierCustomerAttachmentType_Select]";
        #endif
		#endregion

        #if REPEAT // built in CourierCustomerAttachmentType.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "<br>").Replace("?", "").Replace("<br>", "");
        }
        #endif

        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", "<br>").Replace("?", "").Replace("=", ":")
                .Replace("<br>", ",")
                .Replace(":datatables_filter_local", "");
        }

        #if REPEAT // built in CourierCustomerAttachmentType.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return	  "?id=" + (EntryID < 1                     ? "" : EntryID.ToString()) + "&"
					+ ((String.IsNullOrEmpty(CourierCustomerAttachmentTypeName) )                       ? "CourierCustomerAttachmentTypeName=&" :  "CourierCustomerAttachmentTypeName=" + CourierCustomerAttachmentTypeName + "&")
					+ "IsRequired=" + IsRequired.ToString() + "&"
					+ ((CreatedBy == null )                      ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
					+ ((CreatedOn == null )                      ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
					+ ((UpdatedBy == null )                      ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
					+ ((UpdatedOn == null )                      ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
					+ "IsDeleted=" + IsDeleted.ToString() + "&"
					+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
					+ "&"
					; 
		}
        #endif

        #if REPEAT // built in CourierCustomerAttachmentType.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("<br>", "");
        }
        #endif


        #region Relational Properties
		#if REPEAT // built in CourierCustomerAttachmentType.cs
		public virtual async Task<ICollection<CourierCustomerAttachment>> CourierCustomerAttachmentAttachmentTypes(string sqlFilter = "")
		{
			CourierCustomerAttachment_Search ns = new CourierCustomerAttachment_Search();
			ns.AttachmentType_1 = this.EntryID;
			return await DataEF.Get<CourierCustomerAttachment>(ns.Search() + sqlFilter);
		}
		#endif
		#endregion

        public static string ALL(string search = ""
                               , int pageNo     = 1
                               , int pageSize   = 25
            )
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + pageNo.ToString(CultureInfo.InvariantCulture) +
                        ", " + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

    }



	// =======================================================
	// Parameters Class      : CourierCustomerAttachmentType_Search
	// Description           : Search Class for Entity CourierCustomerAttachmentType
	// =======================================================
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourierCustomerAttachmentType_Search
	{
		#region Properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CourierCustomerAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CourierCustomerAttachmentTypeName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_2;

		private string _SysDataSP = "[sp_CourierCustomerAttachmentType_Select]";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion

		#region Constructor

		public CourierCustomerAttachmentType_Search()
		{
		}
		#endregion

		public string Search()
        {
            return "EXEC " + SysDataSP + " "
                       + Utils.GetSessionValue(Sessions.UserEntryID) 
                       + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                        + ", " + Utils.valNull(EntryID_1?.ToString(),true)
                        + ", " + Utils.valNull(EntryID_2?.ToString(),true)
                        + ", " + Utils.valNull(CourierCustomerAttachmentTypeName_1)
                        + ", " + Utils.valNull(IsRequired_1?.ToString(),true)
                    ;
        }
        public string CourierCustomerAttachmentTypeName_1 { get { return _CourierCustomerAttachmentTypeName_1; } set { _CourierCustomerAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    }
}
