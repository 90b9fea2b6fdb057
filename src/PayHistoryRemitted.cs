/*
 * Maps one row of tbPayHistoryRemitted, with validation and display attributes, and builds text
 * forms of the row and query texts for listing and stepping through rows. ToStringUrlParameters is
 * the base serializer; ToString, ToStringJson and ToStringUrl only rewrite its output with string
 * replacements, so changing its separators changes all three. The two parent properties load their
 * related row on first read through DTO query methods and keep it in a private field. The static
 * query builders share the SysDataSP source, limit rows to the current user and session ids, and
 * match search text against a concatenation of all columns; ALL pages the result, while the Row
 * methods bound an EntryID_DESC column relative to a given id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPayHistoryRemitted", Schema = "dbo")]
    public class PayHistoryRemitted
    {

        public PayHistoryRemitted()
        {
        }
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process;
        /// setting SysDataSP changes the source for all later query builder calls.
        /// </summary>
        static string _SysDataSP = "spPayHistoryRemitted";

        /// <summary>
        /// Identity value, 0 until the row is saved; ToStringUrlParameters leaves it out while it
        /// is below 1.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// Values below 1 count as no parent: ToStringUrlParameters omits the pair and
        /// PayHistoryUnremittedPayHistoryUnremittedFK returns null without a query.
        /// </summary>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("PayHistoryUnremittedPayHistoryUnremittedFK")]
        [Display(Name = "Pay History Unremitted")]
        public int PayHistoryUnremittedFK { get; set; } = 0;
        /// <summary>
        /// A zero amount is left out of ToStringUrlParameters, so a stored 0.00 and an unset amount
        /// serialize the same way.
        /// </summary>
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount Remitted")]
        public decimal AmountRemitted { get; set; } = 0;
        /// <summary>
        /// Not nullable, so it is always written by ToStringUrlParameters, using the current
        /// culture's DateTime.ToString form.
        /// </summary>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Remitted")]
        public DateTime DateRemitted { get; set; }
        /// <summary>
        /// Null means no process; the parent getter then returns null, and ToStringUrlParameters
        /// omits the pair entirely.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Remitted Process")]
        public int? RemittedProcessFK { get; set; }
        /// <summary>
        /// Unlike the foreign keys, a null audit value is still written as an empty pair such as
        /// "CreatedBy=&amp;".
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;
        /// <summary>
        /// HiddenInput keeps the value in forms so it comes back on post; it is always written by
        /// ToStringUrlParameters, even when 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName { get { return "PayHistoryRemitted"; } }
        public string _TableName { get { return "tbPayHistoryRemitted"; } }
        /// <summary>
        /// The text ends with a space, so a clause appended directly stays separated from the table
        /// name.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbPayHistoryRemitted "; } }
        /// <summary>
        /// With withParents false the parameter text holds no braces of its own, so the brace
        /// replacements touch only braces inside values such as SysRef; removing every "&amp;" runs
        /// the pairs together, e.g. "?EntryID=7DateRemitted=...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "{\"").Replace("}", "\"}").Replace("&", "");
        }
        /// <summary>
        /// Rewrites the parameter text by replacement: each "=" becomes a quoted colon and braces
        /// and "[" get quote marks added. With withParents true, the parents' parameter text is
        /// nested in, which reads the parent properties and may run their queries.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "{\"").Replace("}", "\"}").Replace("=", "\":\"").Replace("[", "[{\"").Replace("{,", "{");
        }
        /// <summary>
        /// Every pair ends with "&amp;". EntryID and PayHistoryUnremittedFK below 1, a zero
        /// AmountRemitted and a null RemittedProcessFK are left out, while null audit fields and an
        /// empty SysRef give empty pairs. For example EntryID 0, PayHistoryUnremittedFK 3,
        /// AmountRemitted 0 and RemittedProcessFK null with withParents false gives
        /// "?PayHistoryUnremittedFK=3&amp;DateRemitted=...&amp;CreatedBy=&amp;...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                    (PayHistoryUnremittedFK < 1 ? "" : (withParents ? "PayHistoryUnremittedPayHistoryUnremittedFK=" + PayHistoryUnremittedPayHistoryUnremittedFK.ToStringUrlParameters(withParents) + "&" : "PayHistoryUnremittedFK=" + PayHistoryUnremittedFK.ToString() + "&")) +
                    (AmountRemitted == 0m ? "" : "AmountRemitted=" + AmountRemitted.ToString() + "&") +
                    "DateRemitted=" + DateRemitted.ToString() + "&"+
                    (RemittedProcessFK == null ? "" : (withParents ? "PayRollProcessRemittedProcessFK=" + PayRollProcessRemittedProcessFK.ToStringUrlParameters(withParents) + "&" : "RemittedProcessFK=" + RemittedProcessFK.ToString() + "&")) +
                    (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                    (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                    (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                    (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                    "IsDeleted=" + IsDeleted.ToString() + "&"+
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                    "";
        }
        /// <summary>
        /// Drops the "?" and every "&amp;", including any inside values, and skips the brace
        /// replacement that ToString applies.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        // Parents
        PayHistoryUnremitted _PayHistoryUnremittedPayHistoryUnremittedFK = null;
        /// <summary>
        /// A key below 1 returns null with no query. Otherwise the first read selects by EntryID
        /// through DTO.PayHistoryUnremitted_X and caches the first row. If no row matches, the
        /// cache stays null and the next read queries again. A cached row is kept even if
        /// PayHistoryUnremittedFK changes later.
        /// </summary>
        [InverseProperty("PayHistoryRemittedPayHistoryUnremittedFKs")]
        [ForeignKey("PayHistoryUnremittedFK")]
        public virtual PayHistoryUnremitted PayHistoryUnremittedPayHistoryUnremittedFK
        {
            get
            {
                if (PayHistoryUnremittedFK < 1)
                {
                    return null;
                }
                return _PayHistoryUnremittedPayHistoryUnremittedFK ?? (_PayHistoryUnremittedPayHistoryUnremittedFK = DTO.PayHistoryUnremitted_X("SELECT * FROM tbPayHistoryUnremitted WHERE EntryID = " + PayHistoryUnremittedFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for PayRollProcessRemittedProcessFK, filled on its first successful read.
        /// </summary>
        PayRollProcess _PayRollProcessRemittedProcessFK = null;
        /// <summary>
        /// Same lazy load as the other parent, but the guard is only a null check, so a
        /// RemittedProcessFK of 0 still runs the query.
        /// </summary>
        [InverseProperty("PayHistoryRemittedRemittedProcessFKs")]
        [ForeignKey("RemittedProcessFK")]
        public virtual PayRollProcess PayRollProcessRemittedProcessFK
        {
            get
            {
                if (RemittedProcessFK == null)
                {
                    return null;
                }
                return _PayRollProcessRemittedProcessFK ?? (_PayRollProcessRemittedProcessFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID = " + RemittedProcessFK.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// Static with a private getter: setting it redirects every query builder below for all
        /// callers, and outside code cannot read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// IsNull turns each null column into an empty string so one null does not blank out the
        /// whole concatenation, and dates use dd-MMM-yyyy so search text can match that form. An
        /// empty search gives '%%', which matches every row. Paging: pageNo 3 with pageSize 25
        /// gives offset 50 and fetches 25 rows, in SequenceNo order.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT *" +
                " FROM " + SysDataSP + "" +
                " WHERE (SysUserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
                " And (SysSessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ")" +
                " And (IsNull(SysRef,'') +' '+ IsNull(cast(EntryID as varchar),'') +' '+ IsNull(cast(PayHistoryUnremittedFK as varchar),'') +' '+ IsNull(cast(AmountRemitted as varchar),'') +' '+ IsNull(format (DateRemitted, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(RemittedProcessFK as varchar),'') +' '+ IsNull(cast(CreatedBy as varchar),'') +' '+ IsNull(format (CreatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(UpdatedBy as varchar),'') +' '+ IsNull(format (UpdatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(IsDeleted as varchar),'') +' '+ IsNull(cast(SysRowVersion as varchar),'')) like '%" + Utils.ReplaceQuote(search) + "%' order by SequenceNo offset " + ((pageNo - 1) * pageSize).ToString() + " rows fetch next " + pageSize.ToString() + " rows only";
        }
        /// <summary>
        /// Same filter as ALL but without paging or ORDER BY, keeping rows whose EntryID_DESC is at
        /// least id; the returned order is left to the source.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT *" +
                " FROM " + SysDataSP + "" +
                " WHERE (SysUserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
                " And (SysSessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ")" +
                " And (IsNull(SysRef,'') +' '+ IsNull(cast(EntryID as varchar),'') +' '+ IsNull(cast(PayHistoryUnremittedFK as varchar),'') +' '+ IsNull(cast(AmountRemitted as varchar),'') +' '+ IsNull(format (DateRemitted, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(RemittedProcessFK as varchar),'') +' '+ IsNull(cast(CreatedBy as varchar),'') +' '+ IsNull(format (CreatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(UpdatedBy as varchar),'') +' '+ IsNull(format (UpdatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(IsDeleted as varchar),'') +' '+ IsNull(cast(SysRowVersion as varchar),'')) like '%" + Utils.ReplaceQuote(search) + "%'" +
                " And EntryID_DESC>=" + id.ToString() +
                "";
        }
        /// <summary>
        /// Keeps rows whose EntryID_DESC is at most id, including the row equal to id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "SELECT *" +
                " FROM " + SysDataSP + "" +
                " WHERE (SysUserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
                " And (SysSessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ")" +
                " And (IsNull(SysRef,'') +' '+ IsNull(cast(EntryID as varchar),'') +' '+ IsNull(cast(PayHistoryUnremittedFK as varchar),'') +' '+ IsNull(cast(AmountRemitted as varchar),'') +' '+ IsNull(format (DateRemitted, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(RemittedProcessFK as varchar),'') +' '+ IsNull(cast(CreatedBy as varchar),'') +' '+ IsNull(format (CreatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(UpdatedBy as varchar),'') +' '+ IsNull(format (UpdatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(IsDeleted as varchar),'') +' '+ IsNull(cast(SysRowVersion as varchar),'')) like '%" + Utils.ReplaceQuote(search) + "%'" +
                " And EntryID_DESC<=" + id.ToString() +
                "";
        }
        /// <summary>
        /// The comparison is strict, so the row whose EntryID_DESC equals id is excluded, unlike
        /// RowFirst.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT *" +
                " FROM " + SysDataSP + "" +
                " WHERE (SysUserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
                " And (SysSessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ")" +
                " And (IsNull(SysRef,'') +' '+ IsNull(cast(EntryID as varchar),'') +' '+ IsNull(cast(PayHistoryUnremittedFK as varchar),'') +' '+ IsNull(cast(AmountRemitted as varchar),'') +' '+ IsNull(format (DateRemitted, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(RemittedProcessFK as varchar),'') +' '+ IsNull(cast(CreatedBy as varchar),'') +' '+ IsNull(format (CreatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(UpdatedBy as varchar),'') +' '+ IsNull(format (UpdatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(IsDeleted as varchar),'') +' '+ IsNull(cast(SysRowVersion as varchar),'')) like '%" + Utils.ReplaceQuote(search) + "%'" +
                " And EntryID_DESC>" + id.ToString() +
                "";
        }
        /// <summary>
        /// Strict "&lt;", so the row at id is excluded; with no ORDER BY, the caller must pick the
        /// nearest row itself.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "SELECT *" +
                " FROM " + SysDataSP + "" +
                " WHERE (SysUserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
                " And (SysSessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ")" +
                " And (IsNull(SysRef,'') +' '+ IsNull(cast(EntryID as varchar),'') +' '+ IsNull(cast(PayHistoryUnremittedFK as varchar),'') +' '+ IsNull(cast(AmountRemitted as varchar),'') +' '+ IsNull(format (DateRemitted, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(RemittedProcessFK as varchar),'') +' '+ IsNull(cast(CreatedBy as varchar),'') +' '+ IsNull(format (CreatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(UpdatedBy as varchar),'') +' '+ IsNull(format (UpdatedOn, 'dd-MMM-yyyy'),'') +' '+ IsNull(cast(IsDeleted as varchar),'') +' '+ IsNull(cast(SysRowVersion as varchar),'')) like '%" + Utils.ReplaceQuote(search) + "%'" +
                " And EntryID_DESC<" + id.ToString() +
                "";
        }
    }
}
