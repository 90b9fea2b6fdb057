using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class InvoiceProcessingAction_Search
    {
        #if REPEAT // built in InvoiceProcessingAction_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessingActionFK_1 { get; set; }
        public int? ProcessingActionFK_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public string ActionRequired_1 { get; set; }
        public string ActionRequired_2 { get; set; }
        public int? ExpectedDuration_1 { get; set; }
        public int? ExpectedDuration_2 { get; set; }
        public int? DurationUnit_1 { get; set; }
        public int? DurationUnit_2 { get; set; }
        public string SortOrder_1 { get; set; }
        public string SortOrder_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceProcessingAction_Search.Criteria.cs
        public string SysDataSP { get; set; } = "tbInvoiceProcessingActionDropdown";
        #endif

        #if REPEAT // built in InvoiceProcessingAction_Search.Criteria.cs
        public string Search()
        {
            return 	"EXEC " + QuoteProcedureName(SysDataSP) + 
                    " @p_UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    ",@p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +                   
                    (EntryID_1 == null? "": ",@p_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true)) +
                    (EntryID_2 == null? "": ",@p_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true)) +
                    (ProcessingActionFK_1 == null? "": ",@p_ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(),true)) +
                    (ProcessingActionFK_2 == null? "": ",@p_ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(),true)) +
                    (ParentFK_1 == null? "": ",@p_ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(),true)) +
                    (ParentFK_2 == null? "": ",@p_ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(),true)) +
                    (ActionBy_1 == null? "": ",@p_ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(),true)) +
                    (ActionBy_2 == null? "": ",@p_ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(),true)) +
                    (ActionRequired_1 == null? "": ",@p_ActionRequired_1 = " + Utils.valNull(ActionRequired_1, false)) +
                    (ExpectedDuration_1 == null? "": ",@p_ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(),true)) +
                    (ExpectedDuration_2 == null? "": ",@p_ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(),true)) +
                    (DurationUnit_1 == null? "": ",@p_DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(),true)) +
                    (DurationUnit_2 == null? "": ",@p_DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(),true)) +
                    (SortOrder_1 == null? "": ",@p_SortOrder_1 = " + Utils.valNull(SortOrder_1, false)) +
                    (IsRequired_1 == null? "": ",@p_IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(),true));
        }               
        #endif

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
