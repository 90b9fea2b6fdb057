/*
 * Maps one row of the dbo table tbNoncorporateGroupMembersManagement, which ties a noncorporate
 * group member entry to a department with start and stop dates and audit fields, and carries MVC
 * display and validation attributes for its forms. The two parent rows are loaded lazily by direct
 * SELECT calls through DTO and cached in private fields. The ToString family builds URL-style
 * key=value text and rewrites it into other shapes, optionally nesting each parent's own text. The
 * static methods build EXEC batches for one shared stored procedure name, passing the current
 * session's user and session IDs and an action code.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    [global::System.ComponentModel.DataAnnotations.Schema.Table("tbNoncorporateGroupMembersManagement", Schema = "dbo")]
    public class NoncorporateGroupMembersManagement {
        /// <summary>
        /// Caches for the two parent rows, filled on the first read of the matching navigation
        /// property and never cleared, so changing an FK to another positive id after that read
        /// still returns the parent loaded before.
        /// </summary>
        NoncorporateGroupMembers _NoncorporateGroupMembersNoncorporateGroupMembersFK;
        Department _DepartmentDepartmentFK;

        /// <summary>
        /// Identity key assigned by the database, so an unsaved row holds 0, and
        /// ToStringUrlParameters writes EntryID=0 for it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        /// <summary>
        /// Linked by name to the NoncorporateGroupMembersNoncorporateGroupMembersFK navigation
        /// property; a value below 1 counts as no parent, both in that property's getter and in
        /// ToStringUrlParameters, which then leaves the key out.
        /// </summary>
        [Required]
        [Display(Name = "Noncorporate Group Members")]
        [ForeignKey("NoncorporateGroupMembersNoncorporateGroupMembersFK")]
        [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int NoncorporateGroupMembersFK { get; set; }
        /// <summary>
        /// Carries no ForeignKey attribute itself; the link to Department is declared from the
        /// other side, on DepartmentDepartmentFK.
        /// </summary>
        [Required]
        [Display(Name = "Department")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int DepartmentFK { get; set; }
        /// <summary>
        /// Required, and ApplyFormatInEditMode makes edit fields use the dd-MMM-yyyy format as well
        /// as display.
        /// </summary>
        [Required]
        [Display(Name = "Date Started")]
        [global::System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }
        [Display(Name = "Date Stopped")]
        [global::System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }
        [Display(Name = "Created By")]
        [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [global::System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [global::System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so the value read with the row is posted back unchanged with
        /// the form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [global::System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        public string _ModelName { get { return @"NoncorporateGroupMembersManagement"; } }
        public string _TableName { get { return @"tbNoncorporateGroupMembersManagement"; } }
        /// <summary>
        /// Reads every own column plus each parent's columns under aliases of the form
        /// FKName_Column, such as DepartmentFK_BranchFK; the LEFT JOINs keep a row whose FK matches
        /// no parent, with those aliased columns null.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT Y.EntryID,Y.NoncorporateGroupMembersFK,Y.DepartmentFK,Y.DateStarted,Y.DateStopped,Y.CreatedBy,Y.CreatedOn,Y.UpdatedBy,Y.UpdatedOn,Y.IsDeleted,Y.SysRowVersion,Y.SysRef,NoncorporateGroupMembersNoncorporateGroupMembersFK.LegalOrganisationCompanyMembersFK AS [NoncorporateGroupMembersFK_LegalOrganisationCompanyMembersFK],NoncorporateGroupMembersNoncorporateGroupMembersFK.NoncorporateFK AS [NoncorporateGroupMembersFK_NoncorporateFK],NoncorporateGroupMembersNoncorporateGroupMembersFK.NoncorporateGroupFK AS [NoncorporateGroupMembersFK_NoncorporateGroupFK],NoncorporateGroupMembersNoncorporateGroupMembersFK.EffDate AS [NoncorporateGroupMembersFK_EffDate],NoncorporateGroupMembersNoncorporateGroupMembersFK.DateStopped AS [NoncorporateGroupMembersFK_DateStopped],NoncorporateGroupMembersNoncorporateGroupMembersFK.AmendedBy AS [NoncorporateGroupMembersFK_AmendedBy],NoncorporateGroupMembersNoncorporateGroupMembersFK.AmendedOn AS [NoncorporateGroupMembersFK_AmendedOn],NoncorporateGroupMembersNoncorporateGroupMembersFK.IsDeleted AS [NoncorporateGroupMembersFK_IsDeleted],NoncorporateGroupMembersNoncorporateGroupMembersFK.SysRowVersion AS [NoncorporateGroupMembersFK_SysRowVersion],NoncorporateGroupMembersNoncorporateGroupMembersFK.SysRef AS [NoncorporateGroupMembersFK_SysRef],DepartmentDepartmentFK.BranchFK AS [DepartmentFK_BranchFK],DepartmentDepartmentFK.ParentFK AS [DepartmentFK_ParentFK],DepartmentDepartmentFK.ManagerFK AS [DepartmentFK_ManagerFK],DepartmentDepartmentFK.CreatedBy AS [DepartmentFK_CreatedBy],DepartmentDepartmentFK.CreatedOn AS [DepartmentFK_CreatedOn],DepartmentDepartmentFK.UpdatedBy AS [DepartmentFK_UpdatedBy],DepartmentDepartmentFK.UpdatedOn AS [DepartmentFK_UpdatedOn],DepartmentDepartmentFK.IsDeleted AS [DepartmentFK_IsDeleted],DepartmentDepartmentFK.SysRowVersion AS [DepartmentFK_SysRowVersion],DepartmentDepartmentFK.SysRef AS [DepartmentFK_SysRef] FROM [tbNoncorporateGroupMembersManagement] Y LEFT JOIN [tbNoncorporateGroupMembers] NoncorporateGroupMembersNoncorporateGroupMembersFK ON NoncorporateGroupMembersNoncorporateGroupMembersFK.EntryID = Y.NoncorporateGroupMembersFK LEFT JOIN [tbDepartment] DepartmentDepartmentFK ON DepartmentDepartmentFK.EntryID = Y.DepartmentFK"; } }
        
        public override string ToString() {
            // Uses the default parameter text, with parents as IDs only, and drops the question
            // mark and every ampersand, so pairs run together: EntryID 5 and DepartmentFK 2 give
            // EntryID=5NoncorporateGroupMembersFK=...DepartmentFK=2DateStarted=... and so on.
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("&", ""); 
        }
        
        public string ToStringJson(bool withParents = true) {
            // Nests parents by default. Every ? is removed, including the one that starts each
            // nested parent string; then each = becomes ":" and each & becomes ",", and doubled
            // quotes collapse to one. So EntryID=5&IsDeleted=False& turns into
            // EntryID":"5","IsDeleted":"False"," with no braces or leading quote.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "&")
                .Replace("=", @""":""")
                .Replace(@"&", @""",""")
                .Replace(@"""""", @"""");
        }
        public string ToStringUrlParameters(bool withParents = false) {
            // Builds ?key=value& pairs in a fixed column order, each followed by &. EntryID below
            // 1 is written as 0, an FK below 1 is left out, and null values or an empty SysRef
            // give an empty value. With withParents the FK value is the parent's own full
            // parameter text, starting with ?, read through the lazy properties, so each parent
            // can cost one query. Dates and numbers use the current culture's ToString.
            return @"?"
             + (EntryID < 1        ? @"EntryID=0&" : @"EntryID=" + EntryID.ToString() + @"&")
             + (NoncorporateGroupMembersFK < 1 ? "" : (withParents ? @"NoncorporateGroupMembersFK=" + NoncorporateGroupMembersNoncorporateGroupMembersFK.ToStringUrlParameters(withParents) + @"&" : @"NoncorporateGroupMembersFK=" + NoncorporateGroupMembersFK.ToString() + @"&"))
             + (DepartmentFK < 1       ? ""  : (withParents ? @"DepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + @"&" : @"DepartmentFK=" + DepartmentFK.ToString() + @"&"))
             + @"DateStarted=" + DateStarted.ToString() + @"&"
             + (DateStopped == null    ? @"DateStopped=&" : @"DateStopped=" + DateStopped.ToString() + @"&")
             + (CreatedBy == null      ? @"CreatedBy=&"   : @"CreatedBy="   + CreatedBy.ToString()   + @"&")
             + (CreatedOn == null      ? @"CreatedOn=&"   : @"CreatedOn="   + CreatedOn.ToString()   + @"&")
             + (UpdatedBy == null      ? @"UpdatedBy=&"   : @"UpdatedBy="   + UpdatedBy.ToString()   + @"&")
             + (UpdatedOn == null      ? @"UpdatedOn=&"   : @"UpdatedOn="   + UpdatedOn.ToString()   + @"&")
             + @"IsDeleted=" + IsDeleted.ToString() + @"&"
             + @"SysRowVersion=" + SysRowVersion.ToString() + @"&"
             + (string.IsNullOrEmpty(SysRef)  ? @"SysRef=&" : "SysRef=" + SysRef + @"&")
             + @""; }
        /// <summary>
        /// Like ToString but without the &amp;amp; step, so for values that contain no &amp;amp;
        /// the two return the same text.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace(@"&", ""); }
        [ForeignKey("NoncorporateGroupMembersFK")]
        [InverseProperty("NoncorporateGroupMembersManagementNoncorporateGroupMembersFKs")]
        public virtual NoncorporateGroupMembers NoncorporateGroupMembersNoncorporateGroupMembersFK {
            // Returns null without querying when the FK is below 1. Otherwise it queries by
            // EntryID and caches the first row; if no row matches, the field stays null and every
            // later read queries again.
            get { return NoncorporateGroupMembersFK < 1 ? null : _NoncorporateGroupMembersNoncorporateGroupMembersFK ?? (_NoncorporateGroupMembersNoncorporateGroupMembersFK = DTO.NoncorporateGroupMembers_X("SELECT * FROM tbNoncorporateGroupMembers WHERE EntryID=" + NoncorporateGroupMembersFK.ToString()).FirstOrDefault()); }
        }
        [InverseProperty("NoncorporateGroupMembersManagementDepartmentFKs")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK {
            // Same lazy load and caching as the other parent, against tbDepartment.
            get { return DepartmentFK < 1 ? null : _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK.ToString()).FirstOrDefault()); }
        }
        
        /// <summary>
        /// Static, so one value is shared by every instance and request; assigning SysDataSP
        /// changes the procedure named in every batch built afterwards. Only this class can read
        /// it.
        /// </summary>
        static string _SysDataSP = "NoncorporateGroupMembersManagement_crud";
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        // List
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // Returns the batch text only. User and session IDs come from session state; search is
            // inserted exactly as valNull returns it, with no quotes added here, while pageNo and
            // pageSize are quoted and formatted with the invariant culture so the server culture
            // cannot change them.
            return
@"EXEC " + SysDataSP + @"
@EntryID     = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"',
@SessionID   = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"',
@OtherValue('search', " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"),
@OtherValue('pageNo', '" + pageNo.ToString(CultureInfo.InvariantCulture) + @"'),
@OtherValue('pageSize','" + pageSize.ToString(CultureInfo.InvariantCulture) + @"'),
@action = 'S'";
        }
        
        // Row
        public static string RowFirst(int id, string search = "") {
            // The four row methods build the same batch around id, passed as 'current', and differ
            // only in the @action code: F here, then L, P and N below.
            return
@"EXEC " + SysDataSP + @"
@EntryID     = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"',
@SessionID   = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"',
@OtherValue('search', " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"),
@OtherValue('current', '" + id.ToString(CultureInfo.InvariantCulture) + @"'),
@action = 'F'";
        }
        /// <summary>
        /// Same batch as RowFirst with action code L.
        /// </summary>
        public static string RowLast(int id, string search = "") {
            return
@"EXEC " + SysDataSP + @"
@EntryID     = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"',
@SessionID   = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"',
@OtherValue('search', " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"),
@OtherValue('current', '" + id.ToString(CultureInfo.InvariantCulture) + @"'),
@action = 'L'";
        }
        /// <summary>
        /// Same batch with action code P.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            return
@"EXEC " + SysDataSP + @"
@EntryID     = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"',
@SessionID   = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"',
@OtherValue('search', " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"),
@OtherValue('current', '" + id.ToString(CultureInfo.InvariantCulture) + @"'),
@action = 'P'";
        }
        /// <summary>
        /// Same batch with action code N.
        /// </summary>
        public static string RowNext(int id, string search = "") {
            return
@"EXEC " + SysDataSP + @"
@EntryID     = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"',
@SessionID   = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"',
@OtherValue('search', " + ErpWeb.Services.MyCode.Utils.valNull(search) + @"),
@OtherValue('current', '" + id.ToString(CultureInfo.InvariantCulture) + @"'),
@action = 'N'";
        }
    }
}
