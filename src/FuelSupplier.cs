/*
 * Maps one fuel supplier row and generates SQL text around it. The corporate parent is loaded on
 * first read and cached in a private field, while the outlet and prepayment lists are queried by
 * this row's EntryID on every call. ToStringUrlParameters is the one formatter that ToString,
 * ToStringJson and ToStringUrl reshape by string replacement. The static helpers emit EXEC
 * statements for paging and row navigation through the procedure named by the shared SysDataSP.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbFuelSupplier", Schema = "dbo")]
    public class FuelSupplier
    {
        /// <summary>
        /// This field is static, so assigning SysDataSP changes the procedure used by every
        /// FuelSupplier helper in the process.
        /// </summary>
        static string _SysDataSP = "sppFuelSupplier";
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #region Fields
        public string _ModelName { get { return "FuelSupplier"; } }

        [Key()]
        public int EntryID { get; set; }
        public string _TableName { get { return "tbFuelSupplier"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbFuelSupplier "; } }
        public int CorporateFK { get; set; }
        public DateTime DateRegistered { get; set; }
        public decimal? CreditLimit { get; set; }
        public bool IsInactive { get; set; }

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Backing cache for CorporateCorporateFK. It is never reset, so changing CorporateFK after
        /// the first successful read still returns the earlier row.
        /// </summary>
        Corporate _CorporateFK_Corporate_Corporate;

        #endregion

        #region ToStrings, Equals & GetHashCode

        public override string ToString()
        {
            // Example: EntryID 7 yields "?FuelSupplier.EntryID=7&…", which the replacements turn
            // into "?7…" with every ampersand dropped. EntryID 0 yields "?-1…".
            return ToStringUrlParameters().Replace("FuelSupplier.EntryID=", "entryID=").Replace("?entryID=", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Ampersands become commas, equals signs become colons and double quotes are doubled.
            // withParents defaults to true here, so the corporate row is nested in parentheses.
            return ToStringUrlParameters(withParents).Replace("FuelSupplier.EntryID=", "entryID=").Replace("?entryID=", "?").Replace("&", ",").Replace("=", ":").Replace("\"", "\"\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name=value&, and a null optional field writes a placeholder
            // instead. An EntryID below 1 becomes entryID=-1, and a CorporateFK below 1 is left
            // out. With withParents the parent's parameters are nested, which triggers the lazy
            // corporate load.
            return
            $"?{(EntryID < 1 ? $"entryID=-1&" : $"FuelSupplier.EntryID={EntryID.ToString()}&")}" +
            $"{(CorporateFK < 1 ? "" : withParents ? $"CorporateCorporateFK=({CorporateCorporateFK.ToStringUrlParameters(withParents)})" : $"FuelSupplier.FK={CorporateFK.ToString()}&")}" +
            $"DateRegistered = {DateRegistered.ToString() }&" +
            $"{(CreditLimit == null ? "CreditLimit=`variable`" : $"CreditLimit={CreditLimit.ToString()}&")}" +
            $"IsInactive = {IsInactive.ToString() }&" +
            $"{(CreatedBy == null ? "FuelSupplier.CreatedBy=`variable`" : $"FuelSupplier.CreatedBy = {CreatedBy.ToString()}&") }" +
            $"{(CreatedOn == null ? "FuelSupplier.CreatedOn=`variable`" : $"FuelSupplier.CreatedOn = {CreatedOn.ToString()}&") }" +
            $"{(UpdatedBy == null ? "FuelSupplier.UpdatedBy=`variable`": $@"FuelSupplier.UpdatedBy = {UpdatedBy.ToString()}&") }" +
            $"{(UpdatedOn == null ? "FuelSupplier.UpdatedOn=`variable`": $"FuelSupplier.UpdatedOn = {UpdatedOn.ToString()}&") }" +
            $"FuelSupplier.IsDeleted = {IsDeleted.ToString() }&" +
            $"SysRowVersion = {SysRowVersion.ToString() }&" +
            $"{(string.IsNullOrEmpty(SysRef) ? "SysRef = `variable`" : $"SysRef = {SysRef }&")}" + ""
             + "";
        }

        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("FuelSupplier.EntryID=", "").Replace("&", ""); }


        #endregion

        #region Lookups Getters  and Setters



        [ForeignKey("CorporateFK")]
        [InverseProperty("FuelSupplierCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                // A key below 1 means there is no parent, and no query runs. Otherwise the row is
                // fetched once by EntryID; if none is found the cache stays null and the next read
                // queries again.
                if (CorporateFK < 1) { return null; }
                else
                    return _CorporateFK_Corporate_Corporate ?? (_CorporateFK_Corporate_Corporate = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK.ToString()).FirstOrDefault());
            }
        }


        #endregion

        #region One to many

        public virtual async Task<ICollection<FuelSupplierOutlet>> FuelSupplierOutletFuelSupplierFKs(string sqlFilter = "")
        {
            // sqlFilter is appended right after the EntryID condition, so it has to begin with its
            // own connective such as " AND ". The query runs on a thread-pool task and nothing is
            // cached.
            return await Task.Run(() => DTO.FuelSupplierOutlet_X($"SELECT * FROM tbFuelSupplierOutlet WHERE FuelSupplierFK = {EntryID}{sqlFilter}"));
        }

        public virtual async Task<ICollection<FuelVoucherPrepayment>> FuelVoucherPrepaymentFuelSupplierFKs(string sqlFilter = "")
        {
            // Prepayments follow the same pattern: a fresh query on each call, filtered by
            // FuelSupplierFK.
            return await Task.Run(() => DTO.FuelVoucherPrepayment_X($"SELECT * FROM tbFuelVoucherPrepayment WHERE FuelSupplierFK = {EntryID}{sqlFilter}"));
        }

        #endregion


        #region Helper Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Numbers are formatted with the invariant culture so the SQL text does not vary with
            // the server locale. The defaults ask for page 1 of 25 rows.
            return $"EXEC {FuelSupplier.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @pageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // The four navigation helpers differ only in which row-ID parameter carries id. Search
            // text and session values are sent the same way in each.
            return $"EXEC {FuelSupplier.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @FirstRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {FuelSupplier.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @LastRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {FuelSupplier.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @PreviousRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {FuelSupplier.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @NextRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endregion

    }

}
