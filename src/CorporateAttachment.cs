using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Globalization;
using System.Dynamic;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
#if REPEAT // built in CorporateAttachment.Mapped.cs
[Table("tbCorporateAttachment",Schema="dbo")]
#endif
public partial class CorporateAttachment
{
	#region Fields and Properties Declaration

	#if REPEAT // built in CorporateAttachment.Mapped.cs
	public string _ModelName { get { return @"CorporateAttachment"; } }
	public string _TableName { get { return @"tbCorporateAttachment"; } }
	public string _SelectSQL { get { return @"XtbSQL(340214)"; } }
	#endif
	
	#if REPEAT // built in CorporateAttachment.Mapped.cs
	public int EntryID { get; set; }
	public int CorporateFK { get; set; }
	public string Filename { get; set; }
	public int? FileSize { get; set; }
	public string MimeType { get; set; }
	public string Notes { get; set; }
	public int? AttachmentType { get; set; }
	public int? CreatedBy { get; set; }
	public DateTime? CreatedOn { get; set; }
	public int? UpdatedBy { get; set; }
	public DateTime? UpdatedOn { get; set; }
	public bool IsDeleted { get; set; }
	public long SysRowVersion { get; set; }
	public string SysRef { get; set; }
	#endif
	public string SysRefTableName { get; set; }

	#if REPEAT // built in CorporateAttachment.Mapped.cs
	private Corporate _CorporateCorporateFK;
	private CorporateAttachmentType _CorporateAttachmentTypeAttachmentType;
	#endif
	#endregion
	
	public override string ToString()
	{
		return ToStringUrlParameters().Replace(@"=null",@"=X").Replace(@"=undefined",@"=E").Replace(@"""""","");
	}

	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace(@"=null",@"=0").Replace(@"=undefined",@"=E")
			.Replace(@"""",@"XtbSQL(339503)")
			.Replace(@"=",@"XtbSQL(339501)")
			.Replace(@"&",@"XtbSQL(339535)")
		;
	}
	public string ToStringUrlParameters(bool withParents = false)
	{
		return
			("XtbSQL(338711)")+(EntryID < 1 ? @"" : (@"EntryID="+EntryID.ToString()+""))+ 
			(CorporateFK >= 1 ? (withParents ? "&Corporate="+CorporateCorporateFK.ToStringUrlParameters(withParents)+"" : @"&CorporateFK="+CorporateFK.ToString()+"") : "")+ 
			(string.IsNullOrEmpty(Filename) == true ? "&Filename=X" : (@"&Filename="+Filename+""))+ 
			(!FileSize.HasValue ? "&FileSize=X" : (@"&FileSize="+FileSize.ToString()+""))+ 
			(string.IsNullOrEmpty(MimeType) == true ? "&MimeType=X" : (@"&MimeType="+MimeType+""))+ 
			(string.IsNullOrEmpty(Notes) == true ? "&Notes=XtbSQL(338668)" : (@"&Notes="+Notes+""))+ 
			(!AttachmentType.HasValue ? "" : withParents ? "&CorporateAttachmentType="+CorporateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"" : (@"&AttachmentType="+AttachmentType.ToString()+""))+ 
			(!CreatedBy.HasValue ? "&CreatedBy=X" : (@"&CreatedBy="+CreatedBy.ToString()+""))+ 
			(!CreatedOn.HasValue ? "&CreatedOn=X" : (@"&CreatedOn="+CreatedOn.ToString()+""))+ 
			(!UpdatedBy.HasValue ? "&UpdatedBy=X" : (@"&UpdatedBy="+UpdatedBy.ToString()+""))+ 
			(!UpdatedOn.HasValue ? "&UpdatedOn=X" : (@"&UpdatedOn="+UpdatedOn.ToString()+""))+ 
			("&IsDeleted=")+(IsDeleted)+
			("&SysRowVersion=")+(SysRowVersion)+""+
			(string.IsNullOrEmpty(SysRef) == true ? "&SysRef=X" : (@"&SysRef="+SysRef+""))+
			("")
		;
	}
	
	public string ToStringUrl()
	{
		return ToStringUrlParameters()
			.Replace(@"COMMA","")
			.Replace(@"""""","")
			.Replace("=X","")
		;
	}
	#region Resolving ForeignKeys of Parent Classes
	
	[InverseProperty("CorporateAttachmentCorporateFKs")]
	[ForeignKey("CorporateFK")]
	public virtual Corporate CorporateCorporateFK
	{
		get
		{
			if (CorporateFK>=1)
			{
				return _CorporateCorporateFK??(_CorporateCorporateFK=DTO.Corporate_X(@"XtbSQL(338598)"+CorporateFK.ToString()).FirstOrDefault());
			}
			else return null;
		}
	}

	[InverseProperty("CorporateAttachmentAttachmentTypes")]
	[ForeignKey("AttachmentType")]
	public virtual CorporateAttachmentType CorporateAttachmentTypeAttachmentType
	{
		get
		{
			if (AttachmentType.HasValue)
			{
				return _CorporateAttachmentTypeAttachmentType??(_CorporateAttachmentTypeAttachmentType=DTO.CorporateAttachmentType_X(@"XtbSQL(338635)"+AttachmentType.ToString()).FirstOrDefault());
			}
			else return null;
		}
	}
	#endregion

	#region Static Methods
	static string _SelectSQLStatic = @"XtbSQL(339067)";

	public static string ALL(string search = "" , int pageNo = 1 , int pageSize = 25)
	{
		return
		"XtbSQL(338711)"+ SysDataSP +
		 @", @WinUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
		 @", @WinSessionID = "   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		 @", @search = "       + Utils.valNull(search) +
		 @", @pageNo = "       + pageNo.ToString(CultureInfo.InvariantCulture) +
		 @", @pageSize = "     + pageSize.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowFirst(int id , string search = "")
	{
		return
		"XtbSQL(338711)"+ SysDataSP +
		 @", @WinUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
		 @", @WinSessionID = "   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		 @", @search = "       + Utils.valNull(search) +
		 @", @FirstId = "      + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowLast(int id , string search = "")
	{
		return
		"XtbSQL(338711)"+ SysDataSP +
		 @", @WinUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
		 @", @WinSessionID = "   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		 @", @search = "       + Utils.valNull(search) +
		 @", @LastId = "       + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowPrevious(int id , string search = "")
	{
		return
		"XtbSQL(338711)"+ SysDataSP +
		 @", @WinUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
		 @", @WinSessionID = "   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		 @", @search = "       + Utils.valNull(search) +
		 @", @currentId = "    + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowNext(int id, string search = "")
	{
		return
		"XtbSQL(338711)"+ SysDataSP +
		 @", @WinUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
		 @", @WinSessionID = "   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
		 @", @search = "       + Utils.valNull(search) +
		 @", @NextId = "    + id.ToString(CultureInfo.InvariantCulture);
	}
	#endregion
}

}
