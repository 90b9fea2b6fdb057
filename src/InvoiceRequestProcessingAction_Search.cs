/*
 * Builds EXEC statement text for the stored procedure named by SysDataSP with method ROW, filling
 * in the session's user and session ids. Each search filter the caller has set adds one named
 * parameter, and the _1 and _2 variants of a field are sent as separate parameters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.UI;
using ErpWeb.Services;
using System.Net.Http;

namespace ErpWeb.Services.Models
{    
    public partial class InvoiceRequestProcessingAction_Search
    {
        private string ddd = "";

        public InvoiceRequestProcessingAction_Search()
        {
        }

        public string Search()
        {
           return "EXEC " + SysDataSP + " @Method='ROW'"
            + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ((!EntryID_1.HasValue) ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + ((!EntryID_2.HasValue) ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + ((!ProcessingActionFK_1.HasValue) ? "" : ",@ProcessingActionFK_1=" + MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true))
            + ((!ProcessingActionFK_2.HasValue) ? "" : ",@ProcessingActionFK_2=" + MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true))
            + ((!ParentFK_1.HasValue) ? "" : ",@ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true))
            + ((!ParentFK_2.HasValue) ? "" : ",@ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true))
            + ((!ActionBy_1.HasValue) ? "" : ",@ActionBy_1=" + MyCode.Utils.valNull(ActionBy_1.ToString(), true))
            + ((!ActionBy_2.HasValue) ? "" : ",@ActionBy_2=" + MyCode.Utils.valNull(ActionBy_2.ToString(), true))
            + ((ActionRequired_1 == null) ? "" : ",@ActionRequired_1=" + MyCode.Utils.valNull(ActionRequired_1, false))
            + ((!ExpectedDuration_1.HasValue) ? "" : ",@ExpectedDuration_1=" + MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true))
            + ((!ExpectedDuration_2.HasValue) ? "" : ",@ExpectedDuration_2=" + MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true))
            + ((!DurationUnit_1.HasValue) ? "" : ",@DurationUnit_1=" + MyCode.Utils.valNull(DurationUnit_1.ToString(), true))
            + ((!DurationUnit_2.HasValue) ? "" : ",@DurationUnit_2=" + MyCode.Utils.valNull(DurationUnit_2.ToString(), true))
            + ((SortOrder_1 == null) ? "" : ",@SortOrder_1=" + MyCode.Utils.valNull(SortOrder_1, false))
            + ((!IsRequired_1.HasValue) ? "" : ",@IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true));
        }

    }
}
