using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbxValidation",Schema="dbo")]
    public partial class XValidation
    {
        public static string SysDataSP { private get; set; } = "psysData_xValidation";

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID {  get; set; }


        [Display(Name = "Table Name")]
        [Required, MaxLength(150)]
        public string TableName {  get; set; }

        [Display(Name = "Chk SQL")]
        [DataType(DataType.MultilineText)]
        [Required]
        [AllowHtml, MaxLength(2000)]
        public string ChkSQL {  get; set; }

        [Display(Name = "Error Msg")]
        [DataType(DataType.MultilineText)]
        [Required, MaxLength(500)]
        public string ErrorMsg {  get; set; }

        [Display(Name = "Delete?")]
        [Required]
        public bool IsDelete {  get; set; }

        [Display(Name = "Insert?")]
        [Required]
        public bool IsInsert {  get; set; }

        [Display(Name = "Update?")]
        [Required]
        public bool IsUpdate {  get; set; }

        [Display(Name = "Created By"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? CreatedBy {  get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn {  get; set; }

        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {  get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn {  get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {  get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion {  get; set; }

        [Display(Name = "Should Exist")]
        [Required]
        public bool ShouldExist {  get; set; }

        #if REPEAT // built in xValidation.cs
        public string _ModelName { get { return "XValidation"; } }
        public string _TableName { get { return "dbo.tbxValidation"; } }
        public string _SelectSQL { get { return @"execute [dbo].[pspXValidation_Select] @EntryID"; } }
        #endif

        #if REPEAT // built in xValidation.cs
        public override string ToString()
        {
                return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace(".", "");
        }
        public string ToStringJson(bool withParents=true)
        {
                return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\r\n", "");
        }
        #endif

        #if REPEAT // built in xValidation.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return   "?" +
						(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "." : "EntryID=null" ) + 
						"&" + "TableName=" + (string.IsNullOrEmpty(TableName) == false ? TableName + "." : "null" ) +
						"&" + "ChkSQL=" + (string.IsNullOrEmpty(ChkSQL) == false ? ChkSQL + "." : "null" ) +
						"&" + "ErrorMsg=" + (string.IsNullOrEmpty(ErrorMsg) == false ? ErrorMsg + "." : "null" ) +
						"&" + "IsDelete=" + IsDelete.ToString() +"." +
						"&" + "IsInsert=" + IsInsert.ToString() +"." +
						"&" + "IsUpdate=" + IsUpdate.ToString() +"." +
						"&" + "CreatedBy=" + ( CreatedBy.HasValue ? CreatedBy.ToString() + "." : "null" ) +
						"&" + "CreatedOn=" + ( CreatedOn.HasValue ? CreatedOn.ToString() + "." : "null" ) +
						"&" + "UpdatedBy=" + ( UpdatedBy.HasValue ? UpdatedBy.ToString() + "." : "null" ) +
						"&" + "UpdatedOn=" + ( UpdatedOn.HasValue ? UpdatedOn.ToString() + "." : "null" ) +
						"&" + "IsDeleted=" + IsDeleted.ToString() +"." +
						"&" + "SysRowVersion=" + SysRowVersion.ToString() +"." +
						"&" + "ShouldExist=" + ShouldExist.ToString() +"";
		}
        #endif

        #if REPEAT // built in xValidation.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace(".", "");
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
		    return  @"execute [dbo]." + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
    		return  @"execute [dbo]." + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search="+ Utils.valNull(search)+", @EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""; 
        }

        public static string RowLast(int id, string search = "")
        {
    		return  @"execute [dbo]." + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search="+ Utils.valNull(search)+", @RowLast=" + id.ToString(CultureInfo.InvariantCulture) + ""; 
        }

        public static string RowPrevious(int id, string search = "")
        {
    		return  @"execute [dbo]." + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search="+ Utils.valNull(search)+", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture) + ""; 
        }

        public static string RowNext(int id, string search = "")
        {
    		return  @"execute [dbo]." + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search="+ Utils.valNull(search)+", @RowNext=" + id.ToString(CultureInfo.InvariantCulture) + ""; 
        }


    }
}
