/*
 * Builds the search command for attachment types, passing the procedure in SysDataSP the session
 * user and session ids and then only the criteria that are set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CrimeVictimsAttachmentType_Search
	{
		private string _modelName = "CrimeVictimsAttachmentType_Search";
        public CrimeVictimsAttachmentType_Search() { }

        public string Search()
        {
			// Unset nullable criteria are left out entirely. The name criterion is included
			// whenever it is non-null, even when it is empty.
			return "exec " + SysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" 
			+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (CrimeVictimsAttachmentTypeName_1 == null ? "" : ",@CrimeVictimsAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(CrimeVictimsAttachmentTypeName_1, false))
			+ (!IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
			;
        }
        public string CrimeVictimsAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// An instance property here, unlike the static one on CrimeVictimsAttachmentType.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
