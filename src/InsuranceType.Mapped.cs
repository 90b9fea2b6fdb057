using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbInsuranceType", Schema = "dbo")]
	public partial class InsuranceType
	{
		
		/// <summary>
		/// Static, so a new name set through SysDataSP applies to every later query built by this
		/// class.
		/// </summary>
		private static string _SysDataSP = "spInsuranceTypeData";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
		
		public InsuranceType()
		{
		}

		#region Columns
		
		
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Int32 EntryID
		{
			get;
			set;
		}
		
		
		[Display(Name = "Insurance Type Name")]
		[MaxLength(150)]
		[Required]
		public String InsuranceTypeName
		{
			get;
			set;
		}
		
		
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<Int32> CreatedBy
		{
			get;
			set;
		}
		
		
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public Nullable<DateTime> CreatedOn
		{
			get;
			set;
		}
		
		
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<Int32> UpdatedBy
		{
			get;
			set;
		}
		
		
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public Nullable<DateTime> UpdatedOn
		{
			get;
			set;
		}
		
		
		[Display(Name = "Deleted?")]
		[Required]
		public Boolean IsDeleted
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// Hidden, so the value posts back unchanged with the edit form.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public Int64 SysRowVersion
		{
			get;
			set;
		}
		
		
		#endregion Columns
		

		#region Ex-Stuff

		
		public string _ModelName
		{
			get
			{
				return "InsuranceType";
			}
		}
		
		
		public string _TableName
		{
			get
			{
				return "dbo.tbInsuranceType";
			}
		}
		
		
		public string _SelectSQL
		{
			get
			{
				return "SELECT dbo.InsuranceType.* ";
			}
		}

		// The address of the model's add page, which its parameter text starts with (Options.RootURL + "InsuranceTypeAdd?").
		private static string baseUrl => Options.RootURL + "InsuranceTypeAdd?";
		
		
		public override string ToString()
		{
			// Drops the baseUrl prefix and every "&", so the name=value pairs run together with no
			// separator. baseUrl is put back only where "InsuranceTypeAdd?" appears.
			return ToStringUrlParameters().Replace(baseUrl, "").Replace("InsuranceTypeAdd?", baseUrl).Replace("&", "");
		}
		
		
		public string ToStringJson(bool withParents = true)
		{
			// Turns each "&" into a comma, so the result always ends with a trailing comma, e.g.
			// "InsuranceTypeIsDeleted=False,InsuranceTypeSysRowVersion=0,".
			return ToStringUrlParameters(withParents).Replace(baseUrl, "").Replace("InsuranceTypeAdd?", baseUrl)
				.Replace("[","").Replace("]","").Replace("&", ",");
		}
		
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			var parameters = baseUrl;
			// An EntryID below 1, such as 0 on an unsaved record, adds no id pair. Every pair ends
			// with "&", so the string always ends with "&".
			parameters += EntryID < 1 ? "" : $"InsuranceTypeEntryID={EntryID}&";
			parameters += String.IsNullOrEmpty(InsuranceTypeName) ? "" : $"InsuranceTypeInsuranceTypeName={InsuranceTypeName}&";
  			parameters += !CreatedBy.HasValue ? "" : $"InsuranceTypeCreatedBy={CreatedBy}&";
  			// Interpolation formats the date with the current culture, not the dd-MMM-yyyy display
  			// format.
  			parameters += !CreatedOn.HasValue ? "" : $"InsuranceTypeCreatedOn={CreatedOn}&";
  			parameters += !UpdatedBy.HasValue ? "" : $"InsuranceTypeUpdatedBy={UpdatedBy}&";
  			parameters += !UpdatedOn.HasValue ? "" : $"InsuranceTypeUpdatedOn={UpdatedOn}&";
			// IsDeleted and SysRowVersion are not nullable, so they are always written. The bool
			// renders as "True" or "False".
			parameters += $"InsuranceTypeIsDeleted={IsDeleted}&";
			parameters += $"InsuranceTypeSysRowVersion={SysRowVersion}&";

			return parameters;
		}
		
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(baseUrl, "").Replace("InsuranceTypeAdd?", "").Replace("&", "");
		}
		
		#endregion Ex-Stuff
		
		
		#region Submodels
		public async virtual Task<ICollection<VehicleInsurance>> VehicleInsuranceInsuranceTypeFKs(string sqlFilter="")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// A non-empty filter is joined to the foreign-key condition with " and " unless it
			// already starts with "and" in any case. A null filter throws on Trim.
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = " and " + sqlFilter;
			}

			// With EntryID 5 and filter "Active=1", this gives
			// "?VehicleInsuranceSqlFilter=VehicleInsurance.InsuranceTypeFK=5 and Active=1&".
			var qs = "?VehicleInsuranceSqlFilter=VehicleInsurance.InsuranceTypeFK=" + EntryID + sqlFilter + "&";
			var obj = await DTO.VehicleInsurance(qs);
			return obj;
		}

		public async virtual Task<ICollection<VesselInsurance>> VesselInsuranceInsuranceTypeFKs(string sqlFilter="")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = " and " + sqlFilter;
			}

			var qs = "?VesselInsuranceSqlFilter=VesselInsurance.InsuranceTypeFK=" + EntryID + sqlFilter + "&";
			var obj = await DTO.VesselInsurance(qs);
			return obj;
		}

		#endregion Submodels


		#region Queries

		#if REPEAT // built in InsuranceType.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The string starts with "&" so it can be appended to an existing query string. A
			// missing session value is sent as "0". Page numbers use the invariant culture.
			return "&SearchColumns=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
				"&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				"&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// The row-stepping builders differ only in the final key: FirstID, LastID, PreviousID
			// or NextID, each carrying the current id.
			return "&SearchColumns=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
				"&FirstID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "&SearchColumns=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
				"&LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "&SearchColumns=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
				"&PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "&SearchColumns=" + SysDataSP +
				"&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
				"&NextID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#endregion Queries
	}

	/// <summary>
	/// For Searching
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class InsuranceType_Search
	{
        /// <summary>
        /// An instance property, separate from the static InsuranceType.SysDataSP.
        /// </summary>
        public string SysDataSP { private get; set; } = "spInsuranceTypeData";

        public string Search()
        {
            // Only id bounds that have a value are sent, and EntryID_2 goes as end_EntryID. Only a
            // null name is left out.
            var search = $"&SearchColumns={SysDataSP}" +
            "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
            (!EntryID_1.HasValue ? "" : "&EntryID=" + Utils.valNull(EntryID_1.ToString(),true)) +
            (!EntryID_2.HasValue ? "" : "&end_EntryID=" + Utils.valNull(EntryID_2.ToString(),true)) +
            (InsuranceTypeName_1 == null ? "" : "&InsuranceTypeName=" + Utils.valNull(InsuranceTypeName_1,false));
			return search;
        }



        #region Columns

		/// <summary>
		/// EntryID
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<Int32> EntryID_1
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// InsuranceTypeName
		/// </summary>
		[Display(Name = "InsuranceTypeName")]
		[MaxLength(150)]
		public String InsuranceTypeName_1
		{
			get;
			set;
		}

		/// <summary>
		/// EntryID
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public Nullable<Int32> EntryID_2
		{
			get;
			set;
		}

		/// <summary>
		/// InsuranceTypeName
		/// </summary>
		[Display(Name = "InsuranceTypeName")]
		[MaxLength(150)]
		public String InsuranceTypeName_2
		{
			get;
			set;
		}
		#endregion Columns
	}
	
}
