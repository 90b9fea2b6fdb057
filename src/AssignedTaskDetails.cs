using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    #if REPEAT // built in AssignedTaskDetails.Mapped.cs
    [Table("tbAssignedTaskDetails", Schema = "dbo")]
    #endif
    public partial class AssignedTaskDetails {
        /// <summary>
        /// The rows of tbAssignedTaskDetails that meet sqlFilter (conditions starting with AND), as the table T0 that a caller
        /// can go on to filter with WHERE T0.column ...
        /// </summary>
        public static string SELECTSQL(string sqlFilter = "")
        {
            return "SELECT T0.* FROM (SELECT * FROM tbAssignedTaskDetails WHERE 1=1 " + sqlFilter + ") T0";
        }
        #region model methods
        public override String ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\"", "'").Replace("!", "\\\"").Replace("#", "");
        }

        #if REPEAT // built in AssignedTaskDetails.Mapped.cs
        public String ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("!", "\\\"").Replace("%2", "\"").Replace("^","&").Replace("HTTPS", "https://");
        }
        #endif

        #if REPEAT // built in AssignedTaskDetails.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "JSON()" + " " + "{" + "\r\n"
               + (EntryID < 1 ? "EntryID:null" + "\r\n" : "EntryID:" + EntryID.ToString() + "\r\n")
               + (AssignedTaskFK < 1 ? "" : withParents ? "AssignedTask:{" + AssignedTaskAssignedTaskFK.ToStringUrlParameters(withParents) + "}" : "AssignedTaskFK:" + AssignedTaskFK.ToString() + "\r\n")
               + (TaskStep < 1 ? "TaskStep:null" + "\r\n" : "TaskStep:" + TaskStep.ToString() + "\r\n")
               + (String.IsNullOrEmpty(TaskDetails) ? "TaskDetails:null" + "\r\n" : "TaskDetails:" + TaskDetails + "\r\n")
               + (!CreatedBy.HasValue ? "CreatedBy:null" + "\r\n" : "CreatedBy:" + CreatedBy.ToString() + "\r\n")
               + (!CreatedOn.HasValue ? "CreatedOn:TODAY()" + "\r\n" : "CreatedOn:" + CreatedOn.ToString() + "\r\n")
               + (!UpdatedBy.HasValue ? "UpdatedBy:null" + "\r\n" : "UpdatedBy:" + UpdatedBy.ToString() + "\r\n")
               + (!UpdatedOn.HasValue ? "UpdatedOn:TODAY()" + "\r\n" : "UpdatedOn:" + UpdatedOn.ToString() + "\r\n")
               + "DeletedYN:" + IsDeleted.ToString() + "\r\n" + "SysRowVersion:" + SysRowVersion.ToString() + "\r\n"
               + (String.IsNullOrEmpty(SysRef) ? "SysRef:null" + "\r\n" : "SysRef:" + SysRef + "\r\n")
               + (!DurationMinutesTakenToComplete.HasValue ? "DurationMinutesTakenToComplete:null" + "\r\n" : "DurationMinutesTakenToComplete:" + DurationMinutesTakenToComplete.ToString() + "\r\n")
               + "}" + "#";
        }
        #endif

        public String ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("#", "").Replace("}", "").Replace("\"", "");
        }
        #endregion


        #region foreign models
        private AssignedTask _AssignedTaskAssignedTaskFK;

        #if REPEAT // built in AssignedTaskDetails.Mapped.cs
        [ForeignKey(nameof(AssignedTaskFK))]
        [InverseProperty("AssignedTaskDetailsAssignedTaskFKs")]
        public virtual AssignedTask AssignedTaskAssignedTaskFK { get { return AssignedTaskFK < 1 ? null : _AssignedTaskAssignedTaskFK ?? (_AssignedTaskAssignedTaskFK = DTO.AssignedTask_X("SELECT * FROM tbAssignedTask WHERE EntryID = " + AssignedTaskFK.ToString()).FirstOrDefault()); } }
        #endif
        #endregion

        #region meta fields
        #if REPEAT // built in AssignedTaskDetails.Mapped.cs
        public string _ModelName { get { return ("AssignedTaskDetails"); } }
        public string _TableName { get { return ("tbAssignedTaskDetails"); } }
        public string _SelectSQL { get { return "SELECT_AssignedTaskDetails_SystemData @UserEntryID={4}, @SessionID={5}, @Search={2}, @RecordFirstID=NULL, @RecordLastID=NULL, @RecordAroundID=0, @RecordPreviousID=NULL, @RecordNextID=NULL, @PageNo={0}, @PageSize={1}"; } }
        #endif
        #endregion

        #region DTO methods
        #region SQL
        static private String sysDataSP = "SELECT_AssignedTaskDetails_SystemData";
        #if REPEAT // built in AssignedTaskDetails.Mapped.cs
        static public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in AssignedTaskDetails.Mapped.cs
        static public String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC" + " " + AssignedTaskDetails.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@PageNo=" + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + "@PageSize=" + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public String RowFirst(int id, String search = "")
        {
            return "EXEC" + " " + AssignedTaskDetails.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordFirstID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public String RowLast(int id, String search = "")
        {
            return "EXEC" + " " + AssignedTaskDetails.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordLastID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public String RowPrevious(int id, String search = "")
        {
            return "EXEC" + " " + AssignedTaskDetails.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordPreviousID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public String RowNext(int id, String search = "")
        {
            return "EXEC" + " " + AssignedTaskDetails.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordNextID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
        #endregion
        public string Priority { get; set; }
    }

}
