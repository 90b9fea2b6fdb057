/*
 * Maps one row of tbPayGradeEntitlementUtilised, an amount of a pay grade entitlement used by an
 * employee on a date, and builds text from it. Three serializers share one core,
 * ToStringUrlParameters, which the others post-process by character replacement. Parent getters
 * load the related entitlement, employee and posting chart on first access and keep them in
 * private fields. Static routine builders return exec strings for a stored procedure whose name
 * starts with SysDataSP, so SysDataSP must be assigned before they run; if it is null, the text
 * simply starts with the routine suffix.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.Web.Configuration;

//*******************************************Columns***********************************************//
//EntryID uniqueidentifier no  
//PayGradeEntitlementFK int no  
//EmployeeFK int no  
//AmountUtilised money no  
//DateUtilised date no  
//PostingChartFK int yes  
//Notes nvarchar max yes  
//CreatedBy int yes  
//CreatedOn datetime yes  
//UpdatedBy int yes  
//UpdatedOn datetime yes  
//IsDeleted bit no  
//SysRowVersion timestamp no  
//SysRef bigint no  
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tbPayGradeEntitlementUtilised", Schema = "dbo")]
    public partial class PayGradeEntitlementUtilised
    {
        //*******************************************table***********************************************//
        private static string modelName = "PayGradeEntitlementUtilised";

        public string _ModelName { get { return "PayGradeEntitlementUtilised"; } }
        public string _TableName { get { return "tbPayGradeEntitlementUtilised"; } }
        /// <summary>
        /// The text ends at WHERE, so callers must append a condition before running it.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT * FROM tbPayGradeEntitlementUtilised WHERE  "; } }

//*******************************************Properties***********************************************//

        public int EntryID { get; set; }
        public int PayGradeEntitlementFK { get; set; }
        public int EmployeeFK { get; set; }
        /// <summary>
        /// A value of zero is left out of the serialized output, the same as if it were unset.
        /// </summary>
        public decimal AmountUtilised { get; set; }
        /// <summary>
        /// Not nullable, so it is always serialized, even when it holds DateTime.MinValue.
        /// </summary>
        public DateTime DateUtilised { get; set; }
        /// <summary>
        /// Nullable, unlike the other two keys: no value means no posting chart parent, and the
        /// getter skips the query.
        /// </summary>
        public int? PostingChartFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// These are caches for the parent getters below, each filled on the first successful
        /// lookup and reused for the life of the instance.
        /// </summary>
        private PayGradeEntitlement payGradeEntitlementPayGradeEntitlementFK;
        private Employee employeeEmployeeFK;
        private PostingChart postingChartPostingChartFK;

//*******************************************Methods***********************************************//

        public override string ToString()
        {
            // Single quotes replace double quotes, and every comma is removed, including commas
            // inside Notes or a formatted date. Only True is lowered here, while ToStringJson also
            // lowers False.
            return ToStringUrlParameters().Replace("\"", "'").Replace("True", "true").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are nested by default. Double quotes become single first, so the \" produced
            // from &quot; is kept as an escaped double quote in the result.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("True", "true").Replace("False", "false").Replace("&quot;","\\\"").Replace("<br>", "&lt;br&gt;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written only when set: ids below 1, a zero amount, empty nullables and
            // empty strings are skipped. DateUtilised, IsDeleted and SysRowVersion are always
            // written. Every pair ends in a comma, the last included. With withParents true, a key
            // id is swapped for the parent's own output under a combined name. For example,
            // EntryID 0, PayGradeEntitlementFK 3 and EmployeeFK 7 without parents give
            // {"PayGradeEntitlementFK": "3","EmployeeFK": "7","DateUtilised": "…",… . Dates use
            // the current culture's format.
            return "{" + (EntryID >= 1 ? "\"EntryID\": \"" + EntryID.ToString() + "\"," : "") +
                                        (PayGradeEntitlementFK < 1 ? "" : withParents ? "\"PayGradeEntitlementPayGradeEntitlementFK\":" + PayGradeEntitlementPayGradeEntitlementFK.ToStringUrlParameters(withParents) + "," : "\"PayGradeEntitlementFK\": \"" + PayGradeEntitlementFK.ToString() + "\",") +
                                        (EmployeeFK < 1 ? "" : withParents ? "\"EmployeeEmployeeFK\":" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "," : "\"EmployeeFK\": \"" + EmployeeFK.ToString() + "\",") +
                                        (AmountUtilised == 0 ? "" : "\"AmountUtilised\": \"" + AmountUtilised.ToString() + "\",") +
                                        "\"DateUtilised\": \"" + DateUtilised.ToString() + "\"," +
                                        (!PostingChartFK.HasValue ? "" : withParents ? "\"PostingChartPostingChartFK\":" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "," : "\"PostingChartFK\": \"" + PostingChartFK.ToString() + "\",") +
                                        (string.IsNullOrEmpty(Notes) ? "" :"\"Notes\": \"" + Notes + "\",") +
                                        (!CreatedBy.HasValue ? "" :"\"CreatedBy\": \"" + CreatedBy.ToString() + "\",") +
                                        (!CreatedOn.HasValue ? "" :"\"CreatedOn\": \"" + CreatedOn.ToString() + "\",") +
                                        (!UpdatedBy.HasValue ? "" :"\"UpdatedBy\": \"" + UpdatedBy.ToString() + "\",") +
                                        (!UpdatedOn.HasValue ? "" :"\"UpdatedOn\": \"" + UpdatedOn.ToString() + "\",") +
                                        "\"IsDeleted\": \"" + IsDeleted.ToString() + "\"," +
                                        "\"SysRowVersion\": \"" + SysRowVersion.ToString() + "\"," +
                                        (string.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\": \"" + SysRef + "\",") +
                                      "}";
        }

        public string ToStringUrl()
        {
            // Removing braces and double quotes leaves flat pairs such as EntryID: 5,EmployeeFK:
            // 7, with the commas kept.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

//*******************************************Parents***********************************************//

        [ForeignKey("PayGradeEntitlementFK"), InverseProperty("PayGradeEntitlementUtilisedPayGradeEntitlementFKs")]
        public virtual PayGradeEntitlement PayGradeEntitlementPayGradeEntitlementFK
        {
            get
            {
                // Ids below 1 return null with no query. Otherwise the first row found is stored.
                // A null result is not stored, because ?? assigns only a non-null value, so a
                // missing parent is queried again on every access.
                if (PayGradeEntitlementFK < 1)
                    return null;
                else
                    return payGradeEntitlementPayGradeEntitlementFK ?? (payGradeEntitlementPayGradeEntitlementFK = DTO.PayGradeEntitlement_X("SELECT * FROM tbPayGradeEntitlement WHERE EntryID in (" + PayGradeEntitlementFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("EmployeeFK"), InverseProperty("PayGradeEntitlementUtilisedEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // Same pattern as the entitlement getter: no query for ids below 1, and one query
                // per instance once a row is found.
                if (EmployeeFK < 1)
                    return null;
                else
                    return employeeEmployeeFK ?? (employeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID in (" + EmployeeFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("PostingChartFK"), InverseProperty("PayGradeEntitlementUtilisedPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // This is keyed on HasValue rather than a lower bound, so a stored 0 or a negative
                // id would still be queried.
                if (!PostingChartFK.HasValue)
                    return null;
                else
                    return postingChartPostingChartFK ?? (postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID in (" + PostingChartFK.ToString()).FirstOrDefault());
            }
        }

//*******************************************Routines***********************************************//

/** 1 **/

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            { return "exec " + SysDataSP + "_DevEx_System_Routines 'PayGradeEntitlementUtilised_All', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }



        //*******************************************Extra***********************************************//

        public static string RowFirst(int id, string search = "")
            { return "exec " + SysDataSP + "_DevEx_System_Routines 'PayGradeEntitlementUtilised_Row', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// The arguments go in the same order as in RowFirst: the session user id, the quoted
        /// session id (each with -1 as the fallback), search through Utils.valNull, then id
        /// formatted with the invariant culture. Only the routine name differs. For id 12 the text
        /// ends in , 12.
        /// </summary>
        public static string RowLast(int id, string search = "")
            { return "exec " + SysDataSP + "_DevEx_System_Routines 'PayGradeEntitlementUtilised_Row_Last', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same argument layout; only the routine name passed first differs.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
            { return "exec " + SysDataSP + "_DevEx_System_Routines 'PayGradeEntitlementUtilised_Row_Previous', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same argument layout as the other row builders; it is chosen by the Row_Next routine
        /// name.
        /// </summary>
        public static string RowNext(int id, string search = "")
            { return "exec " + SysDataSP + "_DevEx_System_Routines 'PayGradeEntitlementUtilised_Row_Next', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
