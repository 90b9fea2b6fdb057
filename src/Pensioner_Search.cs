using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Pensioner_Search
    {
        #region declarations
        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? NoncorporateFK_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? AgencyLastWorkedFK_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public DateTime? RetirementDate_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public DateTime? DateStopped_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? PensionGroupFK_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? CustomerBankAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public string PencomID_1 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? NoncorporateFK_2 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? AgencyLastWorkedFK_2 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public DateTime? RetirementDate_2 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public DateTime? DateStopped_2 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? PensionGroupFK_2 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public int? CustomerBankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in Pensioner_Search.Criteria.cs
        public string PencomID_2 { get; set; }
        #endif

        private string _EntityName = nameof(Pensioner);
        #endregion

        #region sql

        public Pensioner_Search()
        {
            // default constructor
        }

        public string Search()
        {
            return SysDataSP  
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
                    + (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true))
                    + (AgencyLastWorkedFK_1 == null ? "" : ", @AgencyLastWorkedFK_1=" + Utils.valNull(AgencyLastWorkedFK_1.ToString(), true))
                    + (AgencyLastWorkedFK_2 == null ? "" : ", @AgencyLastWorkedFK_2=" + Utils.valNull(AgencyLastWorkedFK_2.ToString(), true))
                    + (RetirementDate_1 == null ? "" : ", @RetirementDate_1=" + Utils.valNull(Utils.ToDateString(RetirementDate_1)))
                    + (RetirementDate_2 == null ? "" : ", @RetirementDate_2=" + Utils.valNull(Utils.ToDateString(RetirementDate_2)))
                    + (DateStopped_1 == null ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                    + (DateStopped_2 == null ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                    + (PensionGroupFK_1 == null ? "" : ", @PensionGroupFK_1=" + Utils.valNull(PensionGroupFK_1.ToString(), true))
                    + (PensionGroupFK_2 == null ? "" : ", @PensionGroupFK_2=" + Utils.valNull(PensionGroupFK_2.ToString(), true))
                    + (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
                    + (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
                    + (PencomID_1 == null ? "" : ", @PencomID_1=" + Utils.valNull(PencomID_1, false))
                ;
        }

        #endregion
    }

}
