using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPayItemSchedule", Schema = "dbo")]
    public partial class PayItemSchedule
    {
        public string _ModelName { get { return "PayItemSchedule"; } }
        public string _TableName { get { return "tbPayItemSchedule"; } }
        public string _SelectSQL { get { return @"SELECT * FROM [dbo].[vwPayItemSchedule]"; } }


        private PayItem _PayItemPayItemFK;
        private Employee _EmployeeEmployeeFK;
        private Currency _CurrencyCurrencyFK;
        private PostingChart _PostingChartPostingChartFK;


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "[")
                .Replace("}", "]")
                .Replace("\"", "")
                .Replace("\r\n", "\\n")
                .Replace("\t", "\\t")
;
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "{"
                + "\"" + _TableName + "\":{"
                + "\"EntryID\":" + ((EntryID >= 1) ? (EntryID.ToString() + "") : ("null")) + ","
                + (PayItemFK >= 1 ? (withParents ? "\"PayItemFK\":{\"PayItem\":" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "}," : "\"PayItemFK\":" + PayItemFK.ToString() + ",") : "")
                + (EmployeeFK >= 1 ? (withParents ? "\"EmployeeFK\":{\"Employee\":" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "}," : "\"EmployeeFK\":" + EmployeeFK.ToString() + ",") : "")
                + "\"Amount\":" + ((Amount == decimal.Zero) ? ("null") : (Amount.ToString() + "")) + ","
                + (CurrencyFK == null ? "" : (withParents ? "\"CurrencyFK\":{\"Currency\":" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}," : "\"CurrencyFK\":" + CurrencyFK.ToString() + ","))
                + "\"pYear\":" + ((pYear < 1) ? ("null") : (pYear.ToString() + "")) + ","
                + "\"pMonth\":" + ((pMonth < 1) ? ("null") : (pMonth.ToString() + "")) + ","
                + (PostingChartFK == null ? "" : (withParents ? "\"PostingChartFK\":{\"PostingChart\":" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "}," : "\"PostingChartFK\":" + PostingChartFK.ToString() + ","))
                + "\"Notes\":" + ((String.IsNullOrEmpty(Notes) == true) ? ("null") : ("\"" + Notes + "\"")) + ","
                + "\"CreatedBy\":" + ((CreatedBy == null) ? ("null") : (CreatedBy.ToString() + "")) + ","
                + "\"CreatedOn\":" + ((CreatedOn == null) ? ("null") : (CreatedOn.ToString() + "")) + ","
                + "\"UpdatedBy\":" + ((UpdatedBy == null) ? ("null") : (UpdatedBy.ToString() + "")) + ","
                + "\"UpdatedOn\":" + ((UpdatedOn == null) ? ("null") : (UpdatedOn.ToString() + "")) + ","
                + "\"IsDeleted\":" + "\"" + IsDeleted.ToString() + "\"" + ","
                + "\"SysRowVersion\":" + SysRowVersion + "" + ","
                + "\"SysRef\":" + ((String.IsNullOrEmpty(SysRef) == true) ? ("null") : (SysRef + "")) + ","
                + "\"DateStarted\":" + DateStarted.ToString() + ","
                + "\"DateStopped\":" + DateStopped.ToString()
                + "}"
                + "}"
                ;
        }


        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }


        [ForeignKey("PayItemFK")]
        [InverseProperty("PayItemSchedulePayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                if (PayItemFK >= 1)
                    return _PayItemPayItemFK ?? (_PayItemPayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + PayItemFK).FirstOrDefault());
                else
                    return null;
            }
        }

        [ForeignKey("EmployeeFK")]
        [InverseProperty("PayItemScheduleEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                if (EmployeeFK >= 1)
                    return _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK).FirstOrDefault());
                else
                    return null;
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("PayItemScheduleCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (CurrencyFK != null)
                    return _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault());
                else
                    return null;
            }
        }

        [ForeignKey("PostingChartFK")]
        [InverseProperty("PayItemSchedulePostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                if (PostingChartFK != null)
                    return _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK).FirstOrDefault());
                else
                    return null;
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (", @Search=" + Utils.valNull(search))
                + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }


        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (", @Search=" + Utils.valNull(search))
                + ", @EntryID_LastKnown=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }


        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (", @Search=" + Utils.valNull(search))
                + ", @EntryID_LastKnown=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (", @Search=" + Utils.valNull(search))
                + ", @EntryID_LastKnown=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }


        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (", @Search=" + Utils.valNull(search))
                + ", @EntryID_LastKnown=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }


        // Columns of tbPayItemSchedule (as the DTO reader reads them) and the data procedure of the class.
        public int EntryID { get; set; }
        public int PayItemFK { get; set; }
        public int EmployeeFK { get; set; }
        public decimal Amount { get; set; }
        public int? CurrencyFK { get; set; }
        public short pYear { get; set; }
        public byte pMonth { get; set; }
        public int? PostingChartFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime DateStopped { get; set; }
        public static string SysDataSP { get; set; } = Consts.SysDataSP;
    }




    public partial class PayItemSchedule_Search
    {

        public PayItemSchedule_Search()
        {
        }

        /// <summary>
        /// Search any field.
        /// </summary>
        #if REPEAT // built in PayItemSchedule_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (PayItemFK_1 == null ? "" : ", @PayItemFK_1=" + Utils.valNull(PayItemFK_1.ToString(), true))
                + (PayItemFK_2 == null ? "" : ", @PayItemFK_2=" + Utils.valNull(PayItemFK_2.ToString(), true))
                + (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
                + (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (pYear_1 == null ? "" : ", @pYear_1=" + Utils.valNull(pYear_1.ToString(), true))
                + (pYear_2 == null ? "" : ", @pYear_2=" + Utils.valNull(pYear_2.ToString(), true))
                + (pMonth_1 == null ? "" : ", @pMonth_1=" + Utils.valNull(pMonth_1.ToString(), true))
                + (pMonth_2 == null ? "" : ", @pMonth_2=" + Utils.valNull(pMonth_2.ToString(), true))
                + (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true))
                + (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true))
                + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1))
                + (DateStarted_1 == null ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (DateStopped_1 == null ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                + (DateStopped_2 == null ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                ;
        }
        #endif
    }

}
