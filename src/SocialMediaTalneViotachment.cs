using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Globalization;
using _Sv = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in SocialMediaTalneViotachment.Mapped.cs
	[Table("tbSocialMediaTalneViotachment", Schema="dbo")]
	#endif
	public partial class SocialMediaTalneViotachment
	{
		private SocialMediaAccount _SocialMediaAccountSocialMediaAccountFK;
		private SocialMediaTalneViotachmentType _SocialMediaTalneViotachmentTypeAttachmentType;

		#if REPEAT // built in SocialMediaTalneViotachment.Mapped.cs
		public SocialMediaTalneViotachment(){ }
		#endif
		private static string	_SysDataSP= "Sys_SC_GetDataFor" + (@"SocialMediaTalneViotachment");
		#if REPEAT // built in SocialMediaTalneViotachment.Mapped.cs
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value;}
		#endif

		#if REPEAT // built in SocialMediaTalneViotachment.Mapped.cs
		public string _ModelName { get { return "SocialMediaTalneViotachment"; } }
		public string _TableName { get { return "tbSocialMediaTalneViotachment"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbSocialMediaTalneViotachment"; } }
		#endif

		//ToString
		public override string ToString(){ return 
		ToStringUrlParameters()
		.Replace("pID=","pID_=")
		.Replace("pSs_ID=","pSs_ID_=")
		.Replace("&","")
		;}

		//ToStringJson
		public string ToStringJson(bool withParents=true){ return
		ToStringUrlParameters(withParents)
		.Replace("pID=","pID_=")
		.Replace("pSs_ID=","pSs_ID_=")
		.Replace("SocialMediaAccountFK=","SocialMediaAccountSocialMediaAccountFK=")
		.Replace("AttachmentType=","SocialMediaTalneViotachmentTypeAttachmentType=")
		.Replace("Version=","_V=")
		;}

		//ToStringUrlParameters
		public string ToStringUrlParameters(bool withParents = false)
		{return
			"?"
			+ (EntryID >= 1 ? "pID=" + EntryID.ToString() + "&" : "pID=&")
			+ (SocialMediaAccountFK < 1 ? "" : (withParents ? "SocialMediaAccountFK=" + SocialMediaAccountSocialMediaAccountFK.ToStringUrlParameters(withParents) + "&" : "SocialMediaAccountFK=" + SocialMediaAccountFK.ToString() + "&" ))
			+ (string.IsNullOrEmpty(Filename) ? "Filename=&" : "Filename=" + Filename + "&")
			+ (FileSize == null ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&")
			+ (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType=" + MimeType + "&")
			+ (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
			+ (AttachmentType == null ? "" : (withParents ? "AttachmentType=" + SocialMediaTalneViotachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&" ))
			+ (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
			+ (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
			+ (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
			+ (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
			+ "IsDeleted=" + IsDeleted.ToString() + "&"
			+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
			+ "_V=";
		}

		//ToStringUrl
		public string ToStringUrl()
		{return
			ToStringUrlParameters()
			.Replace("?","")
			.Replace("_V=","")
			.Replace("&","")
			;}

	#region link To Parent Tables
		[ForeignKey("SocialMediaAccountFK")]
		[InverseProperty("SocialMediaTalneViotachmentSocialMediaAccountFKs")]		
		public virtual SocialMediaAccount SocialMediaAccountSocialMediaAccountFK
		{
			get
			{
				if (SocialMediaAccountFK>=1)
				{
					if (_SocialMediaAccountSocialMediaAccountFK==null)
					{
						_SocialMediaAccountSocialMediaAccountFK=DTO.SocialMediaAccount_X("SELECT * FROM tbSocialMediaAccount WHERE EntryID = " + SocialMediaAccountFK).FirstOrDefault();
					}
					return _SocialMediaAccountSocialMediaAccountFK;
				}
				else {return null;}
			}
		}

		[ForeignKey("AttachmentType")]
		[InverseProperty("SocialMediaTalneViotachmentAttachmentTypes")]		
		public virtual SocialMediaTalneViotachmentType SocialMediaTalneViotachmentTypeAttachmentType
		{
			get
			{
				if (AttachmentType!=null)
				{
					if (_SocialMediaTalneViotachmentTypeAttachmentType==null)
					{
						_SocialMediaTalneViotachmentTypeAttachmentType=DTO.SocialMediaTalneViotachmentType_X("SELECT * FROM tbSocialMediaTalneViotachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault();
					}
					return _SocialMediaTalneViotachmentTypeAttachmentType;
				}
				else {return null;}
			}
		}
	#endregion

	#region ListAll,FirstRow,LastRow,PreviousRow,NextRow
		//ListAll
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			var x="exec " + SysDataSP + ((@" @pID = " + _Sv.GetSessionValue(Sessions.UserEntryID)) + (@", @pSs_ID = " + _Sv.SingleQuotesExceptNull(_Sv.GetSessionValue(Sessions.SessionID))));
			return (
			  x
			+ (@", @pSearch = " + _Sv.valNull(search))
			+ (@", @pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture))
			+ (@", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture))
			);
		}

		//FirstRow
		public static string RowFirst(int id, string search = "")
		{ return 
			"exec " + SysDataSP + (@" @pID = " + _Sv.GetSessionValue(Sessions.UserEntryID)) + (@", @pSs_ID = " + _Sv.SingleQuotesExceptNull(_Sv.GetSessionValue(Sessions.SessionID))) 
			+ (@", @pSearch = " + _Sv.valNull(search)) + @", @pIDFirst = " + id.ToString(CultureInfo.InvariantCulture)
			;}

		//LastRow
		public static string RowLast(int id, string search = "")
		{ return 
			"exec " + SysDataSP + (@" @pID = " + _Sv.GetSessionValue(Sessions.UserEntryID)) + (@", @pSs_ID = " + _Sv.SingleQuotesExceptNull(_Sv.GetSessionValue(Sessions.SessionID))) 
			+ (@", @pSearch = " + _Sv.valNull(search)) + @", @pIDLast = " + id.ToString(CultureInfo.InvariantCulture)
			;}

		//PreviousRow
		public static string RowPrevious(int id, string search = "")
		{ return 
			"exec " + SysDataSP + (@" @pID = " + _Sv.GetSessionValue(Sessions.UserEntryID)) + (@", @pSs_ID = " + _Sv.SingleQuotesExceptNull(_Sv.GetSessionValue(Sessions.SessionID))) 
			+ (@", @pSearch = " + _Sv.valNull(search)) + @", @pIDPrevious = " + id.ToString(CultureInfo.InvariantCulture)
			;}

		//NextRow
		public static string RowNext(int id, string search = "")
		{ return 
			"exec " + SysDataSP + (@" @pID = " + _Sv.GetSessionValue(Sessions.UserEntryID)) + (@", @pSs_ID = " + _Sv.SingleQuotesExceptNull(_Sv.GetSessionValue(Sessions.SessionID))) 
			+ (@", @pSearch = " + _Sv.valNull(search)) + @", @pIDNext = " + id.ToString(CultureInfo.InvariantCulture)
			;}
	#endregion
	}
}
