/*
 * Maps the tables tbSparepartAttachmentType and tbSparepartCombo to model classes. Each model has
 * a _Search class whose non-null criteria become parameters of a stored procedure call. The models
 * write their column values as bracketed text in ToStringUrlParameters, and ToString, ToStringUrl
 * and ToStringJson then reshape that text by string replacement. ALL, the Row methods and Search
 * return exec strings for the procedure named in SysDataSP, with user and session values read from
 * the session; they run nothing themselves. SparepartCombo loads its parent rows lazily and caches
 * them per instance, and SparepartAttachmentType fetches its child attachments on demand.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region Models
	[Table("tbSparepartAttachmentType", Schema = "dbo")]
	public partial class SparepartAttachmentType{
		public const string TABLE_NAME = "tbSparepartAttachmentType"; // the table, for CRUD.SparepartAttachmentType.cs
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Boolean IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }

		public SparepartAttachmentType(){
		}

		/// <summary>
		/// Always returns an empty string, as do _TableName and _SelectSQL below; TABLE_NAME holds
		/// the table name instead.
		/// </summary>
		public string _ModelName {
			get {
				return "";
			}
		}

		public string _TableName {
			get {
				return "";
			}
		}

		public string _SelectSQL {
			get {
				return "";
			}
		}

		/// <summary>
		/// Removes the $Class$ marker and every "[]" pair, so an unsaved row with EntryID 0 loses
		/// its empty slot. For EntryID 5, name Bolt, IsRequired true, IsDeleted false and
		/// SysRowVersion 3 the result is
		/// [EntryID:5][SparepartAttachmentTypeName:Bolt][IsRequired:True][IsDeleted:False][SysRowVersion:3].
		/// $Name$ can only appear if a field value contains it.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("$Class$", "").Replace("$Name$", "$Class$").Replace("[]","");
		}

		/// <summary>
		/// Turns &amp; into commas, = into colons and "( " into new Date(" across the whole string,
		/// field values included. withParents is passed through, but this class's
		/// ToStringUrlParameters ignores it. Unlike ToString, "[]" is kept, so EntryID 0 leaves a
		/// leading [].
		/// </summary>
		public string ToStringJson(Boolean withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("$Class$", "").Replace("$Name$", "$Class$")
				.Replace("&", ",").Replace("=", ":").Replace("( ", "new Date(\"" );
		}

		/// <summary>
		/// Builds the text every other formatter starts from: the $Class$ marker, then one
		/// [Name:value] slot per column. An EntryID below 1 gives an empty [] slot, and an empty
		/// name or null audit fields are left out. IsRequired, IsDeleted and SysRowVersion always
		/// appear. Interpolation uses the current culture, so the text of CreatedOn depends on it.
		/// </summary>
		public string ToStringUrlParameters(Boolean withParents=false)
		{
			return
			"$Class$"
			+ (EntryID < 1 ? "[]" : $"[EntryID:{EntryID}]")
			+ (string.IsNullOrEmpty(SparepartAttachmentTypeName) ? "" : $"[SparepartAttachmentTypeName:{SparepartAttachmentTypeName}]")
			+ $"[IsRequired:{IsRequired}]"
			+ (!CreatedBy.HasValue ? "" : $"[CreatedBy:{CreatedBy}]")
			+ (!CreatedOn.HasValue ? "" : $"[CreatedOn:{CreatedOn}]")
			+ (!UpdatedBy.HasValue ? "" : $"[UpdatedBy:{UpdatedBy}]")
			+ (!UpdatedOn.HasValue ? "" : $"[UpdatedOn:{UpdatedOn}]")
			+ $"[IsDeleted:{IsDeleted}]"
			+ $"[SysRowVersion:{SysRowVersion}]";
		}

		/// <summary>
		/// Differs from ToString only in dropping $Name$ outright instead of turning it into
		/// $Class$.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("$Class$","").Replace("$Name$","").Replace("[]","");
		}

		/// <summary>
		/// Runs SparepartAttachment_Select with sqlFilter appended and no separator added. It then
		/// keeps only rows whose AttachmentType equals this EntryID, matching in memory after the
		/// rows come back. A fresh sp instance is created, initialised and disposed for each call.
		/// </summary>
		public virtual async Task<ICollection<SparepartAttachment>> SparepartAttachmentAttachmentTypes(string sqlFilter = "")
		{
			var db = new sp().init();
			ICollection<SparepartAttachment> children = (await db.GetTask<SparepartAttachment>($"SparepartAttachment_Select" + sqlFilter)).Where(x => x.AttachmentType == EntryID).ToList();
			db.disposeDB();
			return children;
		}

		/// <summary>
		/// Static, so one procedure name is shared by every instance and request; setting it
		/// changes the text ALL and the Row methods build for all callers. Only this class can read
		/// it, through the private getter.
		/// </summary>
		private static String _SysDataSP = "SPROC_ApiDataSelect";

		public static String SysDataSP {
			private get {
				return _SysDataSP;
			}

			set{
				_SysDataSP = value;
			}
		}

		public static String ALL(String search="", int pageNo = 1, int pageSize = 25) {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowNoFirst = {pageNo.ToString(CultureInfo.InvariantCulture)}, @RowNoLast = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowFirst(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowFirst = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowLast(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowLast = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowPrevious(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowPrevious = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowNext(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowNext = {id.ToString(CultureInfo.InvariantCulture)}";
		}


		#region Scalar Properties

		/// <summary>
		/// The backing fields for the public properties declared below the region are hidden from
		/// the debugger, so it shows only the properties.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _EntryID;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _SparepartAttachmentTypeName;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsRequired;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;


		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// ToStringUrlParameters treats a value below 1 as no id and writes an empty [] slot.
		/// </summary>
		public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public String SparepartAttachmentTypeName { get { return _SparepartAttachmentTypeName; } set { _SparepartAttachmentTypeName = value; } }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SparepartAttachmentType_Search{
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Boolean? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }

		public SparepartAttachmentType_Search(){
		}

		/// <summary>
		/// Held per instance, unlike the models' static SysDataSP. The Bind attribute on the class
		/// keeps MVC model binding from filling it from request values.
		/// </summary>
		private String _SysDataSP = "SPROC_ApiDataSelect";

		public String SysDataSP {
			private get {
				return _SysDataSP;
			}

			set{
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// Starts with the user and session parameters, then adds one named parameter per criterion
		/// that is not null, so an empty search object yields only the prefix. Numeric and boolean
		/// criteria go to valNull with true and the name text with false. IsRequired_1 passes its
		/// ToString text, "True" or "False".
		/// </summary>
		public String Search() {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
			 + (EntryID_1 == null? "" : $", @EntryID_1 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true )}")
			 + (EntryID_2 == null? "" : $", @EntryID_2 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true )}")
			 + (SparepartAttachmentTypeName_1 == null? "" : $", @SparepartAttachmentTypeName_1 = {ErpWeb.Services.MyCode.Utils.valNull(SparepartAttachmentTypeName_1, false )}")
			 + (IsRequired_1 == null? "" : $", @IsRequired_1 = {ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true )}");
		}

		#region Scalar Properties

		/// <summary>
		/// Backing fields for the search criteria, read through the properties below the region.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _SparepartAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _SparepartAttachmentTypeName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean? _IsRequired_2;

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public String SparepartAttachmentTypeName_1 { get { return _SparepartAttachmentTypeName_1; } set { _SparepartAttachmentTypeName_1 = value; } }
	}


	[Table("tbSparepartCombo", Schema = "dbo")]
	public partial class SparepartCombo{

		public SparepartCombo(){
		}

		/// <summary>
		/// Returns an empty string, like _TableName and _SelectSQL here.
		/// </summary>
		public string _ModelName {
			get {
				return "";
			}
		}

		public string _TableName {
			get {
				return "";
			}
		}

		public string _SelectSQL {
			get {
				return "";
			}
		}

		/// <summary>
		/// withParents is false, so foreign keys appear as bare numbers and no parent row is
		/// loaded.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("$Class$", "").Replace("$Name$", "$Class$").Replace("[]","");
		}

		/// <summary>
		/// Defaults to withParents true, which loads each set parent and nests its text. The
		/// $Class$ markers of nested parents are removed by the same Replace, so SparepartFK 12
		/// shows as [SparepartFK:[EntryID:12]...].
		/// </summary>
		public string ToStringJson(Boolean withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("$Class$", "").Replace("$Name$", "$Class$")
				.Replace("&", ",").Replace("=", ":").Replace("( ", "new Date(\"" );
		}

		/// <summary>
		/// With withParents false each foreign key shows as its number. With true the slot holds
		/// the parent's own ToStringUrlParameters text, and reading the navigation property may run
		/// one query per parent. SparepartFK and ColorFK are left out below 1, while ItemSizeFK and
		/// SparepartAttachmentFK are left out only when null. A trailing [] is always appended;
		/// ToString and ToStringUrl strip it with every other [] pair.
		/// </summary>
		public string ToStringUrlParameters(Boolean withParents=false)
		{
			return
			"$Class$"
			+ (EntryID < 1 ? "[]" : $"[EntryID:{EntryID}]")
			+ (SparepartFK < 1 ? "" : !withParents ? $"[SparepartFK:{SparepartFK}]" : "[SparepartFK:" + SparepartSparepartFK.ToStringUrlParameters(withParents) + "]") 
			+ (ColorFK < 1 ? "" : !withParents ? $"[ColorFK:{ColorFK}]" : "[ColorFK:" + VehicleColorColorFK.ToStringUrlParameters(withParents) + "]") 
			+ (ItemSizeFK == null ? "" : !withParents ? $"[ItemSizeFK:{ItemSizeFK}]" : "[ItemSizeFK:" + ItemSizeItemSizeFK.ToStringUrlParameters(withParents) + "]") 
			+ (!CreatedBy.HasValue ? "" : $"[CreatedBy:{CreatedBy}]")
			+ (!CreatedOn.HasValue ? "" : $"[CreatedOn:{CreatedOn}]")
			+ (!UpdatedBy.HasValue ? "" : $"[UpdatedBy:{UpdatedBy}]")
			+ (!UpdatedOn.HasValue ? "" : $"[UpdatedOn:{UpdatedOn}]")
			+ $"[IsDeleted:{IsDeleted}]"
			+ $"[SysRowVersion:{SysRowVersion}]"
			+ (string.IsNullOrEmpty(SysRef)? "" : $"[SysRef:{SysRef}]")
			+ (string.IsNullOrEmpty(Notes)? "" : $"[Notes:{Notes}]")
			+ (SparepartAttachmentFK == null ? "" : !withParents ? $"[SparepartAttachmentFK:{SparepartAttachmentFK}]" : "[SparepartAttachmentFK:" + SparepartAttachmentSparepartAttachmentFK.ToStringUrlParameters(withParents) + "]") 
			+ "[]";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("$Class$","").Replace("$Name$","").Replace("[]","");
		}

		/// <summary>
		/// On first read with SparepartFK at least 1, loads the row through DTO.Sparepart_X and
		/// keeps it in _proxySparepartSparepartFK, so later reads skip the query. If no row
		/// matches, null is stored, which ?? treats as empty, so each later read queries again.
		/// </summary>
		[ForeignKey("SparepartFK")]
		[InverseProperty("SparepartComboSparepartFKs")]
		public virtual Sparepart SparepartSparepartFK {
			get {
				return !(SparepartFK >= 1)? null : _proxySparepartSparepartFK ?? (_proxySparepartSparepartFK = DTO.Sparepart_X("SELECT * FROM tbSparepart WHERE EntryID="+SparepartFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Same lazy pattern keyed on ColorFK, returning null without a query when ColorFK is below
		/// 1.
		/// </summary>
		[ForeignKey("ColorFK")]
		[InverseProperty("SparepartComboColorFKs")]
		public virtual VehicleColor VehicleColorColorFK {
			get {
				return !(ColorFK >= 1)? null : _proxyVehicleColorColorFK ?? (_proxyVehicleColorColorFK = DTO.VehicleColor_X("SELECT * FROM tbVehicleColor WHERE EntryID="+ColorFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Checks only for null, so an ItemSizeFK of 0 still runs a query with EntryID=0 rather
		/// than returning null at once.
		/// </summary>
		[ForeignKey("ItemSizeFK")]
		[InverseProperty("SparepartComboItemSizeFKs")]
		public virtual ItemSize ItemSizeItemSizeFK {
			get {
				return ItemSizeFK == null ? null : _proxyItemSizeItemSizeFK ?? (_proxyItemSizeItemSizeFK = DTO.ItemSize_X("SELECT * FROM tbItemSize WHERE EntryID="+ItemSizeFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Like ItemSizeItemSizeFK, this checks only for null before querying
		/// tbSparepartAttachment.
		/// </summary>
		[ForeignKey("SparepartAttachmentFK")]
		[InverseProperty("SparepartComboSparepartAttachmentFKs")]
		public virtual SparepartAttachment SparepartAttachmentSparepartAttachmentFK {
			get {
				return SparepartAttachmentFK == null ? null : _proxySparepartAttachmentSparepartAttachmentFK ?? (_proxySparepartAttachmentSparepartAttachmentFK = DTO.SparepartAttachment_X("SELECT * FROM tbSparepartAttachment WHERE EntryID="+SparepartAttachmentFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// This class's own static procedure name, set separately from SparepartAttachmentType's
		/// and shared by all SparepartCombo callers.
		/// </summary>
		private static String _SysDataSP = "SPROC_ApiDataSelect";

		public static String SysDataSP {
			private get {
				return _SysDataSP;
			}

			set{
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// Builds the same call text as SparepartAttachmentType.ALL, but reads this class's
		/// SysDataSP.
		/// </summary>
		public static String ALL(String search="", int pageNo = 1, int pageSize = 25) {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowNoFirst = {pageNo.ToString(CultureInfo.InvariantCulture)}, @RowNoLast = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowFirst(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowFirst = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowLast(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowLast = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowPrevious(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowPrevious = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static String RowNext(Int32 id, String search="") {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @ClassProcName = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowNext = {id.ToString(CultureInfo.InvariantCulture)}";
		}


		#region Scalar Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _EntryID;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _SparepartFK;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _ColorFK;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _ItemSizeFK;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _SysRef;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Notes;




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _SparepartAttachmentFK;


		#endregion

		#region Navigation Properties

		/// <summary>
		/// Per instance caches filled by the navigation properties above. Setting an FK property
		/// does not touch them, so after an FK change the property keeps returning the parent it
		/// loaded first.
		/// </summary>
		private Sparepart _proxySparepartSparepartFK;

		private VehicleColor _proxyVehicleColorColorFK;

		private ItemSize _proxyItemSizeItemSizeFK;

		private SparepartAttachment _proxySparepartAttachmentSparepartAttachmentFK;


		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Int32 ColorFK { get { return _ColorFK; } set { _ColorFK = value; } }
		public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public Int32? ItemSizeFK { get { return _ItemSizeFK; } set { _ItemSizeFK = value; } }
		public String Notes { get { return _Notes; } set { _Notes = value; } }
		public Int32? SparepartAttachmentFK { get { return _SparepartAttachmentFK; } set { _SparepartAttachmentFK = value; } }
		public Int32 SparepartFK { get { return _SparepartFK; } set { _SparepartFK = value; } }
		public String SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SparepartCombo_Search{

		public SparepartCombo_Search(){
		}

		/// <summary>
		/// Per instance procedure name, kept out of MVC model binding by the class's Bind
		/// attribute.
		/// </summary>
		private String _SysDataSP = "SPROC_ApiDataSelect";

		public String SysDataSP {
			private get {
				return _SysDataSP;
			}

			set{
				_SysDataSP = value;
			}
		}

		public String Search() {
			return $"exec {SysDataSP} @User = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @Session = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
			 + (EntryID_1 == null? "" : $", @EntryID_1 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true )}")
			 + (EntryID_2 == null? "" : $", @EntryID_2 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true )}")
			 + (SparepartFK_1 == null? "" : $", @SparepartFK_1 = {ErpWeb.Services.MyCode.Utils.valNull(SparepartFK_1.ToString(), true )}")
			 + (SparepartFK_2 == null? "" : $", @SparepartFK_2 = {ErpWeb.Services.MyCode.Utils.valNull(SparepartFK_2.ToString(), true )}")
			 + (ColorFK_1 == null? "" : $", @ColorFK_1 = {ErpWeb.Services.MyCode.Utils.valNull(ColorFK_1.ToString(), true )}")
			 + (ColorFK_2 == null? "" : $", @ColorFK_2 = {ErpWeb.Services.MyCode.Utils.valNull(ColorFK_2.ToString(), true )}")
			 + (ItemSizeFK_1 == null? "" : $", @ItemSizeFK_1 = {ErpWeb.Services.MyCode.Utils.valNull(ItemSizeFK_1.ToString(), true )}")
			 + (ItemSizeFK_2 == null? "" : $", @ItemSizeFK_2 = {ErpWeb.Services.MyCode.Utils.valNull(ItemSizeFK_2.ToString(), true )}")
			 + (Notes_1 == null? "" : $", @Notes_1 = {ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false )}")
			 + (SparepartAttachmentFK_1 == null? "" : $", @SparepartAttachmentFK_1 = {ErpWeb.Services.MyCode.Utils.valNull(SparepartAttachmentFK_1.ToString(), true )}")
			 + (SparepartAttachmentFK_2 == null? "" : $", @SparepartAttachmentFK_2 = {ErpWeb.Services.MyCode.Utils.valNull(SparepartAttachmentFK_2.ToString(), true )}");
		}

		#region Scalar Properties

		/// <summary>
		/// Backing fields for the criteria exposed by the properties after the region.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _SparepartFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _SparepartFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _ColorFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _ColorFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _ItemSizeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _ItemSizeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _SparepartAttachmentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _SparepartAttachmentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Notes_2;

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Int32? ColorFK_1 { get { return _ColorFK_1; } set { _ColorFK_1 = value; } }
		public Int32? ColorFK_2 { get { return _ColorFK_2; } set { _ColorFK_2 = value; } }
		public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public Int32? ItemSizeFK_1 { get { return _ItemSizeFK_1; } set { _ItemSizeFK_1 = value; } }
		public Int32? ItemSizeFK_2 { get { return _ItemSizeFK_2; } set { _ItemSizeFK_2 = value; } }
		public String Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
		public Int32? SparepartAttachmentFK_1 { get { return _SparepartAttachmentFK_1; } set { _SparepartAttachmentFK_1 = value; } }
		public Int32? SparepartAttachmentFK_2 { get { return _SparepartAttachmentFK_2; } set { _SparepartAttachmentFK_2 = value; } }
		public Int32? SparepartFK_1 { get { return _SparepartFK_1; } set { _SparepartFK_1 = value; } }
		public Int32? SparepartFK_2 { get { return _SparepartFK_2; } set { _SparepartFK_2 = value; } }
	}

	#endregion
}
