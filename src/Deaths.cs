/*
 * Holds one row of dbo.tbDeaths and turns it into text. Integer foreign keys load their related
 * objects on demand through DTO queries, and private fields cache the results.
 * ToStringUrlParameters builds one delimited string, and ToString, ToStringJson and ToStringUrl
 * rewrite that string with character replacements. Static methods build search strings against the
 * view named in the shared SysDataSP, tied to the current session's user and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the class to the tbDeaths table in the dbo schema. The ForeignKey and InverseProperty
    /// attributes below pair each navigation property with its key column.
    /// </summary>
    [Table("tbDeaths", Schema = "dbo")]

    public class Deaths
    {
        public Int32 EntryID { get; set; }
        public Int32 Hospital { get; set; }
        public Int32 Deceased { get; set; }
        public DateTime DateOfDeath { get; set; }
        public Int32 CauseOfDeathFK { get; set; }
        public Int32 PrimaryDoctor { get; set; }
        public Int32? PlaceOfBurial { get; set; }
        public string Notes { get; set; }
        public Int32? BillDetailsFK { get; set; }
        public Int32 Applicant { get; set; }
        public Int32? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Int32? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Backing fields for the lazily loaded navigation properties. Each stays null until its
        /// getter first finds a matching row.
        /// </summary>
        private Corporate _CorporateHospital;
        private Noncorporate _NoncorporateDeceased;
        private CauseOfDeath _CauseOfDeathCauseOfDeathFK;
        private Noncorporate _NoncorporatePrimaryDoctor;
        private AddressLocation _AddressLocationPlaceOfBurial;
        private BillDetails _BillDetailsBillDetailsFK;
        private Customer _CustomerApplicant;

        /// <summary>
        /// Static, so a value set through SysDataSP applies to every later call of ALL and the Row
        /// methods, for all instances.
        /// </summary>
        private static string _SysDataSP = "vDeaths";
        public static string SysDataSP
        {
            get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #region Server
        public string _ModelName { get { return "tbDeaths"; } }
        public string _TableName { get { return "tbDeaths"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbDeaths"; } }

        /// <summary>
        /// Turns each comma into "=" and each caret into "%", and drops every ampersand, so with
        /// only EntryID set to 5 the text begins ".EntryID=5". Parent objects are never loaded
        /// here, because withParents keeps its default of false.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\u002c", "=").Replace("\u005e", "%").Replace("\u0026", "");
        }

        /// <summary>
        /// Defaults to embedding parent objects, which runs one query per set key the first time
        /// each is read. Besides the ToString replacements, it turns each double quote into two
        /// apostrophes and each opening brace into "&lt;"; ampersands are kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\u002c", "=").Replace("\u005e", "%")
                .Replace("\u0022", "''").Replace("\u0027", "'").Replace("\u007b", "<");

        }

        /// <summary>
        /// Each field is written as "&amp;Name,value&amp;". Keys below 1, or null for nullable
        /// keys, are left out. With withParents false the raw id is written. With it true, the
        /// parent's own ToStringUrlParameters is wrapped in braces and followed by a comma, which
        /// makes the lazy getter load it, so the parent row must exist. Empty text and null audit
        /// fields are written as the word null, and non-empty Notes and SysRef values get a leading
        /// double quote.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "." + (EntryID<1 ? "" : "&EntryID,"+ EntryID + "\u0026")

                +(this.Hospital<1 ? "" : (!withParents? "&Hospital,"+ this.Hospital + "\u0026": "\u007b"+ this.CorporateHospital.ToStringUrlParameters(withParents) + "\u007d,"))+
(this.Deceased<1 ? "" : (!withParents? "&Deceased,"+ this.Deceased + "\u0026": "\u007b"+ this.NoncorporateDeceased.ToStringUrlParameters(withParents) + "\u007d,"))+
"\u0026DateOfDeath" + "\u002c" + DateOfDeath + "\u0026" +(CauseOfDeathFK<1 ? "" : (!withParents? "&CauseOfDeathFK,"+ CauseOfDeathFK + "\u0026": "\u007b"+ this.CauseOfDeathCauseOfDeathFK.ToStringUrlParameters(withParents) + "\u007d,"))
+(this.PrimaryDoctor<1 ? "" : (!withParents? "&PrimaryDoctor,"+ this.PrimaryDoctor + "\u0026": "\u007b"+ this.NoncorporatePrimaryDoctor.ToStringUrlParameters(withParents) + "\u007d,"))+
(PlaceOfBurial==null ? "" : (!withParents? "&PlaceOfBurial,"+ PlaceOfBurial + "\u0026": "\u007b"+ this.AddressLocationPlaceOfBurial.ToStringUrlParameters(withParents) + "\u007d,"))
+(string.IsNullOrEmpty(Notes)? "\u0026Notes\u002cnull\u0026" : "\u0026Notes\u002c\u0022"+ Notes + "\u0026")
+(BillDetailsFK==null ? "" : (!withParents? "&BillDetailsFK,"+ BillDetailsFK + "\u0026": "\u007b"+ this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "\u007d,"))+
(Applicant<1 ? "" : (!withParents? "&Applicant,"+ Applicant + "\u0026": "\u007b"+ this.CustomerApplicant.ToStringUrlParameters(withParents) + "\u007d,"))+
((CreatedBy==null) ? "\u0026CreatedBy\u002cnull\u0026" : "\u0026CreatedBy\u002c" + CreatedBy.ToString() + "\u0026")+ ((CreatedOn==null) ? "\u0026CreatedOn\u002cnull\u0026" : "\u0026CreatedOn\u002c" + CreatedOn.ToString() + "\u0026")+ ((UpdatedBy==null) ? "\u0026UpdatedBy\u002cnull\u0026" : "\u0026UpdatedBy\u002c" + UpdatedBy.ToString() + "\u0026")+ ((UpdatedOn==null) ? "\u0026UpdatedOn\u002cnull\u0026" : "\u0026UpdatedOn\u002c" + UpdatedOn.ToString() + "\u0026")
+"\u0026IsDeleted" + "\u002c" +IsDeleted + "\u0026"
+"\u0026SysRowVersion" + "\u002c" + SysRowVersion + "\u0026"+ (string.IsNullOrEmpty(SysRef) ? "\u0026SysRef\u002cnull\u0026" : "\u0026SysRef\u002c\u0022" + SysRef + "\u0026")+
"\u002e";
        }

        /// <summary>
        /// Strips the dots and ampersands but keeps the commas, so with EntryID 5 the result begins
        /// "EntryID,5".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(".", "").Replace("\u002e", "").Replace("\u0026", "") ;
        }
        #endregion

        /// <summary>
        /// Loads the attachments whose DeathsFK equals this row's EntryID.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<DeathsAttachment>> DeathsAttachmentDeathsFKs(string sqlFilter = "")
        {
            return await DTO.DeathsAttachmentAsync("SELECT * FROM tblDeathsAttachment WHERE DeathsFK=" + this.EntryID.ToString());
        }

        /// <summary>
        /// Appends sqlFilter after turning each "|" into "&amp;", so a filter of "|x" arrives as
        /// "&amp;x".
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<Probate>> ProbateDeathsFKs(string sqlFilter = "")
        {
            return await DTO.Probate("SELECT * FROM tbProbate WHERE DeathsFK=" + this.EntryID.ToString()+ sqlFilter.Replace("|", "&"));
        }

        /// <summary>
        /// Returns null without a query when Hospital is below 1. Otherwise it queries tbCorporate
        /// once and caches the first row. A missing row leaves the cache null, so every later read
        /// queries again, and a cached object stays in place if Hospital later changes. The getters
        /// below follow the same pattern.
        /// </summary>
        [ForeignKey("Hospital")]
        [InverseProperty("DeathsHospitals")]
        public virtual Corporate CorporateHospital
        { get { return Hospital < 1 ? null : _CorporateHospital == null ? _CorporateHospital = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + Hospital.ToString()).FirstOrDefault() : _CorporateHospital; } }

        /// <summary>
        /// Reads tbNoncorporate; NoncorporatePrimaryDoctor below reads the same table but keeps its
        /// own cache field.
        /// </summary>
        [InverseProperty("DeathsDeceaseds")]
        [ForeignKey("Deceased")]
        public virtual Noncorporate NoncorporateDeceased
        { get { return Deceased < 1 ? null : _NoncorporateDeceased == null ? _NoncorporateDeceased = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + Deceased.ToString()).FirstOrDefault() : _NoncorporateDeceased; } }

        [InverseProperty("DeathsCauseOfDeathFKs")]
        [ForeignKey("CauseOfDeathFK")]
        public virtual CauseOfDeath CauseOfDeathCauseOfDeathFK
        { get { return CauseOfDeathFK < 1 ? null : _CauseOfDeathCauseOfDeathFK == null ? _CauseOfDeathCauseOfDeathFK = DTO.CauseOfDeath_X("SELECT * FROM tbCauseOfDeath WHERE EntryID=" + CauseOfDeathFK.ToString()).FirstOrDefault() : _CauseOfDeathCauseOfDeathFK; } }

        [InverseProperty("DeathsPrimaryDoctors")]
        [ForeignKey("PrimaryDoctor")]
        public virtual Noncorporate NoncorporatePrimaryDoctor
        { get { return PrimaryDoctor < 1 ? null : _NoncorporatePrimaryDoctor == null ? _NoncorporatePrimaryDoctor = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + PrimaryDoctor.ToString()).FirstOrDefault() : _NoncorporatePrimaryDoctor; } }

        /// <summary>
        /// PlaceOfBurial is nullable, so only null skips the query, and a value of zero or less is
        /// still looked up. BillDetailsBillDetailsFK below tests its key the same way.
        /// </summary>
        [InverseProperty("DeathsPlaceOfBurials")]
        [ForeignKey("PlaceOfBurial")]
        public virtual AddressLocation AddressLocationPlaceOfBurial
        { get { return PlaceOfBurial == null ? null : _AddressLocationPlaceOfBurial == null ? _AddressLocationPlaceOfBurial = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + PlaceOfBurial.ToString()).FirstOrDefault() : _AddressLocationPlaceOfBurial; } }

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("DeathsBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        { get { return BillDetailsFK == null ? null : _BillDetailsBillDetailsFK == null ? _BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault() : _BillDetailsBillDetailsFK; } }

        [InverseProperty("DeathsApplicants")]
        [ForeignKey("Applicant")]
        public virtual Customer CustomerApplicant
        { get { return Applicant < 1 ? null : _CustomerApplicant == null ? _CustomerApplicant = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + Applicant.ToString()).FirstOrDefault() : _CustomerApplicant; } }


        #region SP

        /// <summary>
        /// Builds "SELECT * FROM " plus the view, with UserEntryID and SessionID taken from the
        /// session, followed by &amp;search, &amp;pageNo and &amp;pageSize parts. The consumer
        /// therefore has to split the text on ampersands. With the defaults, the text ends in
        /// "&amp;pageNo=1&amp;pageSize=25". Numbers are formatted with the invariant culture, so
        /// the thread's culture does not change them.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same prefix as ALL, but with an id bound in place of paging; RowFirst(10) ends in
        /// "&amp;id&gt;=10". RowLast, RowPrevious and RowNext differ only in using &lt;=, &lt; and
        /// &gt;.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&id>=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowLast(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&id<=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowPrevious(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&id<" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowNext(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&id>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endregion
        /// <summary>
        /// These properties are not written by ToStringUrlParameters, so none of the string forms
        /// include them.
        /// </summary>
        public DateTime? AuthOn { get; set; }
        public string BookletNumber { get; set; }
        public int DepartmentID { get; set; }
        public int EmployeeID { get; set; }
        public int? PersonFK { get; set; }
        public int? PersonPersonFK { get; set; }
        public string AuthBy { get; set; }
    }

}
