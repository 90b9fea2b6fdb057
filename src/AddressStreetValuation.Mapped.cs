/*
 * Maps rows of the street valuation table onto an object and turns that object into text.
 * ToStringUrlParameters builds a query-string form, and ToString, ToStringJson and ToStringUrl
 * reshape it by string replacement alone. The parent street and the bill headers that point at
 * this row are fetched through DTO calls; the parent is loaded on first read and kept in a private
 * field. The static helpers only build EXEC statements for paging and for first, last, previous
 * and next row navigation, and run nothing. Each one reads the user and session IDs from the
 * session through Utils at the moment it is called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Web.Routing;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models {
    [Table("tbAddressStreetValuation", Schema = "dbo")]
    public partial class AddressStreetValuation
    {
        /// <summary>
        /// Backing fields are hidden from debugger variable windows, so inspecting an instance
        /// shows only the properties that wrap them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AddressStreetFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _ValuationYear;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AverageLandRentPerSquareMeter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AverageLandSalesPricePerSquareMeter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AveragePropertyRentPerSquareMeter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AveragePropertySalesPricePerSquareMeter;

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
        /// Cache for the parent street, filled by the AddressStreetAddressStreetFK getter; it stays
        /// null while the lookup finds no row.
        /// </summary>
        private AddressStreet _AddressStreetAddressStreetFK;
	
		/// <summary>
		/// A static initializer runs once per type load, so this keeps the setting value read at
		/// that moment.
		/// </summary>
		private static string _SysDataSP = Properties.Settings.Default.ERPConnect2023_XqPCopy;

        

        public string _ModelName
        {
            get { return "AddressStreetValuation"; }
        }

        public string _TableName
        {
            get { return "tbAddressStreetValuation"; }
        }

        public string _SelectSQL
        {
            // Selects every column of every row, with no IsDeleted filter.
            get { return "SELECT * FROM [dbo].[tbAddressStreetValuation]"; }
        }

        


        public override string ToString() 
        {
            // Example: EntryID 5, SysRowVersion 7, IsDeleted false, all other values empty. This
            // gives "id=5IsDeleted=FalseSysRowVersion=7SysRef=", because every "&" is removed
            // after the id rename.
            return ToStringUrlParameters(false).Replace("&EntryID","&id").Replace("os/AddressStreetValuation?","").Replace("&","");
		}
		
		public string ToStringJson(bool withParents = true)
        {
            // With withParents true and AddressStreetFK at 1 or more, the parent's text is nested
            // in, and reading it may trigger the parent lookup. For the same example as ToString
            // the result is ",\"id\"5,,IsDeletedFalse,SysRowVersion7,,SysRef", since "=" is
            // dropped and every "&" becomes a comma.
            return ToStringUrlParameters(withParents).Replace("&EntryID","&id").Replace("os/AddressStreetValuation?","").Replace("=","").Replace("&",",").Replace(",id",",\"id\"");
		}

		/// <summary>
		/// Each present value is wrapped as "&amp;Name=value&amp;", so neighbouring values meet as
		/// "&amp;&amp;"; the callers' replacements depend on this layout. Ints below 1 and null
		/// values are left out. IsDeleted, SysRowVersion and the SysRef key are always written.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
        {
            return "os/AddressStreetValuation?" +
                        "" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") +
                        "" + (AddressStreetFK < 1 ? "" : (withParents ? "&AddressStreetAddressStreetFK=" + AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) + "&" : "&AddressStreetFK=" + AddressStreetFK.ToString() + "&")) +
                        "" + (ValuationYear < 1 ? "" : "&ValuationYear=" + ValuationYear.ToString() + "&") +
                        "" + (AverageLandRentPerSquareMeter == null ? "" : "&AverageLandRentPerSquareMeter=" + AverageLandRentPerSquareMeter.ToString() + "&") +
                        "" + (AverageLandSalesPricePerSquareMeter == null ? "" : "&AverageLandSalesPricePerSquareMeter=" + AverageLandSalesPricePerSquareMeter.ToString() + "&") +
                        "" + (AveragePropertyRentPerSquareMeter == null ? "" : "&AveragePropertyRentPerSquareMeter=" + AveragePropertyRentPerSquareMeter.ToString() + "&") +
                        "" + (AveragePropertySalesPricePerSquareMeter == null ? "" : "&AveragePropertySalesPricePerSquareMeter=" + AveragePropertySalesPricePerSquareMeter.ToString() + "&") +
                        "" + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
                        "" + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
                        "" + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
                        "" + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + 
                        "&IsDeleted=" + IsDeleted.ToString() +
                        "&SysRowVersion=" + SysRowVersion.ToString() + 
                        "&" + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&") + 
                        "" +
                        "";
		}
        
        public string ToStringUrl()
        {
            // Unlike ToString, the EntryID key is not renamed, so the example from ToString reads
            // "EntryID=5IsDeleted=False...".
            return ToStringUrlParameters(false).Replace("os/AddressStreetValuation?","").Replace("&","");
		}
		
		private Task<ICollection<BillHeader>> GetListBillHeaderAddressStreetValuationFKs(string sqlFilter = "")
		{
			// The synchronous DTO call runs on the thread pool so that callers can await it.
			// Example: for EntryID 5, filter "" gives "AddressStreetValuationFK[5]", and filter
			// "X[1]" gives "X[1], AddressStreetValuationFK[5]".
			return Task.Run<ICollection<BillHeader>>(() => DTO.BillHeader_X(sqlFilter + (string.IsNullOrEmpty(sqlFilter) ? "" : ", ") + "AddressStreetValuationFK[" + EntryID.ToString() + "]"));
		}

		public virtual async Task<ICollection<BillHeader>> BillHeaderAddressStreetValuationFKs(string sqlFilter = "")
		{
			return await GetListBillHeaderAddressStreetValuationFKs(sqlFilter);
	    }
		

        [InverseProperty("AddressStreetValuationAddressStreetFKs")]
        [ForeignKey("AddressStreetFK")]
        public virtual AddressStreet AddressStreetAddressStreetFK
        {
            // No query is made when AddressStreetFK is below 1. Otherwise the first match is
            // cached, but an empty result leaves the cache null, so the next read queries again.
            get { return AddressStreetFK < 1 ? null : _AddressStreetAddressStreetFK == null ? _AddressStreetAddressStreetFK = DTO.AddressStreet_X("_EntryID[" + AddressStreetFK.ToString()).FirstOrDefault() : _AddressStreetAddressStreetFK; }
        }
        

		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
        {
			// Only builds the statement text. The leading blank lines keep it apart when appended
			// to other SQL. Invariant culture keeps page numbers as plain digits, for example
			// "@PageNo = 2" and "@PageSize = 25".
			return "\n\n" +
                    "   EXEC "+SysDataSP+"._SPCore_CollectionGetAll \n" +
					"        @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",\n" +
					"        @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",\n" + 
                    "        @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\n" +
                    "        @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\n" +
                    "        @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// The navigation builders share one shape and differ only in the procedure name. Here id
        /// is the row to navigate from, and search narrows the set in the same way as in ALL.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
			return "\n\n" +
				    "   EXEC "+SysDataSP+"._SPCore_CollectionRowFirst \n" +
					"        @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",\n" +
					"        @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",\n" +
					"        @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\n" +
					"        @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same parameters as RowFirst, handed to the last-row procedure.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
			return "\n\n" +
				    "   EXEC "+SysDataSP+"._SPCore_CollectionRowLast \n" +
					"        @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",\n" +
					"        @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",\n" +
					"        @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\n" +
					"        @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same parameters as RowFirst; id marks the current row whose predecessor is wanted.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
			return "\n\n" +
				    "   EXEC "+SysDataSP+"._SPCore_CollectionRowPrevious \n" +
					"        @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",\n" +
					"        @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",\n" +
					"        @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\n" +
					"        @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

       /// <summary>
       /// Same parameters as RowFirst; id marks the current row whose successor is wanted.
       /// </summary>
       public static string RowNext(int id, string search = "")
        {
			return "\n\n" +
				    "   EXEC "+SysDataSP+"._SPCore_CollectionRowNext \n" +
					"        @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",\n" +
					"        @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",\n" +
					"        @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",\n" +
					"        @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
