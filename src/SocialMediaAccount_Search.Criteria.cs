/*
 * Holds the search criteria for social media accounts and turns them into one command string. Each
 * column has a pair of properties: the _1 value is a lower bound and the _2 value an upper bound,
 * and GenericCompare checks the pair when both are given. Search() reads the current user and
 * session from the session store, then appends a clause for each criterion that has a value. The
 * class-level Bind exclusion keeps SysDataSP out of form posts, so only code can change it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SocialMediaAccount_Search
    {
        //Properties

		 
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      
		public int? EntryID_1 { get; set; } 


		[Display(Name = "SocialMediaFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      
		public int? SocialMediaFK_1 { get; set; } 


		[Display(Name = "AccountName")]
      
		[MaxLength(150)]
		public string AccountName_1 { get; set; } 


		[Display(Name = "AccountUrl")]
      
		[MaxLength(800)]
		public string AccountUrl_1 { get; set; } 


		[Display(Name = "FirstName")]
      
		[MaxLength(50)]
		public string FirstName_1 { get; set; } 


		[Display(Name = "LastName")]
      
		[MaxLength(50)]
		public string LastName_1 { get; set; } 


		[Display(Name = "BirthDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
      
		public DateTime? BirthDate_1 { get; set; } 


		[Display(Name = "Password")]
      
		[MaxLength(50)]
		public string Password_1 { get; set; } 


		[Display(Name = "Notes")]
      
		[MaxLength(2000)]
		public string Notes_1 { get; set; } 

		/// <summary>
		/// The upper bound must be greater than or equal to EntryID_1. For example, EntryID_1 = 5
		/// with EntryID_2 = 3 fails validation.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; } 


		[Display(Name = "SocialMediaFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SocialMediaFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? SocialMediaFK_2 { get; set; } 


		[Display(Name = "AccountName")]
      
		[MaxLength(150)]
		public string AccountName_2 { get; set; } 


		[Display(Name = "AccountUrl")]
      
		[MaxLength(800)]
		public string AccountUrl_2 { get; set; } 


		[Display(Name = "FirstName")]
      
		[MaxLength(50)]
		public string FirstName_2 { get; set; } 


		[Display(Name = "LastName")]
      
		[MaxLength(50)]
		public string LastName_2 { get; set; } 


		/// <summary>
		/// The same start-before-end check as EntryID_2, applied to dates.
		/// </summary>
		[Display(Name = "BirthDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "BirthDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? BirthDate_2 { get; set; } 


		[Display(Name = "Password")]
      
		[MaxLength(50)]
		public string Password_2 { get; set; } 


		[Display(Name = "Notes")]
      
		[MaxLength(2000)]
		public string Notes_2 { get; set; } 


        /// <summary>
        /// The value is copied from SocialMediaAccount.SysDataSP when each instance is built, so a
        /// later change to that static value does not reach existing instances. The private getter
        /// means only this class reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = SocialMediaAccount.SysDataSP;

        public string Search()
        {
            // Nullable numbers and dates are added only when HasValue is true, and strings only
            // when they are not null. For example, with only EntryID_1 = 10 the result is "<" +
            // SysDataSP + " USER_ID = …" + " SESSION_ID = …" + " EntryID >= " + valNull("10",
            // true). The session values fall back to "0" when missing. Dates go through
            // ToDateString before valNull.
            return "<" + SysDataSP +
			" USER_ID = " + GetSessionValue(Sessions.UserEntryID, "0") +
			" SESSION_ID = " + GetSessionValue(Sessions.SessionID, "0") + 
			
			(!this.EntryID_1.HasValue    ? "" : " EntryID >= " + valNull(this.EntryID_1.ToString(), true)) +
			(!this.EntryID_2.HasValue    ? "" : " EntryID <= " + valNull(this.EntryID_2.ToString(), true)) +
			(!this.SocialMediaFK_1.HasValue    ? "" : " SocialMediaFK >= " + valNull(this.SocialMediaFK_1.ToString(), true)) +
			(!this.SocialMediaFK_2.HasValue    ? "" : " SocialMediaFK <= " + valNull(this.SocialMediaFK_2.ToString(), true)) +
			(this.AccountName_1 == null    ? "" : " AccountName >= " + valNull(this.AccountName_1, false)) +
			(this.AccountUrl_1 == null    ? "" : " AccountUrl >= " + valNull(this.AccountUrl_1, false)) +
			(this.FirstName_1 == null    ? "" : " FirstName >= " + valNull(this.FirstName_1, false)) +
			(this.LastName_1 == null    ? "" : " LastName >= " + valNull(this.LastName_1, false)) +
			(!this.BirthDate_1.HasValue    ? "" : " BirthDate >= " + valNull(this.BirthDate_1.ToDateString())) +
			(!this.BirthDate_2.HasValue    ? "" : " BirthDate <= " + valNull(this.BirthDate_2.ToDateString())) +
			(this.Password_1 == null    ? "" : " Password >= " + valNull(this.Password_1, false));
        }
    }
}
