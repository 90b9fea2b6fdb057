using A;

using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

using System;

using System.ComponentModel.DataAnnotations;

using System.Diagnostics;





namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SubscriptionSubscribers_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? customerFk1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? subscriptionServiceFk1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string subscriptionLabel1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateStarted1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateStopped1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? customerFk2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? subscriptionServiceFk2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string subscriptionLabel2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateStarted2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateStopped2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes2;
        private string sysDataSP = OTWB.B(1043577);

        public SubscriptionSubscribers_Search()
        {
            // Empty constructor
        }
        
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return entryId1;
            }
            set
            {
                entryId1 = value;
            }
        }
        
        [Display(Name = "CustomerFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1
        {
            get
            {
                return customerFk1;
            }
            set
            {
                customerFk1 = value;
            }
        }
        
        [Display(Name = "SubscriptionServiceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SubscriptionServiceFK_1
        {
            get
            {
                return subscriptionServiceFk1;
            }
            set
            {
                subscriptionServiceFk1 = value;
            }
        }
        
        [Display(Name = "SubscriptionLabel"), MaxLength(150)]
        public string SubscriptionLabel_1
        {
            get
            {
                return subscriptionLabel1;
            }
            set
            {
                subscriptionLabel1 = value;
            }
        }
        
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateStarted")]
        public DateTime? DateStarted_1
        {
            get
            {
                return dateStarted1;
            }
            set
            {
                dateStarted1 = value;
            }
        }
        
        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1
        {
            get
            {
                return dateStopped1;
            }
            set
            {
                dateStopped1 = value;
            }
        }
        
        [MaxLength(800), Display(Name = "Notes")]
        public string Notes_1
        {
            get
            {
                return notes1;
            }
            set
            {
                notes1 = value;
            }
        }
        
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get
            {
                return entryId2;
            }
            set
            {
                entryId2 = value;
            }
        }
        
        [Display(Name = "CustomerFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2
        {
            get
            {
                return customerFk2;
            }
            set
            {
                customerFk2 = value;
            }
        }
        
        [Display(Name = "SubscriptionServiceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "SubscriptionServiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SubscriptionServiceFK_2
        {
            get
            {
                return subscriptionServiceFk2;
            }
            set
            {
                subscriptionServiceFk2 = value;
            }
        }
        
        [Display(Name = "SubscriptionLabel"), MaxLength(150)]
        public string SubscriptionLabel_2
        {
            get
            {
                return subscriptionLabel2;
            }
            set
            {
                subscriptionLabel2 = value;
            }
        }
        
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "DateStarted")]
        public DateTime? DateStarted_2
        {
            get
            {
                return dateStarted2;
            }
            set
            {
                dateStarted2 = value;
            }
        }
        
        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2
        {
            get
            {
                return dateStopped2;
            }
            set
            {
                dateStopped2 = value;
            }
        }
        
        [MaxLength(800), Display(Name = "Notes")]
        public string Notes_2
        {
            get
            {
                return notes2;
            }
            set
            {
                notes2 = value;
            }
        }

        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        #if REPEAT // built in SubscriptionSubscribers_Search.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((null != EntryID_1) ? (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) : "") + ((null != EntryID_2) ? (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) : "") + ((null != CustomerFK_1) ? (OTWB.B(182484) + Utils.valNull(CustomerFK_1.ToString(), true)) : "") + ((null != CustomerFK_2) ? (OTWB.B(182521) + Utils.valNull(CustomerFK_2.ToString(), true)) : "") + ((null != SubscriptionServiceFK_1) ? (OTWB.B(1041906) + Utils.valNull(SubscriptionServiceFK_1.ToString(), true)) : "") + ((null != SubscriptionServiceFK_2) ? (OTWB.B(1041965) + Utils.valNull(SubscriptionServiceFK_2.ToString(), true)) : "") + ((null != SubscriptionLabel_1) ? (OTWB.B(1043636) + Utils.valNull(SubscriptionLabel_1, false)) : "") + ((null != DateStarted_1) ? (OTWB.B(178282) + Utils.valNull(Utils.ToDateString(DateStarted_1))) : "") + ((null != DateStarted_2) ? (OTWB.B(178321) + Utils.valNull(Utils.ToDateString(DateStarted_2))) : "") + ((null != DateStopped_1) ? (OTWB.B(178360) + Utils.valNull(Utils.ToDateString(DateStopped_1))) : "") + ((null != DateStopped_2) ? (OTWB.B(178399) + Utils.valNull(Utils.ToDateString(DateStopped_2))) : "") + ((null != Notes_1) ? (OTWB.B(17503) + Utils.valNull(Notes_1, false)) : "");
        }
        #endif
    }
}
