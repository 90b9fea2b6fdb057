using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Data.Entity;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbDivorce", Schema = "dbo")]
    public partial class Divorce
    {
        private static string SelectSQL = "SELECT [EntryID], [Wife], [Husband], [DivorceDate], [Notes], [BillDetailsFK], [Applicant], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [tbDivorce] WHERE ";

        private Noncorporate _NoncorporateWife;
        private Noncorporate _NoncorporateHusband;
        private Wedding _WeddingWeddingFK;
        private LegalProceeding _LegalProceedingLegalProceedingFK;
        private BillDetails _BillDetailsBillDetailsFK;
        private Customer _CustomerApplicant;

        public string _ModelName { get { return MethodBase.GetCurrentMethod().DeclaringType.Name; } }
        public string _TableName { get { return "tbDivorce"; } }
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [Wife], [Husband], [DivorceDate], [Notes], [BillDetailsFK], [Applicant], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [tbDivorce] WHERE ";
            }
        }

        #region [ Properties ]
        public int EntryID { get; set; }
        public int Wife { get; set; }
        public int Husband { get; set; }
        public int? WeddingFK { get; set; }
        public int LegalProceedingFK { get; set; }
        public DateTime DivorceDate { get; set; }
        public string Notes { get; set; }
        public int? BillDetailsFK { get; set; }
        public int Applicant { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endregion

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("  ", "null").Replace(",", "").Replace(@"""", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("  ", "null").Replace(",", "").Replace("'", "\"").Replace("\r\n", @"\r\n").Replace("\n", @"\r\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "\r\n"
+ (EntryID < 1 ? @"""EntryID"":null," : @"""EntryID"":" + EntryID.ToString() + ",")
+ (Wife < 1 ? "" : withParents ?  @"""Wife"":""" + NoncorporateWife.ToStringUrlParameters(withParents) + @""",": @"""Wife"":" + Wife.ToString() + ",")
+ (Husband < 1 ? "" : withParents ?  @"""Husband"":""" + NoncorporateHusband.ToStringUrlParameters(withParents) + @""",": @"""Husband"":" + Husband.ToString() + ",")
+ (WeddingFK == null ? "" : withParents ?  @"""WeddingFK"":""" + WeddingWeddingFK.ToStringUrlParameters(withParents) + @""",": @"""WeddingFK"":" + WeddingFK.ToString() + ",")
+ (LegalProceedingFK < 1 ? "" : withParents ?  @"""LegalProceedingFK"":""" + LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents) + @""",": @"""LegalProceedingFK"":" + LegalProceedingFK.ToString() + ",")
+ @"""DivorceDate"":""" + DivorceDate.ToString() + @""","
+ (string.IsNullOrEmpty(Notes) ? @"""Notes"":null," : @"""Notes"":" + Notes + ",")
+ (BillDetailsFK == null ? "" : withParents ?  @"""BillDetailsFK"":""" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + @""",": @"""BillDetailsFK"":" + BillDetailsFK.ToString() + ",")
+ (Applicant < 1 ? "" : withParents ?  @"""Applicant"":""" + CustomerApplicant.ToStringUrlParameters(withParents) + @""",": @"""Applicant"":" + Applicant.ToString() + ",")
+ (CreatedBy == null ? @"""CreatedBy"":null," : @"""CreatedBy"":" + CreatedBy.ToString() + ",")
+ (CreatedOn == null ? @"""CreatedOn"":null," : @"""CreatedOn"":""" + CreatedOn.ToString() + @""",")
+ (UpdatedBy == null ? @"""UpdatedBy"":null," : @"""UpdatedBy"":" + UpdatedBy.ToString() + ",")
+ (UpdatedOn == null ? @"""UpdatedOn"":null," : @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",")
+ @"""IsDeleted"":" + IsDeleted.ToString().ToLower()
+ @",""SysRowVersion"":" + SysRowVersion.ToString() + ","
+ (string.IsNullOrEmpty(SysRef) ? @"""SysRef"":null," : @"""SysRef"":" + SysRef + ",")
+ "\r\n";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(",", "").Replace("\n", "").Replace("\r", "");
        }

        [InverseProperty("DivorceWifes")]
        [ForeignKey("Wife")]
        public virtual Noncorporate NoncorporateWife
        {
            get
            {
                return Wife < 1 ? null : _NoncorporateWife == null ? _NoncorporateWife = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.Wife.ToString()).FirstOrDefault() : _NoncorporateWife;
            }
        }

        [InverseProperty("DivorceHusbands")]
        [ForeignKey("Husband")]
        public virtual Noncorporate NoncorporateHusband
        {
            get
            {
                return Husband < 1 ? null : _NoncorporateHusband == null ? _NoncorporateHusband = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.Husband.ToString()).FirstOrDefault() : _NoncorporateHusband;
            }
        }

        [ForeignKey("WeddingFK")]
        [InverseProperty("DivorceWeddingFKs")]
        public virtual Wedding WeddingWeddingFK
        {
            get
            {
                return WeddingFK == null ? null : _WeddingWeddingFK == null ? _WeddingWeddingFK = DTO.Wedding_X("SELECT * FROM tbWedding WHERE EntryID=" + this.WeddingFK.ToString()).FirstOrDefault() : _WeddingWeddingFK;
            }
        }

        [ForeignKey("LegalProceedingFK")]
        [InverseProperty("DivorceLegalProceedingFKs")]
        public virtual LegalProceeding LegalProceedingLegalProceedingFK
        {
            get
            {
                return LegalProceedingFK < 1 ? null : _LegalProceedingLegalProceedingFK == null ? _LegalProceedingLegalProceedingFK = DTO.LegalProceeding_X("SELECT * FROM tbLegalProceeding WHERE EntryID=" + this.LegalProceedingFK.ToString()).FirstOrDefault() : _LegalProceedingLegalProceedingFK;
            }
        }

        [InverseProperty("DivorceBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return BillDetailsFK == null ? null : _BillDetailsBillDetailsFK == null ? _BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + this.BillDetailsFK.ToString()).FirstOrDefault() : _BillDetailsBillDetailsFK;
            }
        }

        [InverseProperty("DivorceApplicants")]
        [ForeignKey("Applicant")]
        public virtual Customer CustomerApplicant
        {
            get
            {
                return Applicant < 1 ? null : _CustomerApplicant == null ? _CustomerApplicant = DTO.Customer_X("SELECT * FROM tbCustomer WHERE CustomerId=" + this.Applicant.ToString()).FirstOrDefault() : _CustomerApplicant;
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [" + SysDataSP + "].[_Divorce_All] " + Utils.GetSessionValue(Sessions.UserEntryID) + @",'" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + @", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].[_Divorce_RowFirst] " + Utils.GetSessionValue(Sessions.UserEntryID) + @",'" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + $@", {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].[_Divorce_RowLast] " + Utils.GetSessionValue(Sessions.UserEntryID) + @",'" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + $@", {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].[_Divorce_RowPrevious] " + Utils.GetSessionValue(Sessions.UserEntryID) + @",'" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + $@", {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].[_Divorce_RowNext] " + Utils.GetSessionValue(Sessions.UserEntryID) + @",'" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + $@", {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public virtual async Task<ICollection<DivorceAttachment>> DivorceAttachmentDivorceFKs(string sqlFilter = "")
        {
            return await DTO.DivorceAttachment($"SELECT * FROM tbDivorceAttachment WHERE DivorceFK={this.EntryID.ToString()} {sqlFilter}");
        }

        public int EmployeeFK { get; set; }
        public DateTime? MarriageDate { get; set; }
        public static string SysDataSP { get; set; }
        public int EmployeeFK2 { get; set; }
        private Employee _EmployeeEmployeeFK;
        private Employee _EmployeeEmployeeFK2;
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK { get { return EmployeeFK < 1 ? null : (_EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault())); } }
        [ForeignKey("EmployeeFK2")]
        public virtual Employee EmployeeEmployeeFK2 { get { return EmployeeFK2 < 1 ? null : (_EmployeeEmployeeFK2 ?? (_EmployeeEmployeeFK2 = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK2.ToString()).FirstOrDefault())); } }
    }

    public partial class Divorce_Search
    {
        private string _SelectSQL = "SELECT [EntryID], [Wife], [Husband], [DivorceDate], [Notes], [BillDetailsFK], [Applicant], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [tbDivorce] WHERE ";
        public Divorce_Search()
        {
        }

        #region [ Properties ]
        #if REPEAT // built in Divorce_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? Wife_1 { get; set; }
        public int? Wife_2 { get; set; }
        public int? Husband_1 { get; set; }
        public int? Husband_2 { get; set; }
        public int? WeddingFK_1 { get; set; }
        public int? WeddingFK_2 { get; set; }
        public int? LegalProceedingFK_1 { get; set; }
        public int? LegalProceedingFK_2 { get; set; }
        public DateTime? DivorceDate_1 { get; set; }
        public DateTime? DivorceDate_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public int? Applicant_1 { get; set; }
        public int? Applicant_2 { get; set; }
        #endif

        #endregion
        #region [ Methods ]

        #if REPEAT // built in Divorce_Search.cs
        public string Search()
        {
            return "EXEC [" + SysDataSP + "].[_Divorce_Search] " + Utils.GetSessionValue(Sessions.UserEntryID) + @",'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
+ (EntryID_1 == null ? "" : "," + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : "," + Utils.valNull(EntryID_2.ToString(), true))
+ (Wife_1 == null ? "" : "," + Utils.valNull(Wife_1.ToString(), true))
+ (Wife_2 == null ? "" : "," + Utils.valNull(Wife_2.ToString(), true))
+ (Husband_1 == null ? "" : "," + Utils.valNull(Husband_1.ToString(), true))
+ (Husband_2 == null ? "" : "," + Utils.valNull(Husband_2.ToString(), true))
+ (WeddingFK_1 == null ? "" : "," + Utils.valNull(WeddingFK_1.ToString(), true))
+ (WeddingFK_2 == null ? "" : "," + Utils.valNull(WeddingFK_2.ToString(), true))
+ (LegalProceedingFK_1 == null ? "" : "," + Utils.valNull(LegalProceedingFK_1.ToString(), true))
+ (LegalProceedingFK_2 == null ? "" : "," + Utils.valNull(LegalProceedingFK_2.ToString(), true))
+ (DivorceDate_1 == null ? "" : "," + Utils.valNull(DivorceDate_1.ToDateString()))
+ (DivorceDate_2 == null ? "" : "," + Utils.valNull(DivorceDate_2.ToDateString()))
 + (Notes_1 == null ? "" : "," + Utils.valNull(Notes_1, false))
+ (BillDetailsFK_1 == null ? "" : "," + Utils.valNull(BillDetailsFK_1.ToString(), true))
+ (BillDetailsFK_2 == null ? "" : "," + Utils.valNull(BillDetailsFK_2.ToString(), true))
+ (Applicant_1 == null ? "" : "," + Utils.valNull(Applicant_1.ToString(), true))
+ (Applicant_2 == null ? "" : "," + Utils.valNull(Applicant_2.ToString(), true))
;
        }
        #endif

        #endregion
    }

}
