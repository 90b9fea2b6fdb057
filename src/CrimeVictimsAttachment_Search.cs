using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
	public partial class CrimeVictimsAttachment_Search
	{
		private string _modelName = "CrimeVictimsAttachment_Search";
        #if REPEAT // built in CrimeVictimsAttachment.Mapped.cs
        public CrimeVictimsAttachment_Search() { }
        #endif

        public string Search()
        {
			return "exec " + SysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" 
			+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (!CrimeVictimsFK_1.HasValue ? "" : ",@CrimeVictimsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CrimeVictimsFK_1.ToString(), true))
			+ (!CrimeVictimsFK_2.HasValue ? "" : ",@CrimeVictimsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CrimeVictimsFK_2.ToString(), true))
			+ (Filename_1 == null ? "" : ",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
			+ (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
			+ (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
			+ (MimeType_1 == null ? "" : ",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
			+ (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
			+ (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
			+ (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
			;
        }
    }
}
