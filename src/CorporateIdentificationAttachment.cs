using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	// tbCorporateIdentificationAttachment
	#if REPEAT // built in CorporateIdentificationAttachment.Mapped.cs
	[Table("tbCorporateIdentificationAttachment", Schema = "dbo")]
	#endif
	public partial class CorporateIdentificationAttachment
	{
		public CorporateIdentificationAttachment()
		{
			init();
		}

		partial void init();


		public override string ToString()
		{
			return ToStringUrlParameters().Replace("'", "&#39;").Replace("|", "&#124;")
				.Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("'", "&#39;").Replace("|", "&#124;")
				.Replace(":null", ":\"\"")
				.Replace("&lt;", "<").Replace("&gt;", ">");
		}


		#if REPEAT // built in CorporateIdentificationAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ("/" + _TableName + "/CorporateIdentificationAttachment.cshtml?") +
				(EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
				(CorporateIdentificationFK < 1 ? "" : ((withParents == true) ? "CorporateIdentificationFK=(" + CorporateIdentificationCorporateIdentificationFK.ToStringUrlParameters(withParents) + ")&" : "CorporateIdentificationFK=" + CorporateIdentificationFK + "&")) +
				(string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
				(FileSize == null ? "" : "FileSize=" + FileSize + "&") +
				(string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
				(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
				(AttachmentType == null ? "" : ((withParents == true) ? "AttachmentType=(" + CorporateIdentificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ")&" : "AttachmentType=" + AttachmentType + "&")) +
				(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
				(CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
				(UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
				(UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
				"IsDeleted=" + IsDeleted + "&" +
				"SysRowVersion=" + SysRowVersion + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
				"PlaceHolder=PlaceHolder";
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("/", "")
				.Replace("PlaceHolder=PlaceHolder", "")
				.Replace("&", "");
		}



		#if REPEAT // built in CorporateIdentificationAttachment.Mapped.cs
		public string _ModelName { get { return "CorporateIdentificationAttachment"; } }
		public string _TableName { get { return "tbCorporateIdentificationAttachment"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCorporateIdentificationAttachment] WHERE "; } }
		#endif
			
		#region ParentTables
		[ForeignKey("CorporateIdentificationFK")]
		[InverseProperty("CorporateIdentificationAttachmentCorporateIdentificationFKs")]
		public virtual CorporateIdentification CorporateIdentificationCorporateIdentificationFK
		{
			get
			{
			    if (this.CorporateIdentificationFK < 1)
			        return null;

				return _CorporateIdentificationCorporateIdentificationFK ?? (_CorporateIdentificationCorporateIdentificationFK = DTO.CorporateIdentification_X("SELECT * FROM [dbo].[FCorporateIdentification] (" + CorporateIdentificationFK.ToString() + ")").FirstOrDefault());
			}
		}
		#if REPEAT // built in CorporateIdentificationAttachment.Mapped.cs
		private CorporateIdentification _CorporateIdentificationCorporateIdentificationFK;
		#endif

		[ForeignKey("AttachmentType")]
		[InverseProperty("CorporateIdentificationAttachmentAttachmentTypes")]
		public virtual CorporateIdentificationAttachmentType CorporateIdentificationAttachmentTypeAttachmentType
		{
			get
			{
			    if (this.AttachmentType == null)
			        return null;

				return _CorporateIdentificationAttachmentTypeAttachmentType ?? (_CorporateIdentificationAttachmentTypeAttachmentType = DTO.CorporateIdentificationAttachmentType_X("SELECT * FROM [dbo].[FCorporateIdentificationAttachmentType] (" + AttachmentType.ToString() + ")").FirstOrDefault());
			}
		}
		#if REPEAT // built in CorporateIdentificationAttachment.Mapped.cs
		private CorporateIdentificationAttachmentType _CorporateIdentificationAttachmentTypeAttachmentType;
		#endif
		#endregion ParentTables





		#region Queries

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysPageNo			= {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},
	@SysRowsPerPage		= {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		public static string RowFirst(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysFirstRow		= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		public static string RowLast(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysLastRow			= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysPreviousRow		= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		public static string RowNext(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysNextRow			= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		#endregion Queries

		private static string stringDef = "^5!pnk=BB>Yl^0%2";


	}

	public partial class CorporateIdentificationAttachment_Search
	{
		public CorporateIdentificationAttachment_Search()
		{
		}
		public string Search()
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}'
" +
(EntryID_1 == null ? "" : ",	@EntryID_1					= " + Utils.valNull(EntryID_1.ToString(), true))+
(EntryID_2 == null ? "" : ",	@EntryID_2					= " + Utils.valNull(EntryID_2.ToString(), true)) +
(CorporateIdentificationFK_1 == null ? "" : ",	@CorporateIdentificationFK_1					= " + Utils.valNull(CorporateIdentificationFK_1.ToString(), true)) +
(CorporateIdentificationFK_2 == null ? "" : ",	@CorporateIdentificationFK_2					= " + Utils.valNull(CorporateIdentificationFK_2.ToString(), true)) +
(Filename_1 == null ? "" : ",	@Filename_1					= " + Utils.valNull(Filename_1, false)) +
(FileSize_1 == null ? "" : ",	@FileSize_1					= " + Utils.valNull(FileSize_1.ToString(), true)) +
(FileSize_2 == null ? "" : ",	@FileSize_2					= " + Utils.valNull(FileSize_2.ToString(), true)) +
(MimeType_1 == null ? "" : ",	@MimeType_1					= " + Utils.valNull(MimeType_1, false)) +
(Notes_1 == null ? "" : ",	@Notes_1					= " + Utils.valNull(Notes_1, false)) +
(AttachmentType_1 == null ? "" : ",	@AttachmentType_1					= " + Utils.valNull(AttachmentType_1.ToString(), true)) +
(AttachmentType_2 == null ? "" : ",	@AttachmentType_2					= " + Utils.valNull(AttachmentType_2.ToString(), true)) +
"";
		}
		private string stringDef = "^5!pnk=BB>Yl^0%2";
	}
} // namespace ErpWeb.Services.Models
#pragma warning restore 1591
