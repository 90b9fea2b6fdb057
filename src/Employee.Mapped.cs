/*
 * Describes one employee row of the dbo.tbEmployee table as an Entity Framework entity, with
 * validation and display attributes that MVC forms use for labels, formats and input checks.
 * Related rows are referred to by nullable integer keys, and private fields typed as those related
 * classes sit beside the keys. Three read-only properties supply a model name, a table name and a
 * select statement that repeats LastName as _NameField. ToString and ToStringJson both start from
 * ToStringUrlParameters and rewrite its output with string replacements.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployee", Schema = "dbo")]

    public partial class Employee

    {  
            /// <summary>
            /// Static, so every Employee shares it; it holds the column that _SelectSQL also
            /// exposes under the alias _NameField.
            /// </summary>
            private static string _NameFieldName = "LastName";
            private Title _title;
            private Rank _rank;
            private AddressTown _birthTown;
            private AddressState _stateOfResidence;
            private UserData _userData;
            private Noncorporate _noncorporate;
            private Corporate _employer;
            private Religion _religion;
            private EmploymentType _employmentType;
            /// <summary>
            /// Typed as Employee, so one employee can hold a reference to another row of the same
            /// class, next to the integer ParentFK.
            /// </summary>
            private Employee _parent;
            private UserData _otherUserData;
            /// <summary>
            /// Identity plus Key means the database assigns this value on insert, so a new entity's
            /// value is ignored when it is saved.
            /// </summary>
            [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [Key()]
            [Display(Name = "Id")]
             public int EntryID { get; set; }
            /// <summary>
            /// Required and MaxLength(50) are both checked by validation, so null, empty or
            /// 51-character names fail before saving.
            /// </summary>
            [Display(Name = "First Name")]
            [Required()]
            [MaxLength(50)]
            public string FirstName { get; set; }
            [Display(Name = "Middle Name")]
            [MaxLength(50)]

            public string MiddleName { get; set; }
            [Display(Name = "Last Name")]
            [Required()]
            [MaxLength(50)]

            public string LastName { get; set; }
            /// <summary>
            /// On a scalar key, ForeignKey names the navigation property it pairs with, here
            /// TitleTitleFK. The pattern ^\d+$ accepts only unsigned digits, so 7 passes and -7
            /// fails.
            /// </summary>
            [Display(Name = "Title")]
            [ForeignKey("TitleTitleFK")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

            public int? TitleFK { get; set; }
            
            [MaxLength(50)]
            [Display(Name = "Staff ID")]

            public string StaffID { get; set; }
            /// <summary>
            /// MaxLength(1) limits the value to a single character.
            /// </summary>
            [MaxLength(1)]
            [Display(Name = "Gender")]
            public string Gender { get; set; }
            /// <summary>
            /// The format shows the day as two digits, the month as its abbreviated name and a
            /// four-digit year, and ApplyFormatInEditMode uses the same format in edit fields.
            /// </summary>
            [Display(Name = "Birth Date")]
            [Required()]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

            public DateTime BirthDate { get; set; }
            [Display(Name = "Date Employed")]
            [Required()]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

            public DateTime DateEmployed { get; set; }

            /// <summary>
            /// Nullable, unlike BirthDate and DateEmployed, so an employee can be stored with no
            /// termination date.
            /// </summary>
            [Display(Name = "Date Terminated")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            
            public DateTime? DateTerminated { get; set; }
            [Display(Name = "Rank")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? RankFK { get; set; }

          
            [MaxLength(200)]
            [Display(Name = "Notes")]
            [DataType(DataType.MultilineText)]
            public string Notes { get; set; }
            /// <summary>
            /// A byte, so the stored range is 0 to 255 even when the digit pattern would accept
            /// larger numbers such as 300.
            /// </summary>
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "sec Level")]
            public byte? secLevel { get; set; }
            /// <summary>
            /// A free-text religion up to 50 characters that uses the same "Religion" label as the
            /// integer ReligionFK below.
            /// </summary>
            [MaxLength(50)]
            [Display(Name = "Religion")]
            public string Religion { get; set; }
            [Display(Name = "Birth Town")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? BirthTownFK { get; set; }

            [Display(Name = "State Of Residence")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? StateOfResidenceFK { get; set; }
            [Display(Name = "User Data")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? UserDataFK { get; set; }
            [MaxLength(50)]
            [Display(Name = "Pencom ID")]
            public string PencomID { get; set; }
            /// <summary>
            /// With the format 0.00, a value of 1234.5 is shown as 1234.50 and 2 as 2.00.
            /// </summary>
            [Display(Name = "Processing Limit")]
            [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Currency)]
            
            public decimal? ProcessingLimit { get; set; }
            [Display(Name = "Created By")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? CreatedBy { get; set; }
            [Display(Name = "Created On")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? CreatedOn { get; set; }
            [Display(Name = "Updated By")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? UpdatedBy { get; set; }

            [Display(Name = "Updated On")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? UpdatedOn { get; set; }
            /// <summary>
            /// A non-nullable bool always has a value, so Required can never fail here.
            /// </summary>
            [Display(Name = "Deleted?")]
            [Required()]
            public bool IsDeleted { get; set; }
            /// <summary>
            /// HiddenInput makes MVC editors render this as a hidden field, so the value is posted
            /// back with the form rather than typed in.
            /// </summary>
            [System.Web.Mvc.HiddenInput()]
            [Display(Name = "Sys Row Version")]
            public long SysRowVersion { get; set; }
            [MaxLength(150)]
            [Display(Name = "Sys Ref")]
            public string SysRef { get; set; }
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "Noncorporate")]
            public int? NoncorporateFK { get; set; }

            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "Employer")]
            public int? EmployerFK { get; set; }
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "Religion")]
            public int? ReligionFK { get; set; }
            [Display(Name = "Expected Retirement Date")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? ExpectedRetirementDate { get; set; }
            [MaxLength(50)]
            [Display(Name = "Ref ID")]
            public string RefID { get; set; }
            [Display(Name = "Date Resumed")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateResumed { get; set; }
            [Display(Name = "Date Confirmed")]
            [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateConfirmed { get; set; }
            [MaxLength(50)]
            [Display(Name = "File No")]
            public string FileNo { get; set; }
            [Display(Name = "Employment Type")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? EmploymentTypeFK { get; set; }
            [Display(Name = "Parent")]
            [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? ParentFK { get; set; }


		/// <summary>
		/// Returns a fixed model name that is the same for every instance.
		/// </summary>
		public string _ModelName
        {
            get { return "Employee"; }
        }
        /// <summary>
        /// Returns the same Employees name that _SelectSQL reads from.
        /// </summary>
        public string _TableName
        {
            get { return "Employees"; }
        }
        public string _SelectSQL
        {
            // select * already returns LastName, so each row carries the last name twice: once as
            // LastName and once as _NameField.
            get { return "select *, LastName As _NameField from Employees"; }
        }

        
        
        /// <summary>
        /// Passes false to ToStringUrlParameters, while ToStringJson passes true by default.
        /// </summary>
        public override string ToString()
        {
            // String.IsNullOrEmpty("&") is false, so each pass turns "&amp;" into "&". Doing it
            // twice also undoes a double encoding: "&amp;amp;" becomes "&amp;" and then "&". The
            // last pass removes every "=&" pair outright.
            return this.ToStringUrlParameters(false).Replace("&amp;", String.IsNullOrEmpty("&") ? "" : "&").Replace("&amp;", String.IsNullOrEmpty("&") ? "" : "&").Replace("=&", String.IsNullOrEmpty("") ? "" : "");
        }
        /// <summary>
        /// The result has no opening brace or quote and no closing ones, so it reads as a JSON
        /// object only once {" is put in front and "} at the end.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // After the same "&amp;" clean-up, each "&" becomes "," wrapped in quotes and each "="
            // becomes ":" wrapped in quotes. For example, a=1&b=2 turns into a":"1","b":"2 before
            // the last replacement.
            return this.ToStringUrlParameters(withParents).Replace("&amp;", String.IsNullOrEmpty("&") ? "" : "&").Replace("&amp;", String.IsNullOrEmpty("&") ? "" : "&").Replace("&", "\",\"").Replace("=", "\":\"");
        }
    }
}
