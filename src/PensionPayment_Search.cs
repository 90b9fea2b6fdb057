using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PensionPayment_Search
    {
        #region declarations

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public int? PensionerFK_1 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public short? pYear_1 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public byte? pMonth_1 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public DateTime? DueDate_1 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public DateTime? PaidDate_1 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public string PaymentRef_1 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public int? PensionerFK_2 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public short? pYear_2 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public byte? pMonth_2 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public DateTime? DueDate_2 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public DateTime? PaidDate_2 { get; set; }
        #endif

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public string PaymentRef_2 { get; set; }
        #endif

        private string _EntityName = nameof(PensionPayment);

        #endregion

        #region sql

        public PensionPayment_Search()
        {
            // default constructor
        }

        #if REPEAT // built in PensionPayment_Search.Criteria.cs
        public string Search()
        {
            return SysDataSP  
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + (PensionerFK_1 == null ? "" : ", @PensionerFK_1=" + Utils.valNull(PensionerFK_1.ToString(), true))
                    + (PensionerFK_2 == null ? "" : ", @PensionerFK_2=" + Utils.valNull(PensionerFK_2.ToString(), true))
                    + (pYear_1 == null ? "" : ", @pYear_1=" + Utils.valNull(pYear_1.ToString(), true))
                    + (pYear_2 == null ? "" : ", @pYear_2=" + Utils.valNull(pYear_2.ToString(), true))
                    + (pMonth_1 == null ? "" : ", @pMonth_1=" + Utils.valNull(pMonth_1.ToString(), true))
                    + (pMonth_2 == null ? "" : ", @pMonth_2=" + Utils.valNull(pMonth_2.ToString(), true))
                    + (DueDate_1 == null ? "" : ", @DueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1)))
                    + (DueDate_2 == null ? "" : ", @DueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2)))
                    + (PaidDate_1 == null ? "" : ", @PaidDate_1=" + Utils.valNull(Utils.ToDateString(PaidDate_1)))
                    + (PaidDate_2 == null ? "" : ", @PaidDate_2=" + Utils.valNull(Utils.ToDateString(PaidDate_2)))
                    + (PaymentRef_1 == null ? "" : ", @PaymentRef_1=" + Utils.valNull(PaymentRef_1, false))
                    + (PaymentRef_2 == null ? "" : ", @PaymentRef_2=" + Utils.valNull(PaymentRef_2, false))
                ;
        }
        #endif

        #endregion
    }

}
