/*
 * Maps one row of dbo.tbBirths and exposes its parent records (hospital, baby, birth method,
 * doctor, bill details, applicant) through getters that query by foreign key on first access and
 * cache the result in private fields. ToStringUrlParameters serializes the row as a braced,
 * &-joined list of name=value pairs with type tags, and the other ToString variants post-process
 * that one string. The static builders return EXECUTE statements for the procedure named in
 * SysDataSP, using enquiry type 'BR' and the current session's user and session ids. SysDataSP
 * must be assigned before any builder is called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbBirths", Schema = "dbo")]
    public partial class Births
    {
        /// <summary>
        /// Each cache field is filled by its navigation getter and never cleared, so changing the
        /// matching id afterwards still returns the record loaded earlier.
        /// </summary>
        private Corporate _corporateHospital;
        private Noncorporate _noncorporateBaby;
        private MethodOfBirth _methodOfBirth;
        private Noncorporate _noncorporatePrimaryDoctor;
        private BillDetails _billDetails;
        private Customer _customerApplicant;

        public string _ModelName
        {
            get
            {
                return "Births";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbBirths";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbBirths";
            }
        }

        /// <summary>
        /// Default withParents is false here, so only |SimpleTextbox tags occur and all are
        /// removed; braces become brackets, giving e.g. "[EntryID=7&amp;Hospital=3&amp;Notes=...]".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("|SimpleTextbox", "");
        }

        /// <summary>
        /// With parents on, nested records keep their |DropDownList tags; only the three listed
        /// tags are stripped, including any that come from nested parent strings.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("|SimpleTextbox", "").Replace("|CurrencyNumber", "").Replace("|UploadDocument", "");
        }

        /// <summary>
        /// Optional ids below 1 (or null for BillDetailsFK) are left out entirely, while Notes,
        /// CreatedBy and later fields always keep their key and just lose value and tag when empty.
        /// Example: EntryID=7, Hospital=3, Baby=0, Notes=null gives
        /// "{EntryID=7|SimpleTextbox&amp;Hospital=3|SimpleTextbox&amp;Notes=&amp;CreatedBy=...".
        /// EntryID 0 still yields "EntryID=|SimpleTextbox". With withParents, each present id runs
        /// its getter's query, and a parent row that is not found makes the nested call throw.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                    "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "|SimpleTextbox" +
                    (Hospital < 1 ? "" :
                    withParents ? "&Hospital=" + CorporateHospital.ToStringUrlParameters(withParents) + "|DropDownList"
                    : "&Hospital=" + Hospital.ToString() + "|SimpleTextbox") +
                    (Baby < 1 ? "" :
                    withParents ? "&Baby=" + NoncorporateBaby.ToStringUrlParameters(withParents) + "|DropDownList"
                    : "&Baby=" + Baby.ToString() + "|SimpleTextbox") +
                    (MethodOfBirthFK < 1 ? "" :
                    withParents ? "&MethodOfBirthFK=" + MethodOfBirthMethodOfBirthFK.ToStringUrlParameters(withParents) + "|DropDownList"
                    : "&MethodOfBirthFK=" + MethodOfBirthFK.ToString() + "|SimpleTextbox") +
                    (PrimaryDoctor < 1 ? "" :
                    withParents ? "&PrimaryDoctor=" + NoncorporatePrimaryDoctor.ToStringUrlParameters(withParents) + "|DropDownList"
                    : "&PrimaryDoctor=" + PrimaryDoctor.ToString() + "|SimpleTextbox") +
                    "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "|SimpleTextbox") +
                    (!BillDetailsFK.HasValue ? "" :
                    withParents ? "&BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "|DropDownList"
                    : "&BillDetailsFK=" + BillDetailsFK.ToString() + "|SimpleTextbox") +
                    (Applicant < 1 ? "" :
                    withParents ? "&Applicant=" + CustomerApplicant.ToStringUrlParameters(withParents) + "|DropDownList"
                    : "&Applicant=" + Applicant.ToString() + "|SimpleTextbox") +
                    "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "|SimpleTextbox") +
                    "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "|SimpleTextbox") +
                    "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "|SimpleTextbox") +
                    "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "|SimpleTextbox") +
                    "&IsDeleted=" + IsDeleted.ToString() + "|SimpleTextbox" + 
                    "&SysRowVersion=" + SysRowVersion.ToString() + "|SimpleTextbox" + 
                    "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "|SimpleTextbox") +
                    "}";
        }

        /// <summary>
        /// Removes braces and only the |SimpleTextbox tag, giving a bare query string such as
        /// "EntryID=7&amp;Hospital=3&amp;Notes=&amp;...".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("|SimpleTextbox", "");
        }

        /// <summary>
        /// Ids below 1 return null with no query. When the query finds no row, FirstOrDefault
        /// yields null, the cache stays empty and the next access queries again. The getters below
        /// follow the same pattern.
        /// </summary>
        [InverseProperty("BirthsHospitals")]
        [ForeignKey("Hospital")]
        public virtual Corporate CorporateHospital
        {
            get
            {
                return this.Hospital < 1 ? null : (_corporateHospital ?? (_corporateHospital = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.Hospital.ToString()).FirstOrDefault())); 
            }
        }

        [InverseProperty("BirthsBabys")]
        [ForeignKey("Baby")]
        public virtual Noncorporate NoncorporateBaby
        {
            get
            {
                return Baby < 1 ? null : (_noncorporateBaby ?? (_noncorporateBaby = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + Baby.ToString()).FirstOrDefault())); 
            }
        }

        [ForeignKey("MethodOfBirthFK")]
        [InverseProperty("BirthsMethodOfBirthFKs")]
        public virtual MethodOfBirth MethodOfBirthMethodOfBirthFK
        {
            get
            {
                return MethodOfBirthFK < 1 ? null : (_methodOfBirth ?? (_methodOfBirth = DTO.MethodOfBirth_X("SELECT * FROM tbMethodOfBirth WHERE EntryID=" + MethodOfBirthFK.ToString()).FirstOrDefault())); 
            }
        }

        [ForeignKey("PrimaryDoctor")]
        [InverseProperty("BirthsPrimaryDoctors")]
        public virtual Noncorporate NoncorporatePrimaryDoctor
        {
            get
            {
                return PrimaryDoctor < 1 ? null : (_noncorporatePrimaryDoctor ?? (_noncorporatePrimaryDoctor = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + PrimaryDoctor.ToString()).FirstOrDefault())); 
            }
        }
        
        /// <summary>
        /// BillDetailsFK is tested with HasValue instead of "&lt; 1", so a stored 0 still triggers
        /// a lookup.
        /// </summary>
        [InverseProperty("BirthsBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return !BillDetailsFK.HasValue ? null : (_billDetails ?? (_billDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault())); 
            }
        }

        [ForeignKey("Applicant")]
        [InverseProperty("BirthsApplicants")]
        public virtual Customer CustomerApplicant
        {
            get
            {
                return Applicant < 1 ? null : (_customerApplicant ?? (_customerApplicant = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + Applicant.ToString()).FirstOrDefault())); 
            }
        }

        /// <summary>
        /// Not cached: every call runs a new query. sqlFilter is placed in front of the WHERE
        /// clause, so with the default empty filter the text passed is " WHERE BirthsFK='7'" for
        /// EntryID 7.
        /// </summary>
        public virtual async Task<ICollection<BirthsAttachment>> BirthsAttachmentBirthsFKs(string sqlFilter = ""){
            return DTO.BirthsAttachment_X(sqlFilter + " WHERE BirthsFK='" + EntryID + "'");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXECUTE " + SysDataSP + @" @EnquiryType='BR'" +
                 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'" +
                 ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'" +
                 ",@search=" + Utils.valNull(search) +
                 ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                 ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @EnquiryType='BR'" +
                 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'" +
                 ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'" +
                 ",@search=" + Utils.valNull(search) +
                 ",@id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @EnquiryType='BR'" +
                 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'" +
                 ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'" +
                 ",@search=" + Utils.valNull(search) +
                 ",@return='last'" +
                 ",@id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @EnquiryType='BR'" +
                 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'" +
                 ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'" +
                 ",@search=" + Utils.valNull(search) +
                 ",@return='previous'" +
                 ",@id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @EnquiryType='BR'" +
                 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'" +
                 ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'" +
                 ",@search=" + Utils.valNull(search) +
                 ",@return='next'" +
                 ",@id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Applicant, Baby, Hospital, MethodOfBirthFK and PrimaryDoctor are non-nullable, and
        /// throughout this class a value below 1 counts as "not set".
        /// </summary>
        public int Applicant { get; set; }
        public int Baby { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int Hospital { get; set; }
        public bool IsDeleted { get; set; }
        public int MethodOfBirthFK { get; set; }
        public string Notes { get; set; }
        public int PrimaryDoctor { get; set; }
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written by ToStringUrlParameters even when zero, as is IsDeleted (as "True" or "False").
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public static string SelectAll { get; set; }
    }
}
