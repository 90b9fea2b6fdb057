/*
 * Holds optional start and end bounds for three integer filters and turns them into a text command
 * that runs a stored procedure. Model binding fills the bound properties, the attributes require
 * digits and an end not below its start, and Search appends only the bounds that are set, after
 * the current user and session identifiers. Because SysDataSP is excluded from binding, only code
 * can change the procedure name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BailSurety_Search
    {       
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        
        

        [Display(Name = "BailRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BailRequestFK_1 { get; set; }
        
        

        [Display(Name = "Surety")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Surety_1 { get; set; }
        
        
        /// <summary>
        /// EntryID_2 is the upper bound paired with EntryID_1, so a start of 5 with an end of 3
        /// fails with the message below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BailRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BailRequestFK")]
        public Nullable<int> BailRequestFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Surety_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Surety")]
        public Nullable<int> Surety_2 { get; set; }
        
    

        /// <summary>
        /// This is the default procedure name. The setter is public but the getter is private, so
        /// within this class only Search reads it.
        /// </summary>
        string _SysDataSP = "[pcBailSurety_Search]";
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        public string Search()
        {
            // A missing session value becomes "0". The session ID goes through
            // SingleQuotesExceptNull, while the user ID is inserted as it is. Each null bound adds
            // no named argument, so setting only Surety_1 leaves exactly one filter argument after
            // @SessionID.
            return @"exec " + this.SysDataSP + @" @search = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                + (this.EntryID_1 == null ? "" : @", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
                + (this.EntryID_2 == null ? "" : @", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
                + (this.BailRequestFK_1 == null ? "" : @", @BailRequestFK_1 = " + Utils.valNull(this.BailRequestFK_1.ToString(), true))
                + (this.BailRequestFK_2 == null ? "" : @", @BailRequestFK_2 = " + Utils.valNull(this.BailRequestFK_2.ToString(), true))
                + (this.Surety_1 == null ? "" : @", @Surety_1 = " + Utils.valNull(this.Surety_1.ToString(), true))
                + (this.Surety_2 == null ? "" : @", @Surety_2 = " + Utils.valNull(this.Surety_2.ToString(), true))
                ;
        }
    }
}
