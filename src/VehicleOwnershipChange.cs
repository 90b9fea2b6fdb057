/*
 * Maps one row of tbVehicleOwnershipChange to an object and turns it into text and SQL commands.
 * The column properties hold the row values. The reference properties load the related vehicle,
 * customers, condition, bill and currency through DTO readers on first read, and keep them in
 * private fields. ToStringUrlParameters builds a query-string text of every column, which
 * ToString, ToStringJson and ToStringUrl then rewrite. The static methods build EXEC commands that
 * always pass SysDataSP and the session's user and session IDs first, so SysDataSP has to be set
 * before they are called.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOwnershipChange", Schema = "dbo")]
    public partial class VehicleOwnershipChange
    {
        /// <summary>
        /// These fields are written only by the matching getters below. Once one holds an object,
        /// it keeps it even if the key column changes later. If a lookup found no row, the field
        /// stays null and the next read queries again.
        /// </summary>
        private Vehicle _VehicleVehicleFK;
        private Customer _CustomerTransferFrom;
        private Customer _CustomerTransferTo;
        private VehicleCondition _VehicleConditionVehicleConditionFK;
        private BillDetails _BillDetailsBillDetailsFK;
        private Currency _CurrencyCurrencyFK;

        /// <summary>
        /// This is the shared prefix for ALL and the Row methods, which add the positional
        /// arguments after it.
        /// </summary>
        static string _SqlSP = "EXEC [zfn_VehicleOwnershipChange]";

        public string _ModelName => "VehicleOwnershipChange";
        public string _TableName => "tbVehicleOwnershipChange";

        /// <summary>
        /// The SELECT has no WHERE or ORDER BY clause, so it returns every row in table order,
        /// including rows with IsDeleted set.
        /// </summary>
        public string _SelectSQL => @"SELECT tbVehicleOwnershipChange.EntryID, tbVehicleOwnershipChange.VehicleFK, tbVehicleOwnershipChange.TransferFrom, tbVehicleOwnershipChange.TransferTo, tbVehicleOwnershipChange.OdometerReading, tbVehicleOwnershipChange.TransferDate, tbVehicleOwnershipChange.VehicleConditionFK, tbVehicleOwnershipChange.BillDetailsFK, tbVehicleOwnershipChange.CreatedBy, tbVehicleOwnershipChange.CreatedOn, tbVehicleOwnershipChange.UpdatedBy, tbVehicleOwnershipChange.UpdatedOn, tbVehicleOwnershipChange.IsDeleted, tbVehicleOwnershipChange.SysRowVersion, tbVehicleOwnershipChange.SysRef, tbVehicleOwnershipChange.ConsiderationAmount, tbVehicleOwnershipChange.CurrencyFK FROM tbVehicleOwnershipChange";

        public override string ToString()
        {
            // Takes the parent-less parameter text and turns the lang.amp and lang.quote_double
            // tokens back into "&" and "?". It then strips every "&", including the ones it just
            // produced, so the fields run together. For example, "?EntryID=5&VehicleFK=3&" becomes
            // "?EntryID=5VehicleFK=3".
            return this.ToStringUrlParameters().Replace(lang.amp, "&").Replace(lang.quote_double, "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent records are nested in the output. The
            // replacements run in order, and each one works on the text left by the previous one.
            // The two asterisk tokens become a newline and a space.
            return ToStringUrlParameters(withParents)
                .Replace(lang.amp, "&")
                .Replace(lang.quote_double, "?")
                .Replace(lang.backSlashQuote, "\\\"")
                .Replace(lang.dblAsterisigsEvenNumbers, lang.newLineChar)
                .Replace(lang.dblAsterisigsOddNumbers, lang.empty_space);

        }

        /// <summary>
        /// The output always starts with "?" and ends with "flag=true", and every field written
        /// before that ends with "&amp;". Key columns that are absent (below 1, or null if
        /// nullable) are left out entirely. Absent plain columns are written with lang.null_. An
        /// EntryID below 1 is also written as lang.null_. With withParents, each key is replaced by
        /// the parent's own full text, for example
        /// "VehicleVehicleFK=?EntryID=3&amp;...flag=true&amp;". Reading each parent may query the
        /// database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + $"{(EntryID < 1 ? $"EntryID={lang.null_}&" : $"EntryID={EntryID.ToString()}&")}"
                + $"{(VehicleFK < 1 ? "" : (withParents ? ("VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&") : ("VehicleFK=" + VehicleFK.ToString() + "&")))}"
                + $"{(TransferFrom < 1 ? "" : (withParents ? ("CustomerTransferFrom=" + CustomerTransferFrom.ToStringUrlParameters(withParents) + "&") : ("TransferFrom=" + TransferFrom.ToString() + "&")))}"
                + $"{(!TransferTo.HasValue ? "" : (withParents ? ("CustomerTransferTo=" + CustomerTransferTo.ToStringUrlParameters(withParents) + "&") : ("TransferTo=" + TransferTo.ToString() + "&")))}"
                + $"{( !OdometerReading.HasValue ? $"OdometerReading={lang.null_}&" : ($"OdometerReading={OdometerReading.ToString()}&"))}"
                + $"{( !TransferDate.HasValue ? $"TransferDate={lang.null_}&" : ($"TransferDate={TransferDate.ToString()}&"))}"
                + $"{( !VehicleConditionFK.HasValue ? "" : (withParents ? ("VehicleConditionVehicleConditionFK=" + VehicleConditionVehicleConditionFK.ToStringUrlParameters(withParents) + "&") : ("VehicleConditionFK=" + VehicleConditionFK.ToString() + "&")))}"
                + $"{( !BillDetailsFK.HasValue ? "" : (withParents ? ("BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&") : ("BillDetailsFK=" + BillDetailsFK.ToString() + "&")))}"
                + $"{( !CreatedBy.HasValue ? $"CreatedBy={lang.null_}&" : ($"CreatedBy={CreatedBy.ToString()}&"))}"
                + $"{( !CreatedOn.HasValue ? $"CreatedOn={lang.null_}&" : ($"CreatedOn={CreatedOn.ToString()}&"))}"
                + $"{( !UpdatedBy.HasValue ? $"UpdatedBy={lang.null_}&" : ($"UpdatedBy={UpdatedBy.ToString()}&"))}"
                + $"{( !UpdatedOn.HasValue ? $"UpdatedOn={lang.null_}&" : ($"UpdatedOn={UpdatedOn.ToString()}&"))}"
                + $"IsDeleted{lang.EQ}{IsDeleted.ToString()}&"
                + $"SysRowVersion{lang.EQ}{SysRowVersion.ToString()}&"
                + $"{( string.IsNullOrEmpty(SysRef) ? $"SysRef={lang.null_}&" : ($"SysRef={SysRef}&"))}"
                + $"{( !ConsiderationAmount.HasValue ? $"ConsiderationAmount={lang.null_}&" : ($"ConsiderationAmount={ConsiderationAmount.ToString()}&"))}"
                + $"{( !CurrencyFK.HasValue ? "" : (withParents ? ("CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&") : ("CurrencyFK=" + CurrencyFK.ToString() + "&")))}"
                + $"flag=true";
        }

        /// <summary>
        /// Removes every "?", "flag=true" and "&amp;" without converting any lang tokens. For
        /// example, "?EntryID=5&amp;IsDeleted=False&amp;flag=true" becomes
        /// "EntryID=5IsDeleted=False". A "?" inside a value is removed as well.
        /// </summary>
        public string ToStringUrl()
        {
            return "" + this.ToStringUrlParameters().Replace("?", "").Replace("flag=true", "").Replace("&", "");
        }

        #region Entity_References

        /// <summary>
        /// Runs a new query on every call, with no caching, and moves the synchronous DTO read onto
        /// the thread pool. sqlFilter is appended right after the ID, so it needs a leading space.
        /// For EntryID 12 and " AND IsDeleted=0", the result is "...WHERE
        /// VehicleOwnershipChangeFK=12 AND IsDeleted=0".
        /// </summary>
        public virtual async Task<ICollection<VehicleOwnershipChangeAttachment>> VehicleOwnershipChangeAttachmentVehicleOwnershipChangeFKs(string sqlFilter = "")
        {
            List<VehicleOwnershipChangeAttachment> recordLinks = await Task.Run(() => DTO.VehicleOwnershipChangeAttachment_X("SELECT * FROM tbVehicleOwnershipChangeAttachment WHERE VehicleOwnershipChangeFK=" + EntryID + sqlFilter));
            return recordLinks;
        }

        /// <summary>
        /// Uses the same query pattern and filter rules as the attachment loader above, but against
        /// the processing table.
        /// </summary>
        public virtual async Task<ICollection<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessingVehicleOwnershipChangeFKs(string sqlFilter = "")
        {
            List<VehicleOwnershipChangeProcessing> recordLinks = await Task.Run(() => DTO.VehicleOwnershipChangeProcessing_X("SELECT * FROM tbVehicleOwnershipChangeProcessing WHERE VehicleOwnershipChangeFK=" + EntryID + sqlFilter));
            return recordLinks;
        }

        /// <summary>
        /// Uses the same pattern again, for the processing-exception rows of this record.
        /// </summary>
        public virtual async Task<ICollection<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingExceptionVehicleOwnershipChangeFKs(string sqlFilter = "")
        {
            List<VehicleOwnershipChangeProcessingException> recordLinks = await Task.Run(() => DTO.VehicleOwnershipChangeProcessingException_X("SELECT * FROM tbVehicleOwnershipChangeProcessingException WHERE VehicleOwnershipChangeFK=" + EntryID + sqlFilter));
            return recordLinks;
        }

        #region Referenced
        /// <summary>
        /// VehicleFK is not nullable, so 0 or a negative value counts as "no vehicle" and returns
        /// null without querying. Otherwise it takes the first matching row, or null if there is
        /// none.
        /// </summary>
        [ForeignKey("VehicleFK")]
        [InverseProperty("VehicleOwnershipChangeVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                return this.VehicleFK >= 1 ? _VehicleVehicleFK ?? (_VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE tbVehicle.EntryID=" + VehicleFK.ToString()).FirstOrDefault()) : (Vehicle)null;
            }
        }

        /// <summary>
        /// Follows the same rule as the vehicle getter: TransferFrom values below 1 skip the lookup
        /// and return null.
        /// </summary>
        [ForeignKey("TransferFrom")]
        [InverseProperty("VehicleOwnershipChangeTransferFroms")]
        public virtual Customer CustomerTransferFrom
        {
            get
            {
                return this.TransferFrom >= 1 ? _CustomerTransferFrom ?? (_CustomerTransferFrom = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID=" + TransferFrom.ToString()).FirstOrDefault()) : (Customer)null;
            }
        }

        /// <summary>
        /// TransferTo is nullable, so only null skips the lookup. A value of 0 or a negative value
        /// still runs a query, which then usually finds no row and returns null.
        /// </summary>
        [ForeignKey("TransferTo")]
        [InverseProperty("VehicleOwnershipChangeTransferTos")]
        public virtual Customer CustomerTransferTo
        {
            get
            {
                return this.TransferTo.HasValue ? _CustomerTransferTo ?? (_CustomerTransferTo = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID=" + TransferTo.ToString()).FirstOrDefault()) : (Customer)null;
            }
        }

        /// <summary>
        /// Follows the same HasValue rule as TransferTo. This is also the pattern for the bill and
        /// currency getters below.
        /// </summary>
        [ForeignKey("VehicleConditionFK")]
        [InverseProperty("VehicleOwnershipChangeVehicleConditionFKs")]
        public virtual VehicleCondition VehicleConditionVehicleConditionFK
        {
            get
            {
                return this.VehicleConditionFK.HasValue ? _VehicleConditionVehicleConditionFK ?? (_VehicleConditionVehicleConditionFK = DTO.VehicleCondition_X("SELECT * FROM tbVehicleCondition WHERE tbVehicleCondition.EntryID=" + VehicleConditionFK.ToString()).FirstOrDefault()) : (VehicleCondition)null;
            }
        }

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("VehicleOwnershipChangeBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return this.BillDetailsFK.HasValue ? _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE tbBillDetails.EntryID=" + BillDetailsFK.ToString()).FirstOrDefault()) : (BillDetails)null;
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleOwnershipChangeCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return this.CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE tbCurrency.EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : (Currency)null;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Quotes SysDataSP and the session user and session IDs as strings, and passes search
        /// through valNull. pageNo and pageSize use the invariant culture so the digits are never
        /// localized. ALL("", 2, 25) ends with "..., 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{_SqlSP} '{SysDataSP}', '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// The Row methods put 0 in the position ALL uses for pageNo, and put id in the position
        /// ALL uses for pageSize.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{_SqlSP} '{SysDataSP}', '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)}, 0, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"{_SqlSP} '{SysDataSP}', '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)}, 0, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"{_SqlSP} '{SysDataSP}', '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)}, 0, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"{_SqlSP} '{SysDataSP}', '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)}, 0, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }



        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? BillDetailsFK { get; set; }
        /// <summary>
        /// Like the other nullable numeric columns, a null value is written as lang.null_ in the
        /// parameter text.
        /// </summary>
        public decimal? ConsiderationAmount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// An EntryID below 1 is treated as not yet assigned in ToStringUrlParameters. Its value is
        /// also used directly in the child-row queries.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public decimal? OdometerReading { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the parameter text with its numeric value, because it cannot be null.
        /// </summary>
        public long SysRowVersion { get; set; }
        public DateTime? TransferDate { get; set; }
        /// <summary>
        /// Being non-nullable, this column uses 0 (or less) to mean "no previous owner" in both the
        /// getter and the parameter text.
        /// </summary>
        public int TransferFrom { get; set; }
        public int? TransferTo { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? VehicleConditionFK { get; set; }
        /// <summary>
        /// Values below 1 are treated as no vehicle, both in the lazy getter and when building the
        /// parameter text.
        /// </summary>
        public int VehicleFK { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
