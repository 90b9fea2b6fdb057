namespace ErpWeb.Services.Models
{
    public partial class InvoiceRequestQuotesProcessing_Search
    {
        #region CORE
        private string _modelName = "InvoiceRequestQuotesProcessing";
        public InvoiceRequestQuotesProcessing_Search()
        {

        }

        #if REPEAT // built in InvoiceRequestQuotesProcessing_Search.Criteria.cs
        public string Search()
        {

            return "EXEC " + SysDataSP + " @MDL='" + _modelName + "'"
          + ",@UID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
          + ",@SID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
              + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
              + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
              + (!InvoiceRequestQuotesFK_1.HasValue ? "" : ",@InvoiceRequestQuotesFK_1=" + MyCode.Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true))
              + (!InvoiceRequestQuotesFK_2.HasValue ? "" : ",@InvoiceRequestQuotesFK_2=" + MyCode.Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true))
              + (!InvoiceRequestQuotesProcessingActionFK_1.HasValue ? "" : ",@InvoiceRequestQuotesProcessingActionFK_1=" + MyCode.Utils.valNull(InvoiceRequestQuotesProcessingActionFK_1.ToString(), true))
              + (!InvoiceRequestQuotesProcessingActionFK_2.HasValue ? "" : ",@InvoiceRequestQuotesProcessingActionFK_2=" + MyCode.Utils.valNull(InvoiceRequestQuotesProcessingActionFK_2.ToString(), true))
              + (!ActionBy_1.HasValue ? "" : ",@ActionBy_1=" + MyCode.Utils.valNull(ActionBy_1.ToString(), true))
              + (!ActionBy_2.HasValue ? "" : ",@ActionBy_2=" + MyCode.Utils.valNull(ActionBy_2.ToString(), true))
              + (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)))
              + (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)))
              + (!DateCompleted_1.HasValue ? "" : ",@DateCompleted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1)))
              + (!DateCompleted_2.HasValue ? "" : ",@DateCompleted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2)))
              + (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1));

        }
        #endif


        #endregion

    }
}
