/*
 * Maps one row of dbo.tbWhtOnRent to an object, with each column held in a private field that the
 * debugger does not show and exposed through a plain get/set property. ToStringUrlParameters is
 * the one serializer: it writes a "?"-prefixed list of Name=value pairs, each ending in "&amp;".
 * ToString, ToStringJson and ToStringUrl each derive their text from it by string replacement. The
 * three navigation properties treat their key column as a parent's EntryID, load that row through
 * DTO on first read and keep it on the instance. The static builders put together query strings
 * from SysDataSP, the current session values, an escaped search term and paging or row values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWhtOnRent", Schema = "dbo")]
    public partial class WhtOnRent
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _WhtDeductionFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _Landlord;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _RentedProperty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Decimal _RentalPeriodAmount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime _RentalPeriodStart;
        /// <summary>
        /// This is the only nullable date among the rental columns, and the serializer writes null
        /// when it has no value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _RentalPeriodEnd;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Decimal _WhtDeducted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Boolean _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int64 _SysRowVersion;
        /// <summary>
        /// SysRef is serialized as null whether it is null or empty.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String _SysRef;
        public string _ModelName { get { return ""; } }
        public string _TableName { get { return ""; } }
        static string cs = "";
        public string _SelectSQL { get { return ""; } }
        /// <summary>
        /// Passes withParents=false, so keys are written as plain ids. Removing "&amp;amp;" joins
        /// the pairs with no separator, for example "?EntryID=5Landlord=7...".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("'undefined'", "undefined").Replace("'null'", "null").Replace("&amp;", ""); }
        /// <summary>
        /// Passes withParents=true, so reading this can run the parent queries. Double quotes are
        /// stripped before "&amp;amp;" is replaced with text that contains quotes, so the inserted
        /// quotes survive. Every "?" becomes "{", including the ones that start nested parent
        /// strings.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("'undefined'", "undefined").Replace("'null'", "null").Replace(@"""", "").Replace(@"&amp;", @"""): """).Replace("?", "{"); }
        /// <summary>
        /// Key columns below 1 are left out entirely rather than written as null. With withParents
        /// set, the parent's own serialization is nested in their place, which reads the navigation
        /// property and may query the database. Zero RentalPeriodAmount is written as null, but
        /// zero WhtDeducted is written as an empty value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID=5, WhtDeductionFK=0, Landlord=7, withParents=false gives
            // "?EntryID=5&amp;Landlord=7&amp;RentalPeriodAmount=..." with no WhtDeductionFK pair.
            return
                "?" +
                "EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&amp;" +
                (WhtDeductionFK < 1 ? "" : withParents ? $"{nameof(WhtOnRent.WhtDeductionWhtDeductionFK)}=" + WhtDeductionWhtDeductionFK.ToStringUrlParameters(withParents) + "&amp;" : "WhtDeductionFK=" + WhtDeductionFK.ToString() + "&amp;") +
                (Landlord < 1 ? "" : withParents ? $"{nameof(WhtOnRent.CustomerLandlord)}=" + CustomerLandlord.ToStringUrlParameters(withParents) + "&amp;" : "Landlord=" + Landlord.ToString() + "&amp;") +
                (RentedProperty < 1 ? "" : withParents ? $"{nameof(WhtOnRent.AddressLocationRentedProperty)}=" + AddressLocationRentedProperty.ToStringUrlParameters(withParents) + "&amp;" : "RentedProperty=" + RentedProperty.ToString() + "&amp;") +
                "RentalPeriodAmount=" + (RentalPeriodAmount == 0 ? "null" : RentalPeriodAmount.ToString()) + "&amp;" +
                "RentalPeriodStart=" + RentalPeriodStart.ToString() + "&amp;" +
                "RentalPeriodEnd=" + (!RentalPeriodEnd.HasValue ? "null" : RentalPeriodEnd.ToString()) + "&amp;" +
                "WhtDeducted=" + (WhtDeducted == 0 ? "" : WhtDeducted.ToString()) + "&amp;" +
                "CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&amp;" +
                "CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&amp;" +
                "UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&amp;" +
                "UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&amp;" +
                "IsDeleted=" + IsDeleted.ToString() + "&amp;" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&amp;" +
                "SysRef=" + (System.String.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "&amp;" +
                "";
        }

        public string ToStringUrl()
        {
            // Drops the leading "?" and every "&amp;", so the Name=value pairs run together with
            // no separator.
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "");
        }
        /// <summary>
        /// Navigate from tbWhtOnRent  via field WhtDeductionFK to tbWhtDeduction
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WhtDeductionFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtOnRentWhtDeductionFKs")]
        public virtual ErpWeb.Services.Models.WhtDeduction WhtDeductionWhtDeductionFK
        {
            get
            {
                // A key below 1 returns null without a query. A null query result is not stored,
                // so the next read queries again. Once a parent is found it is kept for the life
                // of this instance, even if WhtDeductionFK changes later.
                return WhtDeductionFK < 1 ? null : _WhtDeduction ?? (_WhtDeduction = DTO.WhtDeduction_X("SELECT * FROM tbWhtDeduction WHERE EntryID=" + WhtDeductionFK.ToString()).FirstOrDefault());
            }
        }
        private WhtDeduction _WhtDeduction;
        /// <summary>
        /// Navigate from tbWhtOnRent  via field Landlord to tbCustomer
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Landlord")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtOnRentLandlords")]
        public virtual ErpWeb.Services.Models.Customer CustomerLandlord
        {
            get
            {
                // Same lazy load as the deduction parent, keyed by Landlord against tbCustomer.
                // The cached Customer is not reloaded when Landlord changes.
                return Landlord < 1 ? null : _Customer ?? (_Customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + Landlord.ToString()).FirstOrDefault());
            }
        }
        private Customer _Customer;
        /// <summary>
        /// Navigate from tbWhtOnRent via field RentedProperty to tbAddressLocation
        /// </summary>
        [ForeignKey(nameof(RentedProperty))]
        [InverseProperty(nameof(AddressLocation.WhtOnRentRentedPropertys))]
        public virtual ErpWeb.Services.Models.AddressLocation AddressLocationRentedProperty
        {
            get
            {
                // Same lazy load keyed by RentedProperty against tbAddressLocation. A missing row
                // leaves the cache empty, so every later read queries again.
                return RentedProperty < 1 ? null : _AddressLocation ?? (_AddressLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + RentedProperty.ToString()).FirstOrDefault());
            }
        }
        private AddressLocation _AddressLocation;


        /// <summary>
        /// The search text goes through valNull and then Uri.EscapeDataString, so reserved
        /// characters in it cannot split the parameter list. Page numbers are formatted with the
        /// invariant culture and are not range-checked. The result has no trailing separator,
        /// unlike the instance serializer.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25
        ) => "?" + SysDataSP + "&amp;" +
            "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&amp;" +
            "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&amp;" +
            "Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&amp;" +
             "PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&amp;" +
             "PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same string for the same arguments.
        /// The method name is not part of the output, so only the endpoint the string is sent to
        /// tells them apart.
        /// </summary>
        public static string RowFirst(int id, string search = ""
        ) => "?" + SysDataSP + "&amp;" +
            "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&amp;" +
            "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&amp;" +
            "Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&amp;" +
            "Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = ""
        ) => "?" + SysDataSP + "&amp;" +
            "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&amp;" +
            "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&amp;" +
            "Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&amp;" +
            "Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = ""
        ) => "?" + SysDataSP + "&amp;" +
            "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&amp;" +
            "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&amp;" +
            "Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&amp;" +
            "Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = ""
        ) => "?" + SysDataSP + "&amp;" +
            "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&amp;" +
            "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&amp;" +
            "Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&amp;" +
            "Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// An EntryID below 1 is serialized as null, meaning no row is identified yet.
        /// </summary>
        public System.Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public System.Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// A value below 1 means no landlord: CustomerLandlord returns null without a query, and
        /// the serializer leaves the pair out.
        /// </summary>
        public System.Int32 Landlord { get { return _Landlord; } set { _Landlord = value; } }
        /// <summary>
        /// Zero is serialized as null, so an amount of zero and an unset amount give the same text.
        /// </summary>
        public System.Decimal RentalPeriodAmount { get { return _RentalPeriodAmount; } set { _RentalPeriodAmount = value; } }
        public System.DateTime? RentalPeriodEnd { get { return _RentalPeriodEnd; } set { _RentalPeriodEnd = value; } }
        public System.DateTime RentalPeriodStart { get { return _RentalPeriodStart; } set { _RentalPeriodStart = value; } }
        /// <summary>
        /// Below 1 means no property, so AddressLocationRentedProperty returns null and no query
        /// runs.
        /// </summary>
        public System.Int32 RentedProperty { get { return _RentedProperty; } set { _RentedProperty = value; } }
        public System.String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public System.Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Zero is serialized as an empty value rather than null.
        /// </summary>
        public System.Decimal WhtDeducted { get { return _WhtDeducted; } set { _WhtDeducted = value; } }
        /// <summary>
        /// Changing this value does not clear a WhtDeduction that was already loaded.
        /// </summary>
        public System.Int32 WhtDeductionFK { get { return _WhtDeductionFK; } set { _WhtDeductionFK = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
