using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
	[Table(name:"tbSparePartCategoryAttachment", Schema="dbo")]
	#endif
	public partial class  SparePartCategoryAttachment {
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int _EntryID;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int _SparePartCategoryFK;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _Filename;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _FileSize;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _MimeType;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _Notes;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _AttachmentType;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _CreatedBy;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private DateTime? _CreatedOn;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _UpdatedBy;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private DateTime? _UpdatedOn;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private bool _IsDeleted;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private Int64 _SysRowVersion;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _SysRef;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _Data;
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		public SparePartCategoryAttachment() {
		}
		#endif
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		private static string _sysDataSP = "usp_tbSparePartCategoryAttachment";
		public static string SysDataSP {
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		#endif
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		public string _ModelName {
			get { return "SparePartCategoryAttachment"; }
		}
		#endif
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		public string _TableName {
			get { return "tbSparePartCategoryAttachment"; }
		}
		#endif
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		public string _SelectSQL {
			get { return "Select * From [dbo].[tbSparePartCategoryAttachment] with(NoLock)"; }
		}
		#endif
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("&nbsp;", " ").Replace("<br/>", "");
		}
		#endif

		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents)
			.Replace("&nbsp;", " ")
			.Replace("<br/>", "")
			.Replace("\"", "\"\"")
			.Replace("<br>", " ")
			.Replace("\r\n", " ");
		}
		
		public string ToStringUrlParameters(bool withParents = false) {
			return
			""
			 + (EntryID < 1 ? "" : ", EntryID : " + EntryID.ToString() + "")
			 + (SparePartCategoryFK < 1 ? "" : (!withParents ? ", SparePartCategoryFK : " + SparePartCategoryFK.ToString() + "" : ", SparePartCategorySparePartCategoryFK : " + SparePartCategorySparePartCategoryFK.ToStringUrlParameters(withParents) + ""))
			 + (string.IsNullOrEmpty(Filename) ? "" : ", Filename : " + Filename + "")
			 + (!FileSize.HasValue ? "" : ", FileSize : " + FileSize.ToString() + "")
			 + (string.IsNullOrEmpty(MimeType) ? "" : ", MimeType : " + MimeType + "")
			 + (string.IsNullOrEmpty(Notes) ? "" : ", Notes : " + Notes + "")
			 + (!AttachmentType.HasValue ? "" :  withParents ? ", SparePartCategoryAttachmentTypeAttachmentType : " + SparePartCategoryAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : ", AttachmentType : " + AttachmentType.ToString() + "")
			 + (!CreatedBy.HasValue ? "" : ", CreatedBy : " + CreatedBy.ToString() + "")
			 + (!CreatedOn.HasValue ? "" : ", CreatedOn : " + CreatedOn.ToString() + "")
			 + (!UpdatedBy.HasValue ? "" : ", UpdatedBy : " + UpdatedBy.ToString() + "")
			 + (!UpdatedOn.HasValue ? "" : ", UpdatedOn : " + UpdatedOn.ToString() + "")
			 + ", IsDeleted : " + IsDeleted.ToString()
			 + ", SysRowVersion : " + SysRowVersion.ToString()
			 + (string.IsNullOrEmpty(SysRef) ? "" : ", SysRef : " + SysRef + "")
			;
		}

		public string ToStringUrl() {
			return
			ToStringUrlParameters()
			.Replace(", ", "");
		}
		
		
		// ModelAssociations
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		[InverseProperty("SparePartCategoryAttachmentSparePartCategoryFKs")]
		[ForeignKey("SparePartCategoryFK")]
		public virtual SparePartCategory SparePartCategorySparePartCategoryFK {
			get{ return (SparePartCategoryFK < 1) ? null : ( _SparePartCategorySparePartCategoryFK == null ? _SparePartCategorySparePartCategoryFK = DTO.SparePartCategory_X("SELECT * FROM tbSparePartCategory WHERE EntryID = " + SparePartCategoryFK.ToString() + "").FirstOrDefault() : _SparePartCategorySparePartCategoryFK ) ; }
		}
		private SparePartCategory _SparePartCategorySparePartCategoryFK;
		#endif
		
		#if REPEAT // built in SparePartCategoryAttachment.Mapped.cs
		[InverseProperty("SparePartCategoryAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual SparePartCategoryAttachmentType SparePartCategoryAttachmentTypeAttachmentType {
			get{ return !AttachmentType.HasValue ? null : ( _SparePartCategoryAttachmentTypeAttachmentType == null ? _SparePartCategoryAttachmentTypeAttachmentType = DTO.SparePartCategoryAttachmentType_X("SELECT * FROM tbSparePartCategoryAttachmentType WHERE EntryID = " + AttachmentType.ToString() + "").FirstOrDefault() : _SparePartCategoryAttachmentTypeAttachmentType ) ; }
		}
		private SparePartCategoryAttachmentType _SparePartCategoryAttachmentTypeAttachmentType;
		#endif
		

		#region Static Methods

		#region =====[ ALL_ ]====================================================================================================
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				   + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowFirst(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 1000000, @pageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowLast(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 99999, @pageSize = -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 100000, @pageSize = -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowNext(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 1000001, @pageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		#endregion
		
	}
	
}
