/*
 * Holds the criteria of a search form for payment gateway request records and turns them into one
 * parameter string. Most fields come in pairs: the _1 property is the start of a range and the _2
 * property is its end. GenericCompare checks that each end is greater than or equal to its start.
 * Search reads the criteria that hold a value, the user and session values from the session, and
 * the procedure name in SysDataSP, and appends one tagged entry for each set criterion. Model
 * binding never fills SysDataSP from the request, because the Bind attribute excludes it.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using static Common;
    using System;
    using System.ComponentModel.DataAnnotations;
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class WsPmtGateWayRequest_Search
    {
        /// <summary>
        /// Leaves every criterion null, so Search on a fresh instance emits only the fixed header
        /// with procedure, search type, user and session.
        /// </summary>
        public WsPmtGateWayRequest_Search()
        {
        }

        #region Search Fields
                
        /// <summary>
        /// Start of the EntryID range, sent under the plain name EntryID. The pattern accepts
        /// digits only, so a negative number such as -5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set;}
        
        /// <summary>
        /// Start of the WsPmtGateWayApiFK range; as with each integer start field, null means no
        /// lower bound is sent.
        /// </summary>
        [Display(Name = "WsPmtGateWayApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsPmtGateWayApiFK_1 { get; set;}
        
        [Display(Name = "PayerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerFK_1 { get; set;}
        
        /// <summary>
        /// Start of the amount range, shown and edited with two decimals, so 12.5 displays as
        /// 12.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set;}
        
        /// <summary>
        /// Start of the transaction date range, shown and edited in the dd-MMM-yyyy form, with the
        /// month as an abbreviated name.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]	           
        [Display(Name = "TransactionDate")]
        public DateTime? TransactionDate_1 { get; set;}
        
        /// <summary>
        /// Text filter limited to 150 characters and sent as a single value, not a range. Search
        /// tests it against null only, so an empty string is still appended with an empty value.
        /// </summary>
        [Display(Name = "TransactionRef")]
        [MaxLength(150)]
        public string TransactionRef_1 { get; set;}
        
        [Display(Name = "BillerAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillerAccountFK_1 { get; set;}
        
        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckFK_1 { get; set;}
        
        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectsFK_1 { get; set;}
        
        [Display(Name = "Eid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Eid_1 { get; set;}
        
        /// <summary>
        /// Text filter limited to 50 characters and sent under the name ClientName; like
        /// TransactionRef_1, it is skipped only when null.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "ClientName")]
        public string ClientName_1 { get; set; }
        /// <summary>
        /// End of the EntryID range. GenericCompare rejects it when it is below EntryID_1. Search
        /// sends it under the name EntryID_1, so each end parameter's name is its property name
        /// with the suffix lowered by one.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set;}
        
        [Display(Name = "WsPmtGateWayApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsPmtGateWayApiFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsPmtGateWayApiFK_2 { get; set;}
        
        [Display(Name = "PayerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayerFK_2 { get; set;}
        
        /// <summary>
        /// End of the amount range; with Amount_1 at 10.00, an end of 9.99 fails the comparison.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_2 { get; set;}
        
        /// <summary>
        /// End of the date range, compared with TransactionDate_1 and sent under the name
        /// TransactionDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransactionDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]	           
        [Display(Name = "TransactionDate")]
        public DateTime? TransactionDate_2 { get; set;}
        
        /// <summary>
        /// End value of the transaction reference. Search does not read this property, so only
        /// TransactionRef_1 reaches the parameter string.
        /// </summary>
        [Display(Name = "TransactionRef")]
        [MaxLength(150)]
        public string TransactionRef_2 { get; set;}
        
        [Display(Name = "BillerAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillerAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillerAccountFK_2 { get; set;}
        
        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IceCheckFK_2 { get; set;}
        
        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ObjectsFK_2 { get; set;}
        
        [Display(Name = "Eid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Eid_2 { get; set;}
        
        /// <summary>
        /// Like TransactionRef_2, this property is not read by Search; only ClientName_1 is sent.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "ClientName")]
        public string ClientName_2 { get; set; }

        #endregion

        #region IPageSearch Implementation

        
        /// <summary>
        /// Name of the stored procedure placed after l_SP=. It stays SERVICE_MST unless code
        /// assigns the property.
        /// </summary>
        private string _sysDataSp = "SERVICE_MST";
        public string SysDataSP { 
            // The getter is private, so outside code can write the procedure name but only this
            // class reads it, in Search.
            private get
            {
                return _sysDataSp;
            }
            set
            {
                _sysDataSp = value;
            } 
        }
        
        /// <summary>
        /// Builds the parameter string for a search from the properties, SysDataSP and two session
        /// values, without changing any state.
        /// </summary>
        public string Search()
        {
            // The header carries the procedure, the search type, the user entry id joined by a
            // comma to the fixed name adm_WsPmtGateWayRequest, and the session id. Each criterion
            // with a value then adds {sep1}name{sep2}value, and the {sep1} and {sep2} tokens stay
            // literal here. Integers pass through valNull with true, and dates go through
            // ToDateString first. Amounts use the invariant culture, so the decimal mark is always
            // a point. For example, EntryID_1 = 5 and EntryID_2 = 9 add {sep1}EntryID{sep2} with
            // the value from 5, then {sep1}EntryID_1{sep2} with the value from 9.
            string searchStr = "l_SP=" + SysDataSP + "&l_SPType=Search&EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",adm_WsPmtGateWayRequest" + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                                     +(!EntryID_1.HasValue?"": "{sep1}EntryID{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue?"": "{sep1}EntryID_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                +(!WsPmtGateWayApiFK_1.HasValue?"": "{sep1}WsPmtGateWayApiFK{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(WsPmtGateWayApiFK_1.ToString(), true)) + (!WsPmtGateWayApiFK_2.HasValue?"": "{sep1}WsPmtGateWayApiFK_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(WsPmtGateWayApiFK_2.ToString(), true))
                +(!PayerFK_1.HasValue?"": "{sep1}PayerFK{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(PayerFK_1.ToString(), true)) + (!PayerFK_2.HasValue?"": "{sep1}PayerFK_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(PayerFK_2.ToString(), true))
                +(!Amount_1.HasValue?"": "{sep1}Amount{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!Amount_2.HasValue?"": "{sep1}Amount_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                +(!TransactionDate_1.HasValue?"": "{sep1}TransactionDate{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_1))) + (!TransactionDate_2.HasValue?"": "{sep1}TransactionDate_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_2)))
                +(TransactionRef_1 == null?"": "{sep1}TransactionRef{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(TransactionRef_1))
                +(!BillerAccountFK_1.HasValue?"": "{sep1}BillerAccountFK{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(BillerAccountFK_1.ToString(), true)) + (!BillerAccountFK_2.HasValue?"": "{sep1}BillerAccountFK_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(BillerAccountFK_2.ToString(), true))
                +(!IceCheckFK_1.HasValue?"": "{sep1}IceCheckFK{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_1.ToString(), true)) + (!IceCheckFK_2.HasValue?"": "{sep1}IceCheckFK_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_2.ToString(), true))
                +(!ObjectsFK_1.HasValue?"": "{sep1}ObjectsFK{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_1.ToString(), true)) + (!ObjectsFK_2.HasValue?"": "{sep1}ObjectsFK_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_2.ToString(), true))
                +(!Eid_1.HasValue?"": "{sep1}Eid{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(Eid_1.ToString(), true)) + (!Eid_2.HasValue?"": "{sep1}Eid_1{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(Eid_2.ToString(), true))
                +(ClientName_1 == null?"": "{sep1}ClientName{sep2}" + ErpWeb.Services.MyCode.Utils.valNull(ClientName_1));
            
            // Criteria are appended in a fixed order whichever of them are set, so the same inputs
            // always produce the same string.
            return searchStr;


        }
        
        #endregion
    }
}
