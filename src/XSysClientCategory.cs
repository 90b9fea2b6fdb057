/*
 * Maps one row of tbxSysClientCategory, where categories form a tree through ParentFK pointing at
 * another row's EntryID. It also builds text forms of a row and EXEC statements for a stored
 * procedure. The parent row is loaded through DTO on first read and kept in a private field. Child
 * categories and list rows are fetched on demand by queries keyed on EntryID. The static EXEC
 * builders read tenant and user values from session through MyCode.Utils, so they need a live
 * session. They share one procedure name held in SysDataSP.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbxSysClientCategory", Schema = "dbo")]
    public class XSysClientCategory
    {
        public XSysClientCategory() {}

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID {get; set;}
        // Read by BusinessLogic.ObjectsMenu-XSysClientCategory.cs; not a column of this table
        public int? ClientNameFK {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("XSysClientCategoryParentFK")]
        [Display(Name = "Parent")]
        public int? ParentFK {get; set;}

        [Display(Name = "Category Name")]
        [Required]
        [MaxLength(150)]
        public string CategoryName {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy {get; set;}

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy {get; set;}

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn {get; set;}

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {get; set;}

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {get; set;}

        public string _ModelName {get {return "XSysClientCategory";}}
        public string _TableName {get {return "tbxSysClientCategory";}}
        /// <summary>
        /// The column list leaves out ClientNameFK, matching the existing note that it is not a
        /// column here.
        /// </summary>
        public string _SelectSQL {get {return @"SELECT EntryID, ParentFK, CategoryName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbxSysClientCategory";}}

        public override string ToString()
        {
            // Uses the form without parents and drops every ampersand, so the pairs run together,
            // for example "%3fEntryID=5CategoryName=Root...".
            return ToStringUrlParameters().Replace("/","%2f").Replace("?","%3f").Replace("&","");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents, so every level of the parent chain triggers one lazy
            // load. Spaces are removed, so a CategoryName of "A B" comes out as "AB", and the
            // spaces inside formatted dates are removed too.
            return ToStringUrlParameters(withParents).Replace("/","%2f").Replace("?","%3f").Replace("&","%26").Replace("=","%3d").Replace(" ","");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Adds only the set values. EntryID below 1, a null or empty CategoryName and null
            // nullable fields are omitted, while IsDeleted and SysRowVersion are always present.
            // For example, EntryID 5, CategoryName "Root", IsDeleted false and SysRowVersion 3
            // give "?EntryID=5&CategoryName=Root&IsDeleted=False&SysRowVersion=3&". With
            // withParents and ParentFK 2, the parent's own string is nested in braces, as in
            // "ParentFK={?EntryID=2&...}&". Dates use the current culture's default format.
            return $"?{(EntryID >= 1 ? $"EntryID={EntryID}&" : "")}{(!ParentFK.HasValue ? "" : withParents ? $"ParentFK={{{XSysClientCategoryParentFK.ToStringUrlParameters(withParents)}}}&" : $"ParentFK={ParentFK}&")}{(string.IsNullOrEmpty(CategoryName) ? "" : $"CategoryName={CategoryName}&")}{(!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&")}{(!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&")}{(!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&")}{(!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&")}IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&";
        }

        public string ToStringUrl()
        {
            // With the values above, this yields
            // "5CategoryName=RootIsDeleted=FalseSysRowVersion=3", because every ampersand is
            // removed as well as the leading key.
            return ToStringUrlParameters().Replace("?","").Replace("EntryID=","").Replace("&","");
        }

        /// <summary>
        /// XSysClientCategoryParentFKs
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Models.XSysClientCategory>> XSysClientCategoryParentFKs(string sqlFilter = "")
        {
            // Returns the rows whose ParentFK equals this EntryID, with the DTO call run on a
            // thread-pool task.
            return await Task.Run(() => { return DTO.XSysClientCategory_X($"SELECT * FROM tbxSysClientCategory WHERE ParentFK = {EntryID}"); });
        }
        /// <summary>
        /// Holds the parent once it is loaded. It is not cleared when ParentFK changes afterwards.
        /// </summary>
        private XSysClientCategory _XSysClientCategoryParentFK;

        [ForeignKey("ParentFK")]
        [InverseProperty("XSysClientCategoryParentFKs")]
        public virtual Models.XSysClientCategory XSysClientCategoryParentFK
        {
            get
            {
                // Returns null when ParentFK is null. Otherwise it takes the first row whose
                // EntryID equals ParentFK. A null result is not cached, so a later read queries
                // again.
                return ParentFK.HasValue ? _XSysClientCategoryParentFK ?? (_XSysClientCategoryParentFK = DTO.XSysClientCategory_X($"SELECT * FROM tbxSysClientCategory WHERE EntryID = {ParentFK}").FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// XSysClientCategoryListCategoryFKs
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Models.XSysClientCategoryList>> XSysClientCategoryListCategoryFKs(string sqlFilter = "")
        {
            // Returns tbxSysClientCategoryList rows whose CategoryFK equals this EntryID.
            return await Task.Run(() => { return DTO.XSysClientCategoryList_X($"SELECT * FROM tbxSysClientCategoryList WHERE CategoryFK = {EntryID}"); });
        }

        /// <summary>
        /// Static, so a value set here applies to every instance and every caller. The getter is
        /// private, so only this class reads it.
        /// </summary>
        public static string SysDataSP {private get; set;} = "XSysClientCategory";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The page number and page size are formatted with the invariant culture, so no
            // culture-specific characters reach the statement text. The search text goes through
            // valNull before it is embedded.
            return $"EXEC {SysDataSP} @XTenantFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @XUserFK = {MyCode.Utils.GetSessionValue(Sessions.SessionID)}, @Search = {MyCode.Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL, but passes the id as @First in place of the paging
            // parameters. The row returned is decided by the procedure.
            return $"EXEC {SysDataSP} @XTenantFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @XUserFK = {MyCode.Utils.GetSessionValue(Sessions.SessionID)}, @Search = {MyCode.Utils.valNull(search)}, @First = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst, but the id is passed as @Last.
            return $"EXEC {SysDataSP} @XTenantFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @XUserFK = {MyCode.Utils.GetSessionValue(Sessions.SessionID)}, @Search = {MyCode.Utils.valNull(search)}, @Last = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst, but the id is passed as @Previous.
            return $"EXEC {SysDataSP} @XTenantFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @XUserFK = {MyCode.Utils.GetSessionValue(Sessions.SessionID)}, @Search = {MyCode.Utils.valNull(search)}, @Previous = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst, but the id is passed as @Next.
            return $"EXEC {SysDataSP} @XTenantFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @XUserFK = {MyCode.Utils.GetSessionValue(Sessions.SessionID)}, @Search = {MyCode.Utils.valNull(search)}, @Next = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }
}
