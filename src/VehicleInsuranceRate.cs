/*
 * Maps one row of tbVehicleInsuranceRate to an object and builds the text that other code uses to
 * display or query it. Each column sits in a private field behind a plain property. Three
 * foreign-key columns also drive parent objects that are loaded on first read by EntryID and then
 * kept. ToStringUrlParameters produces a bracketed key=value list, and ToString, ToStringJson and
 * ToStringUrl each trim it differently. The static ALL and Row* methods build spSysData command
 * strings from the shared SysDataSP name plus the current session's user and session IDs.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Vehicle Insurance Rates
    /// </summary>
    [Table("tbVehicleInsuranceRate", Schema = "dbo")]
    public partial class VehicleInsuranceRate
    {
        /// <summary>
        /// The backing fields are hidden from the debugger's variable windows, so inspect values
        /// through the matching public properties instead.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;    
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Int32 _InsuranceCompany;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Int32 _VehicleTypeFK;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Int32 _InsuranceTypeFK;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Decimal _Premium;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime? _DateEnded;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _SysRef;
        /// <summary>
        /// Cache for the parent that CorporateInsuranceCompany loads; it stays null until that
        /// getter finds a row.
        /// </summary>
        private Corporate _CorporateInsuranceCompany;
        /// <summary>
        /// Cache filled by VehicleTypeVehicleTypeFK the first time its lookup returns a row.
        /// </summary>
        private VehicleType _VehicleTypeVehicleTypeFK;
        /// <summary>
        /// Cache filled by InsuranceTypeInsuranceTypeFK the first time its lookup returns a row.
        /// </summary>
        private InsuranceType _InsuranceTypeInsuranceTypeFK;
        /// <summary>
        /// Static, so every instance and every ALL or Row* call shares one procedure name. It is
        /// set from VehicleInsurancesSP.SysDataSPs when the class is first used, and a value
        /// assigned through the SysDataSP setter replaces it for all later calls.
        /// </summary>
        private static string _SysDataSP = ErpWeb.Services.MyCode.VehicleInsurancesSP.SysDataSPs;

        public VehicleInsuranceRate()
        {
            
        }

        /// <summary>
        /// These three names are fixed strings and are not read from the Table attribute, so a
        /// table rename has to update them alongside it.
        /// </summary>
        public string _ModelName => "VehicleInsuranceRate";

        public string _TableName => "tbVehicleInsuranceRate";

        public string _SelectSQL => "spSysDatatbVehicleInsuranceRate";

        /// <summary>
        /// Uses the form without parents, then removes every bracket and single quote, so
        /// "[EntryID=5,IsDeleted=False]" becomes "EntryID=5,IsDeleted=False".
        /// </summary>
        public override String ToString()
        {
            return this.ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("'", "");
        }

        /// <summary>
        /// Parents are included by default, so each foreign key is replaced by the parent's own key
        /// list. Removing all brackets then flattens those nested lists into one comma-separated
        /// string, turns double quotes into single quotes and drops ",null" pieces.
        /// </summary>
        public String ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("[", "").Replace("]", "").Replace("\"", "'").Replace(",null", "").Replace("null", "null");
        }

        /// <summary>
        /// Adds one key=value pair per column inside a single pair of brackets. It leaves out any
        /// key or EntryID below 1, a zero Premium, nullable columns without a value and an empty
        /// SysRef, but always writes DateStarted, IsDeleted and SysRowVersion. For example,
        /// EntryID=5, InsuranceCompany=3, VehicleTypeFK=0, InsuranceTypeFK=2 and Premium=0 give
        /// "[EntryID=5,InsuranceCompany=3,InsuranceTypeFK=2,DateStarted=...". Dates and the decimal
        /// are formatted with the current culture.
        /// </summary>
        public String ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, each key of 1 or more reads its navigation property, which
            // can run a database query. The parent's list is then embedded with its own brackets.
            return "["
                 + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "")
                 + (this.InsuranceCompany >= 1 ? (withParents ? ""
                 + ",CorporateInsuranceCompany=" + this.CorporateInsuranceCompany.ToStringUrlParameters(withParents) : ",InsuranceCompany=" + this.InsuranceCompany.ToString() + "") : "")
                 + (this.VehicleTypeFK < 1 ? "" : (withParents ? ",VehicleTypeVehicleTypeFK=" + this.VehicleTypeVehicleTypeFK.ToStringUrlParameters(withParents) : ",VehicleTypeFK=" + this.VehicleTypeFK.ToString() + ""))
                 + (this.InsuranceTypeFK < 1 ? "" : (withParents ? ",InsuranceTypeInsuranceTypeFK=" + this.InsuranceTypeInsuranceTypeFK.ToStringUrlParameters(withParents) : ",InsuranceTypeFK=" + this.InsuranceTypeFK.ToString() + ""))
                 + (this.Premium == 0 ? "" : ",Premium=" + this.Premium.ToString() + "")
                 + ",DateStarted=" + this.DateStarted.ToString() + ""
                 + (!this.DateEnded.HasValue ? "" : ",DateEnded=" + this.DateEnded.ToString() + "")
                 + (!this.CreatedBy.HasValue ? "" : ",CreatedBy=" + this.CreatedBy.ToString() + "")
                 + (!this.CreatedOn.HasValue ? "" : ",CreatedOn=" + this.CreatedOn.ToString() + "")
                 + (!this.UpdatedBy.HasValue ? "" : ",UpdatedBy=" + this.UpdatedBy.ToString() + "")
                 + (!this.UpdatedOn.HasValue ? "" : ",UpdatedOn=" + this.UpdatedOn.ToString() + "")
                 + ",IsDeleted=" + this.IsDeleted.ToString()
                 + ",SysRowVersion=" + this.SysRowVersion.ToString() + ""
                 + (string.IsNullOrEmpty(this.SysRef) ? "" : ",SysRef=" + this.SysRef + "")

                 + "]";
        }

        /// <summary>
        /// Gives the same output as ToString, because ToString also uses the default withParents of
        /// false.
        /// </summary>
        public String ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace("'", "");
        }

        /// <summary>
        /// Navigate: CorporateInsuranceCompany
        /// </summary>
        [ForeignKey("InsuranceCompany")]
        [InverseProperty("VehicleInsuranceRateInsuranceCompanys")]
        public virtual Corporate CorporateInsuranceCompany
        {
            // A key below 1 returns null without querying. Otherwise the first read loads the row
            // by EntryID and keeps it. FirstOrDefault returns null for a missing row, and because
            // null is not cached, the query runs again on every read until a row exists.
            get 
            {
                if (this.InsuranceCompany >= 1)
                {
                    // The cache is not cleared when InsuranceCompany changes, so after the first
                    // load the earlier parent is still returned for a new key.
                    return this._CorporateInsuranceCompany ?? (this._CorporateInsuranceCompany = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.InsuranceCompany.ToString()).FirstOrDefault());
                }
                else
                { return null; }
            }
        }
        

        /// <summary>
        /// Navigate: VehicleTypeVehicleTypeFK
        /// </summary>
        [ForeignKey("VehicleTypeFK")]
        [InverseProperty("VehicleInsuranceRateVehicleTypeFKs")]
        public virtual VehicleType VehicleTypeVehicleTypeFK
        {
            // Follows the same load-once pattern as CorporateInsuranceCompany, keyed on
            // VehicleTypeFK against tbVehicleType.
            get 
            {
                if (this.VehicleTypeFK >= 1)
                {
                    return this._VehicleTypeVehicleTypeFK ?? (this._VehicleTypeVehicleTypeFK = DTO.VehicleType_X("SELECT * FROM tbVehicleType WHERE EntryID=" + this.VehicleTypeFK.ToString()).FirstOrDefault());
                }
                else
                { return null; }
            }
        }

        /// <summary>
        /// Navigate: InsuranceTypeInsuranceTypeFK
        /// </summary>
        [ForeignKey("InsuranceTypeFK")]
        [InverseProperty("VehicleInsuranceRateInsuranceTypeFKs")]
        public virtual InsuranceType InsuranceTypeInsuranceTypeFK
        {
            // Follows the same load-once pattern, keyed on InsuranceTypeFK against
            // tbInsuranceType.
            get 
            {
                if (this.InsuranceTypeFK >= 1)
                {
                    return this._InsuranceTypeInsuranceTypeFK ?? (this._InsuranceTypeInsuranceTypeFK = DTO.InsuranceType_X("SELECT * FROM tbInsuranceType WHERE EntryID=" + this.InsuranceTypeFK.ToString()).FirstOrDefault());
                }
                else
                { return null; }
            }
        }        

        /// <summary>
        /// Gets or sets the SysDataSP
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but only ALL and
            // the Row* builders in this class read it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "spSysData " + SysDataSP + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id,String search = "")
        {
            return "spSysData " + SysDataSP + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "][First";
        }

        /// <summary>
        /// Identical to RowFirst except for the trailing "][Last".
        /// </summary>
        public static string RowLast(int id, String search = "")
        {
            return "spSysData " + SysDataSP + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "][Last";
        }

        /// <summary>
        /// Identical to RowFirst except for the trailing "][Previous".
        /// </summary>
        public static string RowPrevious(int id, String search = "")
        {
            return "spSysData " + SysDataSP + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "][Previous";
        }

        /// <summary>
        /// Identical to RowFirst except for the trailing "][Next", so the four row builders differ
        /// only in that final word.
        /// </summary>
        public static string RowNext(int id, String search = "")
        {
            return "spSysData " + SysDataSP + ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "][Next";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime? DateEnded { get { return _DateEnded; } set { _DateEnded = value; } }
        /// <summary>
        /// Not nullable, so ToStringUrlParameters always writes it, even for a default DateTime.
        /// </summary>
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        /// <summary>
        /// A value below 1 is left out of ToStringUrlParameters output.
        /// </summary>
        public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// A value of 1 or more enables CorporateInsuranceCompany; below 1 that getter returns null
        /// and the string builder skips the column.
        /// </summary>
        public Int32 InsuranceCompany { get { return _InsuranceCompany; } set { _InsuranceCompany = value; } }
        public Int32 InsuranceTypeFK { get { return _InsuranceTypeFK; } set { _InsuranceTypeFK = value; } }
        public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Zero is left out of the key list, so a zero premium and one never set print the same.
        /// </summary>
        public Decimal Premium { get { return _Premium; } set { _Premium = value; } }
        public String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when zero.
        /// </summary>
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Values of 1 or more enable VehicleTypeVehicleTypeFK and the matching key entry.
        /// </summary>
        public Int32 VehicleTypeFK { get { return _VehicleTypeFK; } set { _VehicleTypeFK = value; } }
    }
}
