/*
 * Holds one row of dbo.tbSchool as an entity, with attributes that drive the key, required fields,
 * length limits and how each field is shown and edited. ToStringUrlParameters flattens the row
 * into "Name=value&" pairs, and ToString, ToStringJson and ToStringUrl each post-process that one
 * string. Child rows are read on demand by async queries filtered on SchoolFK = EntryID, and the
 * two parent rows are read lazily and then cached in private fields. The static methods build EXEC
 * command text for the stored procedure named in SysDataSP, which is shared by every instance, so
 * changing it affects all later paging and row-navigation commands.
 */
namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.Web.Mvc;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Globalization;
	using System.Threading.Tasks;
	using MyCode;
	using Newtonsoft.Json;
	
	/// <summary>
	/// The Entity Model Class for the Table School.
	/// </summary>
	[Table("tbSchool", Schema = "dbo")]
	public  class School {
	    // Inverse navigations named by [InverseProperty] on the child classes.
	    public virtual ICollection<SchoolManager> SchoolManagerSchoolFKs { get; set; }
	    /// <summary>
	    /// Unique Id.
	    /// </summary>
	    private int EntryID_ = default;
	    /// <summary>
	    /// Unique Id.
	    /// </summary>
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "Id")]
	    [Key]
	    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	    public int EntryID {
	        // EntryID is generated by the database on insert, so it stays 0 on a new unsaved
	        // object; ToStringUrlParameters treats any value below 1 as "no id" and leaves _ID
	        // out.
	        get => EntryID_;
	        set => EntryID_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `SchoolName`.
	    /// </summary>
	    private string SchoolName_ = default;
	    /// <summary>
	    /// Field linked to `SchoolName`.
	    /// </summary>
	    [Display(Name = "School Name")]
	    [Required]
	    [DataType(DataType.MultilineText)]
	    [MaxLength(250)]
	    public string SchoolName {
	        get => SchoolName_;
	        set => SchoolName_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `AddressLocationFK`.
	    /// </summary>
	    private int AddressLocationFK_ = default;
	    /// <summary>
	    /// Field linked to `AddressLocationFK`.
	    /// </summary>
	    [Display(Name = "Address Location")]
	    [ForeignKey("AddressLocationAddressLocationFK")]
	    [Required]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int AddressLocationFK {
	        // Setting this does not clear AddressLocationFK_value, so a parent already loaded
	        // through AddressLocationAddressLocationFK is still returned after the key changes.
	        get => AddressLocationFK_;
	        set => AddressLocationFK_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `DepartmentFK`.
	    /// </summary>
	    private int DepartmentFK_ = default;
	    /// <summary>
	    /// Field linked to `DepartmentFK`.
	    /// </summary>
	    [Display(Name = "Department")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Required]
	    public int DepartmentFK {
	        // Setting this does not clear DepartmentFK_value, so a Department already loaded stays
	        // cached after the key changes.
	        get => DepartmentFK_;
	        set => DepartmentFK_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `StudentCapacity`.
	    /// </summary>
	    private int? StudentCapacity_ = default;
	    /// <summary>
	    /// Field linked to `StudentCapacity`.
	    /// </summary>
	    [Display(Name = "Student Capacity")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? StudentCapacity {
	        // Null is kept distinct from 0 here: null serializes as "StudentCapacity=&", while 0
	        // serializes as "StudentCapacity=0&".
	        get => StudentCapacity_;
	        set => StudentCapacity_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsPrimary`.
	    /// </summary>
	    private bool IsPrimary_ = default;
	    /// <summary>
	    /// Field linked to `IsPrimary`.
	    /// </summary>
	    [Display(Name = "Primary?")]
	    [Required]
	    public bool IsPrimary {
	        get => IsPrimary_;
	        set => IsPrimary_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsSecondary`.
	    /// </summary>
	    private bool IsSecondary_ = default;
	    /// <summary>
	    /// Field linked to `IsSecondary`.
	    /// </summary>
	    [Display(Name = "Secondary?")]
	    [Required]
	    public bool IsSecondary {
	        get => IsSecondary_;
	        set => IsSecondary_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsTertiary`.
	    /// </summary>
	    private bool IsTertiary_ = default;
	    /// <summary>
	    /// Field linked to `IsTertiary`.
	    /// </summary>
	    [Display(Name = "Tertiary?")]
	    [Required]
	    public bool IsTertiary {
	        get => IsTertiary_;
	        set => IsTertiary_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsVocational`.
	    /// </summary>
	    private bool IsVocational_ = default;
	    /// <summary>
	    /// Field linked to `IsVocational`.
	    /// </summary>
	    [Display(Name = "Vocational?")]
	    [Required]
	    public bool IsVocational {
	        get => IsVocational_;
	        set => IsVocational_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `CreatedBy`.
	    /// </summary>
	    private int? CreatedBy_ = default;
	    /// <summary>
	    /// Field linked to `CreatedBy`.
	    /// </summary>
	    [Display(Name = "Created By")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? CreatedBy {
	        get => CreatedBy_;
	        set => CreatedBy_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `CreatedOn`.
	    /// </summary>
	    private DateTime? CreatedOn_ = default;
	    /// <summary>
	    /// Field linked to `CreatedOn`.
	    /// </summary>
	    [Display(Name = "Created On")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [DataType(DataType.Date)]
	    public DateTime? CreatedOn {
	        get => CreatedOn_;
	        set => CreatedOn_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `UpdatedBy`.
	    /// </summary>
	    private int? UpdatedBy_ = default;
	    /// <summary>
	    /// Field linked to `UpdatedBy`.
	    /// </summary>
	    [Display(Name = "Updated By")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? UpdatedBy {
	        get => UpdatedBy_;
	        set => UpdatedBy_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `UpdatedOn`.
	    /// </summary>
	    private DateTime? UpdatedOn_ = default;
	    /// <summary>
	    /// Field linked to `UpdatedOn`.
	    /// </summary>
	    [Display(Name = "Updated On")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? UpdatedOn {
	        get => UpdatedOn_;
	        set => UpdatedOn_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsDeleted`.
	    /// </summary>
	    private bool IsDeleted_ = default;
	    /// <summary>
	    /// Field linked to `IsDeleted`.
	    /// </summary>
	    [Display(Name = "Deleted?")]
	    [Required]
	    public bool IsDeleted {
	        get => IsDeleted_;
	        set => IsDeleted_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `SysRowVersion`.
	    /// </summary>
	    private long SysRowVersion_ = default;
	    /// <summary>
	    /// Field linked to `SysRowVersion`.
	    /// </summary>
	    [HiddenInput]
	    [Display(Name = "Sys Row Version")]
	    public long SysRowVersion {
	        // Marked as a hidden input, so edit forms carry the value back without showing it; it
	        // is serialized as a plain number, with 0 when never set.
	        get => SysRowVersion_;
	        set => SysRowVersion_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `SysRef`.
	    /// </summary>
	    private string SysRef_ = default;
	    /// <summary>
	    /// Field linked to `SysRef`.
	    /// </summary>
	    [Display(Name = "Sys Ref")]
	    [MaxLength(150)]
	    public string SysRef {
	        get => SysRef_;
	        set => SysRef_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `SchoolCaption`.
	    /// </summary>
	    private string SchoolCaption_ = default;
	    /// <summary>
	    /// Field linked to `SchoolCaption`.
	    /// </summary>
	    [Display(Name = "School Caption")]
	    [DataType(DataType.MultilineText)]
	    [MaxLength(250)]
	    public string SchoolCaption {
	        get => SchoolCaption_;
	        set => SchoolCaption_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `SchoolMotto`.
	    /// </summary>
	    private string SchoolMotto_ = default;
	    /// <summary>
	    /// Field linked to `SchoolMotto`.
	    /// </summary>
	    [Display(Name = "School Motto")]
	    [DataType(DataType.MultilineText)]
	    [MaxLength(500)]
	    public string SchoolMotto {
	        get => SchoolMotto_;
	        set => SchoolMotto_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `DateEstablished`.
	    /// </summary>
	    private DateTime? DateEstablished_ = default;
	    /// <summary>
	    /// Field linked to `DateEstablished`.
	    /// </summary>
	    [Display(Name = "Date Established")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [DataType(DataType.Date)]
	    public DateTime? DateEstablished {
	        get => DateEstablished_;
	        set => DateEstablished_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsBoarding`.
	    /// </summary>
	    private bool IsBoarding_ = default;
	    /// <summary>
	    /// Field linked to `IsBoarding`.
	    /// </summary>
	    [Display(Name = "Boarding?")]
	    [Required]
	    public bool IsBoarding {
	        get => IsBoarding_;
	        set => IsBoarding_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsGirlsOnly`.
	    /// </summary>
	    private bool IsGirlsOnly_ = default;
	    /// <summary>
	    /// Field linked to `IsGirlsOnly`.
	    /// </summary>
	    [Display(Name = "Girls Only?")]
	    [Required]
	    public bool IsGirlsOnly {
	        get => IsGirlsOnly_;
	        set => IsGirlsOnly_ = value;
	    }
	    
	    /// <summary>
	    /// Field linked to `IsBoysOnly`.
	    /// </summary>
	    private bool IsBoysOnly_ = default;
	    /// <summary>
	    /// Field linked to `IsBoysOnly`.
	    /// </summary>
	    [Display(Name = "Boys Only?")]
	    [Required]
	    public bool IsBoysOnly {
	        get => IsBoysOnly_;
	        set => IsBoysOnly_ = value;
	    }
	    
	    
	    /// <summary>
	    /// Get the value of the `_ModelName` property.
	    /// </summary>
	    public string _ModelName => "School";

	    /// <summary>
	    /// Get the value of the `_TableName` property.
	    /// </summary>
	    public string _TableName => "tbSchool";

	    /// <summary>
	    /// Get the value of the `_SelectSQL` property.
	    /// </summary>
	    public string _SelectSQL => "SELECT _ID, SchoolName, AddressLocationFK, DepartmentFK, StudentCapacity, IsActive, IsPrimary, IsSecondary, IsTertiary, IsVocational, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, SchoolCaption, SchoolMotto, DateEstablished, IsBoarding, IsGirlsOnly, IsBoysOnly FROM tbSchool";
	
	    /// <summary>
	    /// To String
	    /// </summary>
	    public override string ToString() {
	        // Uses the default withParents = false, so parents appear only as key numbers. The
	        // "|BR|" and "|CM|" markers in field text become "<br />" and commas, and every
	        // "&amp;" is removed.
	        return ToStringUrlParameters().Replace("|BR|", "<br />").Replace("|CM|", ",").Replace("&amp;", "");
	    }
	
	    /// <summary>
	    /// To String Json
	    /// </summary>
	    public string ToStringJson(bool withParents = true) {
	        // The default withParents = true, unlike ToString, so parent rows are nested in and
	        // may be queried. "\r\n" is replaced before "\n"; in the other order a CRLF would
	        // leave a stray "\r" before the space.
	        return ToStringUrlParameters(withParents).Replace("|BR|", "<br />").Replace("|CM|", ",").Replace("\"", "\\\"").Replace("\r\n", " ").Replace("\n", " ");
	    }

	    /// <summary>
	    /// To String in a URL format
	    /// </summary>
	    public string ToStringUrlParameters(bool withParents = false) {
	        // Every pair ends in "&", including the last, so callers that strip or split on "&"
	        // see one trailing separator. Example: EntryID 7, SchoolName "Hill", both FKs 0, and
	        // all nullables null give
	        // "_ID=7&SchoolName=Hill&StudentCapacity=&IsPrimary=False&...".
	        var str = "";
	        str += "";
	        // Ids below 1 emit nothing at all, not even an empty "_ID=" pair, so a new object's
	        // string starts with SchoolName.
	        str += (EntryID < 1 ? "" : "_ID=" + EntryID.ToString() + "&");
	        // Null and "" both give "SchoolName=&". Other text is appended as is, so any "&" or
	        // "=" inside the name passes straight into the output.
	        str +=  (String.IsNullOrEmpty(SchoolName) ? "SchoolName=&" : "SchoolName=" + SchoolName + "&");
	        // A key below 1 drops the pair entirely. With withParents, reading
	        // AddressLocationAddressLocationFK may run a query, and the parent's own pairs are
	        // wrapped as "AddressLocationAddressLocationFK.FK-" + pairs + "." instead of a plain
	        // "AddressLocationFK=n&".
	        str +=  AddressLocationFK < 1 ? "" : (withParents ? "AddressLocationAddressLocationFK.FK-" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "." : "AddressLocationFK=" + AddressLocationFK.ToString() + "&");
	        // Same rule as the address key. Example: DepartmentFK 4 without parents gives
	        // "DepartmentFK=4&"; with parents it nests the Department's pairs inside
	        // "DepartmentDepartmentFK.FK-" and ".".
	        str +=  DepartmentFK < 1 ? "" : (withParents ? "DepartmentDepartmentFK.FK-" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "." : "DepartmentFK=" + DepartmentFK.ToString() + "&");
	        str +=  (!StudentCapacity.HasValue ? "StudentCapacity=&" : "StudentCapacity=" + StudentCapacity.ToString() + "&");
	        // Booleans are always written and use bool.ToString, so the text is "True" or "False"
	        // with a capital letter.
	        str += "IsPrimary=";
	        str += IsPrimary.ToString();
	        str += "&";
	        str += "IsSecondary=";
	        str += IsSecondary.ToString();
	        str += "&";
	        str += "IsTertiary=";
	        str += IsTertiary.ToString();
	        str += "&";
	        str += "IsVocational=";
	        str += IsVocational.ToString();
	        str += "&";
	        str +=  (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&");
	        // A set date uses DateTime.ToString with the current culture, including the time part,
	        // so the text varies with the thread culture. It does not use the dd-MMM-yyyy display
	        // format from the attribute.
	        str +=  (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&");
	        str +=  (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&");
	        str +=  (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&");
	        str += "IsDeleted=";
	        str += IsDeleted.ToString();
	        str += "&";
	        // SysRowVersion is a non-nullable long and is always written, with 0 when unset.
	        str += "SysRowVersion=";
	        str += SysRowVersion.ToString();
	        str += "&";
	        // SysRef, SchoolCaption and SchoolMotto follow the same empty rule as SchoolName: null
	        // or "" give "Name=&".
	        str +=  (String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&");
	        str +=  (String.IsNullOrEmpty(SchoolCaption) ? "SchoolCaption=&" : "SchoolCaption=" + SchoolCaption + "&");
	        str +=  (String.IsNullOrEmpty(SchoolMotto) ? "SchoolMotto=&" : "SchoolMotto=" + SchoolMotto + "&");
	        // DateEstablished is formatted like CreatedOn, by DateTime.ToString in the current
	        // culture.
	        str +=  (!DateEstablished.HasValue ? "DateEstablished=&" : "DateEstablished=" + DateEstablished.ToString() + "&");
	        str += "IsBoarding=";
	        str += IsBoarding.ToString();
	        str += "&";
	        str += "IsGirlsOnly=";
	        str += IsGirlsOnly.ToString();
	        str += "&";
	        str += "IsBoysOnly=";
	        str += IsBoysOnly.ToString();
	        str += "&";
	        // The result is built by repeated concatenation in a fixed field order. That order is
	        // the one every derived string sees.
	        return str;
	    }

	    /// <summary>
	    /// To String Url
	    /// </summary>
	    public string ToStringUrl() {
	        // Every "&" is removed before "Accept=application/json" is searched for, so pairs run
	        // together. Example: "_ID=7&SchoolName=Hill&" becomes "_ID=7SchoolName=Hill".
	        return ToStringUrlParameters().Replace("&", "").Replace("Accept=application/json", "");
	    }

	    
	    /// <summary>
	    /// Get the `QuestionBank` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<QuestionBank>> QuestionBankSchoolFKs(string sqlFilter = "") {
	        // EntryID is bound as @EntryID. A non-empty sqlFilter is appended verbatim as " AND
	        // (filter)", so it must be valid SQL against tbQuestionBank columns. An empty filter
	        // returns every QuestionBank row for this school.
	        return DTO.QuestionBank(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbQuestionBank] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    
	    /// <summary>
	    /// Get the `SchoolAccreditation` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<SchoolAccreditation>> SchoolAccreditationSchoolFKs(string sqlFilter = "") {
	        // Same query shape as QuestionBankSchoolFKs, against tbSchoolAccreditation: SchoolFK =
	        // @EntryID, plus the optional parenthesised filter.
	        return DTO.SchoolAccreditation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolAccreditation] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    
	    /// <summary>
	    /// Get the `SchoolActivity` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<SchoolActivity>> SchoolActivitySchoolFKs(string sqlFilter = "") {
	        // Same query shape against tbSchoolActivity. For an unsaved school, EntryID is 0, and
	        // the query looks for SchoolFK = 0.
	        return DTO.SchoolActivity(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolActivity] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    
	    /// <summary>
	    /// Get the `SchoolAttachment` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<SchoolAttachment>> SchoolAttachmentSchoolFKs(string sqlFilter = "") {
	        // Same query shape against tbSchoolAttachment. Each call runs a new query; nothing is
	        // cached, unlike the parent navigation properties.
	        return DTO.SchoolAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolAttachment] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    
	    /// <summary>
	    /// Get the `SchoolCourse` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<SchoolCourse>> SchoolCourseSchoolFKs(string sqlFilter = "") {
	        // Same query shape against tbSchoolCourse; the filter text goes inside its own
	        // parentheses after AND.
	        return DTO.SchoolCourse(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolCourse] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    
	    /// <summary>
	    /// Get the `SchoolFeesMain` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<SchoolFeesMain>> SchoolFeesMainSchoolFKs(string sqlFilter = "") {
	        // Same query shape against tbSchoolFeesMain.
	        return DTO.SchoolFeesMain(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolFeesMain] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    
	    /// <summary>
	    /// Get the `SchoolRating` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<SchoolRating>> SchoolRatingSchoolFKs(string sqlFilter = "") {
	        // Same query shape against tbSchoolRating.
	        return DTO.SchoolRating(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolRating] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    
	    /// <summary>
	    /// Get the `SchoolYear` rows linked to this school.
	    /// </summary>
	    public async virtual Task<ICollection<SchoolYear>> SchoolYearSchoolFKs(string sqlFilter = "") {
	        // Same query shape against tbSchoolYear.
	        return DTO.SchoolYear(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolYear] WHERE SchoolFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	    }

	    /// <summary>
	    /// AddressLocationFK.
	    /// </summary>
	    private AddressLocation AddressLocationFK_value = default;
	    /// <summary>
	    /// AddressLocationFK.
	    /// </summary>
	    [ForeignKey("AddressLocationFK")]
	    [InverseProperty("SchoolAddressLocationFKs")]
	    public virtual AddressLocation AddressLocationAddressLocationFK {
	        get {
	            // Keys below 1 return null without a query. Otherwise the first matching row is
	            // stored in AddressLocationFK_value and returned on later reads. A null result is
	            // not stored, so a missing row is looked up again on every read. The key is an
	            // int, so only digits and a sign enter the SQL text.
	            if (AddressLocationFK < 1) { return null; }
	            else
	                return this.AddressLocationFK_value ?? (this.AddressLocationFK_value = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault());
	        }
	    }
	    
	    /// <summary>
	    /// DepartmentFK.
	    /// </summary>
	    private Department DepartmentFK_value = default;
	    /// <summary>
	    /// DepartmentFK.
	    /// </summary>
	    [ForeignKey("DepartmentFK")]
	    [InverseProperty("SchoolDepartmentFKs")]
	    public virtual Department DepartmentDepartmentFK {
	        get {
	            // Same lazy rule as the address parent: no query for keys below 1. The first
	            // Department found is cached in DepartmentFK_value and kept even if DepartmentFK
	            // later changes.
	            if (DepartmentFK < 1) { return null; }
	            else
	                return this.DepartmentFK_value ?? (this.DepartmentFK_value = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault());
	        }
	    }
	    
	    /// <summary>
	    /// Name of the stored procedure used for SysData
	    /// </summary>
	    private static string SysDataSP_ = "spJoin_School_SysData";

	    /// <summary>
	    /// Name of the stored procedure used for SysData
	    /// </summary>
	    public static string SysDataSP {
	        // Only this class can read the name, but any code can replace it. Because the field is
	        // static, the new name applies to all instances and all later ALL and Row* calls.
	        private get { return SysDataSP_; }
	        set { SysDataSP_ = value; }
	    }

		
		#region ALL, Row position
		
		/// <summary>
		/// Get the command that reads one page of all rows through the stored procedure in `SysDataSP`.
		/// </summary>
		public static string ALL(
			string search = "",
			int pageNo = 1,
			int pageSize = 25)
		{
			// Builds text of the form "EXEC spJoin_School_SysData <user>, <session>, 'SchoolAll',
			// <search>, 2, 25" for page 2 of size 25. The session values and search text are
			// formatted by the MyCode.Utils helpers. Invariant culture keeps the two numbers free
			// of culture-specific formatting.
			return "EXEC " + SysDataSP + " "  +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
				"'SchoolAll', " +
				MyCode.Utils.valNull(search) + ", " +
				pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
				pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Get the command that reads the first row through the stored procedure in `SysDataSP`.
		/// </summary>
		public static string RowFirst(
			int id,
			string search = "")
		{
			// Uses the same argument order as ALL, but with the operation 'SchoolRowFirst', a
			// literal null in the page-number slot, and id in the last slot where ALL puts the
			// page size.
			return "EXEC " + SysDataSP + " " +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
					"'SchoolRowFirst', " +
				MyCode.Utils.valNull(search) + ", null, " + 
				id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Get the command that reads the last row through the stored procedure in `SysDataSP`.
		/// </summary>
		public static string RowLast(
			int id,
			string search = "")
		{
			// Identical to RowFirst except for the operation name 'SchoolRowLast'; id and search
			// fill the same slots.
			return "EXEC " + SysDataSP + " " +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
					"'SchoolRowLast', " +
				MyCode.Utils.valNull(search) + ", null, " + 
				id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Get the command that reads the previous row through the stored procedure in `SysDataSP`.
		/// </summary>
		public static string RowPrevious(
			int id,
			string search = "")
		{
			// Identical to RowFirst except for 'SchoolRowPrevious'; id is the row the move starts
			// from, in the final slot.
			return "EXEC " + SysDataSP + " " +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
					"'SchoolRowPrevious', " +
				MyCode.Utils.valNull(search) + ", null, " + 
				id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Get the command that reads the next row through the stored procedure in `SysDataSP`.
		/// </summary>
		public static string RowNext(
			int id,
			string search = "")
		{
			// Identical to RowFirst except for 'SchoolRowNext'. All four row commands read the
			// session user and session id on each call, so they must run where session state is
			// available.
			return "EXEC " + SysDataSP + " " +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
					"'SchoolRowNext', " +
				MyCode.Utils.valNull(search) + ", null, " + 
				id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

	}
}
