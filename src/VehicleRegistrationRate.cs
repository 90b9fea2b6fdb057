/*
 * Maps one row of tbVehicleRegistrationRate, an amount with a start and optional end date, linked
 * to a corporate, a vehicle model and a bill item. Each instance flattens its columns into a
 * prefixed key=value& string, which ToString, ToStringJson and ToStringUrl then rewrite. The
 * parent properties load their rows lazily through DTO queries on first access and cache them per
 * instance. The static methods only build EXEC text for one stored procedure, whose name is held
 * in a static field shared by every caller, to cover paging and first, last, previous and next row
 * navigation.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    //Rate for registering specific vehicle for given corporate
	[Table("tbVehicleRegistrationRate", Schema="dbo")]
    public class VehicleRegistrationRate
    {
        public VehicleRegistrationRate() {}
        /// <summary>
        /// This field is static, so assigning SysDataSP changes the procedure name for every later
        /// query built by this class in the process.
        /// </summary>
        private static string _SysDataSP = "dSMbmVehicleRegistrationRate";

        /// <summary>
        /// The model name differs from the class name, and the prefix that ToStringUrlParameters
        /// writes must stay equal to the text that ToString, ToStringJson and ToStringUrl strip
        /// out.
        /// </summary>
        public string _ModelName { get { return "VehicleRegist_Rate"; } }
        public string _TableName { get { return "tbVehicleRegistrationRate"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVehicleRegistrationRate"; } }

        //Database Columns
        public int EntryID { get; set; }
        /// <summary>
        /// A foreign key below 1 means no parent: ToStringUrlParameters then leaves out the key,
        /// and the matching parent property returns null without querying.
        /// </summary>
        public int RegisterCompanyFK { get; set; }
        public int VehicleModelFK { get; set; }
        /// <summary>
        /// In ToStringUrlParameters an Amount of exactly 0 is written as an empty value rather than
        /// as 0.
        /// </summary>
        public decimal Amount { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateEnded { get; set; }
        public int BillItemFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        
        public override string ToString()
        {
            // Doubles single quotes, drops the prefix and removes every occurrence of the text
            // null, including any inside SysRef.
            return ToStringUrlParameters().Replace("'", "''").Replace("VehicleRegist_Rate_", "").Replace("null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent rows are nested and loaded. The true
            // and false values are capitalised, and the final Replace leaves the text unchanged.
            return ToStringUrlParameters(withParents).Replace("'", "''").Replace("VehicleRegist_Rate_", "").Replace("true", "True").Replace("false", "False").Replace("null", "null");
        }

        /// <summary>
        /// For example, EntryID 5 and RegisterCompanyFK 3 with withParents false give
        /// "VehicleRegist_Rate_EntryID=5&amp;RegisterCompanyFK=3&amp;...". With withParents true
        /// the key becomes CorporateRegisterCompanyFK and the parent's own string is embedded,
        /// which triggers its lazy load. Null nullable columns are written as a literal null&amp;,
        /// and dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "VehicleRegist_Rate_" +
                "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
                (RegisterCompanyFK < 1 ? "" : (withParents ? "&" + "CorporateRegisterCompanyFK=" + CorporateRegisterCompanyFK.ToStringUrlParameters(withParents) + "&" : "RegisterCompanyFK=" + RegisterCompanyFK.ToString() + "&")) +
                (VehicleModelFK < 1 ? "" : (withParents ? "&" + "VehicleModelVehicleModelFK=" + VehicleModelVehicleModelFK.ToStringUrlParameters(withParents) + "&" : "VehicleModelFK=" + VehicleModelFK.ToString() + "&")) +
                "Amount=" + (Amount != 0 ? Amount.ToString() : "") + "&" +
                "DateStarted=" + DateStarted.ToString() + "&" +
                "DateEnded=" + (DateEnded == null ? "null&" : "" + DateEnded.ToString() + "&") +
                (BillItemFK < 1 ? "" : (withParents ? "&" + "BillItemBillItemFK=" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "BillItemFK=" + BillItemFK.ToString() + "&")) +
                "CreatedBy=" + (CreatedBy == null ? "null&" : "" + CreatedBy.ToString() + "&") +
                "CreatedOn=" + (CreatedOn == null ? "null&" : "" + CreatedOn.ToString() + "&") +
                "UpdatedBy=" + (UpdatedBy == null ? "null&" : "" + UpdatedBy.ToString() + "&") +
                "UpdatedOn=" + (UpdatedOn == null ? "null&" : "" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "&") + "&" +
                "";
        }

        public string ToStringUrl()
        {
            // Removing every & runs all fields together into one unbroken string.
            return ToStringUrlParameters().Replace("VehicleRegist_Rate_", "").Replace("&", "").Replace("null", "");
        }
        //Database Columns

        //Child Tables

        //Child Tables

        //Parents
        [InverseProperty("VehicleRegistrationRateRegisterCompanyFKs"), ForeignKey("RegisterCompanyFK")]
        public virtual Corporate CorporateRegisterCompanyFK
        {
            get
            {
                if(RegisterCompanyFK < 1) { return null; }
                // Only the first access with a found row queries the database. FirstOrDefault
                // returns null when no row matches, and because the cache then stays null the next
                // access queries again.
                if(_CorporateRegisterCompanyFK == null) { _CorporateRegisterCompanyFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + RegisterCompanyFK.ToString()).FirstOrDefault(); }
                return _CorporateRegisterCompanyFK;
            }
        }
        private Corporate _CorporateRegisterCompanyFK;

        [InverseProperty("VehicleRegistrationRateVehicleModelFKs"), ForeignKey("VehicleModelFK")]
        public virtual VehicleModel VehicleModelVehicleModelFK
        {
            get
            {
                if(VehicleModelFK < 1) { return null; }
                // This follows the same lazy load and cache rule as the corporate parent, keyed by
                // VehicleModelFK.
                if(_VehicleModelVehicleModelFK == null) { _VehicleModelVehicleModelFK = DTO.VehicleModel_X("SELECT * FROM tbVehicleModel WHERE EntryID=" + VehicleModelFK.ToString()).FirstOrDefault(); }
                return _VehicleModelVehicleModelFK;
            }
        }
        private VehicleModel _VehicleModelVehicleModelFK;

        [InverseProperty("VehicleRegistrationRateBillItemFKs"), ForeignKey("BillItemFK")]
        public virtual BillItem BillItemBillItemFK
        {
            get
            {
                if(BillItemFK < 1) { return null; }
                // This follows the same lazy load and cache rule, keyed by BillItemFK.
                if(_BillItemBillItemFK == null) { _BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID=" + BillItemFK.ToString()).FirstOrDefault(); }
                return _BillItemBillItemFK;
            }
        }
        private BillItem _BillItemBillItemFK;
        //Parents

        //Queries
        public static string SysDataSP
        {
            // The getter is private, so only this class's query builders read the name, while any
            // code can replace it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // @EntryID = -1 is sent together with paging values. The user and session values come
            // from GetSessionValue with "-1" as the fallback argument. The N prefix marks the
            // search literal as Unicode, and invariant culture keeps the numbers as plain digits.
            // For example, ALL("", 2, 25) ends with ",@PageNo = 2,@PageSize = 25".
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowFirst(int id, string search = "")
        {
            // The navigation builders differ only in the final parameter name. id is the row the
            // user is on, and the procedure decides which row counts as first.
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@First = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowLast(int id, string search = "")
        {
            // The id is passed as @Last, with the same session and search values as RowFirst.
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@Last = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // The id is passed as @Previous, so the procedure moves one row back from it under the
            // same search filter.
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@Previous = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowNext(int id, string search = "")
        {
            // The id is passed as @Next, so the procedure moves one row forward from it under the
            // same search filter.
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@Next = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        //Queries
    }
}
