/*
 * Maps one row of dbo.tbVehicleTag, which links a vehicle to an NFC card and carries audit and
 * row-version columns. All text forms come from ToStringUrlParameters, which the other ToString
 * methods reshape with string replacements. The parent vehicle and card load lazily through DTO
 * queries by key and are cached in private fields. The static builders return SQL that selects
 * from the table function named by SysDataSP, passing the session user and session id for paging
 * and row-to-row navigation. VehicleTag_Search builds the same kind of call from optional range
 * bounds, using its own SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleTag", Schema = "dbo")]
    public partial class VehicleTag
    {
        /// <summary>
        /// Values below 1 count as unset, so the text forms leave the field out.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means no vehicle: the VehicleVehicleFK getter returns null without
        /// running a query, and the text forms leave the field out.
        /// </summary>
        public int VehicleFK { get; set; }
        public int NfcCardFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Unlike the optional fields, this one and IsDeleted are written into the parameter string
        /// even when zero or false.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches the loaded parent, so a later change to VehicleFK does not refetch it. A null
        /// lookup result is not cached, so the next get queries again.
        /// </summary>
        private Vehicle _VehicleVehicleFK;
        private NfcCard _NfcCardNfcCardFK;
        private static string _d = "dbo";
        public string _ModelName { get { return "VehicleTag"; } }
        public string _TableName { get { return "tbVehicleTag"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehicleTag"; } }

        public override string ToString()
        {
            // Removes the leading "?" and the trailing marker. For example, with EntryID 5,
            // VehicleFK 2 and SysRowVersion 7,
            // "?&EntryID=5&VehicleFK=2&IsDeleted=False&SysRowVersion=7VehicleTag" becomes
            // "&EntryID=5&VehicleFK=2&IsDeleted=False&SysRowVersion=7". Any "VehicleTag" text
            // inside a value, such as in SysRef, is removed as well.
            return ToStringUrlParameters(false).Replace("&", "&" + _ModelName)
                    .Replace("?", "" + _ModelName).Replace("VehicleTag", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Uses the same reshaping as ToString, then turns "=" into ":" and ";" into ",". By
            // default it includes the parents, so every "?" inside nested parent strings is also
            // removed.
            return ToStringUrlParameters(withParents).Replace("&", "&" + _ModelName)
                    .Replace("?", "" + _ModelName).Replace("=", ":").Replace("VehicleTag", "")
                    .Replace(";", ",");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // The result starts with "?" and ends with the marker "VehicleTag", which the callers
            // strip. When withParents is set, each key field is replaced by the parent's own
            // parameter string, and reading that parent runs its lazy query. Dates are formatted
            // by plain concatenation, so they follow the current culture.
            return "?"
                    + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "")
                    + (VehicleFK < 1 ? "" : withParents ? "&VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "" : "&VehicleFK=" + VehicleFK + "")
                    + (NfcCardFK < 1 ? "" : withParents ? "&NfcCardNfcCardFK=" + NfcCardNfcCardFK.ToStringUrlParameters(withParents) + "" : "&NfcCardFK=" + NfcCardFK + "")
                    + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                    + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                    + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                    + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                    + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + ""
                    + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                    + "VehicleTag";
        }

        public string ToStringUrl()
        {
            // Strips every "&" as well, so the fields run together, for example
            // "EntryID=5VehicleFK=2IsDeleted=False...".
            return ToStringUrlParameters(false).Replace("?", "").Replace("VehicleTag", "")
                        .Replace("&", "");
        }

        /// <summary>
        ///   Links to <see cref = "Vehicle" />
        ///   by foreign key (property <see cref = "VehicleFK" />)
        /// </summary>
        [InverseProperty("VehicleTagVehicleFKs")]
        [ForeignKey("VehicleFK")]
        public virtual Vehicle VehicleVehicleFK
        {
            // Builds the lookup by concatenating the key into the SQL text and keeps the first
            // row, or null if none is found.
            get { return VehicleFK < 1 ? null : _VehicleVehicleFK ?? (_VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryId = " + VehicleFK).FirstOrDefault()); }
        }

        /// <summary>
        ///   Links to <see cref = "NfcCard" />
        ///   by foreign key (property <see cref = "NfcCardFK" />)
        /// </summary>
        [InverseProperty("VehicleTagNfcCardFKs")]
        [ForeignKey("NfcCardFK")]
        public virtual NfcCard NfcCardNfcCardFK
        {
            // Works the same way as the vehicle getter, but against tbNfcCard.
            get { return NfcCardFK < 1 ? null : _NfcCardNfcCardFK ?? (_NfcCardNfcCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryId = " + NfcCardFK).FirstOrDefault()); }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// The four Row builders share one argument shape: search, "0", a sixth argument, then the
        /// id. Only the sixth argument differs: a blank here, 0 in RowLast, -1 in RowPrevious and 1
        /// in RowNext.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " +" " + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Passes 0 as the sixth argument.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " + "0" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// Passes -1 as the sixth argument.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " + "-1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// Passes 1 as the sixth argument.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " + "1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleTag_Search
    {
        /// <summary>
        /// Each property in a _1/_2 pair is sent only when it is set.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VehicleFK_1 { get; set; }
        public int? VehicleFK_2 { get; set; }
        public int? NfcCardFK_1 { get; set; }
        public int? NfcCardFK_2 { get; set; }

        private string _d = "dbo";
        public VehicleTag_Search() { }

        /// <summary>
        /// Arguments are added by position, and only for bounds that are not null, so the argument
        /// count varies and a missing bound shifts the later ones. For example, with only
        /// VehicleFK_1 = 3, the call ends with the session id followed by valNull("3", true). It
        /// uses this class's own instance SysDataSP, which the Bind attribute excludes from model
        /// binding, so callers must set it.
        /// </summary>
        public string Search()
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                    + (EntryID_1 != null ? ", " + (MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
                                                            + (EntryID_2 != null ? ", " + (MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
                                                    + (VehicleFK_1 != null ? ", " + (MyCode.Utils.valNull(VehicleFK_1.ToString(), true)) : "")
                                                            + (VehicleFK_2 != null ? ", " + (MyCode.Utils.valNull(VehicleFK_2.ToString(), true)) : "")
                                                    + (NfcCardFK_1 != null ? ", " + (MyCode.Utils.valNull(NfcCardFK_1.ToString(), true)) : "")
                                                            + (NfcCardFK_2 != null ? ", " + (MyCode.Utils.valNull(NfcCardFK_2.ToString(), true)) : "") + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
