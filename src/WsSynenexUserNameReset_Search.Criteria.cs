/*
 * Holds range search criteria for user-name-reset records and turns them into the text of a
 * stored-procedure call. Each field has a start copy (suffix _1) and an end copy (suffix _2), and
 * GenericCompare rejects numeric or date end values that are smaller than their start. Search
 * reads the session user and session ID, then appends a named parameter for each criterion that is
 * not null, so the procedure receives only the filters that were filled in. The procedure name is
 * held in SysDataSP, which the Bind attribute keeps out of model binding.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexUserNameReset_Search 
    {
            #region Properties

            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? EntryID_1 {get; set;}

            [Display(Name = "WsNibssppApiFK")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? WsNibssppApiFK_1 {get; set;}

            [Display(Name = "RequestID")]
            [MaxLength(100)]
            public string RequestID_1 {get; set;}

            [Display(Name = "Username")]
            [MaxLength(250)]
            public string Username_1 {get; set;}

            [Display(Name = "HashedPassword")]
            [MaxLength(100)]
            public string HashedPassword_1 {get; set;}

            [Display(Name = "PrincipalInstitutionCode")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? PrincipalInstitutionCode_1 {get; set;}

            [Display(Name = "ResponseCode")]
            [MaxLength(10)]
            public string ResponseCode_1 {get; set;}

            [Display(Name = "ResponseDate")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? ResponseDate_1 {get; set;}

            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? EntryID_2 {get; set;}

            [Display(Name = "WsNibssppApiFK")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = nameof(WsNibssppApiFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? WsNibssppApiFK_2 {get; set;}

            [Display(Name = "RequestID")]
            [MaxLength(100)]
            public string RequestID_2 {get; set;}

            [Display(Name = "Username")]
            [MaxLength(250)]
            public string Username_2 {get; set;}

            [Display(Name = "HashedPassword")]
            [MaxLength(100)]
            public string HashedPassword_2 {get; set;}

            [Display(Name = "PrincipalInstitutionCode")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = nameof(PrincipalInstitutionCode_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? PrincipalInstitutionCode_2 {get; set;}

            [Display(Name = "ResponseCode")]
            [MaxLength(10)]
            public string ResponseCode_2 {get; set;}

            [Display(Name = "ResponseDate")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [GenericCompare(CompareToPropertyName = nameof(ResponseDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public DateTime? ResponseDate_2 {get; set;}

            /// <summary>
            /// Default procedure name; Search places it directly after EXEC.
            /// </summary>
            private string _SysDataSP = "ws_WsSynenexUserNameReset_Search";
            /// <summary>
            /// Code can set this property, but the class attribute keeps request binding from
            /// setting it, and only code inside this class can read it.
            /// </summary>
            public string SysDataSP 
            {
                private get 
                {
                    return _SysDataSP;
                }

                set 
                {
                    _SysDataSP = value;
                }
            }

        #endregion
            
        #region Methods

        public string Search()
        {
            // The two session parameters come first and carry no leading comma, and every later
            // parameter begins with a comma. This keeps the list well formed whichever criteria
            // are null. The user ID is inserted as returned, while the session ID passes through
            // SingleQuotesExceptNull.
            string sourceString = "";

            //add static and seesion params
            sourceString = "EXEC " + SysDataSP + @" 
	            @UserEntryID  = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +  @",
	            @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID));


            //add search params
            sourceString += (EntryID_1 != null ? @",
	            @EntryID = " + (ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "");
            // Numeric values are passed to valNull with the true flag, and text values with false.
            sourceString += (EntryID_2 != null ? @",
    	        @EntryID_ = " + (ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "");
            sourceString += (WsNibssppApiFK_1 != null ? @",
	            @WsNibssppApiFK = " + (ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_1.ToString(), true)) : "");
            sourceString += (WsNibssppApiFK_2 != null ? @",
    	        @WsNibssppApiFK_ = " + (ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_2.ToString(), true)) : "");
            // Only null skips a criterion; an empty string is not null, so it is still sent.
            sourceString += (RequestID_1 != null ? @",
	            @RequestID = " + (ErpWeb.Services.MyCode.Utils.valNull(RequestID_1, false)) : "");
            sourceString += (Username_1 != null ? @",
	            @Username = " + (ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) : "");
            sourceString += (HashedPassword_1 != null ? @",
	            @HashedPassword = " + (ErpWeb.Services.MyCode.Utils.valNull(HashedPassword_1, false)) : "");
            sourceString += (PrincipalInstitutionCode_1 != null ? @",
	            @PrincipalInstitutionCode = " + (ErpWeb.Services.MyCode.Utils.valNull(PrincipalInstitutionCode_1.ToString(), true)) : "");
            sourceString += (PrincipalInstitutionCode_2 != null ? @",
    	        @PrincipalInstitutionCode_ = " + (ErpWeb.Services.MyCode.Utils.valNull(PrincipalInstitutionCode_2.ToString(), true)) : "");
            sourceString += (ResponseCode_1 != null ? @",
	            @ResponseCode = " + (ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)) : "");
            // Dates go through ToDateString before valNull, so the text form of the date comes
            // from that helper and not from DateTime.ToString.
            sourceString += (ResponseDate_1 != null ? @",
	            @ResponseDate = " + (ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_1))) : "");
            sourceString += (ResponseDate_2 != null ? @",
    	        @ResponseDate_ = " + (ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_2))) : "");


            return sourceString;            
        }
        #endregion
    }
}
