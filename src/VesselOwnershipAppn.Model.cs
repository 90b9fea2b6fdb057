/*
 * Maps one row of the dbo tbVesselOwnershipAppn table and exposes it in three ways. It flattens
 * its fields into parameter-style strings for display, lookup and JSON-like output. It lazily
 * fetches its parent register, customer and bill records by running their Get procedures, caching
 * each result on the instance. It loads child rows with SELECT text built from EntryID plus a
 * caller-supplied tail. Static helpers build the paging and first/last/previous/next EXEC strings,
 * reading the current user and session from session state at call time.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    // Metadata
    [Table("tbVesselOwnershipAppn", Schema = "dbo")]
    public partial class VesselOwnershipAppn
    {

        #region Properties
        /// <summary>
        /// GETVesselOwnershipAppn/VesselOwnershipAppn/_ModelName to determine model's name at runtime
        /// </summary>
        public string _ModelName => "VesselOwnershipAppn";

        /// <summary>
        /// GETVesselOwnershipAppn/VesselOwnershipAppn/_TableName to determine model's db table name at runtime
        /// </summary>
        public string _TableName => "tbVesselOwnershipAppn";

        /// <summary>
        /// GETVesselOwnershipAppn/VesselOwnershipAppn/_SelectSQL to determine model's  select sql at runtime
        /// </summary>
        public string _SelectSQL => "SELECT [EntryID], [VesselRegisterFK], [ApplicantFk], [DateSubmitted], [DateCompleted], [BillDetailsFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], SysRef FROM dbo.tbVesselOwnershipAppn ";
        #endregion

        #region Overrides

        /// <summary>
        /// Overrides the default ToString()
        /// </summary>
        /// <returns>url encoded params of all properties</returns>
        public override string ToString()
        {
                  // Parents are never expanded here, and the leading "EntryID=" is dropped, so the
                  // text starts with the bare id or "null". For example, EntryID 7 and
                  // VesselRegisterFK 3 give "7&VesselRegisterFK=3&...". The builder itself writes
                  // plain = and &, so the %3D and %26 replacements only change text carried in by
                  // values such as SysRef.
                  return ToStringUrlParameters(withParents: false).Replace("%3D", "==").Replace("%26", "&").Replace("EntryID=", "");
        }
        /// <summary>
        /// Derived from .ToString(), minus parents, and minus all minus all nonessential symbols
        /// </summary>
        /// <returns>json encoded params of all properties</returns>
        public string ToStringJson(bool withParents = true)
        {
                  // Unlike the other formatters, this defaults to expanding parents, which can run
                  // one Get procedure per parent not yet cached. The true/false replacement is a
                  // plain substring swap over the whole text, values included, and it only matches
                  // lowercase.
                  return ToStringUrlParameters(withParents: withParents).Replace("%3D", "==").Replace("%26", "&").Replace("%22", "'").Replace("true", "T").Replace("false", "F");  
        }
        /// <summary>
        /// Overrides the default of .ToString()
        /// </summary>
        /// <returns>url encoded params of all properties</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every field is written with a trailing "&", so the result always ends in "&". An
            // EntryID below 1 prints as "null". Foreign keys below 1, or a null BillDetailsFK, are
            // left out entirely. With withParents set, a key's value is replaced by the parent's
            // own parameter string, whose inner "&" separators are not delimited. For example,
            // EntryID 0 with VesselRegisterFK 5 gives
            // "EntryID=null&VesselRegisterFK=5&DateSubmitted=...".
            return "EntryID=" + (EntryID < 1 ? "null" : "" + EntryID.ToString() + "") + "&" +
                   (VesselRegisterFK < 1 ? "" : withParents ? "VesselRegisterFK=" + VesselRegisterVesselRegisterFK.ToStringUrlParameters(withParents) + "&" : "VesselRegisterFK=" + VesselRegisterFK.ToString() + "&") +
                   (ApplicantFK < 1 ? "" : withParents ? "ApplicantFk=" + CustomerApplicantFK.ToStringUrlParameters(withParents) + "&" : "ApplicantFk=" + ApplicantFK.ToString() + "&") +
                   "DateSubmitted=" + "" + DateSubmitted.ToString() + "" + "&" +
                   "DateCompleted=" + (DateCompleted == null ? "null" : "" + DateCompleted.ToString() + "") + "&" +
                   (BillDetailsFK == null ? "" : withParents ? "BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&") +
                   "CreatedBy=" + (CreatedBy == null ? "null" : "" + CreatedBy.ToString() + "") + "&" +
                   "CreatedOn=" + (CreatedOn == null ? "null" : "" + CreatedOn.ToString() + "") + "&" +
                   "UpdatedBy=" + (UpdatedBy == null ? "null" : "" + UpdatedBy.ToString() + "") + "&" +
                   "UpdatedOn=" + (UpdatedOn == null ? "null" : "" + UpdatedOn.ToString() + "") + "&" +
                   "IsDeleted=" + "" + IsDeleted.ToString() + "" + "&" +
                   "SysRowVersion=" + "" + SysRowVersion.ToString() + "" + "&" +
                   "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "" + SysRef + "") + "&" +
                    "";
        }
        /// <summary>
        /// Url encrypted params of all properties
        /// </summary>
        /// <returns>for conveting the url to json simply remove "%3d" and "%26", then "&" to "," and add "{" and "}" around the long string</returns>
        public string ToStringUrl()
        {
            // Drops the "EntryID=" label so the id leads, and deletes %3D sequences instead of
            // turning them into "==" as ToString does.
            return ToStringUrlParameters(withParents: false).Replace("EntryID=", "").Replace("sqlFilter=null", "").Replace("%3D", "");
        }
        #region Child properties


        #region VesselOwnershipVesselOwnershipAppnFKs
        /// <summary>
        /// The filter is appended after the WHERE condition with only a space between them, so it
        /// must begin with something like AND or ORDER BY. The empty default returns every child of
        /// this EntryID. An unsaved record with EntryID 0 queries children whose key is 0.
        /// </summary>
        public async virtual Task<ICollection<VesselOwnership>> VesselOwnershipVesselOwnershipAppnFKs(string sqlFilter = "")
        {
            // A throwaway instance is created only to read the child's table name.
            return await DTO.VesselOwnership("SELECT * FROM " + new VesselOwnership()._TableName + " WHERE VesselOwnershipAppnFK = " + EntryID + " " + sqlFilter);
        }
        #endregion

        #region VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs
        public async virtual Task<ICollection<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs(string sqlFilter = "")
        {
            // Here the query is awaited through Utils.V and its result is handed to a synchronous
            // DTO converter, whereas the VesselOwnership loader awaits the DTO call itself. The
            // key column here is spelled VesselOwnershipAppnFk.
            return DTO.VesselOwnershipAppnAttachment(await Utils.V("SELECT * FROM " + new VesselOwnershipAppnAttachment()._TableName + " WHERE VesselOwnershipAppnFk = " + EntryID + " " + sqlFilter));
        }
        #endregion

        #region ReadOnly
        #region VesselRegisterVesselRegisterFK
        /// <summary>
        /// ForeignKey names the VesselRegisterFK property as this navigation's key. InverseProperty
        /// pairs it with the register's collection of applications.
        /// </summary>
        [ForeignKey("VesselRegisterFK")]
        [InverseProperty("VesselOwnershipAppnVesselRegisterFKs")]
        public virtual VesselRegister VesselRegisterVesselRegisterFK
        {
            // A key below 1 returns null without a query. Otherwise the first row from
            // tbVesselRegister_Get is stored in the backing field. A null result is not stored, so
            // a missing row is queried again on each read. The cache does not track the key, so
            // changing VesselRegisterFK after a read still returns the earlier record.
            get => VesselRegisterFK < 1 ? null :  _VesselRegisterVesselRegisterFK ?? (_VesselRegisterVesselRegisterFK = DTO.VesselRegister_X("EXEC " + Utils.SysSchema + ".[tbVesselRegister_Get] @prmEntryID = " + VesselRegisterFK).FirstOrDefault()) ;
        }
        /// <summary>
        /// Per-instance cache filled by the getter above; it is never cleared in this class.
        /// </summary>
        private VesselRegister _VesselRegisterVesselRegisterFK;
        #endregion

        #region CustomerApplicantFK
        [ForeignKey("ApplicantFK")]
        [InverseProperty("VesselOwnershipAppnApplicantFKs")]
        public virtual Customer CustomerApplicantFK
        {
            // Same lazy pattern as the register lookup, keyed by ApplicantFK and using
            // tbCustomer_Get.
            get => ApplicantFK < 1 ? null :  _CustomerApplicantFK ?? (_CustomerApplicantFK = DTO.Customer_X("EXEC " + Utils.SysSchema + ".[tbCustomer_Get] @prmEntryID = " + ApplicantFK).FirstOrDefault()) ;
        }
        private Customer _CustomerApplicantFK;
        #endregion

        #region BillDetailsBillDetailsFK
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("VesselOwnershipAppnBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            // The key is nullable, so only null skips the lookup. A BillDetailsFK of 0 still runs
            // tbBillDetails_Get.
            get => BillDetailsFK ==null ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("EXEC " + Utils.SysSchema + ".[tbBillDetails_Get] @prmEntryID = " + BillDetailsFK).FirstOrDefault()) ;
        }
        private BillDetails _BillDetailsBillDetailsFK;
        #endregion

        #endregion



        #region VesselOwnershipAppnProcessingVesselOwnershipAppnFKs
        public async virtual Task<ICollection<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessingVesselOwnershipAppnFKs(string sqlFilter = "")
        {
            // The filter follows the same rule as the other child loaders: it is appended verbatim
            // after the key condition.
            return await DTO.VesselOwnershipAppnProcessing("SELECT * FROM " + new VesselOwnershipAppnProcessing()._TableName + " WHERE VesselOwnershipAppnFK = " + EntryID + " " + sqlFilter);
        }
        #endregion

        #region VesselOwnershipAppnProcessingExceptionVesselOwnershipAppnFKs
        public async virtual Task<ICollection<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingExceptionVesselOwnershipAppnFKs(string sqlFilter = "")
        {
            // Uses the Utils.V route like the attachment loader, with the lowercase-k
            // VesselOwnershipAppnFk column.
            return DTO.VesselOwnershipAppnProcessingException(await Utils.V("SELECT * FROM " + new VesselOwnershipAppnProcessingException()._TableName + " WHERE VesselOwnershipAppnFk = " + EntryID + " " + sqlFilter));
        }
        #endregion
        #endregion
        #endregion Overrides

        #region DbMethods
        #region SysDataSP
        /// <summary>
        /// This static value is shared by every instance and every request. It supplies the schema
        /// prefix for ALL and the Row* builders, so assigning it changes all EXEC strings built
        /// afterwards. Its getter is private, so outside code can set it but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = Utils.SysSchema;
        #endregion

        #region ALL
        ///<summary>
        /// gets all
        ///</summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            "EXEC " + SysDataSP + ".[tbVesselOwnershipAppn_Get] " +
                "@UserName = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@search = " + Utils.valNull(search) + ", " +
                "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + 
                "@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion
        #region RowFirst
        ///<summary>
        /// gets RowFirst
        ///</summary>
        public static string RowFirst(int id, string search = "") =>

                "EXEC " + SysDataSP + ".[tbVesselOwnershipAppn_Get] " +
                "@UserName = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@search = " + Utils.valNull(search) + ", " +

                "@rowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion
        #region RowLast
        ///<summary>
        /// gets RowLast
        ///</summary>
        public static string RowLast(int id, string search = "") =>

             "EXEC " + SysDataSP + ".[tbVesselOwnershipAppn_Get] " +
                                "@UserName = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
             "@search = " + Utils.valNull(search) + ", " +

                "@rowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion
        #region RowPrevious
        ///<summary>
        /// gets RowPrevious
        ///</summary>
        public static string RowPrevious(int id, string search = "") =>

            "EXEC " + SysDataSP + ".[tbVesselOwnershipAppn_Get] " +
                                "@UserName = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@search = " + Utils.valNull(search) + ", " +

               "@rowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion
        #region RowNext
        ///<summary>
        /// gets RowNext
        ///</summary>
        public static string RowNext(int id, string search = "") =>

                            "EXEC " + SysDataSP + ".[tbVesselOwnershipAppn_Get] " +
                                                "@UserName = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                        "@search = " + Utils.valNull(search) + ", " +

              "@rowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ApplicantFK { get; set; }
        /// <summary>
        /// Null means no bill. The field is then omitted from the parameter strings and
        /// BillDetailsBillDetailsFK returns null.
        /// </summary>
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// While null, this prints as "null" in the parameter strings.
        /// </summary>
        public DateTime? DateCompleted { get; set; }
        /// <summary>
        /// Not nullable, so it is always written, in current-culture DateTime format.
        /// </summary>
        public DateTime DateSubmitted { get; set; }
        /// <summary>
        /// Values below 1 print as "null". The raw value is concatenated into every child-loader
        /// WHERE clause.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// bool.ToString writes this as "True" or "False", which the lowercase replacement in
        /// ToStringJson does not shorten.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Both null and empty print as "null".
        /// </summary>
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Values below 1 mean no register. The field is then omitted and the parent lookup is
        /// skipped.
        /// </summary>
        public int VesselRegisterFK { get; set; }
    } // class VesselOwnershipAppn

} // namespace
