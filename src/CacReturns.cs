namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Threading.Tasks;

    [Table("tbCacReturns", Schema = "dbo")]
    public class CacReturns
    {
        #region Constructs

        public CacReturns() 
        {
        }

        #endregion

        #region Properties

        public int EntryID { get; set; }
        public int CacCompanyFK { get; set; }
        public DateTime ReturnsDate { get; set; }
        public int ReturnsTypeFK { get; set; }
        public int RegisteredOffice { get; set; }
        public int? RegistersLocation { get; set; }
        public DateTime YearEnd { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? ConfirmedBy { get; set; }

        private CacCompany CacCompanyFK_CacCompany;
        private ReturnsType ReturnsTypeFK_ReturnsType;
        private AddressLocation RegisteredOffice_AddressLocation;
        private AddressLocation RegistersLocation_AddressLocation;
        private BillDetails BillDetailsFK_BillDetails;
        private Noncorporate ConfirmedBy_Noncorporate;

        public static String SysDataSP { private get; set; } = "dbo.SpCacReturns_Sys_Data";

        public string _ModelName => nameof(CacReturns);

        public string _TableName => nameof(CacReturns);

        public string _SelectSQL => "SELECT * FROM " + _ModelName;

        #endregion

        #region Overrides

        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("?", ";")
                .Replace("&", ";").Replace("]", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", ";")
                .Replace("&", ";")
                .Replace("=", ":")
                .Replace("null", "\"\"")
                .Replace(nameof(DAL), nameof(DAL));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?[EntryID=" + (EntryID < 1 ? "0" : (EntryID + "]"))
                + (CacCompanyFK < 1 ? "" : withParents ? "[CacCompanyCacCompanyFK=" + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + "]" : "[CacCompanyFK=" + CacCompanyFK + "]")
                +"[ReturnsDate=" + ReturnsDate + "]"
                + (ReturnsTypeFK < 1 ? "" : withParents ? "[ReturnsTypeReturnsTypeFK="+ ReturnsTypeReturnsTypeFK.ToStringUrlParameters(withParents) + "]" : "[ReturnsTypeFK="+ ReturnsTypeFK + "]")
                +(RegisteredOffice < 1 ? "":withParents ?  "[AddressLocationRegisteredOffice=" + AddressLocationRegisteredOffice.ToStringUrlParameters(withParents) + "]" : "[RegisteredOffice=" + RegisteredOffice + "]")
                +(!RegistersLocation.HasValue ? "" : withParents ? "[AddressLocationRegistersLocation=" + AddressLocationRegistersLocation.ToStringUrlParameters(withParents) + "]":"[RegistersLocation="+ RegistersLocation + "]")
                +"[YearEnd=" + YearEnd + "]"
                +(!BillDetailsFK.HasValue ? "" : withParents ? "[BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "]" : "[BillDetailsFK=" + BillDetailsFK + "]")
                +(!CreatedBy.HasValue ? "[CreatedBy=]" : "[CreatedBy=" + CreatedBy + "]")
                +(!CreatedOn.HasValue ? "[CreatedOn=]" : "[CreatedOn=" + CreatedOn + "]")
                +(!UpdatedBy.HasValue ? "[UpdatedBy=]" : "[UpdatedBy=" + UpdatedBy + "]")
                +(!UpdatedOn.HasValue ? "[UpdatedOn=]" : "[UpdatedOn=" + UpdatedOn + "]")
                +"[IsDeleted=" + IsDeleted + "]"
                + "[SysRowVersion=" + SysRowVersion + "]"
                + (String.IsNullOrEmpty(SysRef) ? "[SysRef=]" : "[SysRef=" + SysRef + "]")
                +(!ConfirmedBy.HasValue ? "" : withParents ? "[NoncorporateConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + "]" : "[ConfirmedBy=" + ConfirmedBy + "]")
                + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("]", "");
        }

        #endregion


        #region Methods

        public virtual async Task<ICollection<CacReturnsFinancials>> CacReturnsFinancialsCacReturnsFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<CacReturnsFinancials>(null, "CacReturnsFK", EntryID, sqlFilter);
        }

        #endregion

        #region For Relational Data

        [InverseProperty("CacReturnsCacCompanyFKs")]
        [ForeignKey("CacCompanyFK")]
        public virtual CacCompany CacCompanyCacCompanyFK
        {
            get {return (CacCompanyFK >= 1) ? CacCompanyFK_CacCompany  ?? (CacCompanyFK_CacCompany =  DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE [EntryID = " + CacCompanyFK).FirstOrDefault()): null; }
        }
        [ForeignKey("ReturnsTypeFK")]
        [InverseProperty("CacReturnsReturnsTypeFKs")]
        public virtual ReturnsType ReturnsTypeReturnsTypeFK
        {
            get {return (ReturnsTypeFK >= 1) ? ReturnsTypeFK_ReturnsType  ?? (ReturnsTypeFK_ReturnsType =  DTO.ReturnsType_X("SELECT * FROM tbReturnsType WHERE EntryID = " + ReturnsTypeFK + "").FirstOrDefault()): null; }
        }
        [InverseProperty("CacReturnsRegisteredOffices")]
        [ForeignKey("RegisteredOffice")]
        public virtual AddressLocation AddressLocationRegisteredOffice
        {
            get {return (RegisteredOffice >= 1) ? RegisteredOffice_AddressLocation  ?? (RegisteredOffice_AddressLocation =  DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE [EntryID = " + RegisteredOffice).FirstOrDefault()): null; }
        }
        [InverseProperty("CacReturnsRegistersLocations")]
        [ForeignKey("RegistersLocation")]
        public virtual AddressLocation AddressLocationRegistersLocation
        {
            get {return (RegistersLocation.HasValue) ? RegistersLocation_AddressLocation  ?? (RegistersLocation_AddressLocation =  DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE [EntryID = " + RegistersLocation).FirstOrDefault()): null; }
        }
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("CacReturnsBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get {return (BillDetailsFK.HasValue) ? BillDetailsFK_BillDetails  ?? (BillDetailsFK_BillDetails =  DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK + "").FirstOrDefault()): null; }
        }
        [InverseProperty("CacReturnsConfirmedBys")]
        [ForeignKey("ConfirmedBy")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            get {return (ConfirmedBy.HasValue) ? ConfirmedBy_Noncorporate  ?? (ConfirmedBy_Noncorporate =  DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE [EntryID = " + ConfirmedBy).FirstOrDefault()): null; }
        }
        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'ALL', 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'FIRST', 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'LAST', 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'PREVIOUS', 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'NEXT', 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    public partial class CacReturns_Search
    {
        #region Properties

        #if REPEAT // built in CacReturns_Search.cs
        public string SysDataSP { private get; set; } = "dbo.SpCacReturns_Sys_Data";
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CacCompanyFK_1 { get; set; }
        public int? CacCompanyFK_2 { get; set; }
        public DateTime? ReturnsDate_1 { get; set; }
        public DateTime? ReturnsDate_2 { get; set; }
        public int? ReturnsTypeFK_1 { get; set; }
        public int? ReturnsTypeFK_2 { get; set; }
        public int? RegisteredOffice_1 { get; set; }
        public int? RegisteredOffice_2 { get; set; }
        public int? RegistersLocation_1 { get; set; }
        public int? RegistersLocation_2 { get; set; }
        public DateTime? YearEnd_1 { get; set; }
        public DateTime? YearEnd_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public int? ConfirmedBy_1 { get; set; }
        public int? ConfirmedBy_2 { get; set; }
        #endif

        #endregion

        #region Methods

        #if REPEAT // built in CacReturns_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'SEARCH', 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + (EntryID_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), exec: true))
                + (EntryID_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), exec: true))
                + (CacCompanyFK_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_1.ToString(), exec: true))
                + (CacCompanyFK_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_2.ToString(), exec: true))
                + (ReturnsDate_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReturnsDate_1)))
                + (ReturnsDate_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReturnsDate_2)))
                + (ReturnsTypeFK_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ReturnsTypeFK_1.ToString(), exec: true))
                + (ReturnsTypeFK_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ReturnsTypeFK_2.ToString(), exec: true))
                + (RegisteredOffice_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(RegisteredOffice_1.ToString(), exec: true))
                + (RegisteredOffice_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(RegisteredOffice_2.ToString(), exec: true))
                + (RegistersLocation_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(RegistersLocation_1.ToString(), exec: true))
                + (RegistersLocation_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(RegistersLocation_2.ToString(), exec: true))
                + (YearEnd_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(YearEnd_1)))
                + (YearEnd_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(YearEnd_2)))
                + (BillDetailsFK_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), exec: true))
                + (BillDetailsFK_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), exec: true))
                + (ConfirmedBy_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_1.ToString(), exec: true))
                + (ConfirmedBy_2 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_2.ToString(), exec: true))
                + "";
        }
        #endif

        #endregion

    }
}
