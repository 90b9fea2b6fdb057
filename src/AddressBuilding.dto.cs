/*
 * Maps one row of the tbAddressBuilding table and builds the SQL and text that the rest of the
 * program uses to read and show it. Parent rows (street, plot) are fetched lazily through the DTO
 * helpers and cached in private fields, so the first access runs a query and later ones reuse the
 * result. Child collections are fetched by concatenating this row's EntryID into a WHERE clause.
 * The static builders produce an Exec call against the stored procedure named by the shared
 * SysDataSP, so changing that name affects every instance and every builder at once.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	/// <summary>Building</summary>
	[Table("tbAddressBuilding", Schema = "dbo")]
	public partial class AddressBuilding
	{
		///  <value>The entry identifier.</value>
		[DebuggerNonUserCode]
		public int EntryID
		{
			// The serializer treats any EntryID below 1 as unset and writes it as "<null>".
			get;
			set;
		}
		///  <value>The address street entry identifier.</value>
		[DebuggerNonUserCode]
		public int AddressStreetFK
		{
			// A value below 1 means there is no street: the serializer leaves the field out and
			// the parent getter returns null without querying.
			get;
			set;
		}
		///  <value>The street number.</value>
		[DebuggerNonUserCode]
		public int StreetNumber
		{
			// Values below 1 are serialized as "<null>", so a street number of 0 cannot be told
			// apart from a missing one.
			get;
			set;
		}
		///  <value>The name of the location.</value>
		[DebuggerNonUserCode]
		public string LocationName
		{
			get;
			set;
		}
		///  <value>Name of the google street.</value>
		[DebuggerNonUserCode]
		public string GoogleStreetName
		{
			get;
			set;
		}
		///  <value>The lat.</value>
		[DebuggerNonUserCode]
		public decimal? Lat
		{
			get;
			set;
		}
		///  <value>The LNG.</value>
		[DebuggerNonUserCode]
		public decimal? Lng
		{
			get;
			set;
		}
		///  <value>The name or number.</value>
		[DebuggerNonUserCode]
		public string BuildingNameOrNumber
		{
			get;
			set;
		}
		///  <value>The building foot print square meter.</value>
		[DebuggerNonUserCode]
		public decimal? BuildingFootPrintSquareMeter
		{
			get;
			set;
		}
		///  <value>The floor count.</value>
		[DebuggerNonUserCode]
		public int? FloorCount
		{
			get;
			set;
		}
		///  <value>The plot entry identifier.</value>
		[DebuggerNonUserCode]
		public int? PlotFK
		{
			get;
			set;
		}
		///  <value>The created by.</value>
		[DebuggerNonUserCode]
		public int? CreatedBy
		{
			get;
			set;
		}
		///  <value>The created on.</value>
		[DebuggerNonUserCode]
		public DateTime? CreatedOn
		{
			get;
			set;
		}
		///  <value>The updated by.</value>
		[DebuggerNonUserCode]
		public int? UpdatedBy
		{
			get;
			set;
		}
		///  <value>The updated on.</value>
		[DebuggerNonUserCode]
		public DateTime? UpdatedOn
		{
			get;
			set;
		}
		///  <value><c>true</c> if this instance is deleted; otherwise, <c>false</c>.</value>
		[DebuggerNonUserCode]
		public bool IsDeleted
		{
			// Always serialized, as lowercase true or false.
			get;
			set;
		}
		///  <value>The system row version.</value>
		[DebuggerNonUserCode]
		public long SysRowVersion
		{
			get;
			set;
		}
		///  <value>The system reference.</value>
		[DebuggerNonUserCode]
		public string SysRef
		{
			get;
			set;
		}

        /// <summary>The cached address street.</summary>
        private AddressStreet _AddressStreetAddressStreetFK;
        /// <summary>The cached plot.</summary>
        private Plot _PlotPlotFK;
        /// <summary>The system data sp</summary>
        private static string _SysDataSP = "SysAddressBuilding";

        /// <summary>Gets the name of the model.</summary>
        /// <value>The name of the model.</value>
        public string _ModelName => "AddressBuilding";
        /// <summary>Gets the name of the table.</summary>
        /// <value>The name of the table.</value>
        public string _TableName => "dtoAddressBuilding";

        /// <summary>
        /// Unfiltered query over the view; callers must add their own WHERE clause if they need
        /// fewer rows.
        /// </summary>
        public string _SelectSQL => "select * from [ViewAddressBuilding]";

        /// <summary>Returns a <see cref="String" /> that represents this instance.</summary>
        /// <returns>A <see cref="String" /> that represents this instance.</returns>
        public override string ToString()
		{
			// Serializes without parents, percent-encodes the <address> and <br> markers, and
			// turns quoted "<null>" into a bare <null>; for example, a null Lat becomes "Lat":
			// <null>.
			return ToStringUrlParameters(withParents:false).Replace(@"<address>", @"%3Caddress%3E").Replace(@"<br>", @"%3Cbr%3E").Replace(@"""<null>""", @"<null>");
		}

		/// <summary>Converts to StringJson.</summary>
		/// <param name="withParents">if set to <c>true</c> [with parents].</param>
		/// <returns>System.String.</returns>
		/// <seealso href="http://www.json.org/index.html">http://www.json.org/index.html</seealso>
		public string ToStringJson(bool withParents = true)
		{
			// The order of the replacements matters: escaped quotes become %22 first, then quoted
			// "<null>" becomes the JSON literal null (so a null FloorCount gives "FloorCount":
			// null), and any quoted "}" becomes <null>. With parents, the nested street and plot
			// objects go through the same replacements because they are part of one string.
			return ToStringUrlParameters(withParents).Replace(@"<address>", @"%3Caddress%3E").Replace(@"<br>", @"%3Cbr%3E").Replace(@"\""", "%22").Replace(@"""<null>""", @"null").Replace(@"""}""", @"<null>");
		}

		/// <summary>Converts to string with UrlParametersDTO only format.</summary>
		/// <param name="withParents">if set to <c>true</c> [with parents].</param>
		/// <returns>System.String.</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Every field segment ends with a comma and a space, including the last one before the
			// closing brace. Null and empty strings are both written as "". Numbers and dates use
			// default string conversion, so the current culture applies. Foreign keys that are
			// unset are left out rather than written as null. With withParents, each parent is
			// loaded and serialized recursively in place of its key; for example, EntryID 7,
			// AddressStreetFK 0 and withParents false gives {"EntryID": 7, "StreetNumber": ...
			return @"{" +
				(EntryID < 1 ? @"""EntryID"": ""<null>"", " : @"""EntryID"": " + EntryID + ", ") +
				(AddressStreetFK < 1 ? "" : (withParents ? @"""AddressStreetAddressStreetFK"": " + AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) + @", " : @"""AddressStreetFK"": " + AddressStreetFK + ", ")) +
				(StreetNumber < 1 ? @"""StreetNumber"": ""<null>"", " : @"""StreetNumber"": " + StreetNumber + ", ") +
				(String.IsNullOrEmpty(LocationName) ? @"""LocationName"": """", " : @"""LocationName"": """ + LocationName + @""", ") +
				(String.IsNullOrEmpty(GoogleStreetName) ? @"""GoogleStreetName"": """", " : @"""GoogleStreetName"": """ + GoogleStreetName + @""", ") +
				(!Lat.HasValue ? @"""Lat"": ""<null>"", " : @"""Lat"": " + Lat + ", ") +
				(!Lng.HasValue ? @"""Lng"": ""<null>"", " : @"""Lng"": " + Lng + ", ") +
				(String.IsNullOrEmpty(BuildingNameOrNumber) ? @"""BuildingNameOrNumber"": """", " : @"""BuildingNameOrNumber"": """ + BuildingNameOrNumber + @""", ") +
				(!BuildingFootPrintSquareMeter.HasValue ? @"""BuildingFootPrintSquareMeter"": ""<null>"", " : @"""BuildingFootPrintSquareMeter"": " + BuildingFootPrintSquareMeter + ", ") +
				(!FloorCount.HasValue ? @"""FloorCount"": ""<null>"", " : @"""FloorCount"": " + FloorCount + ", ") +
				(!PlotFK.HasValue ? "" : (withParents ? @"""PlotPlotFK"": " + PlotPlotFK.ToStringUrlParameters(withParents) + @", " : @"""PlotFK"": " + PlotFK + ", ")) +
				(!CreatedBy.HasValue ? @"""CreatedBy"": ""<null>"", " : @"""CreatedBy"": " + CreatedBy + ", ") +
				(!CreatedOn.HasValue ? @"""CreatedOn"": ""<null>"", " : @"""CreatedOn"": " + CreatedOn + ", ") +
				(!UpdatedBy.HasValue ? @"""UpdatedBy"": ""<null>"", " : @"""UpdatedBy"": " + UpdatedBy + ", ") +
				(!UpdatedOn.HasValue ? @"""UpdatedOn"": ""<null>"", " : @"""UpdatedOn"": " + UpdatedOn + ", ") +
				@"""IsDeleted"": " + IsDeleted.ToString().ToLower() + ", " +
				@"""SysRowVersion"": " + SysRowVersion + ", " +
				(String.IsNullOrEmpty(SysRef) ? @"""SysRef"": """", " : @"""SysRef"": """ + SysRef + @""", ") +
			 @"}";
		}

		/// <summary>Gets a string containing all available values, used to create URL links, and filters.</summary>
		/// <returns>Returns a string</returns>
		public string ToStringUrl()
		{
			// Removes every brace and every comma, including commas inside string values; for
			// example, "EntryID": 7, "StreetNumber": 12, becomes "EntryID": 7 "StreetNumber": 12.
			return ToStringUrlParameters().Replace(@"{", "").Replace(@"}", "").Replace(@",", "");
		}

        /// <summary>
        /// Addresses the book customers.
        /// </summary>
        /// <param name="sqlFilter">The SQL filter.</param>
        /// <returns></returns>
        public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressBuildingFKs(string sqlFilter = "")
        {
            // The query runs synchronously, and the async method only wraps the result in a
            // completed task. A non-empty filter is appended in parentheses: with EntryID 7 and
            // filter IsActive = 1 the query reads ... WHERE AddressBuildingFK = 7 And (IsActive =
            // 1). A null filter throws on Length.
            return DTO.AddressBookCustomer_X("SELECT * FROM tbAddressBookCustomer WHERE AddressBuildingFK = " + EntryID + (sqlFilter.Length > 0 ? " And (" + sqlFilter + ")" : ""));
        }

        /// <summary>
        /// Addresses the book employees.
        /// </summary>
        /// <param name="sqlFilter">The SQL filter.</param>
        /// <returns></returns>
        public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressBuildingFKs(string sqlFilter = "")
        {
            // Same pattern as the customer lookup, against tbAddressBookEmployee.
            return DTO.AddressBookEmployee_X("SELECT * FROM tbAddressBookEmployee WHERE AddressBuildingFK = " + EntryID + (sqlFilter.Length > 0 ? " And (" + sqlFilter + ")" : ""));
        }

        /// <summary>
        /// Addresses the book users.
        /// </summary>
        /// <param name="sqlFilter">The SQL filter.</param>
        /// <returns></returns>
        public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressBuildingFKs(string sqlFilter = "")
        {
            // Same pattern as the customer lookup, against tbAddressBookUser.
            return DTO.AddressBookUser_X("SELECT * FROM tbAddressBookUser WHERE AddressBuildingFK = " + EntryID + (sqlFilter.Length > 0 ? " And (" + sqlFilter + ")" : ""));
        }

        /// <summary>
        /// Addresses the building leases.
        /// </summary>
        /// <param name="sqlFilter">The SQL filter.</param>
        /// <returns></returns>
        public virtual async Task<ICollection<AddressBuildingLease>> AddressBuildingLeaseAddressBuildingFKs(string sqlFilter = "")
        {
            // Same pattern as the customer lookup, against tbAddressBuildingLease.
            return DTO.AddressBuildingLease_X("SELECT * FROM tbAddressBuildingLease WHERE AddressBuildingFK = " + EntryID + (sqlFilter.Length > 0 ? " And (" + sqlFilter + ")" : ""));
        }

        /// <summary>
        /// Addresses the locations.
        /// </summary>
        /// <param name="sqlFilter">The SQL filter.</param>
        /// <returns></returns>
        public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressBuildingFKs(string sqlFilter = "")
        {
            // Same pattern as the customer lookup, against tbAddressLocation.
            return DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE AddressBuildingFK = " + EntryID + (sqlFilter.Length > 0 ? " And (" + sqlFilter + ")" : ""));
        }

        /// <summary>Foreign entity: AddressStreet>AddressBuildings.</summary>
        /// <value>The address street address street fk.</value>
        [ForeignKey("AddressStreetFK"), InverseProperty("AddressBuildingAddressStreetFKs")]
        public virtual AddressStreet AddressStreetAddressStreetFK
        {
            get
            {
                // The first non-null result is cached. If no row matches, FirstOrDefault yields
                // null, which is not cached, so every later access queries again. Changing
                // AddressStreetFK after the first successful load does not refresh the cached
                // street.
                return AddressStreetFK < 1 ? null : (_AddressStreetAddressStreetFK ?? (_AddressStreetAddressStreetFK = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID = " + AddressStreetFK).FirstOrDefault()));
            }
        }

        /// <summary>Foreign entity: Plot>AddressBuildings.</summary>
        /// <value>The plot plot fk.</value>
        [ForeignKey("PlotFK"), InverseProperty("AddressBuildingPlotFKs")]
        public virtual Plot PlotPlotFK
        {
            get
            {
                // Unlike the street getter, only a null key is skipped, so a PlotFK of 0 still
                // runs a query. The cache rules are the same: a found plot is kept even if PlotFK
                // later changes.
                return PlotFK==null ? null : (_PlotPlotFK ?? (_PlotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID = " + PlotFK).FirstOrDefault()));
            }
        }

        #region Data services


		/// <summary>Reads All available records. ALL with search and paging parameters</summary>
		/// <param name="search">The search.</param>
		/// <param name="pageNo">The page no.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <returns>SQL Query.</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The arguments are the session user entry id (defaulting to "1"), the quoted session
			// id, the search value passed through valNull, and then the page number and page size.
			// The numbers use the invariant culture, so pageNo 2 and pageSize 25 always render as
			// 2, 25.
			return $"Exec {SysDataSP} " +
						$"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
						$"{MyCode.Utils.valNull(search)}, " +
						$"{pageNo.ToString(CultureInfo.InvariantCulture)}, " +
						$"{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>Reads A single record that matches the specified criteria.</summary>
		/// <param name="id">The RecordId</param>
		/// <param name="search">The search.</param>
		/// <returns>System.String.</returns>
		public static string RowFirst(int id, string search = "")
		{
			// Puts null in the page-number slot and the record id in the fifth position; for
			// example, id 42 gives ..., null,42.
			return $"Exec {SysDataSP} " +
						$"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
						$"{MyCode.Utils.valNull(search)}, " +
						$"null,{id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>Reads A single record that matches the specified criteria.</summary>
		/// <param name="id">The RecordId</param>
		/// <param name="search">The search.</param>
		/// <returns>System.String.</returns>
		public static string RowLast(int id, string search = "")
		{
			// Builds the same argument list as RowFirst: null for the page slot, then the id.
			return $"Exec {SysDataSP} " +
						$"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
						$"{MyCode.Utils.valNull(search)}, " +
						$"null,{id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>Reads A single record that matches the specified criteria.</summary>
		/// <param name="id">The RecordId</param>
		/// <param name="search">The search.</param>
		/// <returns>System.String.</returns>
		public static string RowPrevious(int id, string search = "")
		{
			// Builds the same argument list as RowFirst: null for the page slot, then the id.
			return $"Exec {SysDataSP} " +
						$"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
						$"{MyCode.Utils.valNull(search)}, " +
						$"null,{id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>Reads A single record that matches the specified criteria.</summary>
		/// <param name="id">The RecordId</param>
		/// <param name="search">The search.</param>
		/// <returns>System.String.</returns>
		public static string RowNext(int id, string search = "")
		{
			// Builds the same argument list as RowFirst: null for the page slot, then the id.
			return $"Exec {SysDataSP} " +
						$"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
						$"{MyCode.Utils.valNull(search)}, " +
						$"null,{id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion
        /// <summary>
        /// This property and the ones after it are not written by ToStringUrlParameters, so they
        /// are absent from every string form of the row.
        /// </summary>
        public int? AddressBuildingTypeFK { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Static, so a value set here changes the procedure name in every Exec string this type
        /// builds, for all instances, for the life of the process.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public int? UseType1FK { get; set; }
        public int? UseType2FK { get; set; }
    }    
}
