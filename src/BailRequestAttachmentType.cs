/*
 * Maps one attachment-type row of tbBailRequestAttachmentType for Entity Framework and MVC forms,
 * and builds text from it. One method produces a key/value parameter string, and the display and
 * URL strings are derived from it. The static builders ALL, RowFirst, RowLast, RowPrevious and
 * RowNext return EXEC statements for the data procedure as plain text and do not run them. Each
 * builder inserts the values GetSessionValue returns for the user and session ids at the moment it
 * is called. BailRequestAttachmentAttachmentTypes links the two models by handing an attachment
 * query keyed on this row's EntryID to DTO.BailRequestAttachment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBailRequestAttachmentType", Schema = "dbo")]
    public class BailRequestAttachmentType
    {
        // --- properties ---
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        [MaxLength(150)]
        [Required]
        [Display(Name = "Bail Request Attachment Type Name")]
        public string BailRequestAttachmentTypeName { get; set; }
        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Renders as a hidden field in MVC editors but is still posted back with the form, so the
        /// value round-trips through edit views.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        // --- model infos ---
        public string _ModelName => "BailRequestAttachmentType";
        public string _TableName => "tbBailRequestAttachmentType";

        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure named by every builder in
        /// this class for all callers; the getter is private, so outside code can replace the name
        /// but not read it.
        /// </summary>
        private static string _SysDataSP = @"dbo.spSys_Data_BailRequestAttachmentType";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Takes the table name from _TableName, so the two stay in step; columns follow the
        /// declared property order.
        /// </summary>
        public string _SelectSQL => @"SELECT EntryID, BailRequestAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM " + _TableName + @"";

        /// <summary>
        /// Example: with EntryID 5 and name Cash the text starts "&lt;br /&gt;EntryID5&lt;br
        /// /&gt;BailRequestAttachmentTypeNameCash&lt;br /&gt;IsRequiredTrue". The leading "&lt;br
        /// /&gt;" comes from the parameter string's leading "&amp;", and every "=" is dropped.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"?", @"").Replace(@"&", @"<br />").Replace(@"=", @"");
        }

        /// <summary>
        /// Gives the same line layout as ToString, but the "=" signs stay, giving lines such as
        /// "EntryID=5".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"?", @"").Replace(@"&", @"<br />").Replace(@"EntryID =", @"Id =").Replace(@"BailRequestAttachmentTypeName =", @"Name =").Replace(@"IsRequired =", @"Required =");
        }

        /// <summary>
        /// Appends each field as "&amp;Name=value" in declared order, so the result always begins
        /// with "&amp;". Missing values get fixed fallbacks: EntryID below 1 becomes 1, a null or
        /// empty name becomes "^", and each null audit field becomes 1753. Booleans print as True
        /// or False.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string res = "";
            res = res + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + @"" : "&EntryID=1");
            res = res + (string.IsNullOrEmpty(BailRequestAttachmentTypeName) ? "&BailRequestAttachmentTypeName=^" : "&BailRequestAttachmentTypeName=" + BailRequestAttachmentTypeName + @"");
            res = res + "&IsRequired=" + IsRequired.ToString();
            res = res + (CreatedBy.HasValue ? "&CreatedBy=" + CreatedBy.ToString() + @"" : "&CreatedBy=1753");
            // The dates use DateTime's default ToString, so their text follows the current
            // culture, not the dd-MMM-yyyy display format.
            res = res + (CreatedOn.HasValue ? "&CreatedOn=" + CreatedOn.ToString() + @"" : "&CreatedOn=1753");
            res = res + (UpdatedBy.HasValue ? "&UpdatedBy=" + UpdatedBy.ToString() + @"" : "&UpdatedBy=1753");
            res = res + (UpdatedOn.HasValue ? "&UpdatedOn=" + UpdatedOn.ToString() + @"" : "&UpdatedOn=1753");
            res = res + "&IsDeleted=" + IsDeleted.ToString();
            res = res + "&SysRowVersion=" + SysRowVersion.ToString();

            return res;
        }

        /// <summary>
        /// Drops every "&amp;" and "=" and the "EntryID=" label, so EntryID 5 with name Cash yields
        /// "5BailRequestAttachmentTypeNameCashIsRequiredTrue..." with no separators between fields.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"&", "").Replace(@"EntryID=", "").Replace(@"=", "");
        }

        // --- relations ---
        public virtual async Task<ICollection<BailRequestAttachment>> BailRequestAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The filter is checked by CRUD.IsFilterCondition before use, and a rejected one
            // raises a plain Exception with the message "Invalid filter".
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The condition always pins AttachmentType to this row's EntryID. For EntryID 3 and
            // filter "IsDeleted = 0" it reads "AttachmentType = 3 AND IsDeleted = 0", while a
            // blank filter leaves just "AttachmentType = 3".
            return await DTO.BailRequestAttachment(BailRequestAttachment.ALL("AttachmentType = " + this.EntryID + (!string.IsNullOrWhiteSpace(sqlFilter) ? " AND " + sqlFilter : "")));
        }

        // --- static functions ---
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds one paged 'ALL' call; pageNo 2 with pageSize 25 appends ", @pPageNo = 2,
            // @pPageSize = 25". Numbers use the invariant culture so the text does not shift with
            // the server's locale.
            return @"EXEC " + SysDataSP + @" @pActionType = 'ALL'"
                + @", @pUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + @", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + @", @pSearch = " + MyCode.Utils.valNull(search)
                + @", @pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + @", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds a 'FIRST' call that passes id and search; RowLast, RowPrevious and RowNext differ
        /// only in the action type string.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @pActionType = 'FIRST'"
                + @", @pUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + @", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + @", @pSearch = " + MyCode.Utils.valNull(search)
                + @", @pID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @pActionType = 'LAST'"
                + @", @pUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + @", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + @", @pSearch = " + MyCode.Utils.valNull(search)
                + @", @pID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @pActionType = 'PREVIOUS'"
                + @", @pUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + @", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + @", @pSearch = " + MyCode.Utils.valNull(search)
                + @", @pID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @pActionType = 'NEXT'"
                + @", @pUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + @", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + @", @pSearch = " + MyCode.Utils.valNull(search)
                + @", @pID = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
