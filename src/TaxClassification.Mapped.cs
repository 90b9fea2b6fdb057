/*
 * Maps one row of dbo.tbTaxClassification to an object whose optional ParentFK points at another
 * row of the same table, so classifications form a tree. The string builders all start from
 * ToStringUrlParameters, and the others only strip or swap its separators. The navigation methods
 * run SQL through DTO for child rows, and TaxClassificationParentFK loads and caches the parent
 * row the first time it is read. The static methods build call text for the procedure named by
 * SysDataSP without running it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxClassification", Schema = "dbo")]
    public partial class TaxClassification
    {
        #region Primitive properties
        
        /// <summary>
        /// Identity key set by the database, so it stays 0 on an object that has not been saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name ="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int EntryID { get; set; }

        /// <summary>
        /// Self-reference to the parent classification; null marks a root of the tree.
        /// </summary>
        [ForeignKey("TaxClassificationParentFK")]
        [Display(Name ="Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? ParentFK { get; set; }

        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        [Display(Name ="Class Name")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string ClassName { get; set; }

        [Display(Name ="Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(400)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Notes { get; set; }

        [Display(Name ="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? CreatedBy { get; set; }

        [Display(Name ="Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name ="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name ="Updated On")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name ="Deleted?")]
        [Required]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Hidden in forms so the value goes back unchanged with the post.
        /// </summary>
        [Display(Name ="Sys Row Version")]
        [HiddenInput]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public long SysRowVersion { get; set; }

        [Display(Name ="Sys Ref")]
        [MaxLength(150)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string SysRef { get; set; }
        #endregion

        
        #region Reporting properties
        
        /// <summary>
        /// Model and table names that go with _SelectSQL for reporting.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "TaxClassification";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbTaxClassification";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Yields one column, TableJSON, per row, with a JSON-like object built in SQL:
                // each value is converted to varchar(100), so text longer than 100 characters is
                // cut, and SQL NULL becomes the bare word null. Text and dates are quoted, and
                // IsDeleted is turned into int first, so it comes out as "0" or "1". The text ends
                // with a space and no WHERE clause, so callers can append one, as
                // TaxClassificationParentFKs does.
                return "SELECT '{\"EntryID\"' + ':' + ISNULL(convert(Varchar(100), [tbTaxClassification].[EntryID]),'null') + ',' + '\"ParentFK\"' + ':' + ISNULL(convert(Varchar(100), [tbTaxClassification].[ParentFK]),'null') + ',' + '\"ClassName\"' + ':' + ISNULL('\"'+convert(Varchar(100), [tbTaxClassification].[ClassName]) + '\"','null') + ',' + '\"Notes\"' + ':' + ISNULL('\"'+convert(Varchar(100), [tbTaxClassification].[Notes]) + '\"','null') + ',' + '\"CreatedBy\"' + ':' + ISNULL(convert(Varchar(100), [tbTaxClassification].[CreatedBy]),'null') + ',' + '\"CreatedOn\"' + ':' + ISNULL('\"'+convert(Varchar(100), [tbTaxClassification].[CreatedOn]) + '\"','null') + ',' + '\"UpdatedBy\"' + ':' + ISNULL(convert(Varchar(100), [tbTaxClassification].[UpdatedBy]),'null') + ',' + '\"UpdatedOn\"' + ':' + ISNULL('\"'+convert(Varchar(100), [tbTaxClassification].[UpdatedOn]) + '\"','null') + ',' + '\"IsDeleted\"' + ':' + ISNULL('\"'+convert(Varchar(100), convert(int, [tbTaxClassification].[IsDeleted])) + '\"','null') + ',' + '\"SysRowVersion\"' + ':' + ISNULL(convert(Varchar(100), [tbTaxClassification].[SysRowVersion]),'null')  + ',' + '\"SysRef\"' + ':' + ISNULL('\"'+convert(Varchar(100), [tbTaxClassification].[SysRef]) + '\"','null') + '}' as TableJSON from [dbo].[tbTaxClassification] ";
            }
        }

        public override string ToString()
        {
            // Removes the marker, the type name and every ampersand, so fields run together:
            // EntryID 7 with ClassName VAT gives "EntryID=7ClassName=VATNotes=..." and ends with
            // the pipe.
            return ToStringUrlParameters(withParents: false)
                .Replace("?", "")
                .Replace("TaxClassification", "")
                .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Swaps ampersands for commas and equals signs for colons; the type name has already
            // been removed before the last Replace runs.
            return ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("TaxClassification", "")
                .Replace("&", ",")
                .Replace("=", ":")
                .Replace("TaxClassificationX", "{TaxClassification:");
        }

        /// <summary>
        /// Every field writes its key even when empty, for example "Notes=&amp;", except ParentFK,
        /// which is left out when null. For EntryID 7, ClassName VAT, no parent, IsDeleted false,
        /// SysRowVersion 3 and nothing else set, the result is
        /// "?TaxClassification&amp;EntryID=7&amp;ClassName=VAT&amp;Notes=&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=3&amp;SysRef=&amp;|".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?TaxClassification&"
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&")
                + ((ParentFK == null) ? "" : (withParents ? "ParentFK=(" + TaxClassificationParentFK.ToStringUrlParameters(withParents) + ")&" : ("ParentFK=" + ParentFK.ToString() + "&")))
                + (string.IsNullOrEmpty(ClassName) ? "ClassName=&" : "ClassName=" + ClassName + "&")
                + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
                + ((CreatedBy == null) ? "CreatedBy=&" : ("CreatedBy=" + CreatedBy.ToString() + "&"))
                + ((CreatedOn == null) ? "CreatedOn=&" : ("CreatedOn=" + CreatedOn.ToString() + "&"))
                + ((UpdatedBy == null) ? "UpdatedBy=&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&"))
                + ((UpdatedOn == null) ? "UpdatedOn=&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&"))
                + "IsDeleted="    + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                + "|";
        }

        public string ToStringUrl()
        {
            // Same removal as ToString, but the type name is only removed as part of the leading
            // marker.
            return ToStringUrlParameters(withParents: false).Replace("?TaxClassification&", "").Replace("|", "").Replace("&", "");
        }

        #endregion

        
        #region Navigation Properties
        /// <summary>
        /// Child rows in tbCorporateTaxClassification for this EntryID.
        /// </summary>
        public virtual async Task<ICollection<CorporateTaxClassification>> CorporateTaxClassificationTaxClassificationFKs(string sqlFilter = "")
        {
            // The filter text is spliced into SQL, so it has to pass CRUD.IsFilterCondition first;
            // when that returns false an exception is thrown before any query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A filter that does not start with "order by" is joined as an extra condition; an
            // empty or blank filter is left as it is.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;
            // A filter that starts with "order by" replaces the default ordering. Otherwise
            // "IsDeleted=0" gives "... WHERE TaxClassificationFK = 7 and IsDeleted=0 order by
            // TaxClassificationFK", and an empty filter gives only the default order.
            return await DTO.CorporateTaxClassification("SELECT * FROM [dbo].[tbCorporateTaxClassification] WHERE TaxClassificationFK = " + EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter +" order by TaxClassificationFK"));
        }

        /// <summary>
        /// Same filter and ordering rules as the corporate method, applied to
        /// tbNoncorporateTaxClassification.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateTaxClassification>> NoncorporateTaxClassificationTaxClassificationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;
            return await DTO.NoncorporateTaxClassification("SELECT * FROM [dbo].[tbNoncorporateTaxClassification] WHERE TaxClassificationFK = " + EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter +" order by TaxClassificationFK"));
        }

        /// <summary>
        /// Direct children of this node in the tree, meaning rows whose ParentFK equals this
        /// EntryID.
        /// </summary>
        public virtual async Task<ICollection<TaxClassification>> TaxClassificationParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " and " + sqlFilter;
            // Appends the WHERE clause to _SelectSQL, so the query runs over the TableJSON column.
            return await DTO.TaxClassification(_SelectSQL+" WHERE ParentFK = " + EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter +" order by ParentFK"));
        }

        /// <summary>
        /// Cache for the parent row; it is only written by the getter below.
        /// </summary>
        private TaxClassification _TaxClassificationParentFK;

        [ForeignKey("ParentFK")]
        [InverseProperty("TaxClassificationParentFKs")]
        public virtual TaxClassification TaxClassificationParentFK
        {
            get
            {
                // A root node returns null without a query.
                if (ParentFK == null)
                    return null;
        
                // Loaded at most once while the result is non-null. When no row matches, the cache
                // stays null and the next read queries again. The cache is not cleared when
                // ParentFK changes, so a loaded parent stays in place.
                if(_TaxClassificationParentFK == null)
                {
                    _TaxClassificationParentFK = DTO.TaxClassification_X("SELECT * FROM tbTaxClassification WHERE EntryID="+ParentFK.ToString()).FirstOrDefault();
                }
                return _TaxClassificationParentFK;
            }
        }

        #endregion

        
        #region Stored Procedures
        /// <summary>
        /// Only these static methods read the name, while any caller can set it. It is static, so a
        /// change affects every instance.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return SysDataSPVal;
            }
            set
            {
                SysDataSPVal = value;
            }
        }

        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // Returns text only, for example "call SysData('TaxClassification', 'SELECT * FROM
            // [dbo].[tavTaxClassification]', 'UserFK=..; SessionFK=..; Search=..; PageNo=1;
            // PageSize=25')". User and session come from the current session, and numbers use
            // invariant culture so they format the same under any locale.
            return "call "+SysDataSP+"('TaxClassification', 'SELECT * FROM [dbo].[tavTaxClassification]', 'UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "; SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "; Search=" + Utils.valNull(search) + "; PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "; PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "')";
        }

        public static string RowFirst(int id, string search="")
        {
            // Same argument layout as ALL, with the paging pair replaced by one keyed id; the Row
            // methods below differ only in that key's name.
            return "call "+SysDataSP+"('TaxClassification', 'SELECT * FROM [dbo].[tavTaxClassification]', 'UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "; SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "; Search=" + Utils.valNull(search) + "; RowFirst=" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }

        public static string RowLast(int id, string search="")
        {
            return "call "+SysDataSP+"('TaxClassification', 'SELECT * FROM [dbo].[tavTaxClassification]', 'UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "; SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "; Search=" + Utils.valNull(search) + "; RowLast=" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
        
        public static string RowPrevious(int id, string search="")
        {
            return "call "+SysDataSP+"('TaxClassification', 'SELECT * FROM [dbo].[tavTaxClassification]', 'UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "; SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "; Search=" + Utils.valNull(search) + "; RowPrevious=" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
        
        public static string RowNext(int id, string search="")
        {
            return "call "+SysDataSP+"('TaxClassification', 'SELECT * FROM [dbo].[tavTaxClassification]', 'UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "; SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "; Search=" + Utils.valNull(search) + "; RowNext=" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
        #endregion
        
        #region Partial methods
        /// <summary>
        /// Default procedure name, used until SysDataSP is set.
        /// </summary>
        private static string SysDataSPVal = "SysData";

        #endregion
    }
}
