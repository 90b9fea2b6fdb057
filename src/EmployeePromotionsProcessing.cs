/*
 * Maps one processing step of an employee promotion to a table row and builds the SQL text that
 * reads such rows. The static methods return exec strings for the paging and row-navigation
 * procedures. They all share the static SysDataSP prefix and the current session's user and
 * session ids. Instances render themselves through ToStringUrlParameters, whose output the other
 * ToString variants post-process. Three navigation properties lazily load the referenced
 * promotion, action and employee through DTO the first time they are read.
 */
using System.Linq;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeePromotionsProcessing", Schema = "dbo")]
    public class EmployeePromotionsProcessing
    {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            /// <summary>
            /// Each constant equals the name of its property, so renaming a property means updating
            /// the matching constant too.
            /// </summary>
            public const string EmployeePromotionsFK = "EmployeePromotionsFK";
            public const string EmployeePromotionsProcessingActionFK = "EmployeePromotionsProcessingActionFK";
            public const string ActionBy = "ActionBy";
            public const string DateStarted = "DateStarted";
            public const string DateCompleted = "DateCompleted";
            public const string Notes = "Notes";
        }
        public EmployeePromotionsProcessing()
        {
        }

        /// <summary>
        /// A value below 1 counts as no row, and ToStringUrlParameters then writes EntryID=null.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// For this key and the next two, a value below 1 means no link. The matching navigation
        /// property returns null without querying, and the key is left out of the parameter
        /// strings.
        /// </summary>
        public int EmployeePromotionsFK { get; set; }
        public int EmployeePromotionsProcessingActionFK { get; set; }
        public int ActionBy { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Static, so one assignment changes the prefix for every instance and for every call to
        /// ALL and the Row methods.
        /// </summary>
        static string _SysDataSP = "System.dbo.SP_";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _ModelName { get { return "EmployeePromotionsProcessing"; } }
        public string _TableName { get { return "Employee.tbEmployeePromotionsProcessing"; } }
        /// <summary>
        /// WHERE 1 = 1 lets conditions be appended, each starting with AND.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM Employee.tbEmployeePromotionsProcessing X WHERE 1 = 1 ";  } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // pageNo and pageSize are formatted with the invariant culture, so the digits do not
            // depend on the thread's culture. search goes through Utils.valNull with its default
            // flag.
            return "exec " + SysDataSP + "EmployeePromotionsProcessing_ALL   @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
             ",@Search = " + Utils.valNull(search) +
             ",@PageNo = " + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture) +
             ",@PageSize = " + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "EmployeePromotionsProcessing_Row  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
             ",@Search = " + Utils.valNull(search) +
             ",@EntryID = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "EmployeePromotionsProcessing_Row @Last = 1 ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
             ",@Search = " + Utils.valNull(search) +
             ",@EntryID = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "EmployeePromotionsProcessing_Row @Previous = 1 ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
             ",@Search = " + Utils.valNull(search) +
             ",@EntryID = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "EmployeePromotionsProcessing_Row @Next = 1 ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
             ",@Search = " + Utils.valNull(search) +
             ",@EntryID = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            // Removes every literal null marker, so unset fields appear as empty values:
            // DateCompleted=null becomes DateCompleted=.
            return ToStringUrlParameters().Replace("%2C", ",").Replace("%2F", "/").Replace("null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each set key is replaced by its parent's own
            // parameter text in braces. That reads the parent from the database and can recurse
            // through the parent's keys. After the other sequences are decoded, "+" becomes %2B.
            return ToStringUrlParameters(withParents).Replace("%2C", ",").Replace("%2F", "/").Replace("%3A", ":").Replace("%20", " ").Replace("+", "%2B");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Null fields and empty strings render as the bare word null, and other values appear
            // inside double quotes. DateTime and bool use their default ToString, so dates follow
            // the current culture and IsDeleted reads True or False. For example, EntryID 0 with
            // EmployeePromotionsFK 5 and no parents starts ?EntryID=null&EmployeePromotionsFK="5".
            return 
                "?EntryID=" + (EntryID < 1 ? "null" : "\"" + EntryID + "\"") +
                (EmployeePromotionsFK < 1 ? "" : (withParents ? "&EmployeePromotionsFK={ "+ EmployeePromotionsEmployeePromotionsFK.ToStringUrlParameters(withParents) +" }" : "&EmployeePromotionsFK=\"" + EmployeePromotionsFK + "\"")) +
                (EmployeePromotionsProcessingActionFK < 1 ? "" : (withParents ? "&EmployeePromotionsProcessingActionFK={ "+ EmployeePromotionsProcessingActionEmployeePromotionsProcessingActionFK.ToStringUrlParameters(withParents) +" }" : "&EmployeePromotionsProcessingActionFK=\"" + EmployeePromotionsProcessingActionFK + "\"")) +
                (ActionBy < 1 ? "" : (withParents ? "&ActionBy={ "+ EmployeeActionBy.ToStringUrlParameters(withParents) +" }" : "&ActionBy=\"" + ActionBy + "\"")) +
                "&DateStarted=" + "\"" + DateStarted + "\"" +
                "&DateCompleted=" + (DateCompleted == null ? "null" : "\"" + DateCompleted + "\"") +
                "&Notes=" + (string.IsNullOrEmpty(Notes) ? "null" : "\"" + Notes + "\"") +
                "&CreatedBy=" + (CreatedBy == null ? "null" : "\"" + CreatedBy + "\"") +
                "&CreatedOn=" + (CreatedOn == null ? "null" : "\"" + CreatedOn + "\"") +
                "&UpdatedBy=" + (UpdatedBy == null ? "null" : "\"" + UpdatedBy + "\"") +
                "&UpdatedOn=" + (UpdatedOn == null ? "null" : "\"" + UpdatedOn + "\"") +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + "\"" + SysRowVersion + "\"" +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") +
                "";
        }

        public string ToStringUrl()
        {
            // Passes false so no parents are loaded, then removes every ? and every double quote,
            // giving EntryID=7&EmployeePromotionsFK=5&… for a saved row.
            return ToStringUrlParameters(false).Replace("?", "").Replace("\"", "");
        }


        //FOREIGN KEYS

        EmployeePromotions _EmployeePromotionsEmployeePromotionsFK;
        [ForeignKey("EmployeePromotionsFK")]
        [InverseProperty("EmployeePromotionsProcessingEmployeePromotionsFKs")]
        public virtual EmployeePromotions EmployeePromotionsEmployeePromotionsFK
        {
            get {
                // A key below 1 returns null without a query. Otherwise the first row found is
                // cached in the backing field and reused. If no row matches, FirstOrDefault leaves
                // the cache null, so the next read queries again.
                return EmployeePromotionsFK < 1 ? null : _EmployeePromotionsEmployeePromotionsFK ?? (_EmployeePromotionsEmployeePromotionsFK = DTO.EmployeePromotions_X("SELECT * FROM tbEmployeePromotions WHERE EntryID=" + EmployeePromotionsFK).FirstOrDefault());
            }
        }

        EmployeePromotionsProcessingAction _EmployeePromotionsProcessingActionEmployeePromotionsProcessingActionFK;
        [ForeignKey("EmployeePromotionsProcessingActionFK")]
        [InverseProperty("EmployeePromotionsProcessingEmployeePromotionsProcessingActionFKs")]
        public virtual EmployeePromotionsProcessingAction EmployeePromotionsProcessingActionEmployeePromotionsProcessingActionFK
        {
            get {
                // Same load-once pattern, reading tbEmployeePromotionsProcessingAction by
                // EmployeePromotionsProcessingActionFK.
                return EmployeePromotionsProcessingActionFK < 1 ? null : _EmployeePromotionsProcessingActionEmployeePromotionsProcessingActionFK ?? (_EmployeePromotionsProcessingActionEmployeePromotionsProcessingActionFK = DTO.EmployeePromotionsProcessingAction_X("SELECT * FROM tbEmployeePromotionsProcessingAction WHERE EntryID=" + EmployeePromotionsProcessingActionFK).FirstOrDefault());
            }
        }

        Employee _EmployeeActionBy;
        [ForeignKey("ActionBy")]
        [InverseProperty("EmployeePromotionsProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get {
                // Same pattern again, loading the tbEmployee row whose EntryID equals ActionBy.
                return ActionBy < 1 ? null : _EmployeeActionBy ?? (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy).FirstOrDefault());
            }
        }
    }
}
