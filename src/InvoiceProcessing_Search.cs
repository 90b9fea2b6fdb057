using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class InvoiceProcessing_Search
    {
        #if REPEAT // built in InvoiceProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? InvoiceFK_1 { get; set; }
        public int? InvoiceFK_2 { get; set; }
        public int? InvoiceProcessingActionFK_1 { get; set; }
        public int? InvoiceProcessingActionFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateCompleted_1 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceProcessing_Search.Criteria.cs
        public string SysDataSP { get; set; } = "tbInvoiceProcessingActionSelectAll";
        #endif

        public string Search()
        {
            return 	"EXEC " + QuoteProcedureName(SysDataSP) + 
                    " @p_UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    ",@p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +                   
                    (EntryID_1 == null? "": ",@p_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true)) +
                    (EntryID_2 == null? "": ",@p_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true)) +
                    (InvoiceFK_1 == null? "": ",@p_InvoiceFK_1 = " + Utils.valNull(InvoiceFK_1.ToString(),true)) +
                    (InvoiceFK_2 == null? "": ",@p_InvoiceFK_2 = " + Utils.valNull(InvoiceFK_2.ToString(),true)) +
                    (InvoiceProcessingActionFK_1 == null? "": ",@p_InvoiceProcessingActionFK_1 = " + Utils.valNull(InvoiceProcessingActionFK_1.ToString(),true)) +
                    (InvoiceProcessingActionFK_2 == null? "": ",@p_InvoiceProcessingActionFK_2 = " + Utils.valNull(InvoiceProcessingActionFK_2.ToString(),true)) +
                    (ActionBy_1 == null? "": ",@p_ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(),true)) +
                    (ActionBy_2 == null? "": ",@p_ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(),true)) +
                    (DateStarted_1 == null? "": ",@p_DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                    (DateStarted_2 == null? "": ",@p_DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                    (DateCompleted_1 == null? "": ",@p_DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
                    (DateCompleted_2 == null? "": ",@p_DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
                    (Notes_1 == null? "": ",@p_Notes_1 = " + Utils.valNull(Notes_1, false));
        }               

        private static string QuoteProcedureName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length >= 2 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
    }
}
