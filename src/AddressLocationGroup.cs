/*
 * Maps one row of dbo.tbAddressLocationGroup: a group that can point to a parent group, a
 * department and a noncorporate owner, plus a search class that turns range filters into a
 * stored-procedure call. The entity writes itself out as an ampersand-joined parameter string, and
 * ToString, ToStringJson and ToStringUrl reshape that string. When withParents is set, each set
 * foreign key is swapped for the referenced object's own string, reached through navigation
 * properties that load on first use and keep the result. Static builders compose Exec text for the
 * shared data procedure, adding the session's user and session ids.
 */
namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using ErpWeb.Services.MyCode;
	using static ErpWeb.Services.Models.Common;
	using Newtonsoft.Json;
	using System.Linq;
	using static ErpWeb.Services.Models.DTO;
	using System.Threading.Tasks;

	/// <summary>
	/// Address Location Group
	/// </summary>
	[Table("tbAddressLocationGroup", Schema = "dbo")]
	public class AddressLocationGroup
	{
		public AddressLocationGroup()
		{
		}

		/// <summary>
		/// Identity value assigned by the database; ToStringUrlParameters treats any value below 1
		/// as unsaved and leaves out the PrimaryKey pair.
		/// </summary>
		[Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
        public int		EntryID		{ get; set; }

		/// <summary>
		/// Links a group to another row of the same table; when null, the group has no parent and
		/// AddressLocationGroupParentFK returns null without querying.
		/// </summary>
		[Display(Name = "Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("AddressLocationGroupParentFK")]
		public int?		ParentFK		{ get; set; }

		[DataType(DataType.MultilineText)]
        [MaxLength(250)]
		[Display(Name = "Address Location Group Name")]
        [Required]
		public string		AddressLocationGroupName		{ get; set; }

		[Display(Name = "Notes")]
        [MaxLength(150)]
		public string		Notes		{ get; set; }

		[Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?		CreatedBy		{ get; set; }

		[Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime?		CreatedOn		{ get; set; }

		[Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?		UpdatedBy		{ get; set; }

		[Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime?		UpdatedOn		{ get; set; }

		[Display(Name = "Deleted?")]
        [Required]
		public bool		IsDeleted		{ get; set; }

		/// <summary>
		/// Always written by ToStringUrlParameters, even when it is 0, unlike the nullable fields.
		/// </summary>
		[Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
		public long		SysRowVersion		{ get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string		SysRef		{ get; set; }

		[Display(Name = "Department")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?		DepartmentFK		{ get; set; }

		[Display(Name = "Belongs To")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?		BelongsTo		{ get; set; }

		/// <summary>
		/// Fixed metadata strings naming the model, its table and an unfiltered select over that
		/// table.
		/// </summary>
		public string _ModelName { get { return "AddressLocationGroup"; } }

		public string _TableName { get { return "tbAddressLocationGroup"; } }

		public string _SelectSQL { get { return @"SELECT * from tbAddressLocationGroup"; } }


		/// <summary>
		/// Uses the flat form without parents and drops the leading "&amp;Action=". For example,
		/// EntryID 5, name "North", IsDeleted false and SysRowVersion 3 give
		/// "&amp;PrimaryKey=5&amp;AddressLocationGroupName=North&amp;IsDeleted=False&amp;SysRowVersion=3&amp;_CanDelete=".
		/// Any braces inside values become square brackets.
		/// </summary>
		public override string ToString()
        {
			return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&Action=", "");
		}

		/// <summary>
		/// withParents defaults to true here, so nested parent strings are included. Because
		/// Replace works on the whole text, the "&amp;Action=" of every nested level is removed
		/// too. Backslashes are doubled, carriage returns dropped and line feeds turned into
		/// spaces, so the result stays on one line.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("&Action=", "").Replace("\\", "\\\\").Replace("\r", "").Replace("\n", " ");
		}

		/// <summary>
		/// Fields that are null or empty are omitted, while IsDeleted and SysRowVersion are always
		/// emitted. Values are inserted as they are. With withParents, each navigation object's own
		/// string is nested in place of the key, and the parent chain is followed until a group's
		/// ParentFK is null.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string prefix = "&Action=";
			string sEntryID = EntryID < 1 ? "" : $"&PrimaryKey={EntryID}";
			// ParentFK 7 gives "&ParentFK=7" when withParents is false. When it is true, the
			// result is "&AddressLocationGroupParentFK=" followed by the parent's full parameter
			// string, starting with its own "&Action=&PrimaryKey=7".
			string sParentFK = $"{(!ParentFK.HasValue ? "" : (withParents ? $"&AddressLocationGroupParentFK={AddressLocationGroupParentFK.ToStringUrlParameters(withParents)}" : $"&ParentFK={ParentFK}"))}";
			string AddressLocationGroupName = string.IsNullOrEmpty(this.AddressLocationGroupName) ? "" : $"&AddressLocationGroupName={this.AddressLocationGroupName}";
			string Notes = string.IsNullOrEmpty(this.Notes) ? "" : $"&Notes={this.Notes}";
			string CreatedBy = !this.CreatedBy.HasValue ? "" : $"&CreatedBy={this.CreatedBy}";
			// The date uses DateTime's default text for the current culture, not the dd-MMM-yyyy
			// display format declared on the property.
			string CreatedOn = !this.CreatedOn.HasValue ? "" : $"&CreatedOn={this.CreatedOn}";
			string UpdatedBy = !this.UpdatedBy.HasValue ? "" : $"&UpdatedBy={this.UpdatedBy}";
			string UpdatedOn = !this.UpdatedOn.HasValue ? "" : $"&UpdatedOn={this.UpdatedOn}";
			// bool interpolates as True or False.
			string IsDeleted = $"&IsDeleted={this.IsDeleted}";
			string SysRowVersion = $"&SysRowVersion={this.SysRowVersion}";
			string SysRef = string.IsNullOrEmpty(this.SysRef) ? "" : $"&SysRef={this.SysRef}";
			string sDepartmentFK = $"{(!DepartmentFK.HasValue ? "" : (withParents ? $"&DepartmentDepartmentFK={DepartmentDepartmentFK.ToStringUrlParameters(withParents)}" : $"&DepartmentFK={DepartmentFK}"))}";
			string sBelongsTo = $"{(!BelongsTo.HasValue ? "" : (withParents ? $"&NoncorporateBelongsTo={NoncorporateBelongsTo.ToStringUrlParameters(withParents)}" : $"&BelongsTo={BelongsTo}"))}";
			// Always ends the string with an empty _CanDelete key; ToStringUrl strips it.
			string CanDelete = "&_CanDelete=";

			return $"{prefix}{sEntryID}{sParentFK}{AddressLocationGroupName}{Notes}{CreatedBy}{CreatedOn}{UpdatedBy}{UpdatedOn}{IsDeleted}{SysRowVersion}{SysRef}{sDepartmentFK}{sBelongsTo}{CanDelete}";
		}

		/// <summary>
		/// "&amp;Action=" and "&amp;_CanDelete=" must be removed before every "&amp;" is stripped;
		/// otherwise "Action=" would survive. With the ToString example, the pairs run together as
		/// "PrimaryKey=5AddressLocationGroupName=NorthIsDeleted=False...".
		/// </summary>
		public string ToStringUrl()
        {
			return this.ToStringUrlParameters().Replace("&Action=", "").Replace("&_CanDelete=", "").Replace("&", "");
		}


		/// <summary>
		/// Child groups whose ParentFK equals this EntryID. sqlFilter is appended straight after
		/// that condition, so it has to begin with its own connector, such as " AND ...".
		/// </summary>
		public virtual async Task<ICollection<AddressLocationGroup>> AddressLocationGroupParentFKs(string sqlFilter = "")
		{
			return await DTO.AddressLocationGroup("SELECT * FROM tbAddressLocationGroup WHERE ParentFK=" + this.EntryID + sqlFilter);
		}

		/// <summary>
		/// Holds the loaded parent for the life of this object, even if ParentFK changes later. A
		/// lookup that finds nothing leaves it null, so the next get queries again.
		/// </summary>
		AddressLocationGroup _AddressLocationGroupParentFK = null;

		/// <summary>
		/// Runs a query on first access and takes the first matching row, or null if there is none.
		/// </summary>
		[ForeignKey("ParentFK")]
		[InverseProperty("AddressLocationGroupParentFKs")]
		public virtual AddressLocationGroup AddressLocationGroupParentFK
		{
			get
			{
				if (this.ParentFK.HasValue)
				{
					if (_AddressLocationGroupParentFK == null)
					{
						_AddressLocationGroupParentFK = DTO.AddressLocationGroup_X("SELECT * FROM tbAddressLocationGroup WHERE EntryID=" + this.ParentFK.ToString()).FirstOrDefault();
					}
					return _AddressLocationGroupParentFK;
				}
				else
				{
					return null;
				}
			}
		}


		/// <summary>
		/// Caches the department found by DepartmentFK, with the same load-once behaviour as the
		/// parent cache.
		/// </summary>
		Department _DepartmentDepartmentFK = null;

		[ForeignKey("DepartmentFK")]
		[InverseProperty("AddressLocationGroupDepartmentFKs")]
		public virtual Department DepartmentDepartmentFK
		{
			get
			{
				if (this.DepartmentFK.HasValue)
				{
					if (_DepartmentDepartmentFK == null)
					{
						_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + this.DepartmentFK.ToString()).FirstOrDefault();
					}
					return _DepartmentDepartmentFK;
				}
				else
				{
					return null;
				}
			}
		}


		/// <summary>
		/// Caches the noncorporate row found by BelongsTo, loaded on first access like the parent.
		/// </summary>
		Noncorporate _NoncorporateBelongsTo = null;

		[ForeignKey("BelongsTo")]
		[InverseProperty("AddressLocationGroupBelongsTos")]
		public virtual Noncorporate NoncorporateBelongsTo
		{
			get
			{
				if (this.BelongsTo.HasValue)
				{
					if (_NoncorporateBelongsTo == null)
					{
						_NoncorporateBelongsTo = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.BelongsTo.ToString()).FirstOrDefault();
					}
					return _NoncorporateBelongsTo;
				}
				else
				{
					return null;
				}
			}
		}


		/// <summary>
		/// Member rows whose AddressLocationGroupFK equals this EntryID; sqlFilter follows the same
		/// connector rule as the child-group query.
		/// </summary>
		public virtual async Task<ICollection<AddressLocationGroupMembers>> AddressLocationGroupMembersAddressLocationGroupFKs(string sqlFilter = "")
		{
			return await DTO.AddressLocationGroupMembers("SELECT * FROM tbAddressLocationGroupMembers WHERE AddressLocationGroupFK=" + this.EntryID + sqlFilter);
		}

		/// <summary>
		/// Shared by every static builder below and settable from outside, so changing it redirects
		/// all later ALL and Row* calls for this class.
		/// </summary>
		static public string SysDataSP { private get; set; } = "System_SystemDataSP";
		static	public	string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return $"Exec {SysDataSP} @Action='ALL', @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		static public string RowFirst(int id, string search = "")
		{
			return $"Exec {SysDataSP} @Action='RowFirst', @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		static public string RowLast(int id, string search = "")
		{
			return $"Exec {SysDataSP} @Action='RowLast', @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		static public string RowPrevious(int id, string search = "")
		{
			return $"Exec {SysDataSP} @Action='RowPrevious', @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		static public string RowNext(int id, string search = "")
		{
			return $"Exec {SysDataSP} @Action='RowNext', @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// These properties carry no mapping attributes and are left out of every string built by
		/// ToStringUrlParameters.
		/// </summary>
		public string BillingAddress { get; set; }
		public string CorrespondenceAddress { get; set; }
		public string CorrespondenceName { get; set; }
		public string DeliveryAddress { get; set; }
		public int? RadiusGroupFK { get; set; }
		public string RadiusGroupName { get; set; }
		public string ServiceInstallAddress { get; set; }
	}

/// <summary>
/// Holds _1 and _2 bounds for each filter. The Bind exclusion keeps model binding from setting
/// SysDataSP from request data.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class AddressLocationGroup_Search
{
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1			{ get; set; }

        [Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1			{ get; set; }

        [Display(Name = "AddressLocationGroupName")]
		[MaxLength(250)]
		public string AddressLocationGroupName_1			{ get; set; }

        [Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1			{ get; set; }

        [Display(Name = "DepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DepartmentFK_1			{ get; set; }

        [Display(Name = "BelongsTo")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BelongsTo_1			{ get; set; }

        /// <summary>
        /// GenericCompare rejects an end value lower than EntryID_1; ParentFK, DepartmentFK and
        /// BelongsTo use the same pairing.
        /// </summary>
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2			{ get; set; }

        [Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ParentFK_2			{ get; set; }

        /// <summary>
        /// Search sends only the _1 value for the name and notes filters, so this and Notes_2 do
        /// not reach the procedure.
        /// </summary>
        [Display(Name = "AddressLocationGroupName")]
		[MaxLength(250)]
		public string AddressLocationGroupName_2			{ get; set; }

        [Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2			{ get; set; }

        [Display(Name = "DepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? DepartmentFK_2			{ get; set; }

        [Display(Name = "BelongsTo")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BelongsTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? BelongsTo_2			{ get; set; }

		/// <summary>
		/// Per-instance procedure name, independent of the static SysDataSP on
		/// AddressLocationGroup.
		/// </summary>
		string _SysDataSP = "System_SystemDataSP";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public string Search()
		{
			string _EntryID_1 = !EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true);
			string _EntryID_2 = !EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true);
			string _ParentFK_1 = !ParentFK_1.HasValue ? "" : ", @ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true);
			string _ParentFK_2 = !ParentFK_2.HasValue ? "" : ", @ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true);
			string _AddressLocationGroupName_1 = AddressLocationGroupName_1 == null ? "" : ", @AddressLocationGroupName_1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationGroupName_1, false);
			string _Notes_1 = Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false);
			string _DepartmentFK_1 = !DepartmentFK_1.HasValue ? "" : ", @DepartmentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(), true);
			string _DepartmentFK_2 = !DepartmentFK_2.HasValue ? "" : ", @DepartmentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(), true);
			string _BelongsTo_1 = !BelongsTo_1.HasValue ? "" : ", @BelongsTo_1=" + ErpWeb.Services.MyCode.Utils.valNull(BelongsTo_1.ToString(), true);
			string _BelongsTo_2 = !BelongsTo_2.HasValue ? "" : ", @BelongsTo_2=" + ErpWeb.Services.MyCode.Utils.valNull(BelongsTo_2.ToString(), true);
			return $"Exec {SysDataSP} @Action='Search', @UserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}{_EntryID_1}{_EntryID_2}{_ParentFK_1}{_ParentFK_2}{_AddressLocationGroupName_1}{_Notes_1}{_DepartmentFK_1}{_DepartmentFK_2}{_BelongsTo_1}{_BelongsTo_2}";
		}

}


}
