/*
 * Maps one hospital section row of dbo.tbMedicalHospital as a data-annotated model. It renders the
 * row as flat key=value strings, lazily loads its parent address location, department and owning
 * customer, fetches child rows keyed on its EntryID, and builds EXEC command texts for a shared
 * stored procedure. Every string form comes from ToStringUrlParameters, which the other ToString
 * variants post-process by renaming keys and stripping ampersands. Parent lookups are cached per
 * instance. Child lookups and command texts are rebuilt on every call and carry the current
 * session's user and session identifiers.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbMedicalHospital", Schema = "dbo")]
    public partial class MedicalHospital
    {
        /// <summary>
        /// The procedure name is static, so assigning SysDataSP changes the command text built by
        /// every instance and every later call in the process.
        /// </summary>
        static string SysDataSP_ = "_API_Comp_Security_GetData";
        /// <summary>
        /// These backing fields cache the parent objects after the first lookup that finds a match,
        /// so later reads skip the DTO query.
        /// </summary>
        private AddressLocation AddressLocationAddressLocationFK_;
        private Department DepartmentDepartmentFK_;
        private Customer CustomerHospitalOwnerFK_;

        /// <summary>
        /// security sp name
        /// </summary>
        public static string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        #region Model Props
        /// <summary>
        /// Identity column, so a new unsaved row has 0 here until the database assigns a value.
        /// ToStringUrlParameters skips ids below 1.
        /// </summary>
        [Key, Display(Name = "Id"), DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Required, MaxLength(250), Display(Name = "Hospital Section Name"), DataType(DataType.MultilineText)]
        public string HospitalSectionName { get; set; }
        /// <summary>
        /// Required parent key. The AddressLocationAddressLocationFK getter treats values below 1
        /// as having no parent.
        /// </summary>
        [Required, ForeignKey("AddressLocationAddressLocationFK"), Display(Name = "Address Location"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int AddressLocationFK { get; set; }
        [Display(Name = "Department"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK { get; set; }
        [Display(Name = "Bed Capacity"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BedCapacity { get; set; }
        [Required, Display(Name = "Hospital Owner"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int HospitalOwnerFK { get; set; }
        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when false, unlike the nullable fields
        /// that are skipped when null.
        /// </summary>
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// These fixed strings describe the model and its table to callers, and are independent of
        /// the Table attribute above.
        /// </summary>
        public string _ModelName { get { return "Hospital Section Name"; } }
        public string _TableName { get { return "Medical_Hospital"; } }
        public string _SelectSQL { get { return "select * from Medical_Hospital"; } }

        /// <summary>
        /// Example: with EntryID 5, name "A", AddressLocationFK 3, HospitalOwnerFK 7, IsDeleted
        /// false and the rest empty, the raw string
        /// "&amp;&amp;EntryID=5&amp;HospitalSectionName=A&amp;AddressLocationFK=3&amp;HospitalOwnerFK=7&amp;IsDeleted=False&amp;SysRowVersion=0&amp;&amp;"
        /// becomes
        /// "Id=5HospitalSectionName=AAddressLocationFK=3HospitalOwnerFK=7IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("&EntryID=", "&Id=").Replace("&Key=", "&").Replace("&", ""); }
        /// <summary>
        /// Defaults to withParents true, so it reads every parent property. That can trigger DTO
        /// lookups and embeds each parent's own quoted parameter string before the renames run.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&EntryID=", "&Id=").Replace("&Key=", "&").Replace("&Value=", "&Text=").Replace("&jObject%5B%5D%5B%5D=", "&values=").Replace("&parents=", "Key=Value"); }

        /// <summary>
        /// Each field contributes "Name=value&amp;" or nothing. Required keys are skipped below 1
        /// and nullable ones when null. With withParents, a parent key is replaced by the parent's
        /// nested string in double quotes, built recursively with the same flag.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The leading "&" ensures that the "&EntryID=" token exists for the renaming done by
            // ToString and ToStringJson. Without it, those replacements would miss the id.
            return "&" +
                (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(HospitalSectionName) ? "" : "HospitalSectionName=" + HospitalSectionName + "&") +
                (AddressLocationFK < 1 ? "" : (withParents ? "Address_Location=\"" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "\"&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "&")) +
                (DepartmentFK == null ? "" : (withParents ? "Department=\"" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "\"&" : "DepartmentFK=" + DepartmentFK.ToString() + "&")) +
                (BedCapacity == null ? "" : "BedCapacity=" + BedCapacity.ToString() + "&") +
                (HospitalOwnerFK < 1 ? "" : (withParents ? "Hospital_Owner=\"" + CustomerHospitalOwnerFK.ToStringUrlParameters(withParents) + "\"&" : "HospitalOwnerFK=" + HospitalOwnerFK.ToString() + "&")) +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "&";
        }

        /// <summary>
        /// Strips every ampersand without renaming, so the id stays as "EntryID=5" instead of
        /// "Id=5".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", ""); }
        #endregion

        #region Referential Integrity
        /// <summary>
        /// Each child query pairs an "msSQL_X*" prefix with a WHERE clause on the child's
        /// foreign-key column set to this EntryID, and returns whatever the matching DTO method
        /// yields.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<HospitalManager>> HospitalManagerMedicalHospitalFKs(string sqlFilter = "") { return DTO.HospitalManager_X("msSQL_X*" + "WHERE [HospitalSectionFK] = " + EntryID.ToString()); }
        public virtual async System.Threading.Tasks.Task<ICollection<HospitalWards>> HospitalWardsSectionFKs(string sqlFilter = "") { return DTO.HospitalWards_X("msSQL_X*" + "WHERE [SectionFK] = " + EntryID.ToString()); }
        public virtual async System.Threading.Tasks.Task<ICollection<PatientAdmission>> PatientAdmissionRetainershipFKs(string sqlFilter = "") { return DTO.PatientAdmission_X("msSQL_X*" + "WHERE [RetainershipFK] = " + EntryID.ToString()); }
        public virtual async System.Threading.Tasks.Task<ICollection<PatientCare>> PatientCareMedicalHospitalFKs(string sqlFilter = "") { return DTO.PatientCare_X("msSQL_X*" + "WHERE [HospitalSectionFK] = " + EntryID.ToString()); }
        public virtual async System.Threading.Tasks.Task<ICollection<PatientRegistration>> PatientRegistrationMedicalHospitalFKs(string sqlFilter = "") { return DTO.PatientRegistration_X("msSQL_X*" + "WHERE [HospitalSectionFK] = " + EntryID.ToString()); }
        /// <summary>
        /// Returns null for keys below 1. Otherwise it returns the cached object, or the first DTO
        /// match, which is then cached. If no row matches, nothing is cached, so the next read
        /// queries again.
        /// </summary>
        [ForeignKey("AddressLocationFK"), InverseProperty("MedicalHospitalAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK { get { return AddressLocationFK < 1 ? null : AddressLocationAddressLocationFK_ ?? (AddressLocationAddressLocationFK_ = DTO.AddressLocation_X("msSQL_X*" + "WHERE [EntryID] = " + AddressLocationFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// DepartmentFK is nullable, so only null means no parent here. A stored 0 would still be
        /// looked up.
        /// </summary>
        [ForeignKey("DepartmentFK"), InverseProperty("MedicalHospitalDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK { get { return DepartmentFK == null ? null : DepartmentDepartmentFK_ ?? (DepartmentDepartmentFK_ = DTO.Department_X("msSQL_X*" + "WHERE [EntryID] = " + DepartmentFK.ToString()).FirstOrDefault()); } }
        [ForeignKey("HospitalOwnerFK"), InverseProperty("MedicalHospitalHospitalOwnerFKs")]
        public virtual Customer CustomerHospitalOwnerFK { get { return HospitalOwnerFK < 1 ? null : CustomerHospitalOwnerFK_ ?? (CustomerHospitalOwnerFK_ = DTO.Customer_X("msSQL_X*" + "WHERE [EntryID] = " + HospitalOwnerFK.ToString()).FirstOrDefault()); } }

        #endregion

        #region Data Access
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Invariant culture keeps the page numbers as plain digits regardless of the server's
            // regional settings.
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same user, session and search prefix as ALL, with @RowFirst in place of the paging
            // parameters.
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same prefix as the other builders, with @RowLast set to the given id.
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix as the other builders, with @RowPrevious set to the given id.
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same prefix as the other builders, with @RowNext set to the given id.
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
