using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CreditNotesTransaction_Search
    {
        public CreditNotesTransaction_Search()
        {
        }
        private string selectSql = "SELECT tbCreditNotesTransaction.EntryID, tbCreditNotesTransaction.Debit, tbCreditNotesTransaction.TransDate, tbCreditNotesTransaction.TransRef, tbCreditNotesTransaction.JobFK, tbCreditNotesTransaction.Amount, tbCreditNotesTransaction.ValueDate, tbCreditNotesTransaction.Credit, tbCreditNotesTransaction.Quantity, tbCreditNotesTransaction.UnitsOfMeasureFK, tbCreditNotesTransaction.PostingChartFK, tbCreditNotesTransaction.Notes, tbCreditNotesTransaction.CreatedBy, tbCreditNotesTransaction.CreatedOn, tbCreditNotesTransaction.UpdatedBy, tbCreditNotesTransaction.UpdatedOn, tbCreditNotesTransaction.IsDeleted, tbCreditNotesTransaction.SysRowVersion, tbCreditNotesTransaction.SysRef FROM   tbCreditNotesTransaction WITH (NOLOCK)";
        #if REPEAT // built in CreditNotesTransaction_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + "_CreditNotesTransactionSelect "
                + " @ClassName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (!Debit_1.HasValue ? "" : ", @Debit_1 = " + Utils.valNull(Debit_1.ToString(), true))
                + (!Debit_2.HasValue ? "" : ", @Debit_2 = " + Utils.valNull(Debit_2.ToString(), true))
                + (!TransDate_1.HasValue ? "" : ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)))
                + (!TransDate_2.HasValue ? "" : ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)))
                + (TransRef_1 == null ? "" : ", @TransRef_1 = " + Utils.valNull(TransRef_1, false))
                + (!JobFK_1.HasValue ? "" : ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true))
                + (!JobFK_2.HasValue ? "" : ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true))
                + (!Amount_1.HasValue ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!Amount_2.HasValue ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!ValueDate_1.HasValue ? "" : ", @ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1)))
                + (!ValueDate_2.HasValue ? "" : ", @ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2)))
                + (!Credit_1.HasValue ? "" : ", @Credit_1 = " + Utils.valNull(Credit_1.ToString(), true))
                + (!Credit_2.HasValue ? "" : ", @Credit_2 = " + Utils.valNull(Credit_2.ToString(), true))
                + (!Quantity_1.HasValue ? "" : ", @Quantity_1 = " + Utils.valNull(Quantity_1.ToString(), true))
                + (!Quantity_2.HasValue ? "" : ", @Quantity_2 = " + Utils.valNull(Quantity_2.ToString(), true))
                + (!UnitsOfMeasureFK_1.HasValue ? "" : ", @UnitsOfMeasureFK_1 = " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
                + (!UnitsOfMeasureFK_2.HasValue ? "" : ", @UnitsOfMeasureFK_2 = " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
                + (!PostingChartFK_1.HasValue ? "" : ", @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true))
                + (!PostingChartFK_2.HasValue ? "" : ", @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
                + "";
        }
        #endif
    }
}
