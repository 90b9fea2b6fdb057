/*
 * Maps one row of dbo.tbPatientCareType for display, validation and persistence, and turns that
 * row into text. The static query builders only compose an exec command string for the stored
 * procedure held in SysDataSP, tagged with the current session's user and session values; running
 * that command is left to the caller. ToString, ToStringJson and ToStringUrl all start from
 * ToStringUrlParameters and rewrite its separators, so a change to that method's format reaches
 * all of them. Only the related-care lookup at the end queries the database itself.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.Models;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbPatientCareType", Schema = "dbo")]
    public class PatientCareType
    {
        public PatientCareType() // this is default constructor
        {

        }

        /// <summary>
        /// Static, so one assignment changes the procedure named by every query builder below, for
        /// all instances; the getter is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_SPPATR060_BL";


        /// <summary>
        /// Identity key filled in by the database; the RegularExpression check runs against the
        /// value's string form.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        public int EntryID { get; set; }
        [Display(Name = "Care Type Name")]

        [Required]
        [MaxLength(150)]
        public string CareTypeName { get; set; }

        [Display(Name = "Created By")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]

        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so edit forms post it back without showing it.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public Int64 SysRowVersion { get; set; }



        public string _ModelName { get { return "PatientCareType"; } }
        public string _TableName { get { return "dbo.tbPatientCareType"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbPatientCareType"; } }

        public override string ToString()
        {
            // Drops the leading ? and turns every & into a comma, so the result starts with a
            // comma, e.g. ,EntryID=5,CareTypeName=Home,CreatedBy=,...
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("&", ",");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Same rewrite as ToString, then renames the two key fields, giving
            // ,id=5,name=Home,CreatedBy=,... for the row in the example below.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "&").Replace("&", ",").Replace("EntryID", "id").Replace("CareTypeName", "name");
        }
        /// <summary>
        /// Each nullable field is always emitted, empty when null, but EntryID is left out when
        /// below 1, so a new row starts at CareTypeName. For EntryID 5, CareTypeName Home and
        /// nothing else set:
        /// ?&amp;EntryID=5&amp;CareTypeName=Home&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0.
        /// Dates use the current culture's default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) 
        {
            return "?" + (EntryID >= 1 ? "&EntryID=" + EntryID + "" : "") + (string.IsNullOrEmpty(CareTypeName) ? "&CareTypeName=" : "&CareTypeName=" + CareTypeName + "") + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy + "") + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn + "") + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy + "") + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn + "") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "";
        }
        public string ToStringUrl()
        {
            // Removes ?, &amp; and every &, so the pairs run together with no separator, as in
            // EntryID=5CareTypeName=Home...
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }

        /// <summary>
        /// Builds, but does not run, the paged listing command. Page numbers are formatted with the
        /// invariant culture so the text is the same under any server locale; the defaults ask for
        /// page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec [dbo].[" + SysDataSP + "] @user_id='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @session_id='" + Utils.GetSessionValue(Sessions.SessionID) + "', @MasterName='PatientCareType', @WhereCond=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec [dbo].[" + SysDataSP + "] @user_id='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @session_id='" + Utils.GetSessionValue(Sessions.SessionID) + "', @MasterName='PatientCareType', @WhereCond=" + Utils.valNull(search) + ", @ID1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec [dbo].[" + SysDataSP + "] @user_id='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @session_id='" + Utils.GetSessionValue(Sessions.SessionID) + "', @MasterName='PatientCareType', @WhereCond=" + Utils.valNull(search) + ", @ID2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec [dbo].[" + SysDataSP + "] @user_id='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @session_id='" + Utils.GetSessionValue(Sessions.SessionID) + "', @MasterName='PatientCareType', @WhereCond=" + Utils.valNull(search) + ", @ID3=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec [dbo].[" + SysDataSP + "] @user_id='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @session_id='" + Utils.GetSessionValue(Sessions.SessionID) + "', @MasterName='PatientCareType', @WhereCond=" + Utils.valNull(search) + ", @ID4=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        }

        /// <summary>
        /// Opens a new Data object on each call from the coconn connection string and the
        /// ApplicationName setting, then loads the PatientCare rows whose PatientCareTypeFK equals
        /// this EntryID.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<PatientCare>> PatientCarePatientCareTypeFKs(string sqlFilter = "")
        {

            ErpWeb.Services.MyCode.Data data = new ErpWeb.Services.MyCode.Data(System.Configuration.ConfigurationManager.ConnectionStrings["coconn"].ToString(), System.Configuration.ConfigurationManager.AppSettings["ApplicationName"]);

            // sqlFilter is appended after the closing parenthesis as raw SQL, so it must begin
            // with its own connector such as AND, or be empty.
            return await data.CoreData<PatientCare>("SELECT * FROM PatientCare WHERE ([PatientCareTypeFK]='" + this.EntryID + "') " + sqlFilter + "");


        }
    }
}
