/*
 * Holds client search filters, checked by data annotations, and turns the filters that are set
 * into a stored-procedure call. Search builds an EXEC statement naming SysDataSP. It always passes
 * the current user and session from session state, then appends one named parameter for each
 * listed filter that is not null. EntryID_1 and EntryID_2 bound an ID range.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GalriniaClient_Search
    {
#pragma warning disable IDE1006 // ignore naming rules
        #region Data Properties



        /// <summary>
        /// The pattern allows digits only, so a value like -5 fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; } // Id (Primary key)

        [MaxLength(250), Display(Name = "MainEmailAddress")]
        public string MainEmailAddress_1 { get; set; } // MainEmailAddress (length: 250)

        [MaxLength(800), Display(Name = "OtherEmails")]
        public string OtherEmails_1 { get; set; } // OtherEmails (length: 800)

        [MaxLength(800), Display(Name = "PhoneNumbers")]
        public string PhoneNumbers_1 { get; set; } // PhoneNumbers (length: 800)

        /// <summary>
        /// Compares against EntryID_1, so start 10 with end 5 fails with this message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1"
        , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
        , ErrorMessage = "End value must be greater than or equal to start value")
         , RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; } // Id (Primary key)

        [MaxLength(250), Display(Name = "MainEmailAddress")]
        public string MainEmailAddress_2 { get; set; } // MainEmailAddress (length: 250)

        [MaxLength(800), Display(Name = "OtherEmails")]
        public string OtherEmails_2 { get; set; } // OtherEmails (length: 800)

        [MaxLength(800), Display(Name = "PhoneNumbers")]
        public string PhoneNumbers_2 { get; set; } // PhoneNumbers (length: 800)

        /// <summary>
        /// The getter is private, so only Search reads this value. The class's Bind attribute keeps
        /// model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "[sys].[usp_GalriniaClient_ALL_JSON]";
        #endregion //codeFirst


        public string Search()
        {

            // Each optional part starts with a comma, so a null filter adds nothing and the list
            // stays well formed. With only EntryID_1 = 5 set, one ",@EntryID_1 = " part follows
            // the session ID. IDs go to valNull with true and text with false.
            return
                $@"
EXEC {SysDataSP}
 @UserFK = {Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'{
                    (EntryID_1 != null ? $",@EntryID_1 = { Utils.valNull(EntryID_1.ToString(), true)}" : "")}{
                    (EntryID_2 != null ? $",@EntryID_2 = { Utils.valNull(EntryID_2.ToString(), true)}" : "")}{
                    (MainEmailAddress_1 != null ? $",@MainEmailAddress_1 = { Utils.valNull(MainEmailAddress_1, false)}" : "")}{
                    (OtherEmails_1 != null ? $",@OtherEmails_1 = { Utils.valNull(OtherEmails_1, false)}" : "")}{
                    (PhoneNumbers_1 != null ? $",@PhoneNumbers_1 = { Utils.valNull(PhoneNumbers_1, false)}" : "")}";
        }

#pragma warning restore IDE1006 // ignore naming rules
    }
}
