/*
 * InvestmentReturns maps rows of tbInvestmentReturns and formats them as text. ToString,
 * ToStringJson and ToStringUrl all start from the key=value string that ToStringUrlParameters
 * builds, then replace its separators. The parent Investment and PostingChart rows are loaded by
 * key the first time they are read and kept in private fields. The static builders only produce
 * command text: the procedure named in SysDataSP, followed by session and navigation arguments.
 * Running that text is left to the caller.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbInvestmentReturns", Schema = "dbo")]
    public class InvestmentReturns
    {
        public string _ModelName { get { return "InvestmentReturns"; } }
        public string _TableName { get { return "tbInvestmentReturns"; } }
        /// <summary>
        /// Lists every mapped column in declaration order and caps the result at 1000 rows.
        /// </summary>
        public string _SelectSQL { get { return "SELECT TOP 1000 [EntryID], [InvestmentFK], [DateDue], [PrincipalAmountDue], [InterestAmountDue], [PrincipalAmountReceived], [InterestAmountReceived], [RunningBalance], [PostingChartFK], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbInvestmentReturns]"; } }

        public int EntryID { get; set; }
        public int InvestmentFK { get; set; }
        public DateTime DateDue { get; set; }
        public decimal PrincipalAmountDue { get; set; }
        public decimal? InterestAmountDue { get; set; }
        public decimal PrincipalAmountReceived { get; set; }
        public decimal? InterestAmountReceived { get; set; }
        public decimal? RunningBalance { get; set; }
        public int? PostingChartFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches for the parent rows. They stay null until a getter loads them or a setter assigns
        /// them.
        /// </summary>
        Investment _InvestmentInvestmentFK;
        PostingChart _PostingChartPostingChartFK;

        /// <summary>
        /// Procedure name shared by ALL and the four Row builders, so all of them target the same
        /// procedure.
        /// </summary>
        private static string SysDataSP = "INVESTMENT_RETURNS_SP";

        public override string ToString()
        {
            // Each & becomes ", " and each = becomes ": ". For EntryID 5, "&EntryID=5&&DateDue=…"
            // becomes ", EntryID: 5, , DateDue: …". Quotes are stripped.
            return (ToStringUrlParameters().Replace("&", ", ")
                 .Replace("=", ": ").Replace("\"", ""));
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here. Any parent key that passes its getter's check
            // therefore triggers that getter's lookup, and the parent's own fields are nested in
            // the output. A ":}" pair becomes ":\"\"}", so an empty value just before a closing
            // brace turns into an empty string.
            return (ToStringUrlParameters(withParents).Replace("&", ", ")
                 .Replace("=", ": ").Replace("{", "}").Replace(';', ',').Replace(":}", @":""""}"));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A zero, null or empty field still emits its key, but with no value and no trailing
            // &, so the next field's & follows it directly. InvestmentFK below 1 and a null
            // PostingChartFK drop their key entirely. DateDue, IsDeleted and SysRowVersion always
            // carry a value. Numbers and dates use the current culture's ToString.
            return "" + "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + @"&") + ""
                   + (InvestmentFK < 1 ? "" : (withParents ? @"&Investment=" + InvestmentInvestmentFK.ToStringUrlParameters(withParents) + @"&" : "&InvestmentFK=" + InvestmentFK.ToString() + @"&")) + ""
                   + @"&DateDue=" + DateDue.ToString() + @"&" + ""
                   + @"&PrincipalAmountDue=" + (PrincipalAmountDue == 0M ? "" : PrincipalAmountDue.ToString() + @"&") + ""
                   + @"&InterestAmountDue=" + (InterestAmountDue == null ? "" : InterestAmountDue.ToString() + @"&") + ""
                   + @"&PrincipalAmountReceived=" + (PrincipalAmountReceived == 0M ? "" : PrincipalAmountReceived.ToString() + @"&") + ""
                   + @"&InterestAmountReceived=" + (InterestAmountReceived == null ? "" : InterestAmountReceived.ToString() + @"&") + ""
                   + @"&RunningBalance=" + (RunningBalance == null ? "" : RunningBalance.ToString() + @"&") + ""
                   + (PostingChartFK == null ? "" : (withParents ? @"&PostingChart=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + @"&" : "&PostingChartFK=" + PostingChartFK.ToString() + @"&")) + ""
                   + @"&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + @"&") + ""
                   + @"&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + @"&") + ""
                   + @"&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + @"&") + ""
                   + @"&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + @"&") + ""
                   + @"&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + @"&") + ""
                   + @"&IsDeleted=" + IsDeleted.ToString() + @"&" + ""
                   + @"&SysRowVersion=" + SysRowVersion.ToString() + @"&" + ""
                   + @"&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + @"&") + ""
                   + "&";
        }

        public string ToStringUrl()
        {
            // Removing every & runs the pairs together, as in "EntryID=5DateDue=…".
            return (ToStringUrlParameters().Replace("&", "")
                 .Replace("\"", ""));
        }

        [ForeignKey("InvestmentFK")]
        [InverseProperty("InvestmentReturnsInvestmentFKs")]
        public virtual Investment InvestmentInvestmentFK
        {
            get
            {
                // A key below 1 is taken to mean there is no parent, so null is returned without a
                // query.
                if (InvestmentFK < 1)
                {
                    return null;
                }
                // The first read runs a SELECT by key and caches the row. If FirstOrDefault finds
                // no row, the cache stays null and every later read queries again.
                return _InvestmentInvestmentFK
                   ?? (_InvestmentInvestmentFK = DTO.Investment_X("SELECT * FROM tbInvestment WHERE EntryID=" + InvestmentFK.ToString()).FirstOrDefault());
            }
            // The assigned object is cached as given and is not checked against InvestmentFK. A
            // later change to InvestmentFK still returns the cached parent.
            set { _InvestmentInvestmentFK = value; }
        }

        [ForeignKey("PostingChartFK")]
        [InverseProperty("InvestmentReturnsPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // Only null skips the lookup here. A key of 0 or below still runs a query, unlike
                // the < 1 check on InvestmentFK.
                if (!PostingChartFK.HasValue)
                {
                    return null;
                }
                // Same caching as the Investment getter: a missing row leaves the cache null, so
                // the next read queries again.
                return _PostingChartPostingChartFK
                   ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault());
            }
            set { _PostingChartPostingChartFK = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // With session user 7, search "x", page 2 and size 25, the result reads
            // INVESTMENT_RETURNS_SP @UserEntryID = 7, @SessionID = …, @Search = …, @PageNo = 2,
            // @PageSize = 25. The search value is passed through valNull. Missing session values
            // fall back to "0". Page numbers use the invariant culture, so the digits are not
            // affected by locale.
            return SysDataSP + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                               @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                               @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                               @", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                               @", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but without paging. The id travels as @RowID, and which row
            // comes back is decided by the procedure.
            return SysDataSP + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                               @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                               @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                               @", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in sending the id as @UpRowID.
            return SysDataSP + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                               @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                               @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                               @", @UpRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in sending the id as @PreRowID.
            return SysDataSP + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                               @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                               @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                               @", @PreRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in sending the id as @NextRowID.
            return SysDataSP + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                               @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                               @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                               @", @NextRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
