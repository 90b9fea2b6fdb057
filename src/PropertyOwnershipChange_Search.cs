using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// There are no comments for PropertyOwnershipChange_Search in the schema.
    /// </summary>
    public partial class PropertyOwnershipChange_Search
    {
        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Entry ID From")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Entry ID To")]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Property From")]
        public int? PropertyFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Property To")]
        public int? PropertyFK_2 { get; set; }
        #endif

        [DataType(DataType.Date)]
        [DisplayName("Transfer Date From")]
        public System.DateTime? TransferDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayName("Transfer Date To")]
        public System.DateTime? TransferDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayName("Date Submitted From")]
        public System.DateTime? DateSubmitted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayName("Date Submitted To")]
        public System.DateTime? DateSubmitted_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayName("Date Completed From")]
        public System.DateTime? DateCompleted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayName("Date Completed To")]
        public System.DateTime? DateCompleted_2 { get; set; }

        [DataType(DataType.MultilineText)]
        [DisplayName("Notes")]
        public string Notes_1 { get; set; }

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Bill N° From")]
        public int? BillDetailsFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Bill N° To")]
        public int? BillDetailsFK_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Applicant From")]
        public int? Applicant_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Applicant To")]
        public int? Applicant_2 { get; set; }
        #endif

        [DisplayName("Our Ref")]
        public string SysRef_1 { get; set; }

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Amount From")]
        public decimal? ConsiderationAmount_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Amount To")]
        public decimal? ConsiderationAmount_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Currency From")]
        public int? CurrencyFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        [DisplayName("Currency To")]
        public int? CurrencyFK_2 { get; set; }
        #endif

        // Stored Procedure
        #if REPEAT // built in PropertyOwnershipChange_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "st_sysData_13_1";
        #endif
        public string Search()
        {
            return "'" + SysDataSP + "','" + Utils.GetSessionValue(Sessions.UserEntryID, new Guid().ToString()) + "','" + Utils.GetSessionValue(Sessions.SessionID, new Guid().ToString()) + "'" 
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) 
            + (!PropertyFK_1.HasValue ? "" : ",@PropertyFK_1=" + Utils.valNull(PropertyFK_1.ToString(), true)) 
            + (!PropertyFK_2.HasValue ? "" : ",@PropertyFK_2=" + Utils.valNull(PropertyFK_2.ToString(), true)) 
            + (!TransferDate_1.HasValue ? "" : ",@TransferDate_1=" + Utils.valNull(Utils.ToDateString((global::System.DateTime)this.TransferDate_1)))
            + (!TransferDate_2.HasValue ? "" : ",@TransferDate_2=" + Utils.valNull(Utils.ToDateString((global::System.DateTime)this.TransferDate_2)))
            + (!DateSubmitted_1.HasValue ? "" : ",@DateSubmitted_1=" + Utils.valNull(Utils.ToDateString((global::System.DateTime)this.DateSubmitted_1)))
            + (!DateSubmitted_2.HasValue ? "" : ",@DateSubmitted_2=" + Utils.valNull(Utils.ToDateString((global::System.DateTime)this.DateSubmitted_2)))
            + (!DateCompleted_1.HasValue ? "" : ",@DateCompleted_1=" + Utils.valNull(Utils.ToDateString((global::System.DateTime)this.DateCompleted_1)))
            + (!DateCompleted_2.HasValue ? "" : ",@DateCompleted_2=" + Utils.valNull(Utils.ToDateString((global::System.DateTime)this.DateCompleted_2)))
            + (this.Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(this.Notes_1, false))
            + (this.SysRef_1 == null ? "" : ",@SysRef_1=" + Utils.valNull(this.SysRef_1, false))
            + (!BillDetailsFK_1.HasValue ? "" : ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) 
            + (!BillDetailsFK_2.HasValue ? "" : ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) 
            + (!Applicant_1.HasValue ? "" : ",@Applicant_1=" + Utils.valNull(Applicant_1.ToString(), true)) 
            + (!Applicant_2.HasValue ? "" : ",@Applicant_2=" + Utils.valNull(Applicant_2.ToString(), true)) 
            + (!ConsiderationAmount_1.HasValue ? "" : ",@ConsiderationAmount_1=" + Utils.valNull(ConsiderationAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
            + (!ConsiderationAmount_2.HasValue ? "" : ",@ConsiderationAmount_2=" + Utils.valNull(ConsiderationAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
            + (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) 
            + (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) 
            ;
        }
    } // End Class
}
