/*
 * Maps rows of dbo.tbGoodsReceivedNotesAttachmentType to an entity and builds text from it. That
 * text is a query-string style rendering of its columns, plain and JSON-like strings derived from
 * it, and SQL SELECT statements that call a table-valued function named by the static SysDataSP.
 * ALL and the four Row* builders share one argument layout: session user id, quoted session id,
 * search text, then two integers. SysDataSP must be set before any of them is called. The related
 * attachments are fetched on demand through DataHelper rather than held as a loaded collection.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table(@"tbGoodsReceivedNotesAttachmentType", Schema = @"dbo")]
    public partial class GoodsReceivedNotesAttachmentType 
    {
        public GoodsReceivedNotesAttachmentType(){
        }
        /// <summary>
        /// Backing store for SysDataSP; because it is static, one value serves every instance and
        /// every caller in the process.
        /// </summary>
        static string _SysDataSP = @"";
        /// <summary>
        /// Identity column filled by the database on insert, so a new unsaved instance holds 0
        /// until it is saved.
        /// </summary>
        [Display(Name = @"Id"), Key, RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = @"Goods Received Notes Attachment Type Name"), MaxLength(150), Required]
        public string GoodsReceivedNotesAttachmentTypeName { get; set; }

        [Display(Name = @"Required?"), Required]
        public bool IsRequired { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers"), Display(Name = @"Created By")]
        public int? CreatedBy { get; set; }
        
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = @"Created On")]
        public DateTime? CreatedOn { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers"), Display(Name = @"Updated By")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = @"Updated On")]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = @"Deleted?"), Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Row version carried through edit forms as a hidden input and always written last by
        /// ToStringUrlParameters.
        /// </summary>
        [System.Web.Mvc.HiddenInput, Display(Name = @"Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        public string _ModelName
        {
            get {
                return @"GoodsReceivedNotesAttachmentType";
            }
        }
        
        public string _TableName
        {
            get {
                return @"tbGoodsReceivedNotesAttachmentType";
            }
        }
        
        /// <summary>
        /// Selects every row and column of the table with no filter, whereas the SysDataSP builders
        /// below pass session and paging values to a function instead.
        /// </summary>
        public string _SelectSQL
        {
            get {
                return @"SELECT * FROM dbo.tbGoodsReceivedNotesAttachmentType";
            }
        }
        
        /// <summary>
        /// Strips the type-name prefix, every question mark and every ampersand from
        /// ToStringUrlParameters, so fields run together: EntryID 5, name Doc, IsRequired true,
        /// IsDeleted false and SysRowVersion 0 give
        /// "EntryID=5GoodsReceivedNotesAttachmentTypeName=DocIsRequired=TrueIsDeleted=FalseSysRowVersion=0".
        /// A ? or &amp; inside the name is removed too.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("GoodsReceivedNotesAttachmentType?", "").Replace("?", "").Replace("&", "");
        }
        
        /// <summary>
        /// Rewrites the same string by character swaps: &amp; becomes {, = becomes :" and @ becomes
        /// ", so "EntryID=5&amp;IsRequired=True" turns into EntryID:"5{IsRequired:"True.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("GoodsReceivedNotesAttachmentType?", "").Replace("?", "").Replace("&", "{").Replace("=", ":\"").Replace("@", "\",");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Omits fields that have no value: EntryID appears only when it is at least 1, the
            // name only when non-empty, and the nullable audit fields only when set. IsRequired,
            // IsDeleted and SysRowVersion always appear. Values are concatenated without URL
            // encoding, and dates use the current culture's ToString format.
            return  "GoodsReceivedNotesAttachmentType"
        	+ "?"
            + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
            + (string.IsNullOrEmpty(GoodsReceivedNotesAttachmentTypeName) ? "" : "GoodsReceivedNotesAttachmentTypeName=" + GoodsReceivedNotesAttachmentTypeName + "&")
            + "IsRequired=" + IsRequired + "&"
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion
            ;
        }
        
        /// <summary>
        /// Returns exactly what ToString returns.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("GoodsReceivedNotesAttachmentType?", "").Replace("?", "").Replace("&", "");
        }
        
        /// <summary>
        /// Passes null, the text "AttachmentType" and this row's EntryID to
        /// DataHelper.ObjectListAsync, so the result depends on EntryID already holding the saved
        /// key.
        /// </summary>
        public virtual async Task<ICollection<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<GoodsReceivedNotesAttachment>(null, "AttachmentType", EntryID);
        }
        
        /// <summary>
        /// The value is write-only from outside and is spliced unquoted into the FROM clause of
        /// every statement below, so it must hold the function name before they run.
        /// </summary>
        public static string SysDataSP {private get { return _SysDataSP; } set { _SysDataSP = value; } }
            
        /// <summary>
        /// Builds a paged call. "-1" is given as the default for each session value, and the search
        /// text goes through Utils.valNull. Page number and size are printed with the invariant
        /// culture so their digits never take a locale format.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){
        	return @"SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Reuses ALL's layout with the fixed value 1 in the page-number slot and the id in the
        /// page-size slot; RowLast, RowPrevious and RowNext differ only in sending -1, -2 and -3
        /// there.
        /// </summary>
        public static string RowFirst(int id, string search = ""){
        	return @"SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = ""){
        	return @"SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + Utils.valNull(search) + ",-1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = ""){
        	return @"SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + Utils.valNull(search) + ",-2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = ""){
        	return @"SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + Utils.valNull(search) + ",-3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
    
    }
}
