/*
 * Describes one row of a vehicle usage category table, where ParentFK links a row to another row
 * of the same table to form a tree. Attributes drive validation, display and table mapping.
 * ToStringUrlParameters builds a "?Name=value&" string, and ToString, ToStringJson and ToStringUrl
 * reshape that string. Child and parent lookups run SQL through DTO methods, and the parent row is
 * loaded on first use and then cached. Static row methods and the companion search class build
 * EXECUTE text for a stored procedure named in SysDataSP, starting with the session's user id and
 * quoted session id.
 */
using System.Linq;
#region AVOID UPDATING

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbVehicleUsageCategory", Schema = "dbo")]
	public class VehicleUsageCategory
	{
		/// <summary>
		/// Sets nothing, so EntryID starts at 0, the strings and nullables at null and IsDeleted at
		/// false; ToStringUrlParameters treats an EntryID below 1 as absent.
		/// </summary>
		public VehicleUsageCategory()
		{
		}

		#region PROPERTIES

		#region Db Fields

		/// <summary>
		/// Identity key that the database fills in on insert; the digits-only pattern checks the
		/// value's text form.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

 		[System.ComponentModel.DataAnnotations.Key()]
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// Required and capped at 250 characters; it is edited in a multi-line text box.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		[System.ComponentModel.DataAnnotations.Required]
 		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Usage Category Name")]
		public string UsageCategoryName { get; set; }

		/// <summary>
		/// Nullable link to another row of this table, where null means the row has no parent; the
		/// ForeignKey attribute pairs it with the VehicleUsageCategoryParentFK navigation property.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[System.ComponentModel.DataAnnotations.Display(Name = "Parent")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("VehicleUsageCategoryParentFK")]
		public int? ParentFK { get; set; }

		/// <summary>
		/// Audit fields are nullable and are left out of the parameter string while they have no
		/// value.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// Shown and edited as a two-digit day, a three-letter month and a four-digit year.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		public System.DateTime? CreatedOn { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		public System.DateTime? UpdatedOn { get; set; }

  		/// <summary>
  		/// Always written to the parameter string, including when false.
  		/// </summary>
  		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form input so it round-trips with the form; it is always written to
        /// the parameter string, even when 0.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }


		/// <summary>
		/// Optional, at most 150 characters, and omitted from the parameter string when empty.
		/// </summary>
		[System.ComponentModel.DataAnnotations.MaxLength(150)]

		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
		#endregion Db Fields

      
        #region CALCULATED PROPERTIES
        /// <summary>
        /// Fixed names for the model and table; _SelectSQL holds a name, not a query.
        /// </summary>
        public string _ModelName { get { return "VehicleUsageCategory"; } }
		public string _TableName { get { return "tbVehicleUsageCategory"; } }
		public string _SelectSQL { get { return "tbVehicleUsageCategory_X"; } }
		#endregion CALCULATED PROPERTIES
		#endregion PROPERTIES

		public override string ToString()
		{
			// Trace: "?EntryID=3&IsDeleted=False&SysRowVersion=0&" becomes "EntryID=3,
			// IsDeleted=False, SysRowVersion=0, ", and the trailing separator stays. Every "vw" is
			// also removed.
			return ToStringUrlParameters().Replace("&", ", ").Replace("vw", "").Replace("?", "");
		}

	    public string ToStringJson(bool withParents = true)
	    {
	        // Because withParents defaults to true here, the parent's own string is nested in, and
	        // each level loads its parent through the lazy property. Every "~" becomes "_tilda_".
	        return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("vw", "").Replace("update", "updates").Replace("?", "").Replace("~",
	            "_tilda_");
	    }

		public string ToStringUrlParameters(bool withParents = false)
		{
		    // A field is added only when it is set: EntryID when at least 1, strings when
		    // non-empty, nullables when HasValue; IsDeleted and SysRowVersion are always added.
		    // For example, EntryID 3, name Bus and ParentFK 1 without parents give
		    // "?EntryID=3&UsageCategoryName=Bus&ParentFK=1&IsDeleted=False&SysRowVersion=0&". With
		    // withParents, ParentFK instead holds the parent's full string, leading "?" included.
		    string res = $"?{(EntryID < 1 ? $"" : $"EntryID={EntryID}&")}{(string.IsNullOrEmpty(UsageCategoryName) ? $"" : $"UsageCategoryName={UsageCategoryName}&")}{(ParentFK == null ? "" : (!withParents ? $"ParentFK={ParentFK}&" : $"ParentFK={VehicleUsageCategoryParentFK.ToStringUrlParameters(withParents)}&"))}{(!CreatedBy.HasValue ? $"" : $"CreatedBy={CreatedBy}&")}{(!CreatedOn.HasValue ? $"" : $"CreatedOn={CreatedOn}&")}{(!UpdatedBy.HasValue ? $"" : $"UpdatedBy={UpdatedBy}&")}{(!UpdatedOn.HasValue ? $"" : $"UpdatedOn={UpdatedOn}&")}IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&{(string.IsNullOrEmpty(SysRef) ? $"" : $"SysRef={SysRef}&")}";
            return res;
        }

        public string ToStringUrl()
        {
            // Removes "?" and every "&", so the pairs run together, as in
            // "EntryID=3UsageCategoryName=Bus".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("vw", "");
        }
		#region Children

		/// <summary>
		/// Selects VehicleUsage rows whose VehicleUsageCategoryFK equals this EntryID. sqlFilter is
		/// appended straight after the condition, so it must bring its own connector, such as " AND
		/// ...".
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleUsage>> VehicleUsageVehicleUsageCategoryFKs(string sqlFilter = "")
		{
			return (DTO.VehicleUsage_X($"SELECT * FROM tbVehicleUsage WHERE VehicleUsageCategoryFK = {this.EntryID}{sqlFilter}"));
		}

		#endregion children

		#region Grand Children

		#endregion grandchildren
		#region Parent

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleUsageCategory>> VehicleUsageCategoryParentFKs(string sqlFilter = "")
        {
            // Selects the rows whose ParentFK equals this EntryID, which are the direct children
            // in the tree; this is the inverse side of VehicleUsageCategoryParentFK.
            return (DTO.VehicleUsageCategory_X($"SELECT * FROM tbVehicleUsageCategory WHERE ParentFK = {this.EntryID}{sqlFilter}"));
        }

		/// <summary>
		/// Returns null without querying while ParentFK is null. Otherwise the first read fetches
		/// the row whose EntryID equals ParentFK and stores it in the backing field, and later
		/// reads reuse it; the stored value is not cleared when ParentFK changes. If no row
		/// matches, null is stored, so the next read queries again.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehicleUsageCategoryParentFKs")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
		public virtual VehicleUsageCategory VehicleUsageCategoryParentFK { get { return ParentFK != null ? _VehicleUsageCategoryParentFK ?? (_VehicleUsageCategoryParentFK = DTO.VehicleUsageCategory_X("SELECT * FROM tbVehicleUsageCategory WHERE EntryID=" + ParentFK).FirstOrDefault()) : null; } }
		/// <summary>
		/// Cache for the parent row; it stays null until the parent is first read.
		/// </summary>
		private VehicleUsageCategory _VehicleUsageCategoryParentFK;
		#endregion Parent

        #region Static methods
        /// <summary>
        /// One static value is shared by every caller, and its private getter lets only this class
        /// read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_ERP";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sends the session user id, the quoted session id, search after valNull, and then the
            // page number and size formatted with the invariant culture; with the defaults the
            // text ends in ", 1, 25".
            return $"EXECUTE {SysDataSP} {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL but sends the First control command and the id in place
            // of paging.
            return $"EXECUTE {SysDataSP} {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {ErpWeb.Services.MyCode.ControlCommands.First}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }


        public static string RowLast(int id, string search = "")
        {
            // Uses the same layout with the Last control command.
            return $"EXECUTE {SysDataSP} {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {ErpWeb.Services.MyCode.ControlCommands.Last}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Sends the Goto control command followed by the id, so the target row is fixed by the
            // id the caller passes.
            return $"EXECUTE {SysDataSP} {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {ErpWeb.Services.MyCode.ControlCommands.Goto}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            // For equal arguments this builds the same text as RowPrevious, so the row reached
            // depends only on the id supplied.
            return $"EXECUTE {SysDataSP} {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {ErpWeb.Services.MyCode.ControlCommands.Goto}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        #endregion

    }


     /// <summary>
     /// Search form model; the Bind exclusion keeps model binding from setting SysDataSP out of a
     /// request.
     /// </summary>
     [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
     public class VehicleUsageCategory_Search
    {
        public VehicleUsageCategory_Search()
        {
        }


		#region catches
		#region fixed
		#endregion fixed
		#region selectable
		#endregion selectable
		#region compare
 
		/// <summary>
		/// The _1 and _2 properties pair up as the start and end of a range.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		
 		[System.ComponentModel.DataAnnotations.MaxLength(250)]

		[System.ComponentModel.DataAnnotations.Display(Name = "UsageCategoryName")]
		public string UsageCategoryName_1 { get; set; }
		
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
		public int? ParentFK_1 { get; set; }
		
 
		/// <summary>
		/// GenericCompare rejects an end value below EntryID_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		
 		[System.ComponentModel.DataAnnotations.MaxLength(250)]

		[System.ComponentModel.DataAnnotations.Display(Name = "UsageCategoryName")]
		public string UsageCategoryName_2 { get; set; }
		
		/// <summary>
		/// Same rule as for EntryID: the end value must not be less than ParentFK_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
		public int? ParentFK_2 { get; set; }
		
		#endregion compare
		#region others
		#endregion others
		#endregion catches
		#region inputs
		#region selectable
		#endregion selectable
		#endregion inputs

		/// <summary>
		/// Unlike the static property on VehicleUsageCategory, each search object holds its own
		/// value.
		/// </summary>
		public string SysDataSP { private get; set; } = "sp_ERP";

		public string Search()
        {
			// After the session values, each filter that is not null adds ", " and its valNull
			// result, in the fixed order EntryID_1, EntryID_2, UsageCategoryName_1, ParentFK_1,
			// ParentFK_2. Unset filters add nothing, so positions shift: with only EntryID_1 and
			// ParentFK_1 set, exactly two values follow the session id, in that order.
			var res = $"EXECUTE {SysDataSP} {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}{(EntryID_1 == null ? "" : $", {ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}{(EntryID_2 == null ? "" : $", {ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}{(UsageCategoryName_1 == null ? "" : $", {ErpWeb.Services.MyCode.Utils.valNull(UsageCategoryName_1)}")}{(ParentFK_1 == null ? "" : $", {ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)}")}{(ParentFK_2 == null ? "" : $", {ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)}")}";
            return res;
        }
	}
}
#endregion AVOID UPDATING
