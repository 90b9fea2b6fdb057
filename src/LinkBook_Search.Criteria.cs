/*
 * Holds the filter values for searching link book entries and turns them into an Exec call of the
 * stored procedure named by SysDataSP. Search adds a filter parameter only when its property is
 * non-null, so an untouched criterion is left out of the call entirely. The numeric and date _2
 * fields carry GenericCompare rules against their _1 partners, while the text and flag criteria
 * have none.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LinkBook_Search
    {
        
        /// <summary>
        /// Start of the EntryID range; left null, it adds nothing to the call.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }
        
        [Display(Name = "UserDataFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        public Nullable<int> UserDataFK_1 { get; set; }
        
        [Display(Name = "LinkTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        public Nullable<int> LinkTypeFK_1 { get; set; }
        
        [MaxLength(150)]        
        [Display(Name = "LinkAddress")]
        public string LinkAddress_1 { get; set; }
        
        [MaxLength(50)]        
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
        /// <summary>
        /// Flag criteria are nullable, so an unset value drops out of the search instead of meaning
        /// false.
        /// </summary>
        [Display(Name = "IsActive")]
        public Nullable<bool> IsActive_1 { get; set; }
        
        [Display(Name = "IsPrimary")]
        public Nullable<bool> IsPrimary_1 { get; set; }
        
        [MaxLength(20)]        
        [Display(Name = "VerificationCode")]
        public string VerificationCode_1 { get; set; }
        
        /// <summary>
        /// Date criteria use the dd-MMM-yyyy pattern in editors as well as in display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateVerificationCodeSent")]
        public Nullable<DateTime> DateVerificationCodeSent_1 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateCodeVerified")]
        public Nullable<DateTime> DateCodeVerified_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "CodeVerifiedBy")]
        public Nullable<int> CodeVerifiedBy_1 { get; set; }
        

        /// <summary>
        /// GenericCompare is set to require EntryID_2 to be greater than or equal to EntryID_1. The
        /// other numeric and date _2 fields below repeat this rule against their own _1 field.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
         
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }       
        
        [Display(Name = "UserDataFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> UserDataFK_2 { get; set; }       
        
        [Display(Name = "LinkTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [GenericCompare(CompareToPropertyName = "LinkTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> LinkTypeFK_2 { get; set; }       
        
        /// <summary>
        /// Text and flag _2 fields have no comparison rule, and Search does not send any of them.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "LinkAddress")]
        
        public string LinkAddress_2 { get; set; }       
        
        [MaxLength(50)]
        [Display(Name = "Notes")]
        
        public string Notes_2 { get; set; }       
        
        [Display(Name = "IsActive")]
        
        public Nullable<bool> IsActive_2 { get; set; }       
        
        [Display(Name = "IsPrimary")]
        
        public Nullable<bool> IsPrimary_2 { get; set; }       
        
        [MaxLength(20)]
        [Display(Name = "VerificationCode")]
        
        public string VerificationCode_2 { get; set; }       
        
        /// <summary>
        /// Both ends of each date range are sent, unlike the text criteria, where only the _1 value
        /// is.
        /// </summary>
        [Display(Name = "DateVerificationCodeSent")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateVerificationCodeSent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> DateVerificationCodeSent_2 { get; set; }       
        
        [Display(Name = "DateCodeVerified")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateCodeVerified_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        
        public Nullable<DateTime> DateCodeVerified_2 { get; set; }       
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [GenericCompare(CompareToPropertyName = "CodeVerifiedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CodeVerifiedBy")]
        
        public Nullable<int> CodeVerifiedBy_2 { get; set; }
            
        /// <summary>
        /// Procedure name that Search executes. The private getter and the class-level Bind
        /// exclusion mean only code can change it, never request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "pr_LinkBook_Search";

        public string Search()
        {
            // Dates pass through Utils.ToDateString before Utils.valNull, text uses valNull with
            // false, and numbers and flags use true. An empty string is not null, so an empty text
            // criterion is still sent.
            return (
                 @"Exec " + SysDataSP
                 + @" @SessionUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                 + @", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
        
                + (EntryID_1 == null ? "" : @", @EntryID_1 = " +  MyCode.Utils.valNull(EntryID_1.ToString(),true))
                + (EntryID_2 == null ? "" : @", @EntryID_2 = " +  MyCode.Utils.valNull(EntryID_2.ToString(),true))     
                + (UserDataFK_1 == null ? "" : @", @UserDataFK_1 = " +  MyCode.Utils.valNull(UserDataFK_1.ToString(),true)) 
                + (UserDataFK_2 == null ? "" : @", @UserDataFK_2 = " +  MyCode.Utils.valNull(UserDataFK_2.ToString(),true))
                + (LinkTypeFK_1 == null ? "" : @", @LinkTypeFK_1 = " +  MyCode.Utils.valNull(LinkTypeFK_1.ToString(),true)) 
                + (LinkTypeFK_2 == null ? "" : @", @LinkTypeFK_2 = " +  MyCode.Utils.valNull(LinkTypeFK_2.ToString(),true))
                + (LinkAddress_1 == null ? "" : @", @LinkAddress_1 = " +  MyCode.Utils.valNull(LinkAddress_1.ToString(),false)) 
                + (Notes_1 == null ? "" : @", @Notes_1 = " +  MyCode.Utils.valNull(Notes_1.ToString(),false))
                + (IsActive_1 == null ? "" : @", @IsActive_1 = " +  MyCode.Utils.valNull(IsActive_1.ToString(),true)) 
                + (IsPrimary_1 == null ? "" : @", @IsPrimary_1 = " +  MyCode.Utils.valNull(IsPrimary_1.ToString(),true))
                + (VerificationCode_1 == null ? "" : @", @VerificationCode_1 = " +  MyCode.Utils.valNull(VerificationCode_1.ToString(),false)) 
                + (DateVerificationCodeSent_1 == null ? "" : @", @DateVerificationCodeSent_1 = " +  MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateVerificationCodeSent_1))) 
                + (DateVerificationCodeSent_2 == null ? "" : @", @DateVerificationCodeSent_2 = " +  MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateVerificationCodeSent_2)))
                + (DateCodeVerified_1 == null ? "" : @", @DateCodeVerified_1 = " +  MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCodeVerified_1))) 
                + (DateCodeVerified_2 == null ? "" : @", @DateCodeVerified_2 = " +  MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCodeVerified_2)))
                + (CodeVerifiedBy_1 == null ? "" : @", @CodeVerifiedBy_1 = " +  MyCode.Utils.valNull(CodeVerifiedBy_1.ToString(),true)) 
                + (CodeVerifiedBy_2 == null ? "" : @", @CodeVerifiedBy_2 = " +  MyCode.Utils.valNull(CodeVerifiedBy_2.ToString(),true))
            );                        
        }
    }
}
