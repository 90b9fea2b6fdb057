/*
 * Maps rows of the tbUserDataDesktop table to a model whose attributes drive validation, display
 * and the table mapping. ToStringUrlParameters is the one place that turns the fields into text;
 * ToString, ToStringJson and ToStringUrl only rewrite its separators. The parent UserData record
 * is fetched by a query on first access and cached in _userData, while the child DesktopIdle rows
 * are fetched again on every call. The static methods only build EXEC command strings for the
 * procedure named by SysDataSP, adding session values, the search text and either paging or a row
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Web.ModelBinding;

namespace ErpWeb.Services.Models {
    [Table("tbUserDataDesktop", Schema = "dbo")]  
    public class UserDataDesktop {  
        public UserDataDesktop() {}  
        /// <summary>
        /// Static, so one value is shared by every instance and by all the static command builders;
        /// the private getter means only this class can read it, though any code can set it.
        /// </summary>
        public static string SysDataSP {private get; set;} = "spSysData"; /* This could come from Web.Config instead for better security */


        /// <summary>
        /// The database generates the value, so a record that has not been saved yet still has 0,
        /// and ToStringUrlParameters leaves it out because it is below 1.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  // Only for integer numbers
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID {get; set;}

        /// <summary>
        /// A value of 0 or less counts as having no parent: the lazy loader then returns null and
        /// the string builder leaves the field out.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  // Only for integer numbers
        [ForeignKey("UserDataUserDataFK")]
        [Display(Name = "User Data")]
        [Required]
        public int UserDataFK {get; set;}

        [Display(Name = "System ID")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        public string SystemID {get; set;}

        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [AllowHtml]
        [MaxLength(2000)]
        public string Notes {get; set;}

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  // Only for integer numbers
        [Display(Name = "Created By")]
        public int? CreatedBy {get; set;}

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn {get; set;}

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  // Only for integer numbers
        [Display(Name = "Updated By")]
        public int? UpdatedBy {get; set;}

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn {get; set;}

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {get; set;}

        /// <summary>
        /// Written out on every call to ToStringUrlParameters, even when it is 0, like IsDeleted.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {get; set;}

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {get; set;}


        public string _ModelName        { get {return "UserDataDesktop"; }}
        public string _TableName        { get {return "tbUserDataDesktop"; }}
        /// <summary>
        /// Only rows with a positive EntryID are selected.
        /// </summary>
        public string _SelectSQL        { get {return "SELECT * FROM [dbo].[tbUserDataDesktop] WHERE EntryID > 0"; }}

    
        /// <summary>
        /// Removes the separators from the default parameter string, so
        /// "?EntryID=5&amp;IsDeleted=False&amp;" becomes "EntryID5, IsDeletedFalse, ".
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("?","").Replace("&", ", ").Replace("=", "");
        }


        /// <summary>
        /// withParents defaults to true here, so the parent record is loaded (which may run a
        /// query) and embedded; for example "?EntryID=5&amp;IsDeleted=False&amp;" becomes "{
        /// EntryID: 5, IsDeleted: False, ".
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("?","{ ").Replace("&", ", ").Replace("=", ": ").Replace("%20", " ").Replace("%27","\"");
        }


        /// <summary>
        /// Each field that has a value is appended as name=value&amp;, null or empty ones are
        /// skipped, and the text ends with "&amp;". With withParents the UserDataFK entry is
        /// replaced by the parent's own parameter string plus the encoded marker " (P)". Dates use
        /// ToString in the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "?" 
                 + ((EntryID >= 1) ? "EntryID="+EntryID.ToString()+"&" : "")
                 + ((UserDataFK <= 0) ? "" : (withParents ? "UserDataUserDataFK="+UserDataUserDataFK.ToStringUrlParameters(withParents)+"%20%28P%29&" : "UserDataFK="+UserDataFK.ToString()+"&"))
                 + (string.IsNullOrEmpty(SystemID) ? "" : "SystemID="+SystemID+"&")
                 + (string.IsNullOrEmpty(Notes) ? "" : "Notes="+Notes+"&")
                 + (!CreatedBy.HasValue ? "" : "CreatedBy="+CreatedBy.ToString()+"&")
                 + (!CreatedOn.HasValue ? "" : "CreatedOn="+CreatedOn.ToString()+"&")
                 + (!UpdatedBy.HasValue ? "" : "UpdatedBy="+UpdatedBy.ToString()+"&")
                 + (!UpdatedOn.HasValue ? "" : "UpdatedOn="+UpdatedOn.ToString()+"&")
                 + "IsDeleted=" + IsDeleted.ToString()+"&"
                 + "SysRowVersion=" + SysRowVersion.ToString()+"&"
                 + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+SysRef+"&")
                 + "";
        }


        /// <summary>
        /// With the default withParents of false, only "?" and "&amp;" are removed, so the fields
        /// run together, for example "EntryID=5IsDeleted=False".
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?","").Replace("&%20%28P%29","").Replace("&", "");
        }

        /// <summary>
        /// Queries child DesktopIdle rows whose UserDataDesktopFK equals this EntryID, with the
        /// optional filter passed through. Nothing is cached, so each call queries again.
        /// </summary>
        public virtual async Task<ICollection<DesktopIdle>> DesktopIdleUserDataDesktopFKs(string sqlFilter = "") {
            return await DataHelper.ObjectListAsync<DesktopIdle>(null, "UserDataDesktopFK", this.EntryID, sqlFilter).ConfigureAwait(true);
        }

        /// <summary>
        /// Holds the parent once it has been loaded and is filled only by the UserDataUserDataFK
        /// getter.
        /// </summary>
        private ErpWeb.Services.Models.UserData _userData;

        [ForeignKey("UserDataFK")]
        [InverseProperty("UserDataDesktopUserDataFKs")]
        public virtual ErpWeb.Services.Models.UserData UserDataUserDataFK {
            // When UserDataFK is positive, the getter returns the cached parent or loads it.
            // Because the cache is not tied to the key, a parent that was loaded once is returned
            // even if UserDataFK changes later.
            get {
                ErpWeb.Services.Models.UserData iUserData;
                if (UserDataFK >= 1) {
                    iUserData = _userData;
                    if (iUserData == null) {
                        // FirstOrDefault gives null when no row matches, and storing null leaves
                        // the cache empty, so the next access runs the query again.
                        iUserData = ErpWeb.Services.Models.DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + UserDataFK.ToString()).FirstOrDefault();
                        _userData = iUserData;
                    }
                } else {
                    iUserData = null;
                }
                return iUserData;
            }
        }

        public static string ALL(string search="", int pageNo = 1, int pageSize = 25) {
            return "EXEC " + SysDataSP + " @Mode='ALL',@ConnectionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+",@UserID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+",@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowFirst(int id, string search="") {
            return "EXEC " + SysDataSP + " @Mode='RowFirst',@ConnectionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+",@UserID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+",@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+",@Id="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowLast(int id, string search="") {
            return "EXEC " + SysDataSP + " @Mode='RowLast',@ConnectionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+",@UserID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+",@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+",@Id="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowPrevious(int id, string search="") {
            return "EXEC " + SysDataSP + " @Mode='RowPrevious',@ConnectionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+",@UserID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+",@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+",@Id="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowNext(int id, string search="") {
            return "EXEC " + SysDataSP + " @Mode='RowNext',@ConnectionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+",@UserID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+",@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+",@Id="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }


    }
}
