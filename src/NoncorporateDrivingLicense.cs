using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateDrivingLicense", Schema = "dbo")]
    public partial class NoncorporateDrivingLicense
    {
        public NoncorporateDrivingLicense() { }


        private static string _SysDataSP = "_LOOKUPReferences_Create";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                 ", @Search = N" + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " +SysDataSP+ " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                 ", @Search = N" + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                  ", @Search = N" + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                   ", @Search = N" + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " +SysDataSP+ " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                    ", @Search = N" + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _ModelName { get => "NoncorporateDrivingLicense"; }
        public string _TableName { get => "tbNoncorporateDrivingLicense"; }
        public string _SelectSQL { get => "SELECT * FROM [dbo].[tbNoncorporateDrivingLicense]"; }

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&amp;", "&").Replace("taxt//", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&amp;", "&").Replace("taxt//", "?").Replace("setKey", "\"setKey\"")
                .Replace("'Next_", "\"Next_").Replace("'} ", "\",");
        }

        public string ToStringUrlParameters(bool withParents=false)
        {
            return "" +
                "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (
                NoncorporateFK < 1 ? "" : withParents ? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "|'Next_" :
                "NoncorporateFK=" + NoncorporateFK.ToString() + "&") + (
                AddressCountryFK < 1 ? "" : withParents ? "AddressCountryAddressCountryFK=" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "|'Next_" :
                "AddressCountryFK=" + AddressCountryFK.ToString() + "&") + (
                string.IsNullOrEmpty(DrivingLicenseNumber) ? "" : "DrivingLicenseNumber=" + DrivingLicenseNumber + "&") + (
                "DateIssued=" + DateIssued.ToString() + "&") + (
                "ExpiryDate=" + ExpiryDate.ToString() + "&") + (
                DateCancelled == null ? "" : "DateCancelled=" + DateCancelled.ToString() + "&") + (
                DateVerified == null ? "" : "DateVerified=" + DateVerified.ToString() + "&") + (
                VerifiedBy == null ? "" : withParents ? "NoncorporateVerifiedBy=" + NoncorporateVerifiedBy.ToStringUrlParameters(withParents) + "|'Next_" :
                "VerifiedBy=" + VerifiedBy.ToString() + "&") + (
                string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (
                CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (
                CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (
                UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (
                UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + (
                "IsDeleted=" + IsDeleted.ToString() + "&") + (
                "SysRowVersion=" + SysRowVersion.ToString() + "&") + (
                string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + (
                "setKey='Next_" + "'");
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("?", "").Replace("setKey='Next_'", "").Replace("&", "");
        }

        public virtual async Task<ICollection<NoncorporateDrivingLicenseAttachment>> NoncorporateDrivingLicenseAttachmentNoncorporateDrivingLicenseFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return (DTO.NoncorporateDrivingLicenseAttachment_X("SELECT * FROM tbNoncorporateDrivingLicenseAttachment WHERE NoncorporateDrivingLicenseFK = " + EntryID.ToString() +
                (String.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)));
        }

        private Noncorporate _NoncorporateNoncorporateFK ;
        [ForeignKey("NoncorporateFK"), InverseProperty("NoncorporateDrivingLicenseNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK < 1) return null;

                if (_NoncorporateNoncorporateFK == null)
                {
                    _NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault();
                }
                return this._NoncorporateNoncorporateFK;
            }
        }

        private AddressCountry _AddressCountryAddressCountryFK ;
        [ForeignKey("AddressCountryFK"), InverseProperty("NoncorporateDrivingLicenseAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            get
            {
                if (AddressCountryFK < 1) return null;

                if (_AddressCountryAddressCountryFK == null)
                {
                    _AddressCountryAddressCountryFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + AddressCountryFK.ToString()).FirstOrDefault();
                }
                return this._AddressCountryAddressCountryFK;
            }
        }

        private Noncorporate _NoncorporateVerifiedBy ;
        [ForeignKey("VerifiedBy"), InverseProperty("NoncorporateDrivingLicenseVerifiedBys")]
        public virtual Noncorporate NoncorporateVerifiedBy
        {
            get
            {
                if (VerifiedBy == null) return null;

                if (_NoncorporateVerifiedBy == null)
                {
                    _NoncorporateVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + VerifiedBy.ToString()).FirstOrDefault();
                }
                return this._NoncorporateVerifiedBy;
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressCountryFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCancelled { get; set; }
        public DateTime DateIssued { get; set; }
        public DateTime? DateVerified { get; set; }
        public string DrivingLicenseNumber { get; set; }
        public int EntryID { get; set; }
        public DateTime ExpiryDate { get; set; }
        public bool IsDeleted { get; set; }
        public int NoncorporateFK { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? VerifiedBy { get; set; }
    }
    public partial class NoncorporateDrivingLicense_Search
    {
        private string _SysDataSP = "_LOOKUPReferences_Create";
        #if REPEAT // built in NoncorporateDrivingLicense_Search.generated.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
        
        #if REPEAT // built in NoncorporateDrivingLicense_Search.generated.cs
        public string Search() {
            return "EXEC " + SysDataSP + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                 (EntryID_1==null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                 (EntryID_2==null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                 (NoncorporateFK_1==null ? "" : ", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                 (NoncorporateFK_2==null ? "" : ", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                 (AddressCountryFK_1==null ? "" : ", @AddressCountryFK_1 = " + Utils.valNull(AddressCountryFK_1.ToString(), true)) +
                 (AddressCountryFK_2==null ? "" : ", @AddressCountryFK_2 = " + Utils.valNull(AddressCountryFK_2.ToString(), true)) +
                 (DrivingLicenseNumber_1==null ? "" : ", @DrivingLicenseNumber_1 = " + Utils.valNull(DrivingLicenseNumber_1, false)) +
                 (DateIssued_1==null ? "" : ", @DateIssued_1 = " + Utils.valNull(Utils.ToDateString(DateIssued_1))) +
                 (DateIssued_2==null ? "" : ", @DateIssued_2 = " + Utils.valNull(Utils.ToDateString(DateIssued_2))) +
                 (ExpiryDate_1==null ? "" : ", @ExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_1))) +
                 (ExpiryDate_2==null ? "" : ", @ExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_2))) +
                 (DateCancelled_1==null ? "" : ", @DateCancelled_1 = " + Utils.valNull(Utils.ToDateString(DateCancelled_1))) +
                 (DateCancelled_2==null ? "" : ", @DateCancelled_2 = " + Utils.valNull(Utils.ToDateString(DateCancelled_2))) +
                 (DateVerified_1==null ? "" : ", @DateVerified_1 = " + Utils.valNull(Utils.ToDateString(DateVerified_1))) +
                 (DateVerified_2==null ? "" : ", @DateVerified_2 = " + Utils.valNull(Utils.ToDateString(DateVerified_2))) +
                 (VerifiedBy_1==null ? "" : ", @VerifiedBy_1 = " + Utils.valNull(VerifiedBy_1.ToString(), true)) +
                 (VerifiedBy_2==null ? "" : ", @VerifiedBy_2 = " + Utils.valNull(VerifiedBy_2.ToString(), true)) +
                 (Notes_1==null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
        }
        #endif

    }
}
