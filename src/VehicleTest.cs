/*
 * Maps a row of dbo.tbVehicleTest to an object: attributes on the properties drive validation,
 * display formatting and key mapping, and plain backing fields hold the values. Three parent
 * properties run a DTO query on first read and keep the result, and the attachments method queries
 * child rows on every call. ToStringUrlParameters builds a "?name=value&" string that ToString,
 * ToStringJson and ToStringUrl post-process. Its withParents mode reads the parent properties and
 * so can trigger those queries. The static builders return EXEC command text for the stored
 * procedure held in SysDataSP, shared by every caller in the process.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleTest", Schema = "dbo")]
    public class VehicleTest
    {
        public VehicleTest()
        {
        }


       	/// <summary>
       	/// The backing fields are hidden from debugger variable windows, so the debugger lists only
       	/// the public properties that wrap them.
       	/// </summary>
       	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VehicleFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _StartDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _ExpiryDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TestNumber;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IssuedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
			/// <summary>
			/// These caches are filled by the parent getters below; no setter clears them, so a
			/// parent once loaded stays for the object's lifetime even if its key property is later
			/// changed.
			/// </summary>
			private Vehicle _VehicleVehicleFK;
			private Corporate _CorporateIssuedBy;
			private BillDetails _BillDetailsBillDetailsFK;

		/// <summary>
		/// Identity key: the database assigns the value on insert, so a new, unsaved object keeps
		/// the default 0.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

		/// <summary>
		/// ForeignKey names the navigation property VehicleVehicleFK, which pairs this key with the
		/// lazily loaded Vehicle.
		/// </summary>
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Vehicle")]
		[ForeignKey("VehicleVehicleFK")]
		public int VehicleFK { get { return _VehicleFK; } set { _VehicleFK = value; } }

		/// <summary>
		/// The dd-MMM-yyyy display format also applies in edit mode, so edit fields show the same
		/// day-month-name-year form as read-only views.
		/// </summary>
		[Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Start Date")]
		[DataType(DataType.Date)]
		public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }

		[Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Expiry Date")]
		[DataType(DataType.Date)]
		public DateTime ExpiryDate { get { return _ExpiryDate; } set { _ExpiryDate = value; } }

		[MaxLength(50)]
		[Display(Name = "Test Number")]
		public string TestNumber { get { return _TestNumber; } set { _TestNumber = value; } }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Issued By")]
		public int? IssuedBy { get { return _IssuedBy; } set { _IssuedBy = value; } }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Bill Details")]
		public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

		/// <summary>
		/// Rendered as a hidden input so the value goes out with the edit form and comes back on
		/// post.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }


		/// <summary>
		/// These three read-only strings are fixed metadata naming the model, its table and a
		/// select procedure; none of the shown code reads them.
		/// </summary>
		public string _ModelName
		{
			get
			{
				return "VehicleTest";
			}
		}
		public string _TableName
		{
			get
			{
				return "tbVehicleTest";
			}
		}
		public string _SelectSQL
		{
			get
			{
				return "dbo.SEL_tbVehicleTest";
			}
		}





        /// <summary>
        /// Throws when CRUD.IsFilterCondition rejects the filter. A non-empty filter that does not
        /// already start with "and" (ignoring case and outer spaces) gets "AND " prepended, so
        /// "IsDeleted=0" becomes "AND IsDeleted=0". The result is not cached, so each call runs a
        /// fresh query for rows whose VehicleTestFK equals this EntryID.
        /// </summary>
        public virtual async Task<ICollection<VehicleTestAttachment>> VehicleTestAttachmentVehicleTestFKs(string sqlFilter= "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "AND " + sqlFilter;
			}
			return await DTO.VehicleTestAttachment("SELECT * FROM tbVehicleTestAttachment WHERE VehicleTestFK= " + EntryID + sqlFilter + " ");

        }




    	/// <summary>
    	/// Returns null while VehicleFK is 0 or negative. Otherwise the first read queries
    	/// tbVehicle by EntryID and caches the first row. If no row matches, the cache stays null
    	/// and the next read queries again.
    	/// </summary>
    	[InverseProperty("VehicleTestVehicleFKs")]
    	[ForeignKey("VehicleFK")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                if (VehicleFK > 0)
				{
					if (_VehicleVehicleFK == null)
						_VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID= " + VehicleFK + "").FirstOrDefault();
					return _VehicleVehicleFK;
				}
				return null;

            }
        }


    	/// <summary>
    	/// Only a null IssuedBy skips the lookup, so an IssuedBy of 0 still queries tbCorporate,
    	/// unlike VehicleFK, which must be above 0.
    	/// </summary>
    	[InverseProperty("VehicleTestIssuedBys")]
    	[ForeignKey("IssuedBy")]
        public virtual Corporate CorporateIssuedBy
        {
            get
            {
                if (IssuedBy != null)
				{
					if (_CorporateIssuedBy == null)
						_CorporateIssuedBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID= " + IssuedBy + "").FirstOrDefault();
					return _CorporateIssuedBy;
				}
				return null;

            }
        }


    	/// <summary>
    	/// Same caching rule as the other parents, keyed on BillDetailsFK having a value.
    	/// </summary>
    	[InverseProperty("VehicleTestBillDetailsFKs")]
    	[ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (BillDetailsFK != null)
				{
					if (_BillDetailsBillDetailsFK == null)
						_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID= " + BillDetailsFK + "").FirstOrDefault();
					return _BillDetailsBillDetailsFK;
				}
				return null;

            }
        }







		/// <summary>
		/// Turns the parameter string into a single token: "/" becomes "-", "?" becomes "!" and
		/// every "&amp;" is removed. For example, "?EntryID=5&amp;VehicleFK=3&amp;..." becomes
		/// "!EntryID=5VehicleFK=3...". Slashes in culture-formatted dates are turned into dashes as
		/// well.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("/","-").Replace("?", "!").Replace("&","");
		}
		/// <summary>
		/// Defaults to withParents = true, so each set parent key is replaced by that parent's own
		/// parameter string, and loading those parents may run queries. Double quotes, single
		/// quotes and backslashes are replaced by &amp;dq&amp;, &amp;sq&amp; and &amp;sl&amp; so
		/// they cannot break an enclosing JSON string.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("/","-").Replace("?", "!").Replace("\"", "&dq&").Replace("'", "&sq&").Replace("\\", "&sl&");
		}
		/// <summary>
		/// Always writes StartDate, ExpiryDate, IsDeleted and SysRowVersion. EntryID and VehicleFK
		/// are skipped below 1, nullable keys and dates are skipped when null, and strings are
		/// skipped when null or empty. Dates use DateTime.ToString() in the current culture, so
		/// their text varies by locale. Each pair ends with "&amp;", leaving a trailing "&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
			(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
    		(VehicleFK < 1 ? "" : withParents ? ""+ VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" :"VehicleFK=" + VehicleFK.ToString() + "&") +
			"" +
    		"StartDate=" + StartDate.ToString() + "&" +
    		"ExpiryDate=" + ExpiryDate.ToString() + "&" +
    		(string.IsNullOrEmpty(TestNumber) ? "" : "TestNumber=" + TestNumber + "&") +
    		(!IssuedBy.HasValue ? "" : withParents ? ""+ CorporateIssuedBy.ToStringUrlParameters(withParents) + "&" :"IssuedBy=" + IssuedBy.ToString() + "&") +
    		(!BillDetailsFK.HasValue ? "" : withParents ? ""+ BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" :"BillDetailsFK=" + BillDetailsFK.ToString() + "&") +
    		(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
    		(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
    		(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
    		(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "" +
    		"IsDeleted=" + IsDeleted.ToString() + "&" +
            "" +
    		"SysRowVersion=" + SysRowVersion.ToString() + "&" +
    		(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
			"";
		}
		/// <summary>
		/// Drops every "?" and "&amp;" without adding separators, so pairs run together, e.g.
		/// "EntryID=5VehicleFK=3StartDate=...". Parents are never expanded here.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}


		/// <summary>
		/// The setter is public and the getter private: other code can change which procedure every
		/// builder below calls, and the change holds process-wide because the field is static.
		/// </summary>
		private static string _SysDataSP = "EXEC [dbo].[SysDataTablets] ";
		public static string SysDataSP
		{
			private get { return VehicleTest._SysDataSP; }
			set { VehicleTest._SysDataSP = value; }
		}
		/// <summary>
		/// Doubles single quotes so the value stays inside the surrounding '...' T-SQL literal,
		/// e.g. O'Neil becomes O''Neil.
		/// </summary>
		private static string QuoteLiteral(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return VehicleTest.SysDataSP + " @service = 'All', @Parameters = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "|" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "|?search=" + QuoteLiteral(MyCode.Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		/// <summary>
		/// Row navigation passes the current id with the search text so the procedure can locate
		/// the neighbouring row within the filtered set.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return VehicleTest.SysDataSP + " @service = 'Row First', @Parameters = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "|" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "|?search=" + QuoteLiteral(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		public static string RowLast(int id, string search = "")
		{
			return VehicleTest.SysDataSP + " @service = 'Row Last', @Parameters = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "|" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "|?search=" + QuoteLiteral(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return VehicleTest.SysDataSP + " @service = 'Row Previous', @Parameters = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "|" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "|?search=" + QuoteLiteral(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		public static string RowNext(int id, string search = "")
		{
			return VehicleTest.SysDataSP + " @service = 'Row Next', @Parameters = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "|" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "|?search=" + QuoteLiteral(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}

        // Columns BusinessLogic.VehicleOwnershipChangeProcessing-VehicleTest.cs reads on VehicleTest.
        public decimal ActualFuelIn { get; set; }
        /// <summary>
        /// These auto-properties have no backing fields or attributes, and ToStringUrlParameters
        /// does not write them, so they never appear in ToString, ToStringJson or ToStringUrl
        /// output.
        /// </summary>
        public decimal ActualFuelOut { get; set; }
        public int ChassisNo { get; set; }
        public int? DateCompleted { get; set; }
        public DateTime DateStarted { get; set; }
        public int? ExpectedDurationFK { get; set; }
        public string Notes { get; set; }
        public int? RoutesFK { get; set; }
        public int? SpeedFK { get; set; }
        public int TestDriverCardIDFK { get; set; }
        public int TestDriverFK { get; set; }
        public decimal TestFuelIn { get; set; }
        public decimal TestFuelOut { get; set; }
        public decimal TestKmIn { get; set; }
        public decimal TestKmOut { get; set; }
        public int? TestQCCardIDFK { get; set; }
        public int? TestQCFK { get; set; }
        public DateTime TestTimeIn { get; set; }
        public DateTime TestTimeOut { get; set; }
        public int TestTypeFK { get; set; }
        public int WorkshopComplaintFK { get; set; }
    }

}
