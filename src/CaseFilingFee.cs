/*
 * Holds one row of dbo.tbCaseFilingFee: a required decimal fee tied to a CaseFilingType by foreign
 * key, optional decimal claim bounds, a required start date with an optional stop date, and audit,
 * soft-delete and row-version columns. Data annotations drive key mapping, validation and MVC
 * display. ToStringUrlParameters is the single serializer, and ToString, ToStringJson and
 * ToStringUrl only rewrite its output by string replacement. The parent row loads lazily through a
 * SQL query and is cached per instance. Static methods build EXEC text for a stored procedure
 * whose name is shared static state, stamping in the session's user and session ids.
 */
using System.Linq;
using System;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbCaseFilingFee", Schema="dbo")]
	public partial class CaseFilingFee
	{
		#region Data
		private int _EntryID;
		private int _CaseFilingTypeFK;
		private decimal? _MinMonetaryClaim;
		private decimal? _MaxMonetaryClaim;
		private decimal _FilingFee;
		private DateTime _DateStarted;
		private DateTime? _DateStopped;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;

		/// <summary>
		/// Cache behind the parent navigation property; once it holds a row, that row is returned
		/// even if CaseFilingTypeFK changes afterwards.
		/// </summary>
		private CaseFilingType _CaseFilingTypeCaseFilingTypeFK;
		#endregion

		#region Constructors
		public CaseFilingFee() {}
		#endregion

		#region Properties
		/// <summary>
		/// Database identity key, so a new instance keeps 0 until saved, and 0 is skipped by
		/// ToStringUrlParameters.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID
		{
			get => this._EntryID;
			set => this._EntryID = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Case Filing Type")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CaseFilingTypeCaseFilingTypeFK")]
		public int CaseFilingTypeFK
		{
			get => _CaseFilingTypeFK;
			set => _CaseFilingTypeFK = value;
		}

		/// <summary>
		/// Null means no bound and drops the pair from the parameter string; the display format
		/// shows 1500 as 1500.00.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Min Monetary Claim")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
		public decimal? MinMonetaryClaim
		{
			get => this._MinMonetaryClaim;
			set => this._MinMonetaryClaim = value;
		}

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Max Monetary Claim")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
		public decimal? MaxMonetaryClaim
		{
			get => this._MaxMonetaryClaim;
			set => this._MaxMonetaryClaim = value;
		}

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filing Fee")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
		[System.ComponentModel.DataAnnotations.Required]
		public decimal FilingFee
		{
			get => this._FilingFee;
			set => this._FilingFee = value;
		}

		/// <summary>
		/// Non-nullable, so ToStringUrlParameters always emits it, even as DateTime.MinValue on a
		/// fresh instance.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Date Started")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Required]
		public DateTime DateStarted
		{
			get => this._DateStarted;
			set => this._DateStarted = value;
		}

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Date Stopped")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? DateStopped
		{
			get => this._DateStopped;
			set => this._DateStopped = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy
		{
			get => this._CreatedBy;
			set => this._CreatedBy = value;
		}

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn
		{
			get => this._CreatedOn;
			set => this._CreatedOn = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy
		{
			get => this._UpdatedBy;
			set => this._UpdatedBy = value;
		}

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn
		{
			get => this._UpdatedOn;
			set => this._UpdatedOn = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		[System.ComponentModel.DataAnnotations.Required]
		public bool IsDeleted
		{
			get => this._IsDeleted;
			set => this._IsDeleted = value;
		}

		/// <summary>
		/// Rendered as a hidden form input, so the value posted back matches the one sent out.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion
		{
			get => this._SysRowVersion;
			set => this._SysRowVersion = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string SysRef
		{
			get => this._SysRef;
			set => this._SysRef = value;
		}
		#endregion

		#region Info props
		public string _ModelName
		{
			get
			{
				return "CaseFilingFee";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbCaseFilingFee";
			}
		}

		/// <summary>
		/// Selects only the key column and ends with a space, so a clause appended directly still
		/// parses.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return "SELECT [tbCaseFilingFee].[EntryID] FROM [dbo].[tbCaseFilingFee] ";
			}
		}
		#endregion

		#region Json & Url props
		/// <summary>
		/// Braces turn into square brackets and every ampersand is dropped, so pairs run together,
		/// e.g. "EntryID=5&amp;IsDeleted=False&amp;" becomes "EntryID=5IsDeleted=False".
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("{","[").Replace("}","]").Replace("&","");
		}
		/// <summary>
		/// Quotes are doubled before the new quotes are inserted, so only quotes already in the
		/// values are doubled; "EntryID=5&amp;FilingFee=10&amp;" becomes
		/// EntryID":"5","FilingFee":"10"," with no outer quote or braces. The default withParents
		/// of true nests the parent, which triggers its lazy load.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{","[").Replace("}","]").Replace("\"","\"\"").Replace("=","\":\"").Replace("&","\",\"");
		}
		/// <summary>
		/// Every pair ends with an ampersand. EntryID and the foreign key are left out below 1,
		/// FilingFee at 0, nullables when null and SysRef when null or empty, while DateStarted,
		/// IsDeleted and SysRowVersion are always written. Values use their default ToString, so
		/// dates and decimals follow the current culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"" +
				"" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
				(CaseFilingTypeFK < 1 ? "" : (withParents ? "CaseFilingTypeCaseFilingTypeFK={" + CaseFilingTypeCaseFilingTypeFK.ToStringUrlParameters(withParents) + "}&" : "CaseFilingTypeFK=" + CaseFilingTypeFK + "&")) +
				(!MinMonetaryClaim.HasValue ? "" : "MinMonetaryClaim=" + MinMonetaryClaim + "&") +
				(!MaxMonetaryClaim.HasValue ? "" : "MaxMonetaryClaim=" + MaxMonetaryClaim + "&") +
				(FilingFee == 0 ? "" : "FilingFee=" + FilingFee + "&") +
				"DateStarted=" + DateStarted + "&" +
				(!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped + "&") +
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
				"IsDeleted=" + IsDeleted + "&" +
				"SysRowVersion=" + SysRowVersion + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
				"";
		}
		/// <summary>
		/// Same as ToString except braces are removed rather than turned into brackets.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("{","").Replace("}","").Replace("&","");
		}
		#endregion

		#region Relations
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CaseFilingTypeFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("CaseFilingFeeCaseFilingTypeFKs")]
		public virtual ErpWeb.Services.Models.CaseFilingType CaseFilingTypeCaseFilingTypeFK
		{
			get
			{
				// A key below 1 means no parent, so no query runs and nothing is cached.
				if (CaseFilingTypeFK < 1)
					return null;
				// FirstOrDefault yields null when no row matches; ??= then stores null, so the
				// next access queries again until a row is found.
				return _CaseFilingTypeCaseFilingTypeFK ??= DTO.CaseFilingType_X("SELECT * FROM tbCaseFilingType WHERE EntryID=" + CaseFilingTypeFK).FirstOrDefault();
			}
		}
		#endregion

		#region Data operation
		/// <summary>
		/// Static, so one value is shared by every instance; the setter is public but the getter is
		/// private, so only the builders below read it.
		/// </summary>
		private static string _SysDataSP = "spLazy4715UI";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }    // get method
			set { _SysDataSP  = value; }  // set method
		}
		/// <summary>
		/// Concatenating with the empty string turns null into "", and single quotes are doubled
		/// for a T-SQL literal, e.g. O'Brien becomes O''Brien.
		/// </summary>
		private static string SearchLiteral(string search)
		{
			return ("" + search).Replace("'", "''");
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @CMD='ALL',@UserFK='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") + "',@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0") + "',@Search='" + SearchLiteral(search) + "',@PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',@PageSize='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @CMD='FirstId2',@UserFK='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") + "',@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0") + "',@Search='" + SearchLiteral(search) + "',@EntryID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @CMD='LastId2',@UserFK='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") + "',@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0") + "',@Search='" + SearchLiteral(search) + "',@EntryID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @CMD='PreviousId2',@UserFK='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") + "',@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0") + "',@Search='" + SearchLiteral(search) + "',@EntryID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @CMD='NextId2',@UserFK='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") + "',@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0") + "',@Search='" + SearchLiteral(search) + "',@EntryID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		#endregion
	}
}
