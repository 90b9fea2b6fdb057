/*
 * Builds a search command from optional filters. The session user id and session id are always
 * sent. Each filter property that is not null adds its own named parameter, and null filters are
 * left out entirely. For example, setting only IsRequired_1 to true adds ", @IsRequired_1BOOL="
 * followed by valNull("True", true).
 */
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class CorporateAttachmentType_Search
    {
        string SysDataSP = "RBg2PG3H86g";

        //constructor - to set or initialize
        public CorporateAttachmentType_Search()
        {
        }

        public string Search()
        {
            return "Select " + SysDataSP + " "
                + "@UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") +"', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ""
                + (this.EntryID_1 == null ? "" : ", @EntryID_1INT=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)+"")
                + (this.EntryID_2 == null ? "" : ", @EntryID_2INT=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)+"")
                                            + (this.CorporateAttachmentTypeName_1 == null ? "" : ", @CorporateAttachmentTypeName_1STR=N" + MyCode.Utils.valNull(this.CorporateAttachmentTypeName_1, false))
                                            + (this.IsRequired_1 == null ? "" : ", @IsRequired_1BOOL=" + MyCode.Utils.valNull(this.IsRequired_1.ToString(), true) + "");
        }

        public string CorporateAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
    }
}
