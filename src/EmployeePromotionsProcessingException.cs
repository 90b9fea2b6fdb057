namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using Newtonsoft.Json; //Manage Json Requests
    using ErpWeb.Services.MyCode;

    [Table("tbEmployeePromotionsProcessingException", Schema = "dbo")]
    public partial class EmployeePromotionsProcessingException
    {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            public const string EmployeePromotionsFK = "EmployeePromotionsFK";
            public const string ExceptionTypeFK = "ExceptionTypeFK";
            public const string DateRaised = "DateRaised";
            public const string DateResolved = "DateResolved";
            public const string ExceptionNotes = "ExceptionNotes";
            public const string ResolutionNotes = "ResolutionNotes";
        }
        private EmployeePromotions _employeePromotionsEmployeePromotionsFK;
        private ExceptionType _exceptionTypeExceptionTypeFK;

        public EmployeePromotionsProcessingException()
        { }

        public string _ModelName { get { return "EmployeePromotionsProcessingException"; } }
        public string _TableName { get { return "tbEmployeePromotionsProcessingExceptions"; } }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbEmployeePromotionsProcessingExceptions ";
            }
        }
                    
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&quot;", "\"").Replace("<CurlyL>", "{").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("<CurlyL>", "{").Replace("&#39;", "'").Replace("<At>", "@").Replace("<br/>", Environment.NewLine);
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                "EntryID:" + ((EntryID < 1) ? "null" : EntryID.ToString() + "") + "," +
                ((EmployeePromotionsFK < 1) ? "" : (withParents) ? "EmployeePromotionsFK:" + EmployeePromotionsEmployeePromotionsFK.ToStringUrlParameters(withParents) + "," : "EmployeePromotionsFK:" + EmployeePromotionsFK.ToString() + ",") +
                ((ExceptionTypeFK < 1) ? "" : (withParents) ? "ExceptionTypeFK:" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "," : "ExceptionTypeFK:" + ExceptionTypeFK.ToString() + ",") +
                "DateRaised: '" + DateRaised + "'," +
                "DateResolved: " + ((DateResolved == null) ? "null" : "'" + DateResolved + "'") + "," +
                "ExceptionNotes: " + ((string.IsNullOrEmpty(ExceptionNotes)) ? "null" : "'" + ExceptionNotes + "'") + "," +
                "ResolutionNotes: " + ((string.IsNullOrEmpty(ResolutionNotes)) ? "null" : "'" + ResolutionNotes + "'") + "," +
                "CreatedBy: " + ((CreatedBy==null) ? "null" : CreatedBy.ToString()  + "") + "," +
                "CreatedOn: " + ((CreatedOn==null)?"null" : "'" + CreatedOn.ToString() + "'" )+ "," +
                "UpdatedBy: " + ((UpdatedBy==null)?"null":UpdatedBy.ToString()  + "") + "," +
                "UpdatedOn: " + ((UpdatedOn==null)?"null" : "'" + UpdatedOn.ToString() + "'" )+ "," +
                "IsDeleted: " + IsDeleted + "," +
                "SysRowVersion: " + SysRowVersion + "," +
                "SysRef: " + ((string.IsNullOrEmpty(SysRef)) ? "null" : "'" + SysRef + "'") + "" +
                "}";
        }

        public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", ""); }

        [ForeignKey("EmployeePromotionsFK")]
        [InverseProperty("EmployeePromotionsProcessingExceptionEmployeePromotionsFKs")]
        public virtual EmployeePromotions EmployeePromotionsEmployeePromotionsFK { //EmployeePromotionsFK
            get
            {
                    return (EmployeePromotionsFK == null || EmployeePromotionsFK < 1) ? null : _employeePromotionsEmployeePromotionsFK ?? (_employeePromotionsEmployeePromotionsFK = DTO.EmployeePromotions_X("SELECT * FROM tbEmployeePromotions WHERE EntryID = " + EmployeePromotionsFK.ToString()).FirstOrDefault());
                }
            }

        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("EmployeePromotionsProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK { //ExceptionTypeFK
            get
            {
                    return (ExceptionTypeFK < 1) ? null : _exceptionTypeExceptionTypeFK ?? (_exceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault());
                }
            }



        static string sysData_SP = "EmployeePromotionsProcessingException_SYSData";
        public static string SysDataSP { set { sysData_SP = value; } private get { return sysData_SP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @pagingDescriptor=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @first=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @next=" + id.ToString(CultureInfo.InvariantCulture);
        }
                            
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime DateRaised { get; set; }
        public DateTime? DateResolved { get; set; }
        public int? EmployeePromotionsFK { get; set; }
        public int EntryID { get; set; }
        public string ExceptionNotes { get; set; }
        public int ExceptionTypeFK { get; set; }
        public bool IsDeleted { get; set; }
        public string ResolutionNotes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeePromotionsProcessingException_Search
    {
        public EmployeePromotionsProcessingException_Search() { }

        string sysData_SP = "EmployeePromotionsProcessingException_SYSData";
        public string SysDataSP { set { sysData_SP = value; } private get { return sysData_SP; } }
        #if REPEAT // built in EmployeePromotionsProcessingException_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString() , true) : "" ) +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString() , true) : "" ) +
                (EmployeePromotionsFK_1.HasValue ? ", @EmployeePromotionsFK_1 = " + Utils.valNull(EmployeePromotionsFK_1.ToString() , true) : "" ) +
                (EmployeePromotionsFK_2.HasValue ? ", @EmployeePromotionsFK_2 = " + Utils.valNull(EmployeePromotionsFK_2.ToString() , true) : "" ) +
                (ExceptionTypeFK_1.HasValue ? ", @ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString() , true) : "" ) +
                (ExceptionTypeFK_2.HasValue ? ", @ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString() , true) : "" ) +
                (DateRaised_1.HasValue ? ", @DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1) ) : "" ) +
                (DateRaised_2.HasValue ? ", @DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2) ) : "" ) +
                (DateResolved_1.HasValue ? ", @DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1) ) : "" ) +
                (DateResolved_2.HasValue ? ", @DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2) ) : "" ) +
                (ExceptionNotes_1 != null ? ", @ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1 , false) : "" ) +
                (ResolutionNotes_1 != null ? ", @ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1 , false) : "" );
        }
        #endif
    }
}
