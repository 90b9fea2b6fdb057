/*
 * Represents one row of the dbo.tbAssessmentBasis table and renders it as text.
 * ToStringUrlParameters builds a query-string-like list of the fields, and ToString, ToStringJson
 * and ToStringUrl each rewrite that list with string replacements. The static methods build EXEC
 * command text for the procedure held in SysDataSP. That command passes the current user and
 * session, read through Utils.GetSessionValue, plus a filter and either paging values or a current
 * row id. ExpertiseAssessmentAssessmentBasisFKs loads the ExpertiseAssessment rows linked to this
 * row through DTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbAssessmentBasis", Schema = "dbo")]
    public partial class AssessmentBasis
    {
        private int _EntryID;
        private string _AssessmentBasisName;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;


        public string _ModelName { get { return "J000xs"; } }
        public string _TableName { get { return "J00yod"; } }
        public string _SelectSQL { get { return "J00yq0"; } }


        public override string ToString()
        {
            // Turns every "=" into ":" and removes every "&", so the pairs run together after the
            // leading "?". For example, EntryID 5 gives text starting "?EntryID:5". Replacing "}"
            // has an effect only if a field value contains a brace.
            return ToStringUrlParameters().Replace("=", ":").Replace("}", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents is passed on, but ToStringUrlParameters in this class never reads it.
            // The extra replacements escape "/DateTime(" as "\/Date(" and ")/" as ")\/", and wrap
            // any "Id:" key in double quotes.
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("}", "?").Replace("/DateTime(","\\/Date(").Replace(")/",")\\/").Replace("Id:","\"Id\":");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "?" and adds "name=value&" for each field that is set. EntryID below 1
            // is left out entirely, while an empty name or a null audit field adds a fixed text in
            // place of its pair. IsDeleted and SysRowVersion are always written, and the result
            // ends with "&" and a fixed marker. For example, EntryID 7 gives "?EntryID=7&" at the
            // start, and EntryID 0 gives just "?".
            return
                    "?"+ ((EntryID < 1)? "": "EntryID=" + EntryID + "&") +
                    ((string.IsNullOrEmpty(AssessmentBasisName))? "J00yrs" : "AssessmentBasisName=" + AssessmentBasisName + "&") +
                    ((CreatedBy == null)? "J00ysm" : "CreatedBy=" + CreatedBy + "&") +
                    ((CreatedOn == null)? "J00yt6" : "CreatedOn=" + CreatedOn + "&") +
                    ((UpdatedBy == null)? "J00ytp" : "UpdatedBy=" + UpdatedBy + "&") +
                    ((UpdatedOn == null)? "J00yu3" : "UpdatedOn=" + UpdatedOn + "&") +
                    "J00yue"+IsDeleted +
                    "J00yur"+SysRowVersion +
                    "&J00x66";  
        }

        public string ToStringUrl()
        {
            // Removes every "?", the end marker and every "&", leaving run-together pairs such as
            // "EntryID=7AssessmentBasisName=...".
            return ToStringUrlParameters().Replace("?", "").Replace("J00x66", "").Replace("&", "");
        }




        // Remote relationship
        public virtual async Task<ICollection<ExpertiseAssessment>> ExpertiseAssessmentAssessmentBasisFKs(string sqlFilter = "")
        {
            // EntryID and then sqlFilter are appended unchanged to a fixed prefix. Any filter text
            // must therefore already read correctly when placed straight after the id.
            return await DTO.ExpertiseAssessment("J00yvk" + EntryID + sqlFilter);
        }

        /// <summary>
        /// Shared by every instance and by all the static command builders. The public setter
        /// changes the procedure for every later call, while reading it is private to this class.
        /// </summary>
        private static string _SysDataSP = "J00yvy";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // All values are concatenated directly into the command text. The user id is used as
            // returned, the session id goes through Utils.SingleQuotesExceptNull and search goes
            // through Utils.valNull. Page numbers use the invariant culture. For example, ALL("",
            // 2, 25) ends with "@PageNo=2,@PageSize=25".
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                    "@RecordFilter=" + Utils.valNull(search) + "," +
                    "@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)+","+
                    "@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowFirst(int id, string search = "")
        {
            // Takes the same user, session and filter parameters as ALL, but passes id as
            // @CurrentID in invariant form instead of paging values.
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowLast(int id, string search = "")
        {
            // Builds the same parameter list as RowFirst, with id as @CurrentID.
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Plain wrappers over the backing fields. The text builders treat an EntryID below 1 as
        /// having no id.
        /// </summary>
        public string AssessmentBasisName { get { return _AssessmentBasisName; } set { _AssessmentBasisName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
