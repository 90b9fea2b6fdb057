/*
 * Holds one row of the tbCourtFilingType table and turns it into text for other layers. Stored
 * columns live in private backing fields behind plain properties. Referenced records are fetched
 * on demand through DTO queries and cached per instance. ToStringUrlParameters builds a
 * brace-delimited key/value text, and the other ToString variants rewrite that text. The static
 * ALL and Row* methods build stored-procedure calls from the shared SysDataSP name and the current
 * session, so SysDataSP must be assigned before they are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbCourtFilingType", Schema = "dbo")]
	public partial class CourtFilingType
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _FilingTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _FilingFee;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _FeeFrequencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _StartDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _EndDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _RevenueFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostingChartFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsRestrictedToLawyers;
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
		/// Caches for the lazy parent properties below; each stays null until its property is first
		/// read. Setting an FK property does not clear its cache, so a parent loaded earlier is
		/// returned again.
		/// </summary>
		private FilingType _FilingTypeFilingTypeFK;
		private Currency _CurrencyCurrencyFK;
		private Frequency _FrequencyFeeFrequencyFK;
		private Revenue _RevenueRevenueFK;
		private PostingChart _PostingChartPostingChartFK;
		/// <summary>
		/// Static, so every instance and every ALL/Row* call in the process shares one procedure
		/// name.
		/// </summary>
		private static string _SysDataSP = "";
	
		public string _ModelName 
		{
			get { return "CourtFilingType"; }
		}
		public string _TableName 
		{
			get { return "tbCourtFilingType"; }
		}
		
		/// <summary>
		/// Lists the 17 stored columns; AdvisorFK, FilingNumber, TransDate and the other
		/// auto-properties below are not selected.
		/// </summary>
		public string _SelectSQL
		{
			get { return @"Select tbCourtFilingType.EntryID, tbCourtFilingType.FilingTypeFK, tbCourtFilingType.FilingFee, tbCourtFilingType.CurrencyFK, tbCourtFilingType.FeeFrequencyFK, tbCourtFilingType.StartDate, tbCourtFilingType.EndDate, tbCourtFilingType.RevenueFK, tbCourtFilingType.PostingChartFK, tbCourtFilingType.IsRestrictedToLawyers, tbCourtFilingType.CreatedBy, tbCourtFilingType.CreatedOn, tbCourtFilingType.UpdatedBy, tbCourtFilingType.UpdatedOn, tbCourtFilingType.IsDeleted, tbCourtFilingType.SysRowVersion, tbCourtFilingType.SysRef From tbCourtFilingType As tbCourtFilingType"; }
		}
		public override string ToString()
		{
			// Removes every double quote from the flat output, so ' "EntryID": "5",' becomes '
			// EntryID: 5,'.
			return ToStringUrlParameters().Replace("\":\"","\"=\"").Replace(": {","{").Replace("\"","");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Defaults to withParents true, so each set FK reads its parent from the database and
			// nests it; spaces, slashes and backslashes, including separator spaces, become the
			// _JSPACE_, _JSLASH_ and _JSLASH2_ tokens while quotes stay in.
			return ToStringUrlParameters(withParents).Replace("\":\"","\"=\"").Replace(": {","{").Replace(" ","_JSPACE_").Replace("/","_JSLASH_").Replace(@"\", @"_JSLASH2_");
		}
		#region UrlParameters
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Int FKs and EntryID are omitted when below 1, nullable FKs when null, and FilingFee
			// when zero. Other nullable fields are written as null, and StartDate,
			// IsRestrictedToLawyers, IsDeleted and SysRowVersion are always written. SysRef comes
			// last with no trailing comma, so the text closes without a dangling separator. Dates
			// and decimals use the current culture's ToString.
			return ""
			+ "{"
			+ (EntryID < 1 ? "": " \"EntryID\": \"" + EntryID + "\","
						)
			+ (FilingTypeFK < 1 ? "": ( withParents 
	                                  ? " \"FilingTypeFilingTypeFK\": {" + FilingTypeFilingTypeFK.ToStringUrlParameters(withParents) + "},"
	                                  : " \"FilingTypeFK\": \"" + FilingTypeFK + "\","
	                                  ) 
						)
			+ (FilingFee == decimal.Zero ? "": " \"FilingFee\": \"" + FilingFee + "\","
						)
			+ (CurrencyFK == null ? "": ( withParents 
	                                  ? " \"CurrencyCurrencyFK\": {" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "},"
	                                  : " \"CurrencyFK\": \"" + CurrencyFK + "\","
	                                  ) 
						)
			+ (FeeFrequencyFK < 1 ? "": ( withParents 
	                                  ? " \"FrequencyFeeFrequencyFK\": {" + FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents) + "},"
	                                  : " \"FeeFrequencyFK\": \"" + FeeFrequencyFK + "\","
	                                  ) 
						)
			+ " \"StartDate\": \"" + StartDate + "\","
						+ (EndDate == null ? " \"EndDate\": null,"
						: " \"EndDate\": \"" + EndDate + "\","
						)
			+ (RevenueFK < 1 ? "": ( withParents 
	                                  ? " \"RevenueRevenueFK\": {" + RevenueRevenueFK.ToStringUrlParameters(withParents) + "},"
	                                  : " \"RevenueFK\": \"" + RevenueFK + "\","
	                                  ) 
						)
			+ (PostingChartFK == null ? "": ( withParents 
	                                  ? " \"PostingChartPostingChartFK\": {" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "},"
	                                  : " \"PostingChartFK\": \"" + PostingChartFK + "\","
	                                  ) 
						)
			+ " \"IsRestrictedToLawyers\": \"" + IsRestrictedToLawyers + "\","
						+ (CreatedBy == null ? " \"CreatedBy\": null,"
						: " \"CreatedBy\": \"" + CreatedBy + "\","
						)
						+ (CreatedOn == null ? " \"CreatedOn\": null,"
						: " \"CreatedOn\": \"" + CreatedOn + "\","
						)
						+ (UpdatedBy == null ? " \"UpdatedBy\": null,"
						: " \"UpdatedBy\": \"" + UpdatedBy + "\","
						)
						+ (UpdatedOn == null ? " \"UpdatedOn\": null,"
						: " \"UpdatedOn\": \"" + UpdatedOn + "\","
						)
			+ " \"IsDeleted\": \"" + IsDeleted + "\","
						+ " \"SysRowVersion\": \"" + SysRowVersion + "\","
						+ (string.IsNullOrEmpty(SysRef) ? " \"SysRef\": null"
						: " \"SysRef\": \"" + SysRef + "\""
						)
			+ "}";
		}
		#endregion UrlParameters
		public string ToStringUrl ()
		{
			// Drops every ': {' and every '}', so nested parent text would run straight into the
			// surrounding fields. The opening '{' is kept.
			return ToStringUrlParameters()
			.Replace(": {","")
			.Replace("}","")
			.Replace("\",\"","");
		}
 

		/// <summary>
		/// sqlFilter is appended directly after the id, so it must start with its own connector.
		/// For EntryID 7 and " AND IsDeleted = 0", the query ends "where FilingTypeFK = 7 AND
		/// IsDeleted = 0".
		/// </summary>
		public virtual async Task<ICollection<CourtFiling>> CourtFilingCourtFilingTypeFKs(string sqlFilter = "")
		{
			return await DTO.CourtFiling("SELECT * FROM [dbo].[tbCourtFiling] where FilingTypeFK = " + EntryID.ToString() + sqlFilter);
		}
		[ForeignKey("FilingTypeFK")]

		[InverseProperty("CourtFilingTypeFilingTypeFKs")]
		public virtual FilingType FilingTypeFilingTypeFK
		{
		   get
		   {
		      // An FK below 1 returns null without a query. Otherwise the first read runs the
		      // lookup and caches the first row. If no row matches, FirstOrDefault yields null,
		      // nothing is cached, and every later read queries again.
		      if (FilingTypeFK < 1) return null;
		      {
				var prop = _FilingTypeFilingTypeFK;

				if (prop == null) 
				{	
					prop = _FilingTypeFilingTypeFK = DTO.FilingType_X("SELECT * FROM tbFilingType WHERE EntryID = " + FilingTypeFK.ToString()).FirstOrDefault();
				}
		      return prop;}
		   }
		}

		[ForeignKey("CurrencyFK")]

		[InverseProperty("CourtFilingTypeCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
		   get
		   {
		      // Checks only HasValue, so a CurrencyFK of 0 still runs a lookup, unlike the int FKs
		      // that stop below 1.
		      if (!CurrencyFK.HasValue) return null;
		      {
				var prop = _CurrencyCurrencyFK;

				if (prop == null) 
				{	
					prop = _CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault();
				}
		      return prop;}
		   }
		}

		[ForeignKey("FeeFrequencyFK")]

		[InverseProperty("CourtFilingTypeFeeFrequencyFKs")]
		public virtual Frequency FrequencyFeeFrequencyFK
		{
		   get
		   {
		      // Same lazy pattern as FilingTypeFilingTypeFK: a value below 1 gives null, and a
		      // found row is cached.
		      if (FeeFrequencyFK < 1) return null;
		      {
				var prop = _FrequencyFeeFrequencyFK;

				if (prop == null) 
				{	
					prop = _FrequencyFeeFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FeeFrequencyFK.ToString()).FirstOrDefault();
				}
		      return prop;}
		   }
		}

		[ForeignKey("RevenueFK")]

		[InverseProperty("CourtFilingTypeRevenueFKs")]
		public virtual Revenue RevenueRevenueFK
		{
		   get
		   {
		      // RevenueFK is a non-nullable int, so the below-1 check is the only guard before the
		      // lookup.
		      if (RevenueFK < 1) return null;
		      {
				var prop = _RevenueRevenueFK;

				if (prop == null) 
				{	
					prop = _RevenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID = " + RevenueFK.ToString()).FirstOrDefault();
				}
		      return prop;}
		   }
		}

		[ForeignKey("PostingChartFK")]

		[InverseProperty("CourtFilingTypePostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
		   get
		   {
		      // Like CurrencyCurrencyFK, any non-null value, including 0, is looked up.
		      if (!PostingChartFK.HasValue) return null;
		      {
				var prop = _PostingChartPostingChartFK;

				if (prop == null) 
				{	
					prop = _PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault();
				}
		      return prop;}
		   }
		}

		#region Spp
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Arguments go in a fixed order: user id from the session, quoted session id, search
			// passed through valNull, page number and page size. The page values are formatted
			// with the invariant culture so they never pick up culture-specific formatting. The
			// defaults request page 1 with 25 rows.
			return  "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search)+ ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); 
		}
		/// <summary>
		/// The four Row* methods share ALL's first three arguments, then pass a one-letter mode and
		/// the current id: 'F' here, 'L', 'P' and 'N' in the next three.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return  "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search)+ ", 'F', " + id.ToString(CultureInfo.InvariantCulture) ; 
		}
		public static string RowLast(int id, string search = "")
		{
			return  "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search)+ ", 'L', " + id.ToString(CultureInfo.InvariantCulture) ; 
		}
		public static string RowPrevious(int id, string search = "")
		{
			return  "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search)+ ", 'P', " + id.ToString(CultureInfo.InvariantCulture) ; 
		}
		/// <summary>
		/// For id 42 this ends with ", 'N', 42"; the procedure gets the row to move from, not the
		/// row wanted.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return  "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search)+ ", 'N', " + id.ToString(CultureInfo.InvariantCulture) ; 
		}
		#endregion Spp
		/// <summary>
		/// AdvisorFK, FilingNumber, FilingTypeName, IsActive, LegalCaseFK, TransDate, WebGUID and
		/// Filed have no backing field. They are left out of _SelectSQL and ToStringUrlParameters,
		/// so they survive none of the string conversions.
		/// </summary>
		public int? AdvisorFK { get; set; }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public DateTime? EndDate { get { return _EndDate; } set { _EndDate = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int FeeFrequencyFK { get { return _FeeFrequencyFK; } set { _FeeFrequencyFK = value; } }
		public decimal FilingFee { get { return _FilingFee; } set { _FilingFee = value; } }
		public string FilingNumber { get; set; }
		public int FilingTypeFK { get { return _FilingTypeFK; } set { _FilingTypeFK = value; } }
		public string FilingTypeName { get; set; }
		public bool? IsActive { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRestrictedToLawyers { get { return _IsRestrictedToLawyers; } set { _IsRestrictedToLawyers = value; } }
		public int? LegalCaseFK { get; set; }
		public int? PostingChartFK { get { return _PostingChartFK; } set { _PostingChartFK = value; } }
		public int RevenueFK { get { return _RevenueFK; } set { _RevenueFK = value; } }
		public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
		/// <summary>
		/// Setting this from any instance or request changes the procedure that every later ALL and
		/// Row* call runs.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		/// <summary>
		/// Included in _SelectSQL and always written by ToStringUrlParameters, even when it is 0.
		/// </summary>
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		/// <summary>
		/// Non-nullable and never loaded by _SelectSQL, so unless assigned it holds
		/// DateTime.MinValue.
		/// </summary>
		public DateTime TransDate { get; set; }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string WebGUID { get; set; }
		public string Filed { get; set; }
	}
}
