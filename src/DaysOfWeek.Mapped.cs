using System;
using System.ComponentModel.DataAnnotations;  
using System.ComponentModel.DataAnnotations.Schema;  
using System.Web.Mvc;
using Newtonsoft.Json;  
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
   {
      [Table("tbDaysOfWeek", Schema="dbo")]
      public partial class DaysOfWeek
         {
            /// <summary>
            /// Id
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "Id")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            [Key]
            [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
            public int EntryID { get; set; }
             
            /// <summary>
            /// Days Of Week Name
            //
            // [DB Type=nvarchar(20)]
            /// </summary> 
            [Display(Name = "Days Of Week Name"), MaxLength(20), Required]
            public string DaysOfWeekName { get; set; } 
            /// <summary>
            /// Created By
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "Created By")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? CreatedBy { get; set; } 
            /// <summary>
            /// Created On
            //
            // [DB Type=smalldatetime]
            /// </summary> 
            [DataType(DataType.Date), Display(Name = "Created On")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? CreatedOn { get; set; } 
            /// <summary>
            /// Updated By
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "Updated By")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? UpdatedBy { get; set; } 
            /// <summary>
            /// Updated On
            //
            // [DB Type=smalldatetime]
            /// </summary> 
            [DataType(DataType.Date), Display(Name = "Updated On")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? UpdatedOn { get; set; } 
            /// <summary>
            /// Deleted?
            //
            // [DB Type=bit]
            /// </summary> 
            [Display(Name = "Deleted?"), Required]
            public bool IsDeleted { get; set; } 
            /// <summary>
            /// Sys Row Version
            //
            // [DB Type=timestamp]
            /// </summary> 
            [HiddenInput]
            [Display(Name = "Sys Row Version")]
            public long SysRowVersion { get; set; } 

         public string _ModelName
            {
               get
                  {
                     return "DaysOfWeek";
                  }
            }
         public string _TableName
            {
               get
                  {
                     return "dbo.tbDaysOfWeek";
                  }
            }
         public string _SelectSQL
            {
               get
                  {
                     return "EntryID,DaysOfWeekName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion";
                  }
            }
         #if REPEAT // built in DaysOfWeek.cs
         public override string ToString()
            {
               return ToStringUrlParameters().Replace("'", "''").Replace("&", "%26").Replace(", ", "");
            }
         public string ToStringJson(bool withParents = true)
            {
               return ToStringUrlParameters(withParents).Replace("'", "''").Replace("&", "%26").Replace("Infinity", "1e999").Replace("NaN", "0e0000").Replace("\r\n", "\r");
            }
         #endif

         #if REPEAT // built in DaysOfWeek.cs
         public string ToStringUrlParameters(bool withParents = false)
            {
               return "%26"
                  + (EntryID < 1 ? "EntryID=null, " : "EntryID=" + EntryID.ToString() + ", ")
                  + (string.IsNullOrEmpty(DaysOfWeekName) ? "DaysOfWeekName=null, " : "DaysOfWeekName=" + DaysOfWeekName + ", ")
                  + (CreatedBy == null ? "CreatedBy=null, " : "CreatedBy=" + CreatedBy.ToString() + ", ")
                  + (CreatedOn == null ? "CreatedOn=null, " : "CreatedOn=" + CreatedOn.ToString() + ", ")
                  + (UpdatedBy == null ? "UpdatedBy=null, " : "UpdatedBy=" + UpdatedBy.ToString() + ", ")
                  + (UpdatedOn == null ? "UpdatedOn=null, " : "UpdatedOn=" + UpdatedOn.ToString() + ", ")
                  + "IsDeleted=" + IsDeleted.ToString()
                  + ", SysRowVersion=" + SysRowVersion.ToString()
                  + ";"
               ;
            }
         public string ToStringUrl()
            {
               return ToStringUrlParameters().Replace("%26", "").Replace("null", "").Replace(", ", "");
            }
         #endif
         public static string SysDataSP { private get; set; } = "dbo.DaysOfWeek_Data";
         public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
               return "exec " + SysDataSP + " @ActionType=1, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                  + ", @Search = " + Utils.valNull(search) + ", @CurrentPage = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
         public static string RowFirst(int id, string search = "")
            {
               return "exec " + SysDataSP + " @ActionType=2, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                  + ", @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
         public static string RowLast(int id, string search = "")
            {
               return "exec " + SysDataSP + " @ActionType=3, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                  + ", @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
         public static string RowPrevious(int id, string search = "")
            {
               return "exec " + SysDataSP + " @ActionType=4, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                  + ", @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
         public static string RowNext(int id, string search = "")
            {
               return "exec " + SysDataSP + " @ActionType=5, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                  + ", @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
      }
   }
