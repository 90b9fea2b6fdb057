/*
 * Models one passport row of a noncorporate party and renders it as text. ToStringUrlParameters
 * builds a brace-wrapped string of name=value segments. ToString, ToStringJson and ToStringUrl
 * reshape that string with plain Replace calls. The foreign-key properties load the referenced
 * rows through DTO query helpers on first read and cache them in private fields, while the
 * attachment-children method queries on every call. The static methods build named-parameter
 * strings that share the static SysDataSP with the current session's user and session IDs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporatePassport", Schema = "dbo")]
    public partial class NoncorporatePassport
    {
        // species the sysDataSP for the table
        public static string SysDataSP { private get; set; } = ErpDAL.eTb.Utils.sysDataSP;

        // ------ All Columns and FK Objects ------ //

        // species the Name for the Class
        public string _ModelName { get => "NoncorporatePassport"; }
        // species the Table Name
        public string _TableName { get => "tbNoncorporatePassport"; }
        // species the Select SQL as a string
        public string _SelectSQL { get => "Select * from NoncorporatePassport_ViewFn(@EntryID_1, @EntryID_2, @NoncorporateFK_1, @NoncorporateFK_2, @AddressCountryFK_1, @AddressCountryFK_2, @PassportNumber_1, @DateIssued_1, @DateIssued_2, @ExpiryDate_1, @ExpiryDate_2, @DateCancelled_1, @DateCancelled_2, @DateVerified_1, @DateVerified_2, @VerifiedBy_1, @VerifiedBy_2, @Notes_1, @CreatedBy_1, @CreatedBy_2, @CreatedOn_1, @CreatedOn_2, @UpdatedBy_1, @UpdatedBy_2, @UpdatedOn_1, @UpdatedOn_2, @IsDeleted_1, @SysRowVersion_1, @SysRef_1) Src Order by UpdatedOn desc"; }
        /// <summary>
        /// fills the standard Model Json inStyle.
        /// </summary>
        public override string ToString()
        {
            // Calls the parameterless overload, so parents are not expanded. It quotes just inside
            // every brace and strips every "=". For example, "{EntryID=7...SysRowVersion=0}"
            // becomes "{'EntryID7...SysRowVersion0'}".
            return ToStringUrlParameters().
                         Replace("{", "{'").
                         Replace("}", "'}").
                         Replace("=", "");
        }
        /// <summary>
        /// Concatenate all Dependent & Captions Properties and their values and exclude SysXYZ system columns.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so nested parent strings are included and their
            // braces get quoted too. Any "." in a value, such as in a culture-formatted date,
            // becomes "'.'". "&" is turned into "," before "And" is turned into "&", so the final
            // "&" characters come only from "And" text.
            return ToStringUrlParameters(withParents).
                  Replace("{", "{'").
                         Replace("}", "'}").
                          Replace(".", "'.'").
                          Replace("&", ",").
                          Replace("And", "&"); // any Properties with names ending in 'And'. 'And' is reserved in Json
        }
        /// <summary>
        /// Concatenates all Model Properties and their values and exclude "System-Columns".
        /// </summary>
        /// <param name="withParents">Include the Parents.</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A segment is skipped when its int key is below 1, its nullable value is null or its
            // string is empty. DateIssued, ExpiryDate, IsDeleted and SysRowVersion are always
            // written. When withParents is true, a set key is replaced by the parent's own
            // ToStringUrlParameters(true), which reads the navigation property and may run a
            // query. For example, NoncorporateFK = 3 gives "&NoncorporateNoncorporateFK=" followed
            // by the parent's braces. Dates use current-culture ToString.
            return "{" +
                  (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "") +
                  (NoncorporateFK < 1 ? "" : withParents ? ("&NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents)) : ("NoncorporateFK=" + NoncorporateFK.ToString() + "")) +
                  (AddressCountryFK < 1 ? "" : withParents ? ("&AddressCountryAddressCountryFK=" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents)) : ("AddressCountryFK=" + AddressCountryFK.ToString() + "")) +
                  (string.IsNullOrEmpty(PassportNumber) ? "" : "PassportNumber=" + PassportNumber + "") +
                  "&DateIssued=" + DateIssued.ToString() + "" +
                  "&ExpiryDate=" + ExpiryDate.ToString() + "" +
                  (DateCancelled == null ? "" : "DateCancelled=" + DateCancelled.ToString() + "") +
                  (DateVerified == null ? "" : "DateVerified=" + DateVerified.ToString() + "") +
                  (VerifiedBy == null ? "" : withParents ? ("&NoncorporateVerifiedBy=" + NoncorporateVerifiedBy.ToStringUrlParameters(withParents)) : ("VerifiedBy=" + VerifiedBy.ToString() + "")) +
                  (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "") +
                  (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "") +
                  (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "") +
                  (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "") +
                  (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "") +
                  "&IsDeleted=" + IsDeleted.ToString() + "" +
                  "&SysRowVersion=" + SysRowVersion.ToString() + "" +
                  (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "") +
                  "}";
        }
        /// <summary>
        /// Concatenates all Model Properties and their values and exclude "System-Columns".
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Strips every brace, including any braces from nested parents, and leaves the
            // segments exactly as built.
            return ToStringUrlParameters().
                         Replace("{", "").
                         Replace("}", "");
        }

        // ------ Table Foreign Key Related Objects ------ //

        /// <summary> 
        /// NoncorporateNoncorporateFK Primary Keys (Noncorporate --> NoncorporatePassportNoncorporateFKs).
        /// </summary>
        [InverseProperty("NoncorporatePassportNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            // A key below 1 returns null without a query. Otherwise the first read appends the key
            // to the WHERE clause, takes the first row and caches it. A missing row leaves the
            // cache null, so the next read queries again. Changing NoncorporateFK after a
            // successful read still returns the cached parent.
            get { return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault()); }
        }
        /// <summary>
        /// Backing cache for NoncorporateNoncorporateFK; null means the row is not loaded yet or
        /// was not found.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;
        /// <summary> 
        /// AddressCountryAddressCountryFK Primary Keys (AddressCountry --> NoncorporatePassportAddressCountryFKs).
        /// </summary>
        [InverseProperty("NoncorporatePassportAddressCountryFKs")]
        [ForeignKey("AddressCountryFK")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            // Uses the same lazy load, but caches in the private field named AddressCountry, which
            // this getter both tests and assigns.
            get { return AddressCountryFK < 1 ? null : AddressCountry ?? (AddressCountry = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID=" + AddressCountryFK.ToString()).FirstOrDefault()); }
        }
        private AddressCountry AddressCountry;
        /// <summary> 
        /// NoncorporateVerifiedBy Primary Keys (Noncorporate --> NoncorporatePassportVerifiedBys).
        /// </summary>
        [ForeignKey("VerifiedBy")]
        [InverseProperty("NoncorporatePassportVerifiedBys")]
        public virtual Noncorporate NoncorporateVerifiedBy
        {
            // VerifiedBy is nullable, so only null skips the query. For example, VerifiedBy = 0
            // still runs "WHERE EntryID=0", unlike the int keys above. The result is cached like
            // the others.
            get { return VerifiedBy == null ? null : _NoncorporateVerifiedBy ?? (_NoncorporateVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + VerifiedBy.ToString()).FirstOrDefault()); }
        }
        private Noncorporate _NoncorporateVerifiedBy;

        // ------ Table Foreign Key Children ------ //

        /// <summary>  
        /// Get NoncorporatePassportAttachment children where NoncorporatePassportFK = this.EntryID (NoncorporatePassportNoncorporatePassportAttachmentFKs).
        /// </summary>  
        public virtual async Task<ICollection<NoncorporatePassportAttachment>> NoncorporatePassportAttachmentNoncorporatePassportFKs(string sqlFilter = "")
        {
            // A filter rejected by CRUD.IsFilterCondition throws "Invalid filter" before any query
            // runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            NoncorporatePassportAttachment[] eb;
            // Rows are always limited to this EntryID, and a non-empty filter is appended after "
            // and ". For example, EntryID 7 with "IsDeleted=0" gives "WHERE
            // NoncorporatePassportFK=7 and IsDeleted=0".
            eb = DTO.NoncorporatePassportAttachment_X("SELECT * FROM tbNoncorporatePassportAttachment WHERE NoncorporatePassportFK=" + EntryID.ToString() +
                            (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + "").ToArray();
            // Nothing is awaited, so the query runs synchronously and the returned task is already
            // complete.
            return eb;
        }
        //==============================================--STATIC CRUD API WEB METHODS--=================================================================

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // pageNo and pageSize use InvariantCulture, so they are plain digits in any locale;
            // the defaults give ", @PageNo = 1, @PageSize = 25". Neither value is range-checked.
            // SysDataSP is static, so setting it affects every call.
            return " @SysDataSP = '" + SysDataSP + "'" +
                   ", @SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ", @SysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ", @LookupSearch = " + Utils.valNull(search) + 
                   ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
                   ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext return identical text for the same id and
        /// search. Nothing in the string tells the four apart.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " @SysDataSP = '" + SysDataSP + "'" +
                   ", @SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ", @SysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ", @LookupSearch = " + Utils.valNull(search) + 
                   ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same text as RowFirst for the same inputs.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return " @SysDataSP = '" + SysDataSP + "'" +
                   ", @SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ", @SysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ", @LookupSearch = " + Utils.valNull(search) + 
                   ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same text as RowFirst for the same inputs.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return " @SysDataSP = '" + SysDataSP + "'" +
                   ", @SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ", @SysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ", @LookupSearch = " + Utils.valNull(search) + 
                   ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same text as RowFirst for the same inputs.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return " @SysDataSP = '" + SysDataSP + "'" +
                   ", @SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ", @SysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ", @LookupSearch = " + Utils.valNull(search) + 
                   ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressCountryFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCancelled { get; set; }
        /// <summary>
        /// DateIssued, ExpiryDate, IsDeleted and SysRowVersion are non-nullable, so
        /// ToStringUrlParameters writes them even at their default values.
        /// </summary>
        public DateTime DateIssued { get; set; }
        public DateTime? DateVerified { get; set; }
        /// <summary>
        /// EntryID is the key used in the attachment-children query. Values below 1 are left out of
        /// ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public DateTime ExpiryDate { get; set; }
        public bool IsDeleted { get; set; }
        public int NoncorporateFK { get; set; }
        public string Notes { get; set; }
        public string PassportNumber { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Nullable, so the NoncorporateVerifiedBy lookup and the text output both test it for null
        /// rather than for a value below 1.
        /// </summary>
        public int? VerifiedBy { get; set; }
    }
}
