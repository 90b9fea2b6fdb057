using System.Linq;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressBookEmployee", Schema = "dbo")]
    public partial class AddressBookEmployee
    {
        /// <summary>
        /// Key of the row; the formatter writes "EntryID=null" whenever it is below 1, so an
        /// unsaved object with 0 prints as null.
        /// </summary>
        public int EntryID { get; set; }
        public int EmployeeFK { get; set; }
        public Nullable<int> AddressCountryFK { get; set; }
        public Nullable<int> AddressStateFK { get; set; }
        public Nullable<int> AddressTownFK { get; set; }
        public Nullable<int> AddressStreetFK { get; set; }
        /// <summary>
        /// Unlike the other address keys this one is a plain int, so "no building" is any value
        /// below 1 rather than null, both in the formatter and in the getter that loads the
        /// building.
        /// </summary>
        public int AddressBuildingFK { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public Nullable<int> AddressTypesFK { get; set; }
        public bool IsActive { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsBilling { get; set; }
        public bool IsShipping { get; set; }
        public string Notes { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written by the formatter as its raw number, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Fixed metadata naming the model, its table and the stored procedure also held by the
        /// static SysDataSP default.
        /// </summary>
        public string _ModelName { get { return (nameof(AddressBookEmployee)); } }
        public string _TableName { get { return ("tbAddressBookEmployee"); } }
        public string _SelectSQL { get { return ("sp_AddressBookEmployee_SSRS"); } }

        /// <summary>
        /// Strips the leading "?", turns "=" into "=&gt;" and drops commas, so
        /// "?EntryID=5,EmployeeFK=3" becomes "EntryID=&gt;5EmployeeFK=&gt;3". The replacements also
        /// hit "=", "," and "?" inside text values such as AddressLine1 or Notes.
        /// </summary>
        public override string ToString() {
            return (this.ToStringUrlParameters()).Replace("?", "").Replace("=", "=>").Replace(",", "");
        }
        /// <summary>
        /// Defaults to withParents true, so parent rows are loaded and nested. Because "?" is
        /// removed everywhere, nested parent strings lose theirs too;
        /// "?EntryID=5,AddressLine1=null" becomes "EntryID=&gt;5, AddressLine1=&gt;null".
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return (this.ToStringUrlParameters(withParents)).Replace("?", "").Replace("=", "=>").Replace(",", ", ").Replace("{", "{").Replace("}", "}");
        }
        /// <summary>
        /// Builds "?name=value" pairs joined by commas. Keys that are null, or below 1 for plain
        /// ints, are left out entirely; text and audit fields that are empty or null are written as
        /// "=null"; booleans and IsDeleted are always written. With withParents each present key is
        /// replaced by the parent's own parameter string, recursively.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            // For EmployeeFK the test is written as !withParents, but the outcome matches the
            // other keys: the bare key when false and the nested Employee string when true.
            return (
            "?" +
            (this.EntryID < 1 ? "EntryID=null" : "EntryID=" + this.EntryID.ToString() + "") +
            ((this.EmployeeFK < 1) ? "" : 
                (!withParents) ? 
                ",EmployeeFK=" + this.EmployeeFK.ToString() +"":
                ",Employee=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + ""
            ) +
            ((this.AddressCountryFK == null) ? "" : 
                (withParents) ? 
                ",AddressCountry=" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "":
                ",AddressCountryFK=" + this.AddressCountryFK.ToString() +""
            ) +
            ((this.AddressStateFK == null) ? "" : 
                (withParents) ? 
                ",AddressState=" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) + "":
                ",AddressStateFK=" + this.AddressStateFK.ToString() +""
            ) +
            ((this.AddressTownFK == null) ? "" : 
                (withParents) ? 
                ",AddressTown=" + AddressTownAddressTownFK.ToStringUrlParameters(withParents) + "":
                ",AddressTownFK=" + this.AddressTownFK.ToString() +""
            ) +
            ((this.AddressStreetFK == null) ? "" : 
                (withParents) ? 
                ",AddressStreet=" + AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) + "":
                ",AddressStreetFK=" + this.AddressStreetFK.ToString() +""
            ) +
            ((this.AddressBuildingFK < 1) ? "" : 
                (withParents) ? 
                ",AddressBuilding=" + AddressBuildingAddressBuildingFK.ToStringUrlParameters(withParents) + "":
                ",AddressBuildingFK=" + this.AddressBuildingFK.ToString() +""
            ) +
            (string.IsNullOrEmpty(this.AddressLine1) ? ",AddressLine1=null" : ",AddressLine1=" + this.AddressLine1 + "") +
            (string.IsNullOrEmpty(this.AddressLine2) ? ",AddressLine2=null" : ",AddressLine2=" + this.AddressLine2 + "") +
            ((this.AddressTypesFK == null) ? "" : 
                (withParents) ? 
                ",AddressTypes=" + AddressTypesAddressTypesFK.ToStringUrlParameters(withParents) + "":
                ",AddressTypesFK=" + this.AddressTypesFK.ToString() +""
            ) +
            ",IsActive=" + this.IsActive +
            ",IsPrimary=" + this.IsPrimary +
            ",IsBilling=" + this.IsBilling +
            ",IsShipping=" + this.IsShipping + "" +
            (string.IsNullOrEmpty(this.Notes) ? ",Notes=null" : ",Notes=" + this.Notes + "") +
            (this.CreatedBy == null ? ",CreatedBy=null" : ",CreatedBy=" + this.CreatedBy.ToString() +"") +
            (this.CreatedOn == null ? ",CreatedOn=null" : ",CreatedOn=" + this.CreatedOn.ToString() +"") +
            (this.UpdatedBy == null ? ",UpdatedBy=null" : ",UpdatedBy=" + this.UpdatedBy.ToString() +"") +
            (this.UpdatedOn == null ? ",UpdatedOn=null" : ",UpdatedOn=" + this.UpdatedOn.ToString() +"") +
            ",IsDeleted=" + this.IsDeleted +
            ",SysRowVersion=" + this.SysRowVersion + "" +
            (string.IsNullOrEmpty(this.SysRef) ? ",SysRef=null" : ",SysRef=" + this.SysRef + "") +
            ""
            );
        }
        /// <summary>
        /// Same as ToString but keeps "=" unchanged, giving "EntryID=5EmployeeFK=3" with no
        /// separators between pairs.
        /// </summary>
        public string ToStringUrl() {
            return (this.ToStringUrlParameters()).Replace("?", "").Replace(",", "");
        }

        /// <summary>
        /// Cache for the Employee row; it stays null until the getter first runs.
        /// </summary>
        private Employee _EmployeeEmployeeFK;
        [InverseProperty("AddressBookEmployeeEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK {
            get {
                // Returns null without a query when EmployeeFK is below 1. Otherwise the first
                // read runs the SELECT and stores the result. If no row matches, FirstOrDefault
                // gives null, nothing is kept, and the next read queries again.
                return ((this.EmployeeFK >= 1) ? (_EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.EmployeeFK.ToString()).FirstOrDefault())) : null);
            }
        }

        private AddressCountry _AddressCountryAddressCountryFK;
        [InverseProperty("AddressBookEmployeeAddressCountryFKs")]
        [ForeignKey("AddressCountryFK")]
        public virtual AddressCountry AddressCountryAddressCountryFK {
            get {
                // Same lazy pattern keyed on a nullable value: null means no query and a null
                // result. Once a row is found it is kept, and later reads return it without going
                // back to the database.
                return ((this.AddressCountryFK == null) ? null :  (_AddressCountryAddressCountryFK ?? (_AddressCountryAddressCountryFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + this.AddressCountryFK.ToString()).FirstOrDefault())) );
            }
        }

        private AddressState _AddressStateAddressStateFK;
        [InverseProperty("AddressBookEmployeeAddressStateFKs")]
        [ForeignKey("AddressStateFK")]
        public virtual AddressState AddressStateAddressStateFK {
            get {
                return ((this.AddressStateFK == null) ? null :  (_AddressStateAddressStateFK ?? (_AddressStateAddressStateFK = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID = " + this.AddressStateFK.ToString()).FirstOrDefault())) );
            }
        }

        private AddressTown _AddressTownAddressTownFK;
        [InverseProperty("AddressBookEmployeeAddressTownFKs")]
        [ForeignKey("AddressTownFK")]
        public virtual AddressTown AddressTownAddressTownFK {
            get {
                return ((this.AddressTownFK == null) ? null :  (_AddressTownAddressTownFK ?? (_AddressTownAddressTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID = " + this.AddressTownFK.ToString()).FirstOrDefault())) );
            }
        }

        private AddressStreet _AddressStreetAddressStreetFK;
        [InverseProperty("AddressBookEmployeeAddressStreetFKs")]
        [ForeignKey("AddressStreetFK")]
        public virtual AddressStreet AddressStreetAddressStreetFK {
            get {
                return ((this.AddressStreetFK == null) ? null :  (_AddressStreetAddressStreetFK ?? (_AddressStreetAddressStreetFK = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID = " + this.AddressStreetFK.ToString()).FirstOrDefault())) );
            }
        }

        private AddressBuilding _AddressBuildingAddressBuildingFK;
        [InverseProperty("AddressBookEmployeeAddressBuildingFKs")]
        [ForeignKey("AddressBuildingFK")]
        public virtual AddressBuilding AddressBuildingAddressBuildingFK {
            get {
                // Uses the below-1 test because AddressBuildingFK cannot be null.
                return ((this.AddressBuildingFK < 1) ? null :  (_AddressBuildingAddressBuildingFK ?? (_AddressBuildingAddressBuildingFK = DTO.AddressBuilding_X("SELECT * FROM tbAddressBuilding WHERE EntryID = " + this.AddressBuildingFK.ToString()).FirstOrDefault())) );
            }
        }

        private AddressTypes _AddressTypesAddressTypesFK;
        [InverseProperty("AddressBookEmployeeAddressTypesFKs")]
        [ForeignKey("AddressTypesFK")]
        public virtual AddressTypes AddressTypesAddressTypesFK {
            get {
                return ((this.AddressTypesFK == null) ? null :  (_AddressTypesAddressTypesFK ?? (_AddressTypesAddressTypesFK = DTO.AddressTypes_X("SELECT * FROM tbAddressTypes WHERE EntryID = " + this.AddressTypesFK.ToString()).FirstOrDefault())) );
            }
        }
        /// <summary>
        /// Static, so it is shared by every instance and request. Its initial value equals
        /// _SelectSQL.
        /// </summary>
        private static string _SysDataSP = "sp_AddressBookEmployee_SSRS";
        /// <summary>
        /// Writes the stored procedure name, the session's user and session ids (falling back to
        /// the literal "null"), the search text, and the page number and size. The numbers use the
        /// invariant culture so digits never carry culture-specific formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return ( "{" +
                "\"SysDataSP\": \"" + SysDataSP + "\"" + 
                ",\"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
                ",\"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + 
                ",\"Search\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",\"PageNo\": " + pageNo.ToString(CultureInfo.InvariantCulture) + 
                ",\"PageSize\": " + pageSize.ToString(CultureInfo.InvariantCulture)
            );
        }
        /// <summary>
        /// Shares the header fields with ALL but sends a Position of -1 and the given id instead of
        /// paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return ( "{" +
                "\"SysDataSP\": \"" + SysDataSP + "\"" + 
                ",\"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
                ",\"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + 
                ",\"Search\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",\"Position\": -1" + 
                ",\"Id\": " + id.ToString(CultureInfo.InvariantCulture)
            );
        }
        /// <summary>
        /// Identical to RowFirst except that Position is 1.
        /// </summary>
        public static string RowLast(int id, string search = "") {
            return ( "{" +
                "\"SysDataSP\": \"" + SysDataSP + "\"" + 
                ",\"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
                ",\"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + 
                ",\"Search\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",\"Position\": 1" + 
                ",\"Id\": " + id.ToString(CultureInfo.InvariantCulture)
            );
        }
        /// <summary>
        /// Identical to RowFirst except that Position is -2.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            return ( "{" +
                "\"SysDataSP\": \"" + SysDataSP + "\"" + 
                ",\"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
                ",\"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + 
                ",\"Search\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",\"Position\": -2" + 
                ",\"Id\": " + id.ToString(CultureInfo.InvariantCulture)
            );
        }
        /// <summary>
        /// Identical to RowFirst except that Position is 2, the positive counterpart of
        /// RowPrevious's -2.
        /// </summary>
        public static string RowNext(int id, string search = "") {
            return ( "{" +
                "\"SysDataSP\": \"" + SysDataSP + "\"" + 
                ",\"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
                ",\"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + 
                ",\"Search\": " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",\"Position\": 2" + 
                ",\"Id\": " + id.ToString(CultureInfo.InvariantCulture)
            );
        }
        /// <summary>
        /// Assigning this changes the procedure named by every later ALL and Row call for all
        /// callers, since the backing field is static.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
