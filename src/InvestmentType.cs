/*
 * Maps one investment type row of dbo.tbInvestmentType and produces text for database calls and
 * for URL and JSON-like strings. ToStringUrlParameters writes every field as name=value pairs.
 * ToString, ToStringJson and ToStringUrl derive their output from it by string replacement, so a
 * change to that format changes all three. The child methods query related rows by this row's
 * EntryID. The static methods build stored procedure calls for paging and record navigation
 * through the shared SysDataSP name.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;

namespace ErpWeb.Services.Models
{
    [Table("tbInvestmentType", Schema = "dbo")]
    public class InvestmentType
    {
        public string _ModelName { get { return "InvestmentType"; } }
        public string _TableName { get { return "tbInvestmentType"; } }
        public string _SelectSQL { get { return "EXECUTE [dbo].[spInvestmentType_layout] "; } }

        /// <summary>
        /// Trace with EntryID 3, name Bond, IsDeleted false and SysRowVersion 7: the parameter
        /// string begins /?EntryID=3&amp;InvestmentTypeName=Bond&amp;. The first replace turns this
        /// into /EntryID=3&amp;..., and removing every &amp; joins the pairs into
        /// /EntryID=3InvestmentTypeName=Bond...IsDeleted=FalseSysRowVersion=7.
        /// </summary>
        public override string ToString()
        {
            return 
            ToStringUrlParameters().Replace("?EntryID", "EntryID").Replace("/?", "/").Replace("&", "");
        }

        /// <summary>
        /// Starts the same way as ToString but keeps the &amp; separators. It writes an unset id as
        /// EntryID=0 instead of null and lowercases the boolean text, so IsDeleted=False becomes
        /// IsDeleted=false. Other null fields stay as the word null.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return 
            ToStringUrlParameters(withParents).Replace("?EntryID", "EntryID").Replace("/?", "/").Replace("EntryID=null", "EntryID=0").Replace("=True", "=true").Replace("=False", "=false")
            ;
        }

        /// <summary>
        /// An EntryID of 0 or below and a null or empty name are both written as the word null. The
        /// nullable fields use their default ToString, so dates follow the current culture's
        /// format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "/?EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&"
            + "InvestmentTypeName=" + (string.IsNullOrEmpty(InvestmentTypeName) ? "null" : InvestmentTypeName) + "&"
            + "CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&"
            + "CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&"
            + "UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&"
            + "UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&"
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion
            ;
        }

        public string ToStringUrl()
        {
            // Removing every / drops the leading slash, then EntryID=null& is dropped when the id
            // is below 1, then the remaining & separators go. With id 3 the result starts
            // ?EntryID=3InvestmentTypeName=, and with id 0 it starts ?InvestmentTypeName=.
            return ToStringUrlParameters().Replace("/", "").Replace("EntryID=null&", "").Replace("&", "");
        }


        // Child Table Code

        public virtual async Task<ICollection<Investment>> InvestmentInvestmentTypeFKs(string sqlFilter="")
        {
            // sqlFilter is appended directly after the id with nothing in between, so it must
            // supply its own leading space and keyword. For example, " AND IsDeleted = 0" with id
            // 3 gives WHERE [InvestmentTypeFK] = 3 AND IsDeleted = 0.
            return DTO.Investment_X("SELECT * FROM tbInvestment WHERE [InvestmentTypeFK] = " + EntryID.ToString() + "" + sqlFilter);
        }

        public virtual async Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestInvestmentTypeFKs(string sqlFilter="")
        {
            // Builds the same query shape as above against tbWhtOnBankInterest, and awaits the
            // result of DTO.WhtOnBankInterest.
            return await DTO.WhtOnBankInterest("SELECT * FROM tbWhtOnBankInterest WHERE [InvestmentTypeFK] = " + EntryID.ToString() + "" + sqlFilter);
        }

        public int EntryID { get; set; }
        public string InvestmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        /// <summary>
        /// The name is static, so every caller in the process shares it. Assigning SysDataSP
        /// changes the procedure used by ALL and by every Row method after that.
        /// </summary>
        private static string sysDataSP = "spInvestmentType_listing";
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }

        // SQLS

        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // Here @EntryID carries the session user's id, not a row id. Page number and page size
            // are written with the invariant culture, and the defaults ask for page 1 with 25
            // rows.
            return "EXECUTE " + SysDataSP + " "
             + "@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
             + ", @Search = " + Utils.valNull(search)
             + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
             + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowFirst(int id, string search="")
        {
            return "EXECUTE " + SysDataSP + " "
             + "@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
             + ", @Search = " + Utils.valNull(search)
             + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
            ;
        }
        public static string RowLast(int id, string search="")
        {
            return "EXECUTE " + SysDataSP + " "
             + "@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
             + ", @Search = " + Utils.valNull(search)
             + ", @Position = 2, @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowPrevious(int id, string search="")
        {
            return "EXECUTE " + SysDataSP + " "
             + "@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
             + ", @Search = " + Utils.valNull(search)
             + ", @Position = - 1, @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowNext(int id, string search="")
        {
            return "EXECUTE " + SysDataSP + " "
             + "@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
             + ", @Search = " + Utils.valNull(search)
             + ", @Position = 1, @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
    }
}
