/*
 * Builds the text of an exec statement that runs a stored procedure as a search over attachment
 * types. Callers set the nullable filter fields and then call Search. Search always passes the
 * session user and session ID, adds a named argument only for each filter that is set, and returns
 * the string without running it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    #region Search
    /// <summary>
    /// Bind excludes SysDataSP, so MVC model binding from request data cannot set the procedure
    /// name; only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PublicEventPermitAttachmentType_Search
    {
        #region Declarations
        /// <summary>
        /// The trailing space keeps the procedure name apart from the first argument that Search
        /// appends.
        /// </summary>
        public string SysDataSP { private get; set; } = "" + DB.spRPTData + " ";

        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public string PublicEventPermitAttachmentTypeName_1 { get; set; } = null;
        public string PublicEventPermitAttachmentTypeName_2 { get; set; } = null;
        public bool? IsRequired_1 { get; set; } = null;
        public bool? IsRequired_2 { get; set; } = null;
        #endregion

        #region Search
        public string Search()
        {
            string sqlSearch = "";
            sqlSearch += "exec " + SysDataSP;
            sqlSearch += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID);
            sqlSearch += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            // Each filter is tested only for null, so with just EntryID_1 = 5 set the string ends
            // with ", @EntryID_1 = " followed by what valNull returns for "5".
            sqlSearch += (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true));
            sqlSearch += (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true));
            sqlSearch += (PublicEventPermitAttachmentTypeName_1 == null ? "" : ", @PublicEventPermitAttachmentTypeName_1 = " + Utils.valNull(PublicEventPermitAttachmentTypeName_1, false));
            sqlSearch += (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true));

            return sqlSearch;
        }
        #endregion

        #region Declarations UI
        #endregion
    }
    #endregion
}//Namespace
