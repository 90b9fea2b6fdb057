/*
 * Builds a T-SQL statement that runs the stored procedure dbo.p00000_Model in 'model' mode,
 * passing the dataspace, the current session's user and session IDs, and whichever filter values
 * are set. Callers set SysDataSP and any filter properties, then call Search to get the command
 * text.
 */
using System.Web;

using System.Data.Entity;
using System.Data.SqlClient;

using System.Xml.Serialization;

using System.Data.OleDb;


using ErpWeb.Services.MyCode;


using Newtonsoft.Json;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillBoardSizeAttachmentType_Search
    {
        #region Search

        public BillBoardSizeAttachmentType_Search() 
        { 
        }

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string BillBoardSizeAttachmentTypeName_1 { get; set; }
        public string BillBoardSizeAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        private string _sqlFilter = " A.IsDeleted = 0 ";

        public string Search()
{
    // Each filter parameter is appended only when its property is non-null, so unset filters never
    // appear in the call; with only EntryID_1 set, the statement gains just one ", @EntryID_1="
    // segment.
    return 
            @"exec dbo.p00000_Model @ModeIn=N'model', @DataspaceIn=N'" + SysDataSP + @"', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @"" + 
	(EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + 
	(EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + 
	(BillBoardSizeAttachmentTypeName_1 != null ? ", @BillBoardSizeAttachmentTypeName_1=" + Utils.valNull(BillBoardSizeAttachmentTypeName_1, false) : "") + 
	(IsRequired_1 != null ? ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : "") ;
}



        #endregion  Search
        /// <summary>
        /// The class's Bind attribute keeps this out of MVC model binding, so code must assign it
        /// before Search, which places it inside the N'' literal as is.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
