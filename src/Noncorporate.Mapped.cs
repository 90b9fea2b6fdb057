namespace ErpWeb.Services.Models
{
/// <summary>
/// Records All Persons and Non Incorporated Associations
/// </summary>
    #if REPEAT // built in Noncorporate.cs
    [global::System.ComponentModel.DataAnnotations.Schema.Table(@"tbNoncorporate", Schema = @"dbo")]
    #endif
    public partial class Noncorporate
    {
    /// <summary>
    /// Primary Key
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Id")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Key]
    [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    public int EntryID {
        // The database assigns this value on insert as an identity column. A new record keeps 0
        // until it has been saved.
        get => _EntryId;
        set => _EntryId = value;
    }
    
    /// <summary>
    /// Backing fields are hidden in the debugger so that each value shows once, under its property.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _EntryId;
        
    
    /// <summary>
    /// Noncorporate Full Name
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.MaxLength(550)]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.MultilineText)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Noncorporate Full Name")]
    public string NoncorporateFullName  {
        // This is the only Required string, with a limit of 550 characters. ToStringUrlParameters
        // still skips it when it is empty.
        get => _NoncorporateFullName;
        set => _NoncorporateFullName = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _NoncorporateFullName;
        
    
    /// <summary>
    /// First Name
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.MaxLength(150)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"First Name")]
    public string FirstName  {
        get => _FirstName;
        set => _FirstName = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _FirstName;
        
    
    /// <summary>
    /// Sur Name
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.MaxLength(150)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Sur Name")]
    public string SurName  {
        get => _SurName;
        set => _SurName = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _SurName;
        
    
    /// <summary>
    /// Title
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Title")]
    [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("TitleTitleFK")]
    public int? TitleFK  {
        // The ForeignKey attribute ties this column to the TitleTitleFK navigation property, which
        // is the name ToStringUrlParameters uses when nesting parents.
        get => _TitleFk;
        set => _TitleFk = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _TitleFk = null;
        
    
    /// <summary>
    /// Female?
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Female?")]
    [global::System.ComponentModel.DataAnnotations.Required()]
    public bool IsFemale  {
        // A non-nullable bool always has a value, so Required never rejects it. An unticked box
        // binds as false.
        get => _IsFemale;
        set => _IsFemale = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _IsFemale;
        
    
    /// <summary>
    /// Mother
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Mother")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? MotherFK  {
        // This points at another Noncorporate record, the same type as this one. FatherFK works
        // the same way.
        get => _MotherFk;
        set => _MotherFk = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _MotherFk = null;
        
    
    /// <summary>
    /// Father
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Father")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? FatherFK  {
        get => _FatherFk;
        set => _FatherFk = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _FatherFk = null;
        
    
    /// <summary>
    /// Birth Date
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Date)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Birth Date")]
    [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public global::System.DateTime? BirthDate  {
        // The display and edit format shows the day, the abbreviated month name and the four-digit
        // year. The month name follows the current culture. CreatedOn and UpdatedOn use the same
        // format.
        get => _BirthDate;
        set => _BirthDate = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.DateTime? _BirthDate;
        
    
    /// <summary>
    /// State Of Birth
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"State Of Birth")]
    public int? StateOfBirth  {
        get => _StateOfBirth;
        set => _StateOfBirth = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _StateOfBirth = null;
        
    
    /// <summary>
    /// Nationality
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Nationality")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? Nationality  {
        get => _Nationality;
        set => _Nationality = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _Nationality = null;
        
    
    /// <summary>
    /// User Data
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"User Data")]
    public int? UserDataFK  {
        get => _UserDataFk;
        set => _UserDataFk = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _UserDataFk = null;
        
    
    /// <summary>
    /// Acct Officer
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Acct Officer")]
    public int? AcctOfficer  {
        get => _AcctOfficer;
        set => _AcctOfficer = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _AcctOfficer = null;
        
    
    /// <summary>
    /// BVN
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.MaxLength(150)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"BVN")]
    public string BVN  {
        get => _Bvn;
        set => _Bvn = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _Bvn;
        
    
    /// <summary>
    /// Notes
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.MultilineText)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Notes")]
    [global::System.ComponentModel.DataAnnotations.MaxLength(400)]
    public string Notes  {
        get => _Notes;
        set => _Notes = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _Notes;
        
    
    /// <summary>
    /// Created By
    /// </summary>
[global::System.ComponentModel.DataAnnotations.Display(Name = @"Created By")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? CreatedBy  {
        get => _CreatedBy;
        set => _CreatedBy = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _CreatedBy = null;
        
    
    /// <summary>
    /// Created On
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Date)] 
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Created On")]        
    public global::System.DateTime? CreatedOn  {
        get => _CreatedOn;
        set => _CreatedOn = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.DateTime? _CreatedOn;
        
    
    /// <summary>
    /// Updated By
    /// </summary>
[global::System.ComponentModel.DataAnnotations.Display(Name = @"Updated By")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? UpdatedBy  {
        get => _UpdatedBy;
        set => _UpdatedBy = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _UpdatedBy = null;
        
    
    /// <summary>
    /// Updated On
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Date)] 
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Updated On")]        
    public global::System.DateTime? UpdatedOn  {
        get => _UpdatedOn;
        set => _UpdatedOn = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.DateTime? _UpdatedOn;
        
    
    /// <summary>
    /// Deleted?
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Deleted?")]
    [global::System.ComponentModel.DataAnnotations.Required()]
    public bool IsDeleted  {
        get => _IsDeleted;
        set => _IsDeleted = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
        
    
    /// <summary>
    /// Sys Row Version
    /// </summary>
[global::System.ComponentModel.DataAnnotations.Display(Name = @"Sys Row Version")]
    [global::System.Web.Mvc.HiddenInput()]
    public long SysRowVersion  {
        // HiddenInput renders this value as a hidden field, so it is posted back unchanged with
        // the form. ToStringUrlParameters always includes it, even when it is 0.
        get => _SysRowVersion;
        set => _SysRowVersion = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private long _SysRowVersion;
        
    
    /// <summary>
    /// Sys Ref
    /// </summary>
[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Sys Ref")]
    public string SysRef  {
        get => _SysRef;
        set => _SysRef = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _SysRef;
        
    
    /// <summary>
    /// From Jtb?
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"From Jtb?")]
    [global::System.ComponentModel.DataAnnotations.Required()]
    public bool IsFromJtb  {
        get => _IsFromJtb;
        set => _IsFromJtb = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _IsFromJtb;
        
    
    /// <summary>
    /// Jtb Tax Payer No
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Jtb Tax Payer No")]
    public int? JtbTaxPayerNo  {
        get => _JtbTaxPayerNo;
        set => _JtbTaxPayerNo = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _JtbTaxPayerNo = null;
        
    
    /// <summary>
    /// Jtb Allocated Tin
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Jtb Allocated Tin")]
    public int? JtbAllocatedTin  {
        get => _JtbAllocatedTin;
        set => _JtbAllocatedTin = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _JtbAllocatedTin = null;
        
    
    /// <summary>
    /// Ebs Payer ID
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Ebs Payer ID")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? EbsPayerID  {
        get => _EbsPayerId;
        set => _EbsPayerId = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _EbsPayerId = null;
        
    
    /// <summary>
    /// Name Clean
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.MultilineText)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Name Clean")]
    [global::System.ComponentModel.DataAnnotations.MaxLength(250)]
    public string NameClean  {
        get => _NameClean;
        set => _NameClean = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _NameClean;
        
    
    /// <summary>
    /// Phone Country Code
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Phone Country Code")]
    public int? PhoneCountryCodeFK  {
        get => _PhoneCountryCodeFk;
        set => _PhoneCountryCodeFk = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _PhoneCountryCodeFk = null;
        
    
    /// <summary>
    /// Phone Number
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.}", ApplyFormatInEditMode=true)]
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Phone Number")]
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Currency)]
    public decimal? PhoneNumber  {
        // The "{0:0.}" format shows the number with no decimal places, in edit mode too. For
        // example, 8031234567 is shown as "8031234567" and 2.6 is rounded to "3".
        get => _PhoneNumber;
        set => _PhoneNumber = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal? _PhoneNumber;
        
    
    /// <summary>
    /// Email Address
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.MaxLength(250)]
    [global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.EmailAddress)]   
    [global::System.ComponentModel.DataAnnotations.EmailAddress(ErrorMessage="Invalid Email Address")]       
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Email Address")]
    public string EmailAddress  {
        // EmailAddress validation runs only when a value is present. An empty field passes,
        // because this property is not Required.
        get => _EmailAddress;
        set => _EmailAddress = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _EmailAddress;
        
    
    /// <summary>
    /// Religion
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Display(Name = @"Religion")]
    [global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? ReligionFK  {
        get => _ReligionFk;
        set => _ReligionFk = value;
    }
    
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _ReligionFk = null;

        /// <summary>
        /// These fields back the related records used when withParents is true. There are two
        /// AddressCountry fields: one for Nationality and one for PhoneCountryCodeFK.
        /// </summary>
        private Title _TitleTitleFk;

        private Noncorporate _NoncorporateMotherFk;

        private Noncorporate _NoncorporateFatherFk;

        private AddressState _AddressStateStateOfBirth;

        private AddressCountry _AddressCountryNationality;

        private UserData _UserDataUserDataFk;

        private Employee _EmployeeAcctOfficer;

        private AddressCountry _AddressCountryPhoneCountryCodeFk;

        private Religion _ReligionReligionFk;

        /// <summary>
        /// These two names identify the model and its table as plain text, apart from the Table
        /// attribute on the class.
        /// </summary>
        public string _ModelName => "NONCORPORATE";
        public string _TableName => "tbNoncorporate";
		/// <summary>
		/// The braces are literal text in a verbatim string, not interpolation, so this is a
		/// template for later substitution. The IsDeleted = 0 condition leaves out rows flagged as
		/// deleted. This keeps IsDeleted a soft-delete flag rather than a physical removal.
		/// </summary>
		public string _SelectSQL => @"SELECT * FROM {dp}tbNoncorporate t WHERE t.IsDeleted = 0 {sqlFilter}";
        /// <summary>
        /// A string representation of the Model, this is simplified for custom steps
        /// </summary>
        public override string ToString()
        {
			// Stripping "?" and "&" leaves the pairs run together with no separator, for example
			// "EntryID=7NoncorporateFullName=Ada%20Obi". Any "?" or "&" inside a value is dropped
			// as well. Only spaces are escaped.
			return ToStringUrlParameters().Replace("?", "").Replace(" ", "%20").Replace("&", "");
        }

        /// <summary>
        /// A string representation of the Model (encoded for JSON)
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("?", "").Replace(" ", "%20").Replace("&", @"\u0026").Replace("'", @"\u0027").Replace(@"""", @"\u0022");
        }

		/// <summary>
		/// A string representation with all properties, including relations (that is  ParentClass? = ...)
		/// </summary>
		#if REPEAT // built in Noncorporate.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Builds "?name=value&" pairs in a fixed field order and always leaves a trailing "&".
			// Strings that are null or empty are skipped, and so are nullable values with no
			// value. IsFemale, IsDeleted, SysRowVersion and IsFromJtb always appear. Values are
			// inserted unencoded. For EntryID 7, full name "Ada Obi", all flags false, row version
			// 0 and everything else empty, the result is "?EntryID=7&NoncorporateFullName=Ada
			// Obi&IsFemale=False&IsDeleted=False&SysRowVersion=0&IsFromJtb=False&".
			return $"" +
			    $"?" +
			    $"{(this.EntryID >= 1 ? $"EntryID={this.EntryID}&" : "")}" +
			    $"{(!string.IsNullOrEmpty(this.NoncorporateFullName) ? $"NoncorporateFullName={this.NoncorporateFullName}&" : "")}" +
			    $"{(!string.IsNullOrEmpty(this.FirstName) ? $"FirstName={this.FirstName}&" : "")}" +
			    $"{(!string.IsNullOrEmpty(this.SurName) ? $"SurName={this.SurName}&" : "")}" +
			    $"{(!this.TitleFK.HasValue ? "" : (withParents ? $"TitleTitleFK={this.TitleTitleFK.ToStringUrlParameters(withParents)}&" : $"TitleFK={this.TitleFK}&"))}" +
			    $"IsFemale={this.IsFemale}&" +
			    $"{(!this.MotherFK.HasValue ? "" : (withParents ? $"NoncorporateMotherFK={this.NoncorporateMotherFK.ToStringUrlParameters(withParents)}&" : $"MotherFK={this.MotherFK}&"))}" +
			    $"{(!this.FatherFK.HasValue ? "" : (withParents ? $"NoncorporateFatherFK={this.NoncorporateFatherFK.ToStringUrlParameters(withParents)}&" : $"FatherFK={this.FatherFK}&"))}" +
			    $"{(!this.BirthDate.HasValue ? "" : $"BirthDate={this.BirthDate}&")}" +
			    $"{(!this.StateOfBirth.HasValue ? "" : (withParents ? $"AddressStateStateOfBirth={this.AddressStateStateOfBirth.ToStringUrlParameters(withParents)}&" : $"StateOfBirth={this.StateOfBirth}&"))}" +
			    $"{(!this.Nationality.HasValue ? "" : (withParents ? $"AddressCountryNationality={this.AddressCountryNationality.ToStringUrlParameters(withParents)}&" : $"Nationality={this.Nationality}&"))}" +
			    $"{(!this.UserDataFK.HasValue ? "" : (withParents ? $"UserDataUserDataFK={this.UserDataUserDataFK.ToStringUrlParameters(withParents)}&" : $"UserDataFK={this.UserDataFK}&"))}" +
			    $"{(!this.AcctOfficer.HasValue ? "" : (withParents ? $"EmployeeAcctOfficer={this.EmployeeAcctOfficer.ToStringUrlParameters(withParents)}&" : $"AcctOfficer={this.AcctOfficer}&"))}" +
			    $"{(!string.IsNullOrEmpty(this.BVN) ? $"BVN={this.BVN}&" : "")}" +
			    $"{(!string.IsNullOrEmpty(this.Notes) ? $"Notes={this.Notes}&" : "")}" +
			    $"{(!this.CreatedBy.HasValue ? "" : $"CreatedBy={this.CreatedBy}&")}" +
			    $"{(!this.CreatedOn.HasValue ? "" : $"CreatedOn={this.CreatedOn}&")}" +
			    $"{(!this.UpdatedBy.HasValue ? "" : $"UpdatedBy={this.UpdatedBy}&")}" +
			    $"{(!this.UpdatedOn.HasValue ? "" : $"UpdatedOn={this.UpdatedOn}&")}" +
			    $"IsDeleted={this.IsDeleted}&" +
			    $"SysRowVersion={this.SysRowVersion}&" +
			    $"{(!string.IsNullOrEmpty(this.SysRef) ? $"SysRef={this.SysRef}&" : "")}" +
			    $"IsFromJtb={this.IsFromJtb}&" +
			    $"{(!this.JtbTaxPayerNo.HasValue ? "" : $"JtbTaxPayerNo={this.JtbTaxPayerNo}&")}" +
			    $"{(!this.JtbAllocatedTin.HasValue ? "" : $"JtbAllocatedTin={this.JtbAllocatedTin}&")}" +
			    $"{(!this.EbsPayerID.HasValue ? "" : $"EbsPayerID={this.EbsPayerID}&")}" +
			    $"{(!string.IsNullOrEmpty(this.NameClean) ? $"NameClean={this.NameClean}&" : "")}" +
			    $"{(!this.PhoneCountryCodeFK.HasValue ? "" : (withParents ? $"AddressCountryPhoneCountryCodeFK={this.AddressCountryPhoneCountryCodeFK.ToStringUrlParameters(withParents)}&" : $"PhoneCountryCodeFK={this.PhoneCountryCodeFK}&"))}" +
			    $"{(!this.PhoneNumber.HasValue ? "" : $"PhoneNumber={this.PhoneNumber}&")}" +
			    $"{(!string.IsNullOrEmpty(this.EmailAddress) ? $"EmailAddress={this.EmailAddress}&" : "")}" +
			    $"{(!this.ReligionFK.HasValue ? "" : (withParents ? $"ReligionReligionFK={this.ReligionReligionFK.ToStringUrlParameters(withParents)}&" : $"ReligionFK={this.ReligionFK}&"))}" +
			    $"";
		}
		#endif
        /// <summary>
        /// A string representation for URLs
        /// </summary>
        public string ToStringUrl() {
			// Unlike ToString, spaces are left as they are, so this text still needs encoding
			// before it goes into a URL.
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        /// <summary>
        /// A Collection of Model Declaration
        /// </summary>
        #if REPEAT // built in Noncorporate.cs
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<AddressLocationGroup>> AddressLocationGroupBelongsTos(string sqlFilter = "") {
            // sqlFilter is appended as-is after the WHERE condition, so any text passed must
            // continue that clause, for example starting with AND. Passing an empty string returns
            // every linked row. The link column here is Sys_Noncorporate, not a name ending in FK.
            return await AddressLocationGroup.SelectAsMany($"WHERE Sys_Noncorporate = @EntryID {sqlFilter}", new {this.EntryID}, noLock: true);
        }
        #endif
    
        /// <summary>
        /// A Collection of Model Declaration
        /// </summary>
        #if REPEAT // built in Noncorporate.cs
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<AdmissionApplication>> AdmissionApplicationApplicantFKs(string sqlFilter = "") {
            // The same filter rule applies here. Rows are matched where the application's
            // ApplicantFK equals this record's EntryID.
            return await AdmissionApplication.SelectAsMany($"WHERE ApplicantFK = @EntryID {sqlFilter}", new {this.EntryID}, noLock: true);
        }
        #endif
    
        /// <summary>
        /// A Collection of Model Declaration
        /// </summary>
        #if REPEAT // built in Noncorporate.cs
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<AllegedCriminals>> AllegedCriminalsAllegedCriminals(string sqlFilter = "") {
            // The same filter rule applies here. The linking column on AllegedCriminals is named
            // Noncorporate, the same as this class.
            return await AllegedCriminals.SelectAsMany($"WHERE Noncorporate = @EntryID {sqlFilter}", new {this.EntryID}, noLock: true);
        }
        #endif
    }
}
