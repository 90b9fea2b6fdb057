using _Sv = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class SocialMediaTalneViotachment_Search
	{
		private string _SysDataSP = "Sys_SC_GetDataFor" + (@"SocialMediaTalneViotachment");
		#if REPEAT // built in SocialMediaTalneViotachment.Mapped.cs
		public SocialMediaTalneViotachment_Search(){ }
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value;}
		#endif

		#if REPEAT // built in SocialMediaTalneViotachment.Mapped.cs
		public string Search()
		{
			string Txt =
			    "exec " + SysDataSP + @" @pID = " + _Sv.GetSessionValue(Sessions.UserEntryID) + @", @pSs_ID = " + _Sv.SingleQuotesExceptNull(_Sv.GetSessionValue(Sessions.SessionID)) +
				( EntryID_1==null? "" : @",@EntryID_1 = " + _Sv.valNull(EntryID_1.ToString(),true)) +
				( EntryID_2==null? "" : @",@EntryID_2 = " + _Sv.valNull(EntryID_2.ToString(),true)) +
				( SocialMediaAccountFK_1==null? "" : @",@SocialMediaAccountFK_1 = " + _Sv.valNull(SocialMediaAccountFK_1.ToString(),true)) +
				( SocialMediaAccountFK_2==null? "" : @",@SocialMediaAccountFK_2 = " + _Sv.valNull(SocialMediaAccountFK_2.ToString(),true)) +
				( Filename_1==null? "" : @",@Filename_1 = " + _Sv.valNull(Filename_1)) +
				( FileSize_1==null? "" : @",@FileSize_1 = " + _Sv.valNull(FileSize_1.ToString(),true)) +
				( FileSize_2==null? "" : @",@FileSize_2 = " + _Sv.valNull(FileSize_2.ToString(),true)) +
				( MimeType_1==null? "" : @",@MimeType_1 = " + _Sv.valNull(MimeType_1)) +
				( Notes_1==null? "" : @",@Notes_1 = " + _Sv.valNull(Notes_1)) +
				( AttachmentType_1==null? "" : @",@AttachmentType_1 = " + _Sv.valNull(AttachmentType_1.ToString(),true)) +
				( AttachmentType_2==null? "" : @",@AttachmentType_2 = " + _Sv.valNull(AttachmentType_2.ToString(),true));
			return Txt;
		}
		#endif
	}
}
