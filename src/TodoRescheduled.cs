using System.Linq;
using ErpWeb.Services.MyCode;

using System;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbTodoRescheduled", Schema = "dbo")]
    public partial class TodoRescheduled
    {
        private static string _SysDataSP = "spApi_TodoRescheduled";

        public string _ModelName { get { return "TodoRescheduled"; } }     //Model,  for example: Employee
        public string _TableName { get { return "tbTodoRescheduled"; } }   //Database, for example: tbEmployees
        public string _SelectSQL { get { return "spApi_TodoRescheduled"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=&", "=null&").Replace("=,", "=null,").Replace("&", ""); // generates the method signature, for example: GetEmployee?Id=45
        }

        public string ToStringJson(bool withParents = true) // Method  for example: GetEmployee?Id=45
        {
            return ToStringUrlParameters(withParents).Replace("=&", "=null&").Replace("=,", "=null,").Replace("?", "").Replace("&", ",").Replace(",", ", ");
        }

        public string ToStringUrlParameters(bool withParents = false) // Method  for example: GetEmployee?Id=45
        {
            return "?" +
                 ((EntryID < 1) ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
                 ((TodoFK < 1) ? "" : (withParents) ? ("TodoFK=" + TodoTodoFK.ToStringUrlParameters(withParents) + "&") : ("TodoFK=" + TodoFK.ToString() + "&")) +
                 "NextDueDate=" + NextDueDate.ToString() + "&" +
                 ((NextDueTime < 1) ? "" : (withParents) ? ("NextDueTime=" + PickupScheduleNextDueTime.ToStringUrlParameters(withParents) + "&") : ("NextDueTime=" + NextDueTime.ToString() + "&")) +
                 ((CreatedBy == null) ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                 ((CreatedOn == null) ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                 ((UpdatedBy == null) ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                 ((UpdatedOn == null) ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                 "IsDeleted=" + IsDeleted.ToString() + "&" +
                 "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                 ((string.IsNullOrEmpty(SysRef)) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                 "";
        }

        /// <summary>
        /// Drops the question mark and every ampersand without turning empty values into null, and
        /// never includes parent rows.
        /// </summary>
        public string ToStringUrl() // Used in Post Requests. Example: PostEmployee("EntryID=45&FirstName=Smith")
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        [InverseProperty("TodoRescheduledTodoFKs")]
		[ForeignKey("TodoFK")]  //MetaData: {"IsPK":true,"IsMandatory":true,"IsFK":true,"FKTable":"tbTodo","FKColumn":"EntryID","FKPropertyName":"TodoTodoFK","FKColumnDataType":"Int"}
		public virtual Todo TodoTodoFK //MetaData: {"IsPK":true,"IsMandatory":true,"IsFK":true,"FKTable":"tbTodo","FKColumn":"EntryID","FKPropertyName":"TodoTodoFK","FKColumnDataType":"Int"}
        {
            get
            {
                if (TodoFK < 1) return null;
                // The query runs only while the cache is null; when no tbTodo row matches,
                // FirstOrDefault leaves null in the cache and the next read queries again.
                return _TodoTodoFK = _TodoTodoFK ?? DTO.Todo_X("SELECT * FROM tbTodo WHERE EntryID = " + TodoFK).FirstOrDefault();
            }
        }
        private Todo _TodoTodoFK = null; // Cache


		[ForeignKey("NextDueTime")]  //MetaData: {"IsPK":true,"IsMandatory":true,"IsFK":true,"FKTable":"tbPickupSchedule","FKColumn":"Id","FKPropertyName":"PickupScheduleNextDueTime","FKColumnDataType":"Int"}
		[InverseProperty("TodoRescheduledNextDueTimes")]
		public virtual PickupSchedule PickupScheduleNextDueTime //MetaData: {"IsPK":true,"IsMandatory":true,"IsFK":true,"FKTable":"tbPickupSchedule","FKColumn":"Id","FKPropertyName":"PickupScheduleNextDueTime","FKColumnDataType":"Int"}
        {
            get
            {
                if (NextDueTime < 1) return null;
                return _PickupScheduleNextDueTime = _PickupScheduleNextDueTime ?? DTO.PickupSchedule_X("SELECT * FROM tbPickupSchedule WHERE EntryID = " + NextDueTime).FirstOrDefault();
            }
        }
        private PickupSchedule _PickupScheduleNextDueTime = null; // Cache

        /// <summary>
        /// Builds a paging call, by default page 1 of 25 rows filtered by search; the numbers are
        /// formatted with the invariant culture so the text does not depend on the server's
        /// culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXECUTE " + _SysDataSP +
            " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchCriteria=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) +
            "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return " EXECUTE " + _SysDataSP + " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchCriteria=" + Utils.valNull(search) + ",@CurrentEntryFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " EXECUTE " + _SysDataSP + " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchCriteria=" + Utils.valNull(search) + ",@CurrentEntryFK=-" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " EXECUTE " + _SysDataSP + " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchCriteria=" + Utils.valNull(search) + ",@MoveCursorBy=-1,@CurrentEntryFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " EXECUTE " + _SysDataSP + " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchCriteria=" + Utils.valNull(search) + ",@MoveCursorBy=+1,@CurrentEntryFK=-" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime NextDueDate { get; set; }
        public int NextDueTime { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int TodoFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
