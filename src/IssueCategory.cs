/*
 * Maps one row of dbo.tbIssueCategory to an entity with validation and display attributes, and
 * builds SQL text for related rows and for a stored-procedure listing. Parent, priority and
 * bill-item references are loaded lazily on first read by passing a select statement to DTO
 * helpers and caching the first result in a private field. Child collections are fetched by async
 * methods that add an optional caller filter to a where clause keyed on EntryID. The static ALL
 * and Row methods only return exec command text naming the procedure held in a static field that
 * every instance shares. The ToString family turns the properties into query-string-like text with
 * placeholder escapes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbIssueCategory", Schema = "dbo")]
    public class IssueCategory
    {
        public IssueCategory()
        {
        }

        /// <summary>
        /// Static, so it is shared by every instance and thread; assigning SysDataSP changes the
        /// procedure named by every later ALL and Row call.
        /// </summary>
        private static string _SysDataSP = "csp_R1_IssueCategory";
        
        /// <summary>
        /// Identity value assigned by the database; ToStringUrlParameters treats anything below 1
        /// as unsaved and writes EntryID=null.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public Int32 EntryID { get; set; }
        
        [Display(Name = "Issue Category Name")]
        [MaxLength(150)]
        [Required]
        public String IssueCategoryName { get; set; }
        
        /// <summary>
        /// The ForeignKey here names the navigation property IssueCategoryParentFK, making a self
        /// reference to another row of the same table.
        /// </summary>
        [ForeignKey("IssueCategoryParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public Int32? ParentFK { get; set; } 
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Priority")]
        public Int32? PriorityFK { get; set; } 
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bill Item")]
        public Int32? BillItemFK { get; set; }
        

        public string _ModelName
        {
            get
            {
                return "IssueCategory";
            }
        }
        
        public string _TableName
        {
            get
            {
                return "tbIssueCategory";
            }
        }
        
        public string _SelectSQL
        {
            get
            {
                // The table is aliased as A, so text appended to this statement has to qualify
                // columns with A.
                return "SELECT A.* FROM tbIssueCategory AS A ";
            }
        }

        /// <summary>
        /// Ampersands and hashes become placeholders and double quotes are dropped, e.g. EntryID 5
        /// and name Net give
        /// "?EntryID=5&lt;|a|&gt;IssueCategoryName=Net&lt;|a|&gt;CreatedBy=null..." ending in
        /// "&lt;|n|&gt;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "<|a|>").Replace("#", "<|n|>").Replace("\"", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each set foreign key is expanded through its lazy
        /// getter, which can run one query per level; the replacements run over the whole text,
        /// nested parents included, and quotes, apostrophes and slashes also get placeholders.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "<|a|>").Replace("#", "<|n|>").Replace("\"", "<|q|>").Replace("'", "<|s|>").Replace("/", "<|f|>");
        }

        /// <summary>
        /// Each non-null value is followed by a double quote acting as terminator, while nulls are
        /// written as the word null without one; nullable foreign keys are left out entirely when
        /// null, and with withParents the parent's full text, including its own "?" and "#", is
        /// embedded in place of the key. IsDeleted gets no terminator, and CreatedOn and UpdatedOn
        /// use the current culture's date format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?" + (EntryID < 1 ? "EntryID=" + "null" : "EntryID=" + EntryID.ToString() + "\"")
                + (String.IsNullOrEmpty(IssueCategoryName) ? "&" + "IssueCategoryName=" + "null" : "&" + "IssueCategoryName=" + IssueCategoryName + "\"")
                + (
                            !ParentFK.HasValue ? "" : (
                                withParents ? 
                                "&" + "IssueCategoryParentFK=" + this.IssueCategoryParentFK.ToStringUrlParameters(withParents) + ""
                                : "&" + "ParentFK=" + ParentFK.ToString() + "\""
                                )
                            )
                + (
                            !PriorityFK.HasValue ? "" : (
                                withParents ? 
                                "&" + "PriorityPriorityFK=" + this.PriorityPriorityFK.ToStringUrlParameters(withParents) + ""
                                : "&" + "PriorityFK=" + PriorityFK.ToString() + "\""
                                )
                            )
                + (!CreatedBy.HasValue ? "&" + "CreatedBy=" + "null" : "&" + "CreatedBy=" + CreatedBy.ToString() + "\"")
                + (!CreatedOn.HasValue ? "&" + "CreatedOn=" + "null" : "&" + "CreatedOn=" + CreatedOn.ToString() + "\"")
                + (!UpdatedBy.HasValue ? "&" + "UpdatedBy=" + "null" : "&" + "UpdatedBy=" + UpdatedBy.ToString() + "\"")
                + (!UpdatedOn.HasValue ? "&" + "UpdatedOn=" + "null" : "&" + "UpdatedOn=" + UpdatedOn.ToString() + "\"")
                + "&" + "IsDeleted=" + IsDeleted.ToString() + ""
                + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "\""
                + (String.IsNullOrEmpty(SysRef) ? "&" + "SysRef=" + "null" : "&" + "SysRef=" + SysRef + "\"")
                + (
                            !BillItemFK.HasValue ? "" : (
                                withParents ? 
                                "&" + "BillItemBillItemFK=" + this.BillItemBillItemFK.ToStringUrlParameters(withParents) + ""
                                : "&" + "BillItemFK=" + BillItemFK.ToString() + "\""
                                )
                            )
                + "#";
        }

        /// <summary>
        /// Strips "?", "#" and all double quotes, leaving plain pairs such as
        /// "EntryID=5&amp;IssueCategoryName=Net&amp;..."; the same characters are also removed from
        /// inside values.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#", "").Replace("\"", "");
        }

        

        /// <summary>
        /// Caches the loaded parent; once set it is not reloaded even if ParentFK is changed
        /// afterwards.
        /// </summary>
        private IssueCategory _IssueCategoryParentFK;
        [InverseProperty("IssueCategoryParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual IssueCategory IssueCategoryParentFK 
        {
            get 
            {
                // No query runs when ParentFK is null; if the lookup finds no row the cache stays
                // null, so the next read queries again.
                if (ParentFK.HasValue)
                {
                    if (_IssueCategoryParentFK == null)
                        _IssueCategoryParentFK = DTO.IssueCategory_X("select * from tbIssueCategory where entryID=" + ParentFK.ToString()).FirstOrDefault();
                    return _IssueCategoryParentFK;
                }
                return null;
            } 
        }

        /// <summary>
        /// Same caching rule as the parent: loaded once from tbPriority by PriorityFK and kept
        /// until the object is discarded.
        /// </summary>
        private Priority _PriorityPriorityFK;
        [InverseProperty("IssueCategoryPriorityFKs")]
        [ForeignKey("PriorityFK")]
        public virtual Priority PriorityPriorityFK 
        {
            get 
            {
                if (PriorityFK.HasValue)
                {
                    if (_PriorityPriorityFK == null)
                        _PriorityPriorityFK = DTO.Priority_X("select * from tbPriority where entryID=" + PriorityFK.ToString()).FirstOrDefault();
                    return _PriorityPriorityFK;
                }
                return null;
            } 
        }

        /// <summary>
        /// Loaded once from tbBillItem by BillItemFK; a null key returns null without a query.
        /// </summary>
        private BillItem _BillItemBillItemFK;
        [InverseProperty("IssueCategoryBillItemFKs")]
        [ForeignKey("BillItemFK")]
        public virtual BillItem BillItemBillItemFK 
        {
            get 
            {
                if (BillItemFK.HasValue)
                {
                    if (_BillItemBillItemFK == null)
                        _BillItemBillItemFK = DTO.BillItem_X("select * from tbBillItem where entryID=" + BillItemFK.ToString()).FirstOrDefault();
                    return _BillItemBillItemFK;
                }
                return null;
            } 
        }

        /// <summary>
        /// The filter must pass CRUD.IsFilterCondition or an exception is thrown. A condition is
        /// joined with " and " and followed by " order by entryid", e.g. "IsDeleted = 0" for
        /// EntryID 7 gives "where ParentFK = 7 and IsDeleted = 0 order by entryid"; a filter
        /// starting with "order by" replaces the default ordering instead.
        /// </summary>
        public virtual async Task<ICollection<IssueCategory>> IssueCategoryParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.IssueCategory("select * from tbIssueCategory where ParentFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by entryid"));
        }

        /// <summary>
        /// Same filter rules as IssueCategoryParentFKs, applied to tbIssueCategoryAssignment rows
        /// whose IssueCategoryFK equals this EntryID.
        /// </summary>
        public virtual async Task<ICollection<IssueCategoryAssignment>> IssueCategoryAssignmentIssueCategoryFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.IssueCategoryAssignment("select * from tbIssueCategoryAssignment where IssueCategoryFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by entryid"));
        }

        /// <summary>
        /// Same filter rules again, applied to tbSupport rows whose IssueCategoryFK equals this
        /// EntryID.
        /// </summary>
        public virtual async Task<ICollection<Support>> SupportIssueCategoryFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;

            return await DTO.Support("select * from tbSupport where IssueCategoryFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by entryid"));
        }

        
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but only this
        /// class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP 
                + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ""
                + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP 
                + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @entryIDlast = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP 
                + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @entryIDlast = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP 
                + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @entryIDlast = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP 
                + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @entryIDlast = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
    }
}
