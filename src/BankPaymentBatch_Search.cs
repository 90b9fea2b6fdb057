using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BankPaymentBatch_Search
    {
        public BankPaymentBatch_Search() { }
        #if REPEAT // built in BankPaymentBatch_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "BankPaymentBatch_SearchA";
        public string Search()
        {
            return $" exec {QuoteProcedureName(SysDataSP)} " +
                   $" {Utils.GetSessionValue(Sessions.UserEntryID, "")} " +
                   $" , {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))} " +
                   $" {(EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), true) : "")} " +
                   $" {(EntryID_2.HasValue ? ", " + Utils.valNull(EntryID_2.ToString(), true) : "")} " +
                   $" {(BatchName_1 != null ? ", " + Utils.valNull(BatchName_1, false) : "")} " +
                   $" {(BankAccountFK_1.HasValue ? ", " + Utils.valNull(BankAccountFK_1.ToString(), true) : "")} " +
                   $" {(BankAccountFK_2.HasValue ? ", " + Utils.valNull(BankAccountFK_2.ToString(), true) : "")} " +
                   $" {(ReviewDate_1.HasValue ? ", " + Utils.valNull(Utils.ToDateString(ReviewDate_1)) + "" : "")} " +
                   $" {(ReviewDate_2.HasValue ? ", " + Utils.valNull(Utils.ToDateString(ReviewDate_2)) + "" : "")} " +
                   $" {(ReviewedBy_1.HasValue ? ", " + Utils.valNull(ReviewedBy_1.ToString(), true) : "")} " +
                   $" {(ReviewedBy_2.HasValue ? ", " + Utils.valNull(ReviewedBy_2.ToString(), true) : "")} " +
                   $" {(Notes_1 != null ? ", " + Utils.valNull(Notes_1, false) : "")} ";
        }
        #endif
        private static string QuoteProcedureName(string name)
        {
            var builder = new SqlCommandBuilder();
            var parts = (name ?? "").Trim().Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = builder.UnquoteIdentifier(part);
                parts[i] = builder.QuoteIdentifier(part);
            }
            return string.Join(".", parts);
        }
        #region generated properties
        #if REPEAT // built in BankPaymentBatch_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public string BatchName_1 { get; set; }
        public int? BankAccountFK_1 { get; set; }
        public DateTime? ReviewDate_1 { get; set; }
        public int? ReviewedBy_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string BatchName_2 { get; set; }
        public int? BankAccountFK_2 { get; set; }
        public DateTime? ReviewDate_2 { get; set; }
        public int? ReviewedBy_2 { get; set; }
        public string Notes_2 { get; set; }
        #endif
        #endregion
    }
}
