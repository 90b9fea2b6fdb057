using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	public partial class SparePartCategoryAttachment_Search  {
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _EntryID_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _EntryID_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _SparePartCategoryFK_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _SparePartCategoryFK_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _Filename_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _Filename_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _FileSize_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _FileSize_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _MimeType_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _MimeType_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _Notes_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _Notes_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _AttachmentType_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _AttachmentType_2;
		
		#if REPEAT // built in SparePartCategoryAttachment_Search.Criteria.cs
		public SparePartCategoryAttachment_Search() {
		}
		#endif
		
		private string _sysDataSP = "usp_tbSparePartCategoryAttachment";
		#if REPEAT // built in SparePartCategoryAttachment_Search.Criteria.cs
		public string SysDataSP {
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		#endif
		
		public string Search() {
			return "Exec [" + SysDataSP + "]"
			 + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + (!EntryID_1.HasValue ? "" : (", @EntryID_1  = " + Utils.valNull(EntryID_1.ToString(), true)))
			 + (!EntryID_2.HasValue ? "" : (", @EntryID_2  = " + Utils.valNull(EntryID_2.ToString(), true)))
			 + (!SparePartCategoryFK_1.HasValue ? "" : (", @SparePartCategoryFK_1  = " + Utils.valNull(SparePartCategoryFK_1.ToString(), true)))
			 + (!SparePartCategoryFK_2.HasValue ? "" : (", @SparePartCategoryFK_2  = " + Utils.valNull(SparePartCategoryFK_2.ToString(), true)))
			 + (Filename_1 == null ? "" : (", @Filename_1  = " + Utils.valNull(Filename_1, false)))
			 + (!FileSize_1.HasValue ? "" : (", @FileSize_1  = " + Utils.valNull(FileSize_1.ToString(), true)))
			 + (!FileSize_2.HasValue ? "" : (", @FileSize_2  = " + Utils.valNull(FileSize_2.ToString(), true)))
			 + (MimeType_1 == null ? "" : (", @MimeType_1  = " + Utils.valNull(MimeType_1, false)))
			 + (Notes_1 == null ? "" : (", @Notes_1  = " + Utils.valNull(Notes_1, false)))
			 + (!AttachmentType_1.HasValue ? "" : (", @AttachmentType_1  = " + Utils.valNull(AttachmentType_1.ToString(), true)))
			 + (!AttachmentType_2.HasValue ? "" : (", @AttachmentType_2  = " + Utils.valNull(AttachmentType_2.ToString(), true)))
			;
		}
	}
}
