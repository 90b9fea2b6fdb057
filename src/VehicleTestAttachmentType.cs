/*
 * Maps one attachment-type row for persistence and MVC forms, and builds command text from it.
 * ToStringUrlParameters is the single serializer: ToString, ToStringJson and ToStringUrl each call
 * it and rewrite its output with ordered Replace calls. The static helpers compose exec commands
 * for the procedure held in the shared SysDataSP field, so changing that field redirects every
 * later call in the process.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Threading.Tasks;
using System.Collections.Generic;

using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Rows map to this dbo table, while _SelectSQL reads from the view vwVehicleTestAttachmentType
    /// instead.
    /// </summary>
    [Table("tbVehicleTestAttachmentType", Schema = "dbo" )]
    public class VehicleTestAttachmentType
    {

        public VehicleTestAttachmentType()
        {
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Vehicle Test Attachment Type Name")]
        [MaxLength(150)]
        public string VehicleTestAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "VehicleTestAttachmentType"; } }
        public string _TableName { get { return "tbVehicleTestAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwVehicleTestAttachmentType]"; } }
        /// <summary>The table that CRUD.VehicleTestFee-VehicleTestAttachmentType.cs writes its rows to (as _TableName).</summary>
        public const string PAGE = "tbVehicleTestAttachmentType";

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("SysRowVersion=", "SysVer=")
                .Replace("@EntryID=", "ID=")
                .Replace("@", "");
        }
        /// <summary>
        /// The replacements run in order: the SysVer and ID renames, then =null to :null, then
        /// every = to :" and every , to ", so IsRequired=True followed by a comma becomes
        /// IsRequired:"True",.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents)
                .Replace("SysRowVersion=", "SysVer=")
                .Replace("@EntryID=", "ID=")
                .Replace("=null", ":null")
                .Replace("=", ":\"")
                .Replace(",", "\",");
        }
        /// <summary>
        /// Each part starts with its own comma, so after the leading literal the result begins with
        /// two commas. Names and dates are single-quoted with quotes in the name doubled (O'Brien
        /// gives 'O''Brien'); numbers and booleans are unquoted, booleans as True or False; null
        /// values become NULL. Dates use DateTime.ToString in the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "," 
+ (EntryID < 1? ",@EntryID=NULL" : ",@EntryID=" + EntryID.ToString() + "")
+ (!string.IsNullOrEmpty(VehicleTestAttachmentTypeName) ? ",@VehicleTestAttachmentTypeName='" + VehicleTestAttachmentTypeName.Replace("'", "''") + "'" : ",@VehicleTestAttachmentTypeName=NULL")
+ ",@IsRequired=" + IsRequired.ToString() + ""
+ (CreatedBy != null ? ",@CreatedBy=" + CreatedBy.ToString() + "" : ",@CreatedBy=NULL")
+ (CreatedOn != null ? ",@CreatedOn='" + CreatedOn.ToString() + "'" : ",@CreatedOn=NULL")
+ (UpdatedBy != null ? ",@UpdatedBy=" + UpdatedBy.ToString() + "" : ",@UpdatedBy=NULL")
+ (UpdatedOn != null ? ",@UpdatedOn='" + UpdatedOn.ToString() + "'" : ",@UpdatedOn=NULL")
+ ",@IsDeleted=" + IsDeleted.ToString() + ""
+ ",@SysRowVersion=" + SysRowVersion.ToString() + ""
;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(",@EntryID=", "").Replace("@SysRowVersion=", "").Replace("@", "");
        }

        /// <summary>
        /// Passes this row's EntryID to the Entry2List procedure and appends sqlFilter verbatim
        /// after a space, so the filter must be text that continues that command.
        /// </summary>
        public virtual async Task<ICollection<VehicleTestAttachment>> VehicleTestAttachmentAttachmentTypes(string sqlFilter = "") {
            var list = await MyCode.Utils.GetModelsAsync<VehicleTestAttachment>(0, "spVehicleTestAttachmentTypeEntry2List " + ",@EntryID=" + EntryID.ToString() + " " + sqlFilter);
            // The cast needs GetModelsAsync to return a List<VehicleTestAttachment> at run time;
            // any other collection type throws InvalidCastException.
            return ((List<VehicleTestAttachment>)list);
        }
        
    
        // HELPER
        static string _SysDataSP = "spVehicleTestAttachmentTypeEntryGrid";
        /// <summary>
        /// Static, so a value set here changes the procedure for every caller of ALL and the Row
        /// methods until it is set again; the getter is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" +MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search)+",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)+"";
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and differ only in the
        /// anchor parameter sent with id, leaving the choice of row to the procedure.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" +MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search)+",@FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" +MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search)+",@LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" +MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search)+",@PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" +MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search)+",@NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

    }
}
