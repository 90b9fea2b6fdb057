using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	// =======================================================
	// Model Class   : CourierCustomerAttachment
	// Table Name    : tbCourierCustomerAttachment
	// Primary Key   : [EntryID]
	// =======================================================

	#if REPEAT // built in CourierCustomerAttachment.cs
	[Table("tbCourierCustomerAttachment", Schema="dbo")]
	#endif
	public partial class CourierCustomerAttachment
	{
		#region Properties
		#if REPEAT // built in CourierCustomerAttachment.cs
		public string _ModelName => "CourierCustomerAttachment";
		public string _TableName => "tbCourierCustomerAttachment";
		public string _SelectSQL => Spc.CourierCustomerAttachment.Select();
		#endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CourierCustomerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysSessionID;

        private static string _SysDataSP = "[sp_CourierCustomerAttachment_Select]";
		#endregion

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "<br>").Replace("?", "").Replace("<br>", "");
        }

        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", "<br>").Replace("?", "").Replace("=", ":")
                .Replace("<br>", ",")
                .Replace(":datatables_filter_local", "");
        }

        public string ToStringUrlParameters(bool withParents=false)
        {
            return	  "?id=" + (EntryID < 1                     ? "" : EntryID.ToString()) + "&"
					+ ((CourierCustomerFK >= 1  && !withParents) ? "CourierCustomerFK=" + CourierCustomerFK.ToString() + "&" : "")
					+ ((CourierCustomerFK >= 1  && withParents)  ? CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + "&" : "")
					+ (String.IsNullOrEmpty(Filename)            ? "" : "Filename=" + Filename + "&")
					+ ((FileSize == null )                       ? "" : "FileSize=" + FileSize.ToString() + "&")
					+ (String.IsNullOrEmpty(MimeType)            ? "" : "MimeType=" + MimeType + "&")
					+ (String.IsNullOrEmpty(Notes)               ? "" : "Notes=" + Notes + "&")
					+ ((AttachmentType == null )                 ? "" : (withParents) ? CourierCustomerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
					+ ((CreatedBy == null )                      ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
					+ ((CreatedOn == null )                      ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
					+ ((UpdatedBy == null )                      ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
					+ ((UpdatedOn == null )                      ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
					+ "IsDeleted=" + IsDeleted.ToString() + "&"
					+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
					+ (String.IsNullOrEmpty(SysRef)              ? "" : "SysRef=" + SysRef + "&")
					+ ""
					; 
		}

        #if REPEAT // built in CourierCustomerAttachment.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("<br>", "");
        }
        #endif


        #region Relational Properties
		[InverseProperty("CourierCustomerAttachmentCourierCustomerFKs")]
		[ForeignKey("CourierCustomerFK")]
		public virtual CourierCustomer CourierCustomerCourierCustomerFK
		{
			get {
				if  (CourierCustomerFK < 1)
				{
				    return null;
			    }
				if (_CourierCustomerCourierCustomerFK == null)
				{
					_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID=" + CourierCustomerFK.ToString()).FirstOrDefault();
				}
				return _CourierCustomerCourierCustomerFK;
			}
        }

        #if REPEAT // built in CourierCustomerAttachment.cs
        private CourierCustomer _CourierCustomerCourierCustomerFK;
        #endif



		[InverseProperty("CourierCustomerAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual CourierCustomerAttachmentType CourierCustomerAttachmentTypeAttachmentType
		{
			get {
				if  (AttachmentType == null)
				{
				    return null;
			    }
				if (_CourierCustomerAttachmentTypeAttachmentType == null)
				{
					_CourierCustomerAttachmentTypeAttachmentType = DTO.CourierCustomerAttachmentType_X("SELECT * FROM tbCourierCustomerAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
				}
				return _CourierCustomerAttachmentTypeAttachmentType;
			}
        }

        #if REPEAT // built in CourierCustomerAttachment.cs
        private CourierCustomerAttachmentType _CourierCustomerAttachmentTypeAttachmentType;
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

        #if REPEAT // built in CourierCustomerAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

        #if REPEAT // built in CourierCustomerAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

        #if REPEAT // built in CourierCustomerAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

        #if REPEAT // built in CourierCustomerAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(search) +
                        ", " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif

    }



	// =======================================================
	// Parameters Class      : CourierCustomerAttachment_Search
	// Description           : Search Class for Entity CourierCustomerAttachment
	// =======================================================
	public partial class CourierCustomerAttachment_Search
	{
		#region Properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CourierCustomerFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CourierCustomerFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_2;

		#if REPEAT // built in CourierCustomerAttachment_Search.cs
		private string _SysDataSP = "[sp_CourierCustomerAttachment_Select]";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif
		#endregion

		#region Constructor

		#if REPEAT // built in CourierCustomerAttachment_Search.cs
		public CourierCustomerAttachment_Search()
		{
		}
		#endif
		#endregion

		#if REPEAT // built in CourierCustomerAttachment_Search.cs
		public string Search()
        {
            return "EXEC " + SysDataSP + " "
                       + Utils.GetSessionValue(Sessions.UserEntryID) 
                       + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                        + ", " + Utils.valNull(EntryID_1.ToString(),true)
                        + ", " + Utils.valNull(EntryID_2.ToString(),true)
                        + ", " + Utils.valNull(CourierCustomerFK_1.ToString(),true)
                        + ", " + Utils.valNull(CourierCustomerFK_2.ToString(),true)
                        + ", " + Utils.valNull(Filename_1)
                        + ", " + Utils.valNull(FileSize_1.ToString(),true)
                        + ", " + Utils.valNull(FileSize_2.ToString(),true)
                        + ", " + Utils.valNull(MimeType_1)
                        + ", " + Utils.valNull(Notes_1)
                        + ", " + Utils.valNull(AttachmentType_1.ToString(),true)
                        + ", " + Utils.valNull(AttachmentType_2.ToString(),true)
                    ;
        }
		#endif
    }
}
