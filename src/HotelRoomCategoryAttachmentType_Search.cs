/*
 * Builds a T-SQL EXEC for a search procedure from four optional criteria, the session user and the
 * session ID. Each criterion adds a named parameter only when it has a value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HotelRoomCategoryAttachmentType_Search 
    {
        /// <summary>
        /// Bind leaves this out of posted forms, and the private getter means Search is its only
        /// reader.
        /// </summary>
        public string SysDataSP { private get; set; } = "HotelRoomCategoryAttachmentType_Search";

        /// <summary>
        /// Create a string of SQL EXEC and parameters ready to execute by SqlCommand
        /// </summary>
        /// <returns></returns>
		public string Search()
		{
			// The session ID is sent as @SecurityGroupEntryID. An empty form sends only the two
			// session parameters.
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ((!EntryID_1.HasValue) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ ((!EntryID_2.HasValue) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ ((HotelRoomCategoryAttachmentTypeName_1 == null) ? "" : ", @HotelRoomCategoryAttachmentTypeName_1=" + Utils.valNull(HotelRoomCategoryAttachmentTypeName_1, false))
				+ ((!IsRequired_1.HasValue) ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
		}
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string HotelRoomCategoryAttachmentTypeName_1 { get; set; }
        /// <summary>
        /// When set, it goes through ToString as True or False.
        /// </summary>
        public bool? IsRequired_1 { get; set; }
    }
}
