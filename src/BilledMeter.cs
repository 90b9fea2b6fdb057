/*
 * Maps one row of dbo.tbBilledMeter to an entity and turns it into query-string or JSON-escaped
 * text. Foreign-key navigation properties load the referenced AddressLocation,
 * BilledPropertyClass, BillGroup and BillMeter rows through DTO lookups and cache them. Two
 * methods fetch child BilledMeterCustomer and BillHeader rows by this EntryID. Static methods
 * build EXEC text for the procedure named in SysDataSP, passing session user and session IDs, a
 * search value and paging or row-navigation arguments. Serialization builds on
 * ToStringUrlParameters; its withParents flag makes parent entities nest inline, which reads the
 * navigation properties and so can run their lookups.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Key columns below 1 (or, for BilledPropertyClassFK, null) count as no reference, both in the
    /// serializers and in the navigation getters.
    /// </summary>
    [Table("tbBilledMeter", Schema = "dbo")]
    public class BilledMeter
    {
        #region Properties

        /// <summary>
        ///     SqlDb type is int
        /// </summary>
        public int EntryID { get; set; } // int

        /// <summary>
        ///     SqlDb type is int, default value is 0
        /// </summary>
        public int AddressLocationFK { get; set; } // int

        /// <summary>
        ///     SqlDb type is int, nullable, default value is 0
        /// </summary>
        public int? BilledPropertyClassFK { get; set; } // int

        /// <summary>
        ///     SqlDb type is int, default value is 0
        /// </summary>
        public int BillGroupFK { get; set; } // int

        /// <summary>
        ///     SqlDb type is int, default value is 0
        /// </summary>
        public int BillMeterFK { get; set; } // int

        /// <summary>
        ///     SqlDb type is datetime
        /// </summary>
        public DateTime DateStarted { get; set; } // datetime

        /// <summary>
        ///     SqlDb type is datetime, nullable
        /// </summary>
        public DateTime? DateStopped { get; set; } // datetime

        /// <summary>
        ///     SqlDb type is nvarchar(250), nullable, max length is 250
        /// </summary>
        [StringLength(250)]
        public string Notes { get; set; } // nvarchar(250)

        /// <summary>
        ///     SqlDb type is int, nullable
        /// </summary>
        public int? CreatedBy { get; set; } // int

        /// <summary>
        ///     SqlDb type is datetime, nullable
        /// </summary>
        public DateTime? CreatedOn { get; set; } // datetime

        /// <summary>
        ///     SqlDb type is int, nullable
        /// </summary>
        public int? UpdatedBy { get; set; } // int

        /// <summary>
        ///     SqlDb type is datetime, nullable
        /// </summary>
        public DateTime? UpdatedOn { get; set; } // datetime

        /// <summary>
        ///     SqlDb type is bit, nullable
        /// </summary>
        public bool IsDeleted { get; set; } // bit

        /// <summary>
        ///     SqlDb type is bigint
        /// </summary>
        public long SysRowVersion { get; set; } // bigint

        /// <summary>
        ///     SqlDb type is nvarchar(250), nullable, max length is 250
        /// </summary>
        [StringLength(250)]
        public string SysRef { get; set; } // nvarchar(250)

        /// <summary>
        /// Uses the runtime type, so a subclass reports its own name rather than "BilledMeter".
        /// </summary>
        public  string _ModelName { get { return GetType().Name;}}

            /// <summary>
            /// Appends "s" to the model name, giving "BilledMeters" for this class, not the
            /// "tbBilledMeter" named in the Table attribute.
            /// </summary>
            public  string _TableName { get { return _ModelName + "s";}}

        /// <summary>
        /// Unfiltered select against _TableName, e.g. "SELECT * FROM BilledMeters".
        /// </summary>
        public  string _SelectSQL { get { return "SELECT * FROM " + _TableName;}}

        #endregion

        #region Constructors

        #endregion

        #region toString

        /// <summary>
        ///     string representation of this class
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", @"\u0026").Replace("\"", @"\u0022").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", @"\u0026").Replace("\"", @"\u0022").Replace("'", @"\u0027").Replace("<", @"\u003C").Replace(">", @"\u003E");
        }

        /// <summary>
        /// Emits "&amp;Name=value" pairs after a leading '?'. With EntryID 5, AddressLocationFK 3,
        /// withParents false and other keys 0 or null, it starts
        /// "?&amp;EntryID=5&amp;AddressLocationFK=3&amp;DateStarted=". With withParents, the
        /// parent's own string, including its '?' and '&amp;' pairs, follows
        /// "&amp;AddressLocation=" unescaped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // DateStopped and SysRef always emit their key even when empty, while other optional
            // fields are left out; dates use current-culture ToString and no value is URL-encoded.
            return "?" +
                    (EntryID< 1 ? "": "&EntryID=" + EntryID.ToString()) +
                    (AddressLocationFK < 1 ? "": withParents ? "&AddressLocation=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "" : "&AddressLocationFK=" + AddressLocationFK.ToString()) +
                    (BilledPropertyClassFK == null ? "": withParents ? "&BilledPropertyClass=" + BilledPropertyClassBilledPropertyClassFK.ToStringUrlParameters(withParents) + "" : "&BilledPropertyClassFK=" + BilledPropertyClassFK.ToString()) +
                    (BillGroupFK < 1 ? "": withParents ? "&BillGroup=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "" : "&BillGroupFK=" + BillGroupFK.ToString()) +
                    (BillMeterFK < 1 ? "": withParents ? "&BillMeter=" + BillMeterBillMeterFK.ToStringUrlParameters(withParents) + "" : "&BillMeterFK=" + BillMeterFK.ToString()) +
                    "&DateStarted=" + DateStarted.ToString() +
                    (DateStopped == null ? "&DateStopped=" : "&DateStopped=" + DateStopped.ToString()) +
                    (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes) +
                    (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString()) +
                    (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString()) +
                    (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString()) +
                    (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString()) +
                    "&IsDeleted=" + IsDeleted.ToString() +					
                    "&SysRowVersion=" + SysRowVersion.ToString() +
                    (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef) +
                    "";
        }

        public string ToStringUrl()
        {
            // Removing every '?' and '&' runs the pairs together, e.g.
            // "EntryID=5AddressLocationFK=3DateStarted=...".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion

        #region Extra

        /// <summary>
        /// Cache for the parent row, filled on the first successful read and reused after that.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;

        /// <summary>
        /// InverseProperty names the collection on AddressLocation that points back here;
        /// ForeignKey binds this property to AddressLocationFK.
        /// </summary>
        [InverseProperty("BilledMeterAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                // A key below 1 returns null without querying.
                if (AddressLocationFK < 1) return null;
                // The first read queries by EntryID and caches the row. If no row matches,
                // FirstOrDefault yields null, which is not cached, so later reads query again.
                // Changing AddressLocationFK after a successful read keeps returning the old
                // cached row.
                return _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault());
            }
        }

        private BilledPropertyClass _BilledPropertyClassBilledPropertyClassFK;

        [InverseProperty("BilledMeterBilledPropertyClassFKs")]
        [ForeignKey("BilledPropertyClassFK")]
        public virtual BilledPropertyClass BilledPropertyClassBilledPropertyClassFK => !BilledPropertyClassFK.HasValue ? null : _BilledPropertyClassBilledPropertyClassFK ??
                                                                                                                                  (_BilledPropertyClassBilledPropertyClassFK = DTO.BilledPropertyClass_X(" x.EntryID = " +
                                                                                                                                                                                                         BilledPropertyClassFK.ToString()).FirstOrDefault());

        private BillGroup _BillGroupBillGroupFK;

        [InverseProperty("BilledMeterBillGroupFKs")]
        [ForeignKey("BillGroupFK")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get
            {
                // Same guard as the other parent keys: values below 1 mean no BillGroup.
                if (BillGroupFK < 1) return null;
                // Queries tbBillGroup once and caches a found row; a null result is retried on the
                // next read.
                return _BillGroupBillGroupFK ?? (_BillGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + BillGroupFK.ToString()).FirstOrDefault());
            }
        }

        private BillMeter _BillMeterBillMeterFK;

        [InverseProperty("BilledMeterBillMeterFKs")]
        [ForeignKey("BillMeterFK")]
        public virtual BillMeter BillMeterBillMeterFK
        {
            get
            {
                // BillMeterFK below 1 returns null with no query.
                if (BillMeterFK < 1) return null;
                // Cached after the first found row, so later changes to BillMeterFK are not
                // reflected.
                return _BillMeterBillMeterFK ?? (_BillMeterBillMeterFK = DTO.BillMeter_X("SELECT * FROM tbBillMeter WHERE EntryID = " + BillMeterFK.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// Returns BilledMeterCustomer rows whose BilledMeterFK equals this EntryID. The method has
        /// no await, so the lookup finishes before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<BilledMeterCustomer>> BilledMeterCustomerBilledMeterFKs(
                        string sqlFilter = "")
        {
            // The filter goes through IsFilterCondition even when empty; a rejected filter throws
            // before any query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // With EntryID 7 and filter "x.Amount > 0", the condition is " x.BilledMeterFK = 7 AND
            // x.Amount > 0"; an empty filter leaves just the key test.
            return DTO.BilledMeterCustomer_X(" x.BilledMeterFK = " +
                                                  EntryID.ToString() +(string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }


        /// <summary>
        /// Same pattern as BilledMeterCustomerBilledMeterFKs, for BillHeader rows that reference
        /// this meter.
        /// </summary>
        public virtual async Task<ICollection<BillHeader>> BillHeaderBilledMeterFKs(
                        string sqlFilter = "")
        {
            // A filter rejected by IsFilterCondition raises "Invalid filter" before the lookup.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.BillHeader_X(" x.BilledMeterFK = " +
                                                  EntryID.ToString() +(string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }

        #endregion

        #region SP

/// <summary>
/// Static, so one value is shared by every instance; the public setter lets other code retarget the
/// procedure, but only this class can read it.
/// </summary>
public static string SysDataSP { private get; set; } = "dbo.spBilledMeter";


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @" EXEC " + SysDataSP + @"
	                        @_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
	                        @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                            " + Utils.valNull(search) + @",
	                        @_PageNo   = " + pageNo.ToString(CultureInfo.InvariantCulture) + @",
	                        @_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @"
	                        @_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
	                        @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                            " + Utils.valNull(search) + @",
	                        @_ID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @"
	                        @_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
	                        @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                            " + Utils.valNull(search) + @",
	                        @_LastEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @"
	                        @_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
	                        @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                            " + Utils.valNull(search) + @",
	                        @_PreviousID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @"
	                        @_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
	                        @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                            " + Utils.valNull(search) + @",
	                        @_NextID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }//end class
}
