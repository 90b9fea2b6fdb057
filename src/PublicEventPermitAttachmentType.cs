/*
 * Models one row of tbPublicEventPermitAttachmentType and builds the text that other code sends to
 * the database for it. The ToString family all start from ToStringUrlParameters and rewrite its
 * single-quoted output for JSON or URL use. The static ALL and Row* helpers share the static
 * SysDataSP and the current session's user and session ID, and only return exec strings for the
 * caller to run. The query method is the one member that calls out, through DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    [Table("tbPublicEventPermitAttachmentType", Schema = "dbo")]
    public class PublicEventPermitAttachmentType
    {
        #region Declarations
        /// <summary>
        /// An EntryID below 1 counts as unset and is written as null by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public string PublicEventPermitAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        
        /// <summary>
        /// _TableName feeds the query method below, so it must stay in step with the Table
        /// attribute.
        /// </summary>
        public string _ModelName { get { return "PublicEventPermitAttachmentType"; } }
        public string _TableName { get { return "tbPublicEventPermitAttachmentType"; } }
        public string _SelectSQL { get { return "EntryID, PublicEventPermitAttachmentTypeName, IsRequired"; } }

        #endregion

        #region Constructor
        public PublicEventPermitAttachmentType() { }
        #endregion

        #region ToString

        /// <summary>
        /// Turns single quotes into double quotes and collapses quoted nulls; with EntryID 5 and no
        /// name the text begins {EntryID: "5",\nPublicEventPermitAttachmentTypeName:null, and keys
        /// stay unquoted.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "\"").Replace(": \"null\"", ":null").Replace("//\"/Date", "");
        }

        /// <summary>
        /// Same rewrites as ToString, then strips any double quote next to [ or ], which turns
        /// quoted bracketed values into bare arrays.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "\"").Replace(": \"null\"", ":null")
                .Replace("}]\"", "}]")
                .Replace("\"[", "[").Replace("]\"", "]");
        }

        /// <summary>
        /// Base format for the other ToString methods: each field is written as Key: 'value' with
        /// ,\n between entries and none after SysRowVersion. Unset values become the text 'null' so
        /// callers can rewrite them. Bools print as True or False and dates use the current
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                   "EntryID: " + ((EntryID < (1)) ? "'null'" + ",\n" : "'" + EntryID.ToString() + "'" + ",\n") +
                   "PublicEventPermitAttachmentTypeName: " + (string.IsNullOrEmpty(PublicEventPermitAttachmentTypeName) ? "'null'" + ",\n" : "'" + PublicEventPermitAttachmentTypeName + "'" + ",\n") +
                   "IsRequired: '" + IsRequired.ToString() + "'" + ",\n" +
                   "CreatedBy: " + (CreatedBy == null ? "'null'" + ",\n" : "'" + CreatedBy.ToString() + "'" + ",\n") +
                   "CreatedOn: " + (CreatedOn == null ? "'null'" + ",\n" : "'" + CreatedOn.ToString() + "'" + ",\n") +
                   "UpdatedBy: " + (UpdatedBy == null ? "'null'" + ",\n" : "'" + UpdatedBy.ToString() + "'" + ",\n") +
                   "UpdatedOn: " + (UpdatedOn == null ? "'null'" + ",\n" : "'" + UpdatedOn.ToString() + "'" + ",\n") +
                   "IsDeleted: '" + IsDeleted.ToString() + "'" + ",\n" +
                   "SysRowVersion: '" + SysRowVersion.ToString() + "'" + "\n" +
                "}";
        }

        /// <summary>
        /// Drops braces and line breaks but keeps quotes and commas, giving one line such as
        /// EntryID: '5',PublicEventPermitAttachmentTypeName: 'Permit',IsRequired: 'False',...
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("\n", "").Replace("}", "");
        }
        #endregion

        #region Query
        /// <summary>
        /// Runs select * on this type's own table with sqlFilter appended after a space, so the
        /// caller supplies any WHERE or ORDER BY text in full. Rows come back from
        /// DTO.PublicEventPermitAttachment as PublicEventPermitAttachment objects.
        /// </summary>
        public virtual async Task<ICollection<PublicEventPermitAttachment>> PublicEventPermitAttachmentAttachmentTypes(string sqlFilter = "")
        {
            ICollection<PublicEventPermitAttachment> dbResults = await DTO.PublicEventPermitAttachment("select * from " + _TableName + " " + sqlFilter);
            return dbResults;
        }
        #endregion

        #region Stored Procedures
        /// <summary>
        /// Static and shared by ALL and every Row* helper; only this class can read it, so
        /// assigning it changes all later commands for every caller.
        /// </summary>
        public static string SysDataSP { private get; set; } = "" + DB.spRPTData + " ";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sqlSearch = "";
            sqlSearch += "exec " + SysDataSP;
            sqlSearch += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID);
            sqlSearch += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            sqlSearch += ", @Search=" + Utils.valNull(search);
            sqlSearch += ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture);
            sqlSearch += ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sqlSearch;
        }

        public static string RowFirst(int id, string search = "")
        {
            string sqlS = "";
            sqlS += "exec " + SysDataSP;
            sqlS += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID);
            sqlS += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            sqlS += ", @Search=" + Utils.valNull(search);
            sqlS += ", @FirstRecord=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sqlS;
        }

        public static string RowLast(int id, string search = "")
        {
            string sqlS = "";
            sqlS += "exec " + SysDataSP;
            sqlS += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID);
            sqlS += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            sqlS += ", @Search=" + Utils.valNull(search);
            sqlS += ", @LastRecord=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sqlS;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string sqlS = "";
            sqlS += "exec " + SysDataSP;
            sqlS += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID);
            sqlS += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            sqlS += ", @Search=" + Utils.valNull(search);
            sqlS += ", @PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sqlS;
        }

        public static string RowNext(int id, string search = "")
        {
            string sqlS = "";
            sqlS += "exec " + SysDataSP;
            sqlS += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID);
            sqlS += ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            sqlS += ", @Search=" + Utils.valNull(search);
            sqlS += ", @NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sqlS;
        }
        #endregion

    }
}
