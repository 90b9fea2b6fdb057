/*
 * Models an address group row and an attachment-type search form, and turns both into SQL text and
 * flat key=value strings. The search class keeps optional lower and upper bounds and builds an
 * Exec statement for its stored procedure. The entity maps dbo.tbAddressGroup and loads its parent
 * group, department and user record through DTO query helpers the first time each navigation
 * property is read, caching the result per instance. Its child lists are fetched by querying on
 * this row's EntryID. Static methods build paging and record-stepping Exec statements that carry
 * the current session's user and session id.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Bind Exclude keeps model binding from filling SysDataSP, so posted form values never replace
	/// the procedure name that Search executes.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class VehicleTestAttachmentType_Search
    {
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
        [MaxLength(150)]
		[Display(Name = "VehicleTestAttachmentTypeName")]
		public string VehicleTestAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
		public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// GenericCompare links this field to EntryID_1 with a greater-or-equal test: with
        /// EntryID_1 = 10, a value of 7 fails validation with this message, while 10 or more
        /// passes.
        /// </summary>
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
        [MaxLength(150)]
		[Display(Name = "VehicleTestAttachmentTypeName")]
		public string VehicleTestAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
		public bool? IsRequired_2 { get; set; }

		/// <summary>
		/// Default procedure for Search; the setter lets a caller change it, but the getter is
		/// private, so only this class can read it back.
		/// </summary>
		string _SysDataSP = "sys_VehicleTestAttachmentType_Search";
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

		public string Search()
		{
			return
                    "Exec " + SysDataSP +
                    " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                     (EntryID_1 != null ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                     (EntryID_2 != null ? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                     (VehicleTestAttachmentTypeName_1 != null ? ", @VehicleTestAttachmentTypeName_1=" + MyCode.Utils.valNull(VehicleTestAttachmentTypeName_1, false) : "") +
                     (IsRequired_1 != null ? ", @IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "") +
					"";
		}
	}

    [Table("tbAddressGroup", Schema = "dbo")]
    public class AddressGroup
    {
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// When ParentFK is null, AddressGroupParentFK returns null without running a query.
        /// </summary>
        [Display(Name = "Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("AddressGroupParentFK")]
        public int? ParentFK { get; set; }
        [MaxLength(250)]
        [Required]
        [Display(Name = "Address Group Name")]
        [DataType(DataType.MultilineText)]
        public string AddressGroupName { get; set; }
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
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput renders this value as a hidden form field, so it is posted back with edits
        /// without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        [Display(Name = "Department")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK { get; set; }
        [Display(Name = "Userdata")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserdataFK { get; set; }
		public string _ModelName
        {
            get
            {
                return "AddressGroup";
            }
        }

		public string _TableName
		{
			get
			{
				return "tbAddressGroup";
			}
		}

		/// <summary>
		/// Selects every mapped column, aliased to its property name, with no WHERE clause, so as
		/// written it returns every row, including those with IsDeleted set.
		/// </summary>
		public string _SelectSQL
        {
            get
            {
				return @"	SELECT
										 tb.EntryID AS [EntryID]
										,tb.ParentFK AS [ParentFK]
										,tb.AddressGroupName AS [AddressGroupName]
										,tb.CreatedBy AS [CreatedBy]
										,tb.CreatedOn AS [CreatedOn]
										,tb.UpdatedBy AS [UpdatedBy]
										,tb.UpdatedOn AS [UpdatedOn]
										,tb.IsDeleted AS [IsDeleted]
										,tb.SysRowVersion AS [SysRowVersion]
										,tb.SysRef AS [SysRef]
										,tb.DepartmentFK AS [DepartmentFK]
										,tb.UserdataFK AS [UserdataFK]
						FROM						[dbo].[tbAddressGroup] AS tb
"; 
            }
        }

		/// <summary>
		/// Takes the form without parents, restores encoded spaces and "&lt;", then removes every
		/// "&amp;". With EntryID 5 and name North,
		/// "&amp;x&amp;EntryID=5&amp;&amp;AddressGroupName=North&amp;..." becomes
		/// "xEntryID=5AddressGroupName=North...".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("%20", " ").Replace("%3c", "<").Replace("&", "");
		}

		/// <summary>
		/// Parents are included by default. Double quotes are backslash-escaped and braces doubled,
		/// so the text can sit inside a String.Format template without braces being read as
		/// placeholders.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("%20", " ").Replace("%3c", "<").Replace("\"", "\\\"").Replace("{", "{{").Replace("}","}}");
		}

		/// <summary>
		/// The string starts with "&amp;x". A set field is written as "&amp;Name=value&amp;" and an
		/// empty one as "&amp;Name=", except that a null foreign key is left out entirely. An
		/// EntryID below 1, such as 0 on an unsaved row, gives "&amp;EntryID=" with no value. With
		/// withParents, each foreign key is replaced by the related record's own serialization,
		/// which reads the lazy properties and can run one query per level up the parent chain.
		/// Values are not URL-encoded here.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return 
					"&x" +
					"&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "") +
					(ParentFK == null ? "" : (withParents ? "&ParentFK.ToStringUrlParameters(withParents)=" + AddressGroupParentFK.ToStringUrlParameters(withParents)+ "&" : "&ParentFK=" + ParentFK.ToString() + "&")) +
					(string.IsNullOrEmpty(AddressGroupName)  ? "&AddressGroupName=" : "&AddressGroupName=" + AddressGroupName + "&") +
					(CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString()+ "&") +
					(CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString()+ "&") +
					(UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString()+ "&") +
					(UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString()+ "&") +
					"&IsDeleted=" + IsDeleted.ToString() + 
					"&SysRowVersion=" + SysRowVersion.ToString() + "&" + 
					(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&") +
					(DepartmentFK == null ? "" : (withParents ? "&DepartmentFK.ToStringUrlParameters(withParents)=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents)+ "&" : "&DepartmentFK=" + DepartmentFK.ToString() + "&")) +
					(UserdataFK == null ? "" : (withParents ? "&UserdataFK.ToStringUrlParameters(withParents)=" + UserDataUserdataFK.ToStringUrlParameters(withParents)+ "&" : "&UserdataFK=" + UserdataFK.ToString() + "&")) +
					"";
		}

		/// <summary>
		/// Removing "&amp;x" first drops the leading marker, and removing every "&amp;" after it
		/// leaves fields joined directly, as in "EntryID=5AddressGroupName=North".
		/// </summary>
		public string ToStringUrl()
		{
            return ToStringUrlParameters(false).Replace("&x","").Replace("&","").Replace("&", "");
		}

		/// <summary>
		/// Caches for the navigation properties below, each filled on its first read.
		/// </summary>
		private AddressGroup __AddressGroupParentFK;
		private Department __DepartmentDepartmentFK;
		private UserData __UserDataUserdataFK;

		/// <summary>
		/// When ParentFK is set, the group with that EntryID is queried once and cached. If no row
		/// matches, FirstOrDefault yields null, the cache stays empty and the next read queries
		/// again. Changing ParentFK after a successful load still returns the cached group.
		/// </summary>
		[ForeignKey("ParentFK")]
		[InverseProperty("AddressGroupParentFKs")]
        public virtual AddressGroup AddressGroupParentFK
        {
                get
                {
					if (ParentFK != null)
					{
						if ((__AddressGroupParentFK == null))
						{
							__AddressGroupParentFK = DTO.AddressGroup_X("SELECT * FROM tbAddressGroup WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault();						
						}
					}
					else
					{
						return null;
					}
					return __AddressGroupParentFK;
                }
        }

        /// <summary>
        /// Returns groups whose ParentFK equals this EntryID. sqlFilter is appended straight after
        /// the WHERE condition, so it must begin with its own connector, as in " AND IsDeleted =
        /// 0". The query runs synchronously inside the call.
        /// </summary>
        public virtual async Task<ICollection<AddressGroup>> AddressGroupParentFKs(string sqlFilter = "")
        {
			List<AddressGroup> result = new List<AddressGroup>();

			result = DTO.AddressGroup_X("SELECT * FROM tbAddressGroup WHERE ParentFK = " + EntryID.ToString() + sqlFilter);


			return result;
                        
        }

		/// <summary>
		/// Same lazy, cached lookup as the parent group, against tbDepartment by DepartmentFK.
		/// </summary>
		[ForeignKey("DepartmentFK")]
		[InverseProperty("AddressGroupDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
                get
                {
					if (DepartmentFK != null)
					{
						if ((__DepartmentDepartmentFK == null))
						{
							__DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault();						
						}
					}
					else
					{
						return null;
					}
					return __DepartmentDepartmentFK;
                }
        }

		/// <summary>
		/// Same lazy, cached lookup, against tbUserData by UserdataFK.
		/// </summary>
		[ForeignKey("UserdataFK")]
		[InverseProperty("AddressGroupUserdataFKs")]
        public virtual UserData UserDataUserdataFK
        {
                get
                {
					if (UserdataFK != null)
					{
						if ((__UserDataUserdataFK == null))
						{
							__UserDataUserdataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserdataFK.ToString()).FirstOrDefault();						
						}
					}
					else
					{
						return null;
					}
					return __UserDataUserdataFK;
                }
        }

        /// <summary>
        /// Lists address locations whose AddressGroupFK is this EntryID, and sqlFilter follows the
        /// same rule as for child groups.
        /// </summary>
        public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressGroupFKs(string sqlFilter = "")
        {
			List<AddressLocation> result = new List<AddressLocation>();

			result = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE AddressGroupFK = " + EntryID.ToString() + sqlFilter);


			return result;
                        
        }

		/// <summary>
		/// This name is static, so setting it changes the procedure for every later ALL and Row
		/// call across all instances.
		/// </summary>
		static string _SysDataSP = "sys_AddressGroup_X";
		public static string SysDataSP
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

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP +
                   " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                   + ", @Filter=" + MyCode.Utils.valNull(search)
                   + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                   ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {

            return "Exec " + SysDataSP +
                   " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                   + ", @Filter=" + MyCode.Utils.valNull(search)
                   + ", @FentryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {

            return "Exec " + SysDataSP +
                   " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                   + ", @Filter=" + MyCode.Utils.valNull(search)
                   + ", @LentryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {

            return "Exec " + SysDataSP +
                   " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                   + ", @Filter=" + MyCode.Utils.valNull(search)
                   + ", @PentryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {

            return "Exec " + SysDataSP +
                   " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                   + ", @Filter=" + MyCode.Utils.valNull(search)
                   + ", @NentryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


    }

}
