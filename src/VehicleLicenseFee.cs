/*
 * Maps a vehicle licence fee row in dbo.tbVehicleLicenseFee and renders it as text. Parent records
 * are fetched lazily through DTO queries on first access and then cached on the instance.
 * ToStringUrlParameters builds a query-string-like text that the other ToString variants rewrite
 * with character replacements. The static TOOLS methods build stored-procedure call text, prefixed
 * with the session user id and session id.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0105 // Duplicate using directive
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS1591

using System.Linq;
using System;
using System.Reflection;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

	/// <summary>
	/// _TableName reads this attribute through reflection, so changing Name or Schema changes every
	/// SQL string built from _SelectSQL.
	/// </summary>
	[Table("tbVehicleLicenseFee", Schema = "dbo")]
	public class VehicleLicenseFee
	{
		#region Integer
		/// <summary>
		/// An EntryID below 1 is left out of ToStringUrlParameters.
		/// </summary>
		public int EntryID { get; set; }
		public int VehicleClassFK { get; set; }
		/// <summary>
		/// The navigation property returns null when VehicleClassFK is below 1. Otherwise it runs
		/// the query once and caches the result in its backing field, so a later change to
		/// VehicleClassFK still returns the cached parent.
		/// </summary>
		[ForeignKey("VehicleClassFK")]
		[InverseProperty("VehicleLicenseFeeVehicleClassFKs")]
		public virtual VehicleClass VehicleClassVehicleClassFK { get { return this.VehicleClassFK >= 1 ? _VehicleClassVehicleClassFK ??= DTO.VehicleClass_X("SELECT * FROM tbVehicleClass WHERE EntryID = " + this.VehicleClassFK.ToString()).FirstOrDefault() : null; } } private VehicleClass _VehicleClassVehicleClassFK;
		public int? CurrencyFK { get; set; }
		/// <summary>
		/// CurrencyFK is nullable, so the test is HasValue rather than &gt;= 1; a value of 0 still
		/// triggers a lookup. The result is cached the same way.
		/// </summary>
		[ForeignKey("CurrencyFK")]
		[InverseProperty("VehicleLicenseFeeCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK { get { return this.CurrencyFK.HasValue ? _CurrencyCurrencyFK ??= DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault() : null; } } private Currency _CurrencyCurrencyFK;
		public int FeeFrequencyFK { get; set; }
		/// <summary>
		/// Loads on first access only when FeeFrequencyFK &gt;= 1, then keeps returning the cached
		/// Frequency.
		/// </summary>
		[ForeignKey("FeeFrequencyFK")]
		[InverseProperty("VehicleLicenseFeeFeeFrequencyFKs")]
		public virtual Frequency FrequencyFeeFrequencyFK { get { return this.FeeFrequencyFK >= 1 ? _FrequencyFeeFrequencyFK ??= DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.FeeFrequencyFK.ToString()).FirstOrDefault() : null; } } private Frequency _FrequencyFeeFrequencyFK;
		public int? PostingChartFK { get; set; }
		/// <summary>
		/// Loads only when PostingChartFK has a value, then keeps returning the cached
		/// PostingChart.
		/// </summary>
		[ForeignKey("PostingChartFK")]
		[InverseProperty("VehicleLicenseFeePostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK { get { return this.PostingChartFK.HasValue ? _PostingChartPostingChartFK ??= DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartFK.ToString()).FirstOrDefault() : null; } } private PostingChart _PostingChartPostingChartFK;
		public int? CreatedBy { get; set; }
		public int? UpdatedBy { get; set; }
        
		#endregion Integer

		#region Decimal
        /// <summary>
        /// A LicenseFee of exactly 0 is left out of ToStringUrlParameters.
        /// </summary>
        public decimal LicenseFee { get; set; }
		#endregion Decimal
        
		#region DateTime
		/// <summary>
		/// Start Date.
		/// </summary>
        public DateTime StartDate { get; set; }
		/// <summary>
		/// Expiry Date.
		/// </summary>
        public DateTime ExpiryDate { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
		#endregion DateTime

		#region Boolean
        /// <summary>
        /// IsDeleted is always written by ToStringUrlParameters, even when false.
        /// </summary>
        public bool IsDeleted { get; set; }
		#endregion Boolean

		#region Long
        public long SysRowVersion { get; set; }
		#endregion Long

		#region String
        public string SysRef { get; set; }
		/// <summary>
		/// Prepended to each bracketed procedure name in the TOOLS methods, so ALL starts with
		/// "sp[tbVehicleLicenseFeeAll]".
		/// </summary>
		private static string SysDataSP = "sp";
		public string _ModelName {get {return this.GetType().Name;}}
		/// <summary>
		/// Produces "[dbo].[tbVehicleLicenseFee]" from the Table attribute above.
		/// </summary>
		public string _TableName {get {return "[" + typeof(VehicleLicenseFee).GetCustomAttribute<TableAttribute>().Schema + "].[" + typeof(VehicleLicenseFee).GetCustomAttribute<TableAttribute>().Name + "]";}}
		public string _SelectSQL {get {return "SELECT * FROM " + _TableName;}}

		#endregion String
    
		/// <summary>
		/// Strips "?", turns "&amp;" into "/" and drops apostrophes, so
		/// "?&amp;EntryID=5&amp;LicenseFee=12.5" becomes "/EntryID=5/LicenseFee=12.5".
		/// </summary>
		public override string ToString() {
		    return this.ToStringUrlParameters().Replace($"?", $"").Replace($"&", $"/").Replace($"'", $"");
		}
	    /// <summary>
	    /// withParents defaults to true here, so every set foreign key is replaced by its parent's
	    /// own text. Its brackets become braces, which loads each parent through the navigation
	    /// properties.
	    /// </summary>
	    public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents)
		    .Replace($"?", $"")
		    .Replace($"&", $"/")
		    .Replace($"[", $"{{")
		    .Replace($"]", $"}}")
		    .Replace($";base64,", $";base64:");
	    }
	    
		/// <summary>
		/// Zero or null members are skipped, but StartDate, ExpiryDate, IsDeleted, SysRowVersion
		/// and SysRef are always emitted; an empty SysRef still yields "&amp;SysRef=". Dates and
		/// decimals are formatted with the current culture. With withParents false, EntryID 5 and
		/// VehicleClassFK 2 give "?&amp;EntryID=5&amp;VehicleClassFK=2&amp;StartDate=...".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return	$"?"
			+ (EntryID < 1 ? "" : $"&EntryID={this.EntryID}")
			+ (VehicleClassFK < 1 ? "" : withParents ? $"&VehicleClassVehicleClassFK=[{VehicleClassVehicleClassFK.ToStringUrlParameters(withParents)}/]" : $"&VehicleClassFK={this.VehicleClassFK}")
			+ (this.LicenseFee == 0 ? "" : $"&LicenseFee={this.LicenseFee}")
			+ (this.CurrencyFK == null ? "" : withParents ? $"&CurrencyCurrencyFK=[{CurrencyCurrencyFK.ToStringUrlParameters(withParents)}/]" : $"&CurrencyFK={this.CurrencyFK}")
			+ (FeeFrequencyFK < 1 ? "" : withParents ? $"&FrequencyFeeFrequencyFK=[{FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents)}/]" : $"&FeeFrequencyFK={this.FeeFrequencyFK}")
			+ $"&StartDate={this.StartDate}"
			+ $"&ExpiryDate={this.ExpiryDate}"
			+ (PostingChartFK == null ? "" : withParents ? $"&PostingChartPostingChartFK=[{PostingChartPostingChartFK.ToStringUrlParameters(withParents)}/]" : $"&PostingChartFK={this.PostingChartFK}")
			+ (CreatedBy == null ? "" : $"&CreatedBy={this.CreatedBy}")
			+ (CreatedOn == null ? "" : $"&CreatedOn={this.CreatedOn}")
			+ (UpdatedBy == null ? "" : $"&UpdatedBy={this.UpdatedBy}")
			+ (UpdatedOn == null ? "" : $"&UpdatedOn={this.UpdatedOn}")
			+ $"&IsDeleted={this.IsDeleted}"
			+ $"&SysRowVersion={this.SysRowVersion}"
			+ (String.IsNullOrEmpty(this.SysRef) ? $"&SysRef=" : $"&SysRef={this.SysRef}")
			+ $"";
		}
		/// <summary>
		/// Also removes "=", so "?&amp;EntryID=5" becomes "/EntryID5".
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace($"?", $"").Replace($"&", $"/").Replace($"=", $"");}
		#region TOOLS

        /// <summary>
        /// Appends the session user id and session id after the procedure name, each defaulting to
        /// empty. It then adds the search text through Utils.valNull and a quoted page number and
        /// page size. These use invariant culture, so 1000 is written without group separators.
        /// </summary>
        public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
        {
            return $"{ SysDataSP }[tbVehicleLicenseFeeAll]{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}" + $"{Utils.valNull(search)}," + $"'{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}'," + $"'{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same prefix as ALL, but it passes the current id instead of paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{ SysDataSP }[tbVehicleLicenseFeeRowFirst]{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}" + $"{Utils.valNull(search)}," + $"'{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same layout as RowFirst, aimed at the RowLast procedure.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"{ SysDataSP }[tbVehicleLicenseFeeRowLast]{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}" + $"{Utils.valNull(search)}," + $"'{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same layout as RowFirst, aimed at the RowPrevious procedure, with id as the reference
        /// row.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"{ SysDataSP }[tbVehicleLicenseFeeRowPrevious]{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}" + $"{Utils.valNull(search)}," + $"'{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same layout as RowFirst, aimed at the RowNext procedure, with id as the reference row.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"{ SysDataSP }[tbVehicleLicenseFeeRowNext]{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}" + $"{Utils.valNull(search)}," + $"'{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

		#endregion TOOLS
	}
