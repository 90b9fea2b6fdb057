using System.Globalization;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class UserDevice_Search
    {
        public string SysDataSP
        {
            private get;
            set;
        } = "DataSql.Common.Common";

        #region Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID16;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerFK17;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DeviceID18;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate65;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _EndDate64;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MobileNo19;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName31;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lat36;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lng35;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Balance50;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DefaultNfcCardFK22;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsApproved25;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsSuspended24;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsGovt26;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _OsVersion27;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerPhoneFK57;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID16End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerFK17End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DeviceID18End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate65End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _EndDate64End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MobileNo19End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName31End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lat36End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lng35End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Balance50End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DefaultNfcCardFK22End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsApproved25End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsSuspended24End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsGovt26End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _OsVersion27End;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerPhoneFK57End;

        #endregion

        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID16;
            }
            set
            {
                _EntryID16 = value;
            }
        }
        
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1
        {
            get
            {
                return _CustomerFK17;
            }
            set
            {
                _CustomerFK17 = value;
            }
        }
        
        [MaxLength(250)]
        [Display(Name = "DeviceID")]
        public string DeviceID_1
        {
            get
            {
                return _DeviceID18;
            }
            set
            {
                _DeviceID18 = value;
            }
        }
        
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1
        {
            get
            {
                return _StartDate65;
            }
            set
            {
                _StartDate65 = value;
            }
        }
        

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_1
        {
            get
            {
                return _EndDate64;
            }
            set
            {
                _EndDate64 = value;
            }
        }
        [Display(Name = "MobileNo")]
        [MaxLength(50)]
        public string MobileNo_1
        {
            get
            {
                return _MobileNo19;
            }
            set
            {
                _MobileNo19 = value;
            }
        }
        
        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_1
        {
            get
            {
                return _GoogleStreetName31;
            }
            set
            {
                _GoogleStreetName31 = value;
            }
        }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "Lat")]
        public decimal? Lat_1
        {
            get
            {
                return _Lat36;
            }
            set
            {
                _Lat36 = value;
            }
        }

        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Lng")]
        public decimal? Lng_1
        {
            get
            {
                return _Lng35;
            }
            set
            {
                _Lng35 = value;
            }
        }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Balance")]
        public decimal? Balance_1
        {
            get
            {
                return _Balance50;
            }
            set
            {
                _Balance50 = value;
            }
        }
        
        [Display(Name = "DefaultNfcCardFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DefaultNfcCardFK_1
        {
            get
            {
                return _DefaultNfcCardFK22;
            }
            set
            {
                _DefaultNfcCardFK22 = value;
            }
        }
        
        [Display(Name = "IsApproved")]
        public bool? IsApproved_1
        {
            get
            {
                return _IsApproved25;
            }
            set
            {
                _IsApproved25 = value;
            }
        }
        

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_1
        {
            get
            {
                return _IsSuspended24;
            }
            set
            {
                _IsSuspended24 = value;
            }
        }
        

        [Display(Name = "IsGovt")]
        public bool? IsGovt_1
        {
            get
            {
                return _IsGovt26;
            }
            set
            {
                _IsGovt26 = value;
            }
        }
        
        [Display(Name = "OsVersion")]
        [MaxLength(50)]
        public string OsVersion_1
        {
            get
            {
                return _OsVersion27;
            }
            set
            {
                _OsVersion27 = value;
            }
        }
        
        [Display(Name = "CustomerPhoneFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerPhoneFK_1
        {
            get
            {
                return _CustomerPhoneFK57;
            }
            set
            {
                _CustomerPhoneFK57 = value;
            }
        }
        
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get
            {
                return _EntryID16End;
            }
            set
            {
                _EntryID16End = value;
            }
        }
        
        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_2
        {
            get
            {
                return _CustomerFK17End;
            }
            set
            {
                _CustomerFK17End = value;
            }
        }
        
        [MaxLength(250)]
        [Display(Name = "DeviceID")]
        public string DeviceID_2
        {
            get
            {
                return _DeviceID18End;
            }
            set
            {
                _DeviceID18End = value;
            }
        }
        
        [Display(Name = "StartDate")]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_2
        {
            get
            {
                return _StartDate65End;
            }
            set
            {
                _StartDate65End = value;
            }
        }
        
        [Display(Name = "EndDate")]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_2
        {
            get
            {
                return _EndDate64End;
            }
            set
            {
                _EndDate64End = value;
            }
        }
        
        [Display(Name = "MobileNo")]
        [MaxLength(50)]
        public string MobileNo_2
        {
            get
            {
                return _MobileNo19End;
            }
            set
            {
                _MobileNo19End = value;
            }
        }
        
        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_2
        {
            get
            {
                return _GoogleStreetName31End;
            }
            set
            {
                _GoogleStreetName31End = value;
            }
        }
        
        [Display(Name = "Lat")]
        [GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]       
        [DataType(DataType.Currency)]
        public decimal? Lat_2
        {
            get
            {
                return _Lat36End;
            }
            set
            {
                _Lat36End = value;
            }
        }
        
        [Display(Name = "Lng")]
        [GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]        
        [DataType(DataType.Currency)]
        public decimal? Lng_2
        {
            get
            {
                return _Lng35End;
            }
            set
            {
                _Lng35End = value;
            }
        }
        
        [Display(Name = "Balance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Balance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Balance_2
        {
            get
            {
                return _Balance50End;
            }
            set
            {
                _Balance50End = value;
            }
        }
        
        [Display(Name = "DefaultNfcCardFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DefaultNfcCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DefaultNfcCardFK_2
        {
            get
            {
                return _DefaultNfcCardFK22End;
            }
            set
            {
                _DefaultNfcCardFK22End = value;
            }
        }
        
        [Display(Name = "IsApproved")]
        public bool? IsApproved_2
        {
            get
            {
                return _IsApproved25End;
            }
            set
            {
                _IsApproved25End = value;
            }
        }
        

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_2
        {
            get
            {
                return _IsSuspended24End;
            }
            set
            {
                _IsSuspended24End = value;
            }
        }
        

        
        [Display(Name = "IsGovt")]
        public bool? IsGovt_2
        {
            get
            {
                return _IsGovt26End;
            }
            set
            {
                _IsGovt26End = value;
            }
        }
        
        [Display(Name = "OsVersion")]
        [MaxLength(50)]
        public string OsVersion_2
        {
            get
            {
                return _OsVersion27End;
            }
            set
            {
                _OsVersion27End = value;
            }
        }
        
        [Display(Name = "CustomerPhoneFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerPhoneFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerPhoneFK_2
        {
            get
            {
                return _CustomerPhoneFK57End;
            }
            set
            {
                _CustomerPhoneFK57End = value;
            }
        }
        
        #endregion

        #region Methods
        #if REPEAT // built in UserDevice_Search.cs
        public string Search()
        {
            string Search = "exec " + this.SysDataSP + ".UserDevice_Search " +
                             "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                             "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "" +
                            
                            (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                            (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                            (CustomerFK_1 == null ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)) +
                            (CustomerFK_2 == null ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true)) +
                            (DeviceID_1 == null ? "" : ",@DeviceID_1=" + Utils.valNull(DeviceID_1, false)) +
                            (StartDate_1 == null ? "" : ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) +
                            (StartDate_2 == null ? "" : ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) +
                            (EndDate_1 == null ? "" : ",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) +
                            (EndDate_2 == null ? "" : ",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) +
                            (MobileNo_1 == null ? "" : ",@MobileNo_1=" + Utils.valNull(MobileNo_1, false)) +
                            (GoogleStreetName_1 == null ? "" : ",@GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false)) +
                            (Lat_1 == null ? "" : ",@Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (Lat_2 == null ? "" : ",@Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (Lng_1 == null ? "" : ",@Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (Lng_2 == null ? "" : ",@Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (Balance_1 == null ? "" : ",@Balance_1=" + Utils.valNull(Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (Balance_2 == null ? "" : ",@Balance_2=" + Utils.valNull(Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (DefaultNfcCardFK_1 == null ? "" : ",@DefaultNfcCardFK_1=" + Utils.valNull(DefaultNfcCardFK_1.ToString(), true)) +
                            (DefaultNfcCardFK_2 == null ? "" : ",@DefaultNfcCardFK_2=" + Utils.valNull(DefaultNfcCardFK_2.ToString(), true)) +
                            (IsApproved_1 == null ? "" : ",@IsApproved_1=" + Utils.valNull(IsApproved_1.ToString(), true)) +
                            (IsSuspended_1 == null ? "" : ",@IsSuspended_1=" + Utils.valNull(IsSuspended_1.ToString(), true)) +
                            (IsGovt_1 == null ? "" : ",@IsGovt_1=" + Utils.valNull(IsGovt_1.ToString(), true)) +
                            (OsVersion_1 == null ? "" : ",@OsVersion_1=" + Utils.valNull(OsVersion_1, false)) +
                            (CustomerPhoneFK_1 == null ? "" : ",@CustomerPhoneFK_1=" + Utils.valNull(CustomerPhoneFK_1.ToString(), true)) +
                            (CustomerPhoneFK_2 == null ? "" : ",@CustomerPhoneFK_2=" + Utils.valNull(CustomerPhoneFK_2.ToString(), true)) +
                            ""; return Search;
        }
        #endif
        #endregion
    }
}
