using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EventsTicket_Search
    {
        #region X_Selector Fields

        #region EntryIDX

        private int? EntryID_1X;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this.EntryID_1X; }
            set { this.EntryID_1X = value; }
        }

        private int? EntryID_2X;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return this.EntryID_2X; }
            set { this.EntryID_2X = value; }
        }

        #endregion

        #region DeviceID_1X

        string DeviceID_1X;

        [MaxLength(100)]
        [Display(Name = "DeviceID")]
        public string DeviceID_1
        {
            get { return DeviceID_1X; }
            set { DeviceID_1X = value; }
        }

        string DeviceID_2X;

        [MaxLength(100)]
        [Display(Name = "DeviceID")]
        public string DeviceID_2
        {
            get { return DeviceID_2X; }
            set { DeviceID_2X = value; }
        }

        #endregion

        #region TagId_1X

        string TagId_1X;

        [MaxLength(150)]
        [Display(Name = "TagId")]
        public string TagId_1
        {
            get { return TagId_1X; }
            set { TagId_1X = value; }
        }

        string TagId_2X;

        [MaxLength(150)]
        [Display(Name = "TagId")]
        public string TagId_2
        {
            get { return TagId_2X; }
            set { TagId_2X = value; }
        }

        #endregion

        #region EventsActivityFK_1X

        private int? EventsActivityFK_1X;

        [Display(Name = "EventsActivityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EventsActivityFK_1
        {
            get { return this.EventsActivityFK_1X; }
            set { this.EventsActivityFK_1X = value; }
        }

        private int? EventsActivityFK_2X;

        [Display(Name = "EventsActivityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EventsActivityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EventsActivityFK_2
        {
            get { return this.EventsActivityFK_2X; }
            set { this.EventsActivityFK_2X = value; }
        }

        #endregion

        #region TicketTypeFK_1X

        private int? TicketTypeFK_1X;

        [Display(Name = "TicketTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TicketTypeFK_1
        {
            get { return this.TicketTypeFK_1X; }
            set { this.TicketTypeFK_1X = value; }
        }

        private int? TicketTypeFK_2X;

        [Display(Name = "TicketTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TicketTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TicketTypeFK_2
        {
            get { return this.TicketTypeFK_2X; }
            set { this.TicketTypeFK_2X = value; }
        }

        #endregion

        #region AmountPaid_1X

        private decimal? AmountPaid_1X;

        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? AmountPaid_1
        {
            get { return this.AmountPaid_1X; }
            set { this.AmountPaid_1X = value; }
        }

        private decimal? AmountPaid_2X;

        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AmountPaid_2
        {
            get { return this.AmountPaid_2X; }
            set { this.AmountPaid_2X = value; }
        }

        #endregion

        #region TransactionFee_1X

        private decimal? TransactionFee_1X;

        [Display(Name = "TransactionFee")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? TransactionFee_1
        {
            get { return this.TransactionFee_1X; }
            set { this.TransactionFee_1X = value; }
        }

        private decimal? TransactionFee_2X;

        [Display(Name = "TransactionFee")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TransactionFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TransactionFee_2
        {
            get { return this.TransactionFee_2X; }
            set { this.TransactionFee_2X = value; }
        }

        #endregion

        #region TicketID_1X

        string TicketID_1X;

        [MaxLength(50)]
        [Display(Name = "TicketID")]
        public string TicketID_1
        {
            get { return TicketID_1X; }
            set { TicketID_1X = value; }
        }

        string TicketID_2X;

        [MaxLength(50)]
        [Display(Name = "TicketID")]
        public string TicketID_2
        {
            get { return TicketID_2X; }
            set { TicketID_2X = value; }
        }

        #endregion

        #endregion

        #region L_7084_35243_SysDataSP

        /// <summary>
        /// Internal Storage Field. SP Name.
        /// </summary>
        string
            F_7084_35243_SysDataSP = "sp_SysData";

        public string SysDataSP
        {
            private get { return F_7084_35243_SysDataSP; }
            set { F_7084_35243_SysDataSP = value; }
        }

        #endregion

        #region L_7084_35243_SearchAction

        /// <summary>
        /// search
        /// </summary>
        #if REPEAT // built in EventsTicket_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @L_A_03252A='EventsTicket_Search',@L_A_10262A='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@L_A_10262S='" + Utils.GetSessionValue(Sessions.SessionID) + "', " + (!EntryID_1.HasValue ? "" : "@L_A_02252='" + Utils.valNull(EntryID_1.ToString(), true) + "' " ) + (!EntryID_2.HasValue ? "" : "@L_A_03252='" + Utils.valNull(EntryID_2.ToString(), true) + "' " ) + (DeviceID_1 == null ? "" : "@L_A_04252=" + Utils.valNull(DeviceID_1, false) + " " ) + (TagId_1 == null ? "" : "@L_A_05252=" + Utils.valNull(TagId_1, false) + " " ) + (!EventsActivityFK_1.HasValue ? "" : "@L_A_06252='" + Utils.valNull(EventsActivityFK_1.ToString(), true) + "' " ) + (!EventsActivityFK_2.HasValue ? "" : "@L_A_07252='" + Utils.valNull(EventsActivityFK_2.ToString(), true) + "' " ) + (!TicketTypeFK_1.HasValue ? "" : "@L_A_08252='" + Utils.valNull(TicketTypeFK_1.ToString(), true) + "' " ) + (!TicketTypeFK_2.HasValue ? "" : "@L_A_09252='" + Utils.valNull(TicketTypeFK_2.ToString(), true) + "' " ) + (!AmountPaid_1.HasValue ? "" : "@L_A_10252='" + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "' " ) + (!AmountPaid_2.HasValue ? "" : "@L_A_11252='" + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "' " ) + (!TransactionFee_1.HasValue ? "" : "@L_A_12252='" + Utils.valNull(TransactionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "' " ) + (!TransactionFee_2.HasValue ? "" : "@L_A_13252='" + Utils.valNull(TransactionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "' " ) + (TicketID_1 == null ? "" : "@L_A_14252=" + Utils.valNull(TicketID_1, false) + " " );
        }
        #endif
        #endregion
    }
}
