using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using System.Globalization;
using System.Transactions;
using System.Data.SqlClient;
using Dapper;
using static Dapper.SqlMapper;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
#pragma warning disable CA2100
	#if REPEAT // built in ModelCreate.cs
	[Table("tbVesselOwnershipAppnAttachment", Schema = "dbo")]
	#endif
	public partial class VesselOwnershipAppnAttachment
	{
		#region POCO Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VesselOwnershipAppnFK;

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
		private string _SysRefURL;

		#endregion

		#if REPEAT // built in ModelCreate.cs
		private VesselOwnershipAppn _VesselOwnershipAppnVesselOwnershipAppnFK;
		#endif

		#if REPEAT // built in ModelCreate.cs
		private VesselOwnershipAppnAttachmentType _VesselOwnershipAppnAttachmentTypeAttachmentType;
		#endif

		public VesselOwnershipAppnAttachment() { }
		
		#if REPEAT // built in ModelCreate.cs
		public string _ModelName => nameof(VesselOwnershipAppnAttachment);
		public string _TableName => "dbo.tbVesselOwnershipAppnAttachment";
		public string _SelectSQL => "SELECT VesselOwnershipAppnAttachment.* FROM dbo.tbVesselOwnershipAppnAttachment VesselOwnershipAppnAttachment";
		#endif

		#if REPEAT // built in ModelCreate.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(@"&", @"").Replace(@"?", @"").Replace(@"=", @"");
		}
		#endif

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"&", @"")
			.Replace(@"?", @"").Replace(@"=", @"").Replace(@"{", @"").Replace(@"}", @"").Replace(@"""", @"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return $"?"
				+ (EntryID < 1 ? "" : $"EntryID={EntryID}&")
				+ (VesselOwnershipAppnFK < 1 ? "" : !withParents ? $"VesselOwnershipAppnFK={VesselOwnershipAppnFK}&" : $"VesselOwnershipAppnFK={VesselOwnershipAppnVesselOwnershipAppnFK.ToStringUrlParameters(withParents)}&")
				+ (string.IsNullOrEmpty(Filename) ? "" : $"Filename={Filename}&")
				+ (!FileSize.HasValue ? "" : $"FileSize={FileSize}&")
				+ (string.IsNullOrEmpty(MimeType) ? "" : $"MimeType={MimeType}&")
				+ (string.IsNullOrEmpty(Notes) ? "" : $"Notes={Notes}&")
				+ (!AttachmentType.HasValue ? "" : !withParents ? $"AttachmentType={AttachmentType}&" : $"AttachmentType={VesselOwnershipAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}&")
				+ (!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&")
				+ (!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&")
				+ (!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&")
				+ (!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&")
				+ $"IsDeleted={IsDeleted}&"
				+ $"SysRowVersion={SysRowVersion}&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&")
				+ $"";
		}

		#if REPEAT // built in ModelCreate.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(@"?",@"").Replace(@"&", @"").Replace(@"=", @"");
		}
		#endif

		#region POCO Navigation Properties

		[InverseProperty("VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs")]
		[ForeignKey(nameof(VesselOwnershipAppnFK))]
		public virtual VesselOwnershipAppn VesselOwnershipAppnVesselOwnershipAppnFK
		{ get {
			if (VesselOwnershipAppnFK >= 1)
			{
				if (_VesselOwnershipAppnVesselOwnershipAppnFK == null)
				{
					_VesselOwnershipAppnVesselOwnershipAppnFK =
						DTO.VesselOwnershipAppn_X( @"SELECT * FROM tbVesselOwnershipAppn WHERE EntryID=" + VesselOwnershipAppnFK.ToString()).FirstOrDefault();
				}
				return _VesselOwnershipAppnVesselOwnershipAppnFK;
			}
			return null;
		} }
		[InverseProperty("VesselOwnershipAppnAttachmentAttachmentTypes")]
		[ForeignKey(nameof(AttachmentType))]
		public virtual VesselOwnershipAppnAttachmentType VesselOwnershipAppnAttachmentTypeAttachmentType
		{ get {
			if (AttachmentType.HasValue)
			{
				if (_VesselOwnershipAppnAttachmentTypeAttachmentType == null)
				{
					_VesselOwnershipAppnAttachmentTypeAttachmentType =
						DTO.VesselOwnershipAppnAttachmentType_X( @"SELECT * FROM tbVesselOwnershipAppnAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
				}
				return _VesselOwnershipAppnAttachmentTypeAttachmentType;
			}
			return null;
		} }

		#endregion
		
		// Headers can have multiple stored procedures for a single model.
		private static string _SysDataSP = "GetVesselOwnershipAppnAttachmentData";
		#if REPEAT // built in ModelCreate.cs
		public static string SysDataSP 
		{ 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif
		
		#if REPEAT // built in ModelCreate.cs
		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC dbo." + SysDataSP + @" 'All', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ModelCreate.cs
		public static string RowFirst (int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ModelCreate.cs
		public static string RowLast (int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ModelCreate.cs
		public static string RowPrevious (int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ModelCreate.cs
		public static string RowNext (int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

	}

	public partial class VesselOwnershipAppnAttachment_Search
	{
		#region Search Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselOwnershipAppnFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselOwnershipAppnFK_2;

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

		#endregion

		#if REPEAT // built in ModelCreate.cs
		public string SysDataSP { private get; set; } = "GetVesselOwnershipAppnAttachmentData";
		#endif

		public string Search ()
		{
			return "EXEC dbo." + SysDataSP + @" 'SearchArguments', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
				 + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				 + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				 + (!VesselOwnershipAppnFK_1.HasValue ? "" : ", @VesselOwnershipAppnFK_1=" + Utils.valNull(VesselOwnershipAppnFK_1.ToString(), true))
				 + (!VesselOwnershipAppnFK_2.HasValue ? "" : ", @VesselOwnershipAppnFK_2=" + Utils.valNull(VesselOwnershipAppnFK_2.ToString(), true))
				 + (Filename_1 == null ? "" : ", @Filename_1="+ Utils.valNull(Filename_1, false))
				 + (!FileSize_1.HasValue ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
				 + (!FileSize_2.HasValue ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
				 + (MimeType_1 == null ? "" : ", @MimeType_1="+ Utils.valNull(MimeType_1, false))
				 + (Notes_1 == null ? "" : ", @Notes_1="+ Utils.valNull(Notes_1, false))
				 + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
				 + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
					;
		}

	}
}
