/*
 * Holds an MVC search model for issue categories and the entity for dbo.tbIssueCategoryAssignment.
 * IssueCategory_Search keeps optional lower and upper bounds per column, and Search() turns the
 * bounds that are set into one Exec call. IssueCategoryAssignment maps a row and lazily loads and
 * caches its issue category and assigned person through DTO queries. It also serialises itself to
 * query-string, brace-and-comma and JSON-like text, and builds Exec strings for paged listing and
 * for first, last, previous and next navigation. Each Exec string reads the user id and session id
 * from the session when it is built.
 */
using System.Linq;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind excludes SysDataSP, so posted form values cannot change the procedure name that
    /// Search() runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class IssueCategory_Search
    {

        public IssueCategory_Search()
        {
        }

		/// <summary>
		/// The _1 properties are lower bounds and the _2 properties are upper bounds of the same
		/// columns; all of them are optional.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public Int32? EntryID_1 { get; set; }

		/// <summary>
		/// Name text is limited to 150 characters, and unlike the numeric pairs, the name bounds
		/// carry no GenericCompare rule.
		/// </summary>
		[MaxLength(150)]
		[Display(Name="IssueCategoryName")]
		public String IssueCategoryName_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="ParentFK")]
		public Int32? ParentFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="PriorityFK")]
		public Int32? PriorityFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BillItemFK")]
		public Int32? BillItemFK_1 { get; set; }

		/// <summary>
		/// GenericCompare declares that EntryID_2 must be greater than or equal to EntryID_1, so 8
		/// to 4 fails validation and 4 to 4 passes. Using nameof keeps the link correct if the
		/// lower bound is renamed.
		/// </summary>
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public Int32? EntryID_2 { get; set; }

		[MaxLength(150)]
		[Display(Name="IssueCategoryName")]
		public String IssueCategoryName_2 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(ParentFK_1), ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="ParentFK")]
		public Int32? ParentFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(PriorityFK_1), ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="PriorityFK")]
		public Int32? PriorityFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = nameof(BillItemFK_1), ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BillItemFK")]
		public Int32? BillItemFK_2 { get; set; }

		/// <summary>
		/// Per-instance procedure name that defaults to IssueCategory_Search; the private getter
		/// lets outside code set it but not read it.
		/// </summary>
		private string _SysDataSP = "IssueCategory_Search";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{

			return "Exec " + SysDataSP + " @SearchUser="+Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(IssueCategoryName_1 == null ? "" : ", @IssueCategoryName_1=" + Utils.valNull(IssueCategoryName_1, false)) +
				(ParentFK_1.HasValue ? ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) : "") +
				(ParentFK_2.HasValue ? ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true) : "") +
				(PriorityFK_1.HasValue ? ", @PriorityFK_1=" + Utils.valNull(PriorityFK_1.ToString(), true) : "") +
				(PriorityFK_2.HasValue ? ", @PriorityFK_2=" + Utils.valNull(PriorityFK_2.ToString(), true) : "") +
				(BillItemFK_1.HasValue ? ", @BillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true) : "") +
				(BillItemFK_2.HasValue ? ", @BillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true) : "");
		}

    }
}


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for dbo.tbIssueCategoryAssignment. IssueCategoryFK and AssignedPerson are required
    /// keys for the related category and person that are loaded further down.
    /// </summary>
    [Table("tbIssueCategoryAssignment", Schema = "dbo")]
    public class IssueCategoryAssignment
    {
        public IssueCategoryAssignment()
        {
        }

		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public Int32 EntryID { get; set; }

		/// <summary>
		/// ForeignKey ties this column to the IssueCategoryIssueCategoryFK navigation property.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="Issue Category")]
		[Required]
		[ForeignKey("IssueCategoryIssueCategoryFK")]
		public Int32 IssueCategoryFK { get; set; }

		[Display(Name="Assigned Person")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Required]
		public Int32 AssignedPerson { get; set; }

		/// <summary>
		/// StartDate is required while StopDate is nullable, so an assignment can exist with no
		/// stop date stored.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Required]
		[Display(Name="Start Date")]
		public DateTime StartDate { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name="Stop Date")]
		public DateTime? StopDate { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="Created By")]
		public Int32? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name="Created On")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Int32? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name="Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name="Deleted?")]
		public Boolean IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public Int64 SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name="Sys Ref")]
		public String SysRef { get; set; }

		/// <summary>
		/// Metadata strings; here _SelectSQL reads the table directly.
		/// </summary>
		public string _ModelName { get { return "IssueCategoryAssignment"; } }
		public string _TableName { get { return "tbIssueCategoryAssignment"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbIssueCategoryAssignment"; } }

        /// <summary>
        /// Turns the parameter string into brace-and-comma form: ? becomes { and &amp; becomes a
        /// comma. Every "_s" is also removed wherever it occurs, including inside values. Because
        /// the parameter string opens with ?&amp;, the result opens with {, as in
        /// {,EntryID=4,IssueCategoryFK=2,...
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "{").Replace("&", ",").Replace("_s","");
        }

        /// <summary>
        /// Makes the same swaps as ToString but keeps any _s. It then lowercases True and False so
        /// booleans read as JSON literals, and rewrites any "DateTime?/Date" text as
        /// DateTimeStruct(ToDate).
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("True", "true").Replace("False", "false").Replace("DateTime?/Date", "DateTimeStruct(ToDate)");
        }

        /// <summary>
        /// Unlike Priority, keys appear even when empty: EntryID, the nullable fields and SysRef
        /// are written with a blank value when unset. Only IssueCategoryFK and AssignedPerson are
        /// dropped, and only when below 1. With withParents false, EntryID 4, IssueCategoryFK 2,
        /// AssignedPerson 9, nothing else set, IsDeleted false and SysRowVersion 1, it reads
        /// ?&amp;EntryID=4&amp;IssueCategoryFK=2&amp;AssignedPerson=9&amp;StartDate=...&amp;StopDate=&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=1&amp;SysRef=.
        /// Dates use the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, the key name is followed directly by the related record's
            // own ToStringUrlParameters output. Producing that output reads the navigation
            // property, which may run a database query.
            return "?" +
				("&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "")) + 
				(IssueCategoryFK < 1 ? "" : (withParents ? "&IssueCategoryIssueCategoryFK" + IssueCategoryIssueCategoryFK.ToStringUrlParameters(withParents) + "" : "&IssueCategoryFK=" + IssueCategoryFK.ToString() + "")) + 
				(AssignedPerson < 1 ? "" : (withParents ? "&NoncorporateAssignedPerson" + NoncorporateAssignedPerson.ToStringUrlParameters(withParents) + "" : "&AssignedPerson=" + AssignedPerson.ToString() + "")) + 
				"&StartDate=" + StartDate.ToString() + 
				"" +
				(!StopDate.HasValue ? "&StopDate=" : "&StopDate=" + StopDate.ToString() + "") + 
				(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "") + 
				(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "") + 
				(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + 
				(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + 
				"&IsDeleted=" + IsDeleted.ToString() + 
				"&SysRowVersion=" + SysRowVersion.ToString() + 
				"" +
				(String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "") + 
				"";
        }

        /// <summary>
        /// Drops only the leading ? and every _s; the &amp; separators stay.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("_s",""); 
    	}

		/// <summary>
		/// Cache for the loaded category; once filled, it is reused for the life of this object.
		/// </summary>
		private IssueCategory _IssueCategoryIssueCategoryFK;
		[ForeignKey("IssueCategoryFK")]
		[InverseProperty("IssueCategoryAssignmentIssueCategoryFKs")]
		public virtual IssueCategory IssueCategoryIssueCategoryFK { 
			// A key below 1 returns null without a query. Otherwise the first read loads the row
			// by EntryID and stores it. If no row matches, FirstOrDefault yields null, nothing is
			// cached, and the next read queries again.
			get {
				if (IssueCategoryFK < 1) { return null; }
				if (_IssueCategoryIssueCategoryFK == null) { _IssueCategoryIssueCategoryFK = DTO.IssueCategory_X("SELECT * FROM tbIssueCategory WHERE EntryID = "+IssueCategoryFK.ToString()).FirstOrDefault(); }
                return _IssueCategoryIssueCategoryFK; 
			}
		}

		/// <summary>
		/// Cache for the assigned person, filled on the first successful read.
		/// </summary>
		private Noncorporate _NoncorporateAssignedPerson;
		[ForeignKey("AssignedPerson")]
		[InverseProperty("IssueCategoryAssignmentAssignedPersons")]
		public virtual Noncorporate NoncorporateAssignedPerson { 
			// Follows the same rules as the category getter: an AssignedPerson below 1 gives null,
			// a found row is cached, and a missing row is looked up again on each read.
			get {
				if (AssignedPerson < 1) { return null; }
				if (_NoncorporateAssignedPerson == null) { _NoncorporateAssignedPerson = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = "+AssignedPerson.ToString()).FirstOrDefault(); }
                return _NoncorporateAssignedPerson; 
			}
		}

		/// <summary>
		/// Static, so every caller of the builders below shares one procedure name, which is
		/// IssueCategoryAssignment_Table_Default unless code sets another.
		/// </summary>
		private static string _SysDataSP = "IssueCategoryAssignment_Table_Default";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " @SearchUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @SearchString = " + Utils.valNull(search) + 
				", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + 
				", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @SearchUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @SearchString = " + Utils.valNull(search) + 
				", @NavigationMode = 'First', @CurrentId = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @SearchUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @SearchString = " + Utils.valNull(search) + 
				", @NavigationMode = 'Last', @CurrentId = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @SearchUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @SearchString = " + Utils.valNull(search) + 
				", @NavigationMode = 'Previous', @CurrentId = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @SearchUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @SearchString = " + Utils.valNull(search) + 
				", @NavigationMode = 'Next', @CurrentId = " + id.ToString(CultureInfo.InvariantCulture);
		}

    }
}
