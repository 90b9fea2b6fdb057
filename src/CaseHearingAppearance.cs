/*
 * Maps one row of dbo.tbCaseHearingAppearance to a model whose attributes serve both entity
 * mapping and MVC form validation and display. The same fields are written out as pipe-delimited
 * "&Name=value|" text, which ToString, ToStringJson and ToStringUrl then reshape. Related rows are
 * loaded on first access through DTO queries keyed by the foreign key values and kept in private
 * fields. Static helpers build EXEC command text for a shared stored procedure, stamped with the
 * session user and session id, for paged listing and record-by-record navigation.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Common;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// The table name here must match _TableName and the FROM clause in _SelectSQL.
    /// </summary>
    [Table("tbCaseHearingAppearance", Schema ="dbo")]
    public class CaseHearingAppearance {
        //################ - entity properties - ###########################
        #region --- EntryID ---
        [Key(), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        #endregion --- EntryID --- 

        #region --- CaseHearingFK ---
        /// <summary>
        /// ForeignKey names the CaseHearingCaseHearingFK navigation property. A value below 1
        /// counts as unset, both for lookups and in the parameter strings.
        /// </summary>
        [ForeignKey("CaseHearingCaseHearingFK")]
        [Display(Name ="Case Hearing")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int  CaseHearingFK { get; set; }
        #endregion --- CaseHearingFK --- 

        #region --- Appearance ---
        /// <summary>
        /// Appearance is the key used to load the related Noncorporate row; zero or negative means
        /// no link.
        /// </summary>
        [Display(Name ="Appearance")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int  Appearance { get; set; }
        #endregion --- Appearance --- 

        #region --- AppearanceRoleFK ---
        /// <summary>
        /// Loads the related AppearanceRole row; values below 1 are treated as absent.
        /// </summary>
        [Display(Name ="Appearance Role")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int  AppearanceRoleFK { get; set; }
        #endregion --- AppearanceRoleFK --- 

        #region --- OrganisationRepresented ---
        /// <summary>
        /// This key is nullable, so null rather than zero marks absence, and it resolves to a
        /// tbCorporate row.
        /// </summary>
        [Display(Name ="Organisation Represented")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OrganisationRepresented { get; set; }
        #endregion --- OrganisationRepresented --- 

        #region --- CaseInvitationFK ---
        /// <summary>
        /// Null means no invitation; any value, even zero, triggers a lookup in tbCaseInvitation.
        /// </summary>
        [Display(Name ="Case Invitation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseInvitationFK { get; set; }
        #endregion --- CaseInvitationFK --- 

        #region --- CreatedBy ---
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        #endregion --- CreatedBy --- 

        #region --- CreatedOn ---
        /// <summary>
        /// ApplyFormatInEditMode keeps the day, abbreviated month and four-digit year format in
        /// edit fields as well as on display.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        #endregion --- CreatedOn --- 

        #region --- UpdatedBy ---
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        #endregion --- UpdatedBy --- 

        #region --- UpdatedOn ---
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        #endregion --- UpdatedOn --- 

        #region --- IsDeleted ---
        /// <summary>
        /// Always written to the parameter strings as True or False, which ToStringJson turns into
        /// JSON true or false.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }
        #endregion --- IsDeleted --- 

        #region --- SysRowVersion ---
        /// <summary>
        /// Filled from the BIGINT conversion in _SelectSQL; HiddenInput lets the value travel
        /// through forms unseen.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }
        #endregion --- SysRowVersion --- 

        #region --- SysRef ---
        /// <summary>
        /// Null and empty are both written as NULL in the parameter strings.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string  SysRef { get; set; }
        #endregion --- SysRef --- 

        #region --- _ModelName ---
        /// <summary>
        /// Same text as the model name that the static command builders pass to the stored
        /// procedure.
        /// </summary>
        public string _ModelName { get {
                return "CaseHearingAppearance";
        } }
        #endregion ---_ModelName ---

        #region --- _TableName ---
        public string _TableName { get {
                return "tbCaseHearingAppearance";
        } }
        #endregion --- _TableName ---

        #region --- _SelectSQL ---
        /// <summary>
        /// Columns follow the property order. SysRowVersion is converted to BIGINT so it can be
        /// read into the long property.
        /// </summary>
        public string _SelectSQL { get {
                return "SELECT  "+
                        "[EntryID], "+
                        "[CaseHearingFK], "+
                        "[Appearance], "+
                        "[AppearanceRoleFK], "+
                        "[OrganisationRepresented], "+
                        "[CaseInvitationFK], "+
                        "[CreatedBy], "+
                        "[CreatedOn], "+
                        "[UpdatedBy], "+
                        "[UpdatedOn], "+
                        "[IsDeleted], "+
                        "CONVERT(BIGINT, SysRowVersion) AS [SysRowVersion], "+
                        "[SysRef] "+
                    "FROM [dbo].[tbCaseHearingAppearance]"; } }
        #endregion --- _SelectSQL --- 

        //################ - entity methods - ###########################
        #region --- toString/1/2/3 ---
        public override string ToString() {
            // Uses withParents false, so only key values appear. Double quotes and encoded quotes
            // become single quotes, and any "%7c&" sequence is removed.
            return ToStringUrlParameters().Replace("\"", "'").Replace("%27", "'").Replace("%7c&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each set foreign key is replaced by the related
        /// entity's own parameter string. Each such access can run a query the first time, and
        /// decoded spaces and True/False become readable values.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("%27", "'").Replace("%20", " ").Replace("'True'", "true").Replace("'False'", "false");
        }

        /// <summary>
        /// Output starts with "|" and each field adds "&amp;Name=value|". For example, EntryID 5
        /// and CaseHearingFK 12 with withParents false give
        /// "|&amp;EntryID=5|&amp;CaseHearingFK=12|…". Unset keys are left out, while null audit
        /// fields are written as NULL. An EntryID below 1 adds just "0".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "|" +
                  ((EntryID < 1) ? "0" : "&EntryID=" + EntryID.ToString() + "|") +
                  ((CaseHearingFK < 1) ? "" : (withParents) ? "&CaseHearingCaseHearingFK=" + CaseHearingCaseHearingFK.ToStringUrlParameters(withParents) + "|" : "&CaseHearingFK=" + CaseHearingFK.ToString() + "|") +
                  ((Appearance < 1) ? "" : (withParents) ? "&NoncorporateAppearance=" + NoncorporateAppearance.ToStringUrlParameters(withParents) + "|" : "&Appearance=" + Appearance.ToString() + "|") +
                  ((AppearanceRoleFK < 1) ? "" : (withParents) ? "&AppearanceRoleAppearanceRoleFK=" + AppearanceRoleAppearanceRoleFK.ToStringUrlParameters(withParents) + "|" : "&AppearanceRoleFK=" + AppearanceRoleFK.ToString() + "|") +
                  ((OrganisationRepresented == null) ? "" : (withParents) ? "&CorporateOrganisationRepresented=" + CorporateOrganisationRepresented.ToStringUrlParameters(withParents) + "|" : "&OrganisationRepresented=" + OrganisationRepresented.ToString() + "|") +
                  ((CaseInvitationFK == null) ? "" : (withParents) ? "&CaseInvitationCaseInvitationFK=" + CaseInvitationCaseInvitationFK.ToStringUrlParameters(withParents) + "|" : "&CaseInvitationFK=" + CaseInvitationFK.ToString() + "|") +
                  ((CreatedBy == null) ? "&CreatedBy=NULL|" : "&CreatedBy=" + CreatedBy.ToString() + "|") +
                  ((CreatedOn == null) ? "&CreatedOn=NULL|" : "&CreatedOn=" + CreatedOn.ToString() + "|") +
                  ((UpdatedBy == null) ? "&UpdatedBy=NULL|" : "&UpdatedBy=" + UpdatedBy.ToString() + "|") +
                  ((UpdatedOn == null) ? "&UpdatedOn=NULL|" : "&UpdatedOn=" + UpdatedOn.ToString() + "|") +
                  "&IsDeleted=" + IsDeleted.ToString() + "|" +
                  "&SysRowVersion=" + SysRowVersion.ToString() + "|" +
                  ((string.IsNullOrEmpty(SysRef)) ? "&SysRef=NULL|" : "&SysRef=" + SysRef + "|") +
                  "";
        }

        /// <summary>
        /// Removing the pipes joins the fields into query-string form, for example
        /// "&amp;EntryID=5&amp;CaseHearingFK=12&amp;…".
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("|", "").Replace("|", "");
        }
        #endregion --- toString --- 

        #region --- child entity methods ---
        #region --- CaseHearingCaseHearingFK ---
        [ForeignKey("CaseHearingFK")]        
        [InverseProperty("CaseHearingAppearanceCaseHearingFKs")]
        public virtual CaseHearing CaseHearingCaseHearingFK {
            // A key below 1 returns null without touching the database.
            get {                
                if (CaseHearingFK < 1) return null;
                // On first access the row is fetched and stored in the backing field, and later
                // reads reuse it. If no row matches, FirstOrDefault yields null, nothing is
                // cached, and the next read queries again.
                return _CaseHearingCaseHearingFK = _CaseHearingCaseHearingFK ?? DTO.CaseHearing_X("SELECT * FROM tbCaseHearing WHERE EntryID = " + CaseHearingFK.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Holds the loaded CaseHearing; it is filled only by the getter above.
        /// </summary>
        CaseHearing _CaseHearingCaseHearingFK;
        #endregion --- CaseHearingCaseHearingFK --- 

        #region --- NoncorporateAppearance ---
        [ForeignKey("Appearance")]        
        [InverseProperty("CaseHearingAppearanceAppearances")]
        public virtual Noncorporate NoncorporateAppearance {
            get {                
                if (Appearance < 1) return null;
                // Same lazy pattern: skipped when Appearance is below 1, otherwise fetched once
                // from tbNoncorporate and cached.
                return _NoncorporateAppearance = _NoncorporateAppearance ?? DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + Appearance.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Holds the loaded Noncorporate for reuse across reads.
        /// </summary>
        Noncorporate _NoncorporateAppearance;
        #endregion --- NoncorporateAppearance --- 

        #region --- AppearanceRoleAppearanceRoleFK ---
        [ForeignKey("AppearanceRoleFK")]        
        [InverseProperty("CaseHearingAppearanceAppearanceRoleFKs")]
        public virtual AppearanceRole AppearanceRoleAppearanceRoleFK {
            get {                
                if (AppearanceRoleFK < 1) return null;
                // Fetched once from tbAppearanceRole when AppearanceRoleFK is positive, then
                // cached.
                return _AppearanceRoleAppearanceRoleFK = _AppearanceRoleAppearanceRoleFK ?? DTO.AppearanceRole_X("SELECT * FROM tbAppearanceRole WHERE EntryID = " + AppearanceRoleFK.ToString()).FirstOrDefault();
            }
        }
        AppearanceRole _AppearanceRoleAppearanceRoleFK;
        #endregion --- AppearanceRoleAppearanceRoleFK --- 

        #region --- CorporateOrganisationRepresented ---
        [ForeignKey("OrganisationRepresented")]        
        [InverseProperty("CaseHearingAppearanceOrganisationRepresenteds")]
        public virtual Corporate CorporateOrganisationRepresented {
            get {                
                // The nullable key is tested for null rather than compared with 1.
                if (OrganisationRepresented == null) return null;
                // The nullable value's ToString gives the plain number for the WHERE clause.
                return _CorporateOrganisationRepresented = _CorporateOrganisationRepresented ?? DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + OrganisationRepresented.ToString()).FirstOrDefault();
            }
        }
        Corporate _CorporateOrganisationRepresented;
        #endregion --- CorporateOrganisationRepresented --- 

        #region --- CaseInvitationCaseInvitationFK ---
        [ForeignKey("CaseInvitationFK")]        
        [InverseProperty("CaseHearingAppearanceCaseInvitationFKs")]
        public virtual CaseInvitation CaseInvitationCaseInvitationFK {
            get {                
                if (CaseInvitationFK == null) return null;
                // Fetched once from tbCaseInvitation and kept in the backing field below.
                return _CaseInvitationCaseInvitationFK = _CaseInvitationCaseInvitationFK ?? DTO.CaseInvitation_X("SELECT * FROM tbCaseInvitation WHERE EntryID = " + CaseInvitationFK.ToString()).FirstOrDefault();
            }
        }
        CaseInvitation _CaseInvitationCaseInvitationFK;
        #endregion --- CaseInvitationCaseInvitationFK --- 
        #endregion --- child entity methods --- 

        #region --- static CaseHearingAppearance SYS functions ---

        /// <summary>
        /// Public setter with a private getter, so other code can point every command builder here
        /// at a different procedure, but only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_erp_data2_json";

        /// <summary>
        /// With the default arguments the text reads "EXEC sp_erp_data2_json
        /// |2|user|session|search|CaseHearingAppearance|LIST|1|25". The search value goes through
        /// Utils.valNull, and the numbers use invariant culture so the digits never depend on the
        /// server locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "EXEC " + SysDataSP + " |2|" + Utils.GetSessionValue(Sessions.UserEntryID) + "|" + Utils.GetSessionValue(Sessions.SessionID) + "|" + Utils.valNull(search) + "|CaseHearingAppearance|LIST|" + pageNo.ToString(CultureInfo.InvariantCulture) + "|" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix as ALL, with the FIRST keyword and the given id in place of the paging
        /// values.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return "EXEC " + SysDataSP + " |2|" + Utils.GetSessionValue(Sessions.UserEntryID) + "|" + Utils.GetSessionValue(Sessions.SessionID) + "|" + Utils.valNull(search) + "|CaseHearingAppearance|FIRST|" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same as RowFirst but with the LAST keyword.
        /// </summary>
        public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " |2|" + Utils.GetSessionValue(Sessions.UserEntryID) + "|" + Utils.GetSessionValue(Sessions.SessionID) + "|" + Utils.valNull(search) + "|CaseHearingAppearance|LAST|" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// PREVIOUS keyword, with the id as the current record the stored procedure works from.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " |2|" + Utils.GetSessionValue(Sessions.UserEntryID) + "|" + Utils.GetSessionValue(Sessions.SessionID) + "|" + Utils.valNull(search) + "|CaseHearingAppearance|PREVIOUS|" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// NEXT keyword; the search text is passed as well, so the procedure receives the current
        /// filter along with the id.
        /// </summary>
        public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " |2|" + Utils.GetSessionValue(Sessions.UserEntryID) + "|" + Utils.GetSessionValue(Sessions.SessionID) + "|" + Utils.valNull(search) + "|CaseHearingAppearance|NEXT|" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion --- static CaseHearingAppearance SYS functions --- 

    }
}
