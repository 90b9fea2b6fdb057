/*
 * Builds the text of a T-SQL EXECUTE statement for an investment-type listing procedure, adding
 * the session's user entry ID, session ID and each non-null filter as a named parameter. The
 * procedure name in SysDataSP is checked against an identifier pattern before any parameters are
 * appended.
 */
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using System.Web.Http.Description;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot replace the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InvestmentType_Search
    {
        public InvestmentType_Search()
        {

        }

        public string Search()
        {
            return "" 
            + "EXECUTE " + ProcedureName(SysDataSP) + " "
             + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + (EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
            
            + (EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true))
            
            + (InvestmentTypeName_1 == null ? "" : ", @InvestmentTypeName = " + Utils.valNull(InvestmentTypeName_1, false))
            ;
        }

        public int? EntryID_1 { get; set; }
        public string InvestmentTypeName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string InvestmentTypeName_2 { get; set; }

        /// <summary>
        /// This procedure is used unless SysDataSP is assigned in code.
        /// </summary>
        private string sysDataSP = "spInvestmentType_listing";
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }

        private static string ProcedureName(string name)
        {
            // The pattern accepts one to four dot-separated parts, each either bracketed or a
            // plain identifier. For example, "dbo.spInvestmentType_listing" passes.
            if (name == null || !Regex.IsMatch(name, @"^(\[[^\]]+\]|[A-Za-z_][A-Za-z0-9_@#$]*)(\.(\[[^\]]+\]|[A-Za-z_][A-Za-z0-9_@#$]*)){0,3}\z"))
                throw new ArgumentException("Invalid stored procedure name.", "SysDataSP");
            return name;
        }

    }
}
