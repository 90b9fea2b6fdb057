using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using A;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbCacAffiliatesRemoved", Schema = "dbo")]
    public class CacAffiliatesRemoved
    {
        public CacAffiliatesRemoved() { }
        
        public string _ModelName
        {
            get { return OTWB.B(1115783); }
        }
        public string _TableName
        {
            get { return OTWB.B(1115824); }
        }
        public string _SelectSQL
        {
            get { return OTWB.B(1115869); }
        }
        public static string SysDataSP { private get; set; } = OTWB.B(1116095);

        public int EntryID { get; set; }
        public int CacCompanyFK { get; set; }
        public int DirectorRemovedFK { get; set; }
        public DateTime DateRemoved { get; set; }
        public DateTime FilingDate { get; set; }
        public int FiledBy { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public int? ConfirmedBy { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(2665));
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                OTWB.B(8419)
                  + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461))
                  + (CacCompanyFK < 1 ? OTWB.B(2665) : (withParents ? OTWB.B(1114546) + this.CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1114511) + CacCompanyFK.ToString() + OTWB.B(6461)))
                  + (DirectorRemovedFK < 1 ? OTWB.B(2665) : (withParents ? OTWB.B(1115997) + this.CacAffiliatesDirectorRemovedFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1115952) + DirectorRemovedFK.ToString() + OTWB.B(6461)))
                  + OTWB.B(811254) + DateRemoved.ToString()
                  + OTWB.B(651225) + FilingDate.ToString() + OTWB.B(6461)
                  + (FiledBy < 1 ? OTWB.B(2665) : (withParents ? OTWB.B(1114769) + this.CustomerFiledBy.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1114744) + FiledBy.ToString() + OTWB.B(6461)))
                  + (DateConfirmed == null ? OTWB.B(189864) : OTWB.B(189827) + DateConfirmed.ToString()  + OTWB.B(6461))
                  + (ConfirmedBy == null ? OTWB.B(2665) : (withParents ? OTWB.B(612579) + this.NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(612546)  + ConfirmedBy.ToString() + OTWB.B(6461)))
                  + (BillDetailsFK == null ? OTWB.B(2665) : (withParents ? OTWB.B(226504) + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(226467) + BillDetailsFK.ToString() + OTWB.B(6461)))
                  + (CreatedBy == null ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString()  + OTWB.B(6461))
                  + (CreatedOn == null ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString()  + OTWB.B(6461))
                  + (UpdatedBy == null ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString()  + OTWB.B(6461))
                  + (UpdatedOn == null ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString()  + OTWB.B(6461))
                  + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(6461)
                  + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461)
                  + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
                  + OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(OTWB.B(8419), OTWB.B(2665)).Replace(OTWB.B(16224), OTWB.B(2665)).Replace(OTWB.B(6461), OTWB.B(2665));
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private CacCompany _cacCompanycaccompanyfk;
        [ForeignKey("CacCompanyFK"), InverseProperty("CacAffiliatesRemovedCacCompanyFKs")]
        public virtual CacCompany CacCompanyCacCompanyFK
        {
            get
            {
                return CacCompanyFK < 1 ? null : (_cacCompanycaccompanyfk == null) ? _cacCompanycaccompanyfk = DTO.CacCompany_X(OTWB.B(1114876) + CacCompanyFK.ToString()).FirstOrDefault() : _cacCompanycaccompanyfk;
            }
        }
        private CacAffiliates _cacaffiliatesdirectorremovedfk;
        [ForeignKey("DirectorRemovedFK"), InverseProperty("CacAffiliatesRemovedDirectorRemovedFKs")]
        public virtual CacAffiliates CacAffiliatesDirectorRemovedFK
        {
            get
            {
                return DirectorRemovedFK < 1 ? null : (_cacaffiliatesdirectorremovedfk == null) ? _cacaffiliatesdirectorremovedfk = DTO.CacAffiliates_X(OTWB.B(1116042) + DirectorRemovedFK.ToString()).FirstOrDefault() : _cacaffiliatesdirectorremovedfk;
            }
        }
        private Customer _customerfiledby;
        [ForeignKey("FiledBy"), InverseProperty("CacAffiliatesRemovedFiledBys")]
        public virtual Customer CustomerFiledBy
        {
            get
            {
                return FiledBy < 1 ? null : (_customerfiledby == null) ? _customerfiledby = DTO.Customer_X(OTWB.B(182262) + FiledBy.ToString()).FirstOrDefault() : _customerfiledby;
            }
        }
        private Noncorporate _noncorporateconfirmedby;
        [ForeignKey("ConfirmedBy"), InverseProperty("CacAffiliatesRemovedConfirmedBys")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            get
            {
                return ConfirmedBy == null ? null : (_noncorporateconfirmedby == null) ? _noncorporateconfirmedby = DTO.Noncorporate_X(OTWB.B(179161) + ConfirmedBy.ToString()).FirstOrDefault() : _noncorporateconfirmedby;
            }
        }
        private BillDetails _billdetailsbilldetailsfk;
        [ForeignKey("BillDetailsFK"), InverseProperty("CacAffiliatesRemovedBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return BillDetailsFK == null ? null : (_billdetailsbilldetailsfk == null) ? _billdetailsbilldetailsfk = DTO.BillDetails_X(OTWB.B(227590) + BillDetailsFK.ToString()).FirstOrDefault() : _billdetailsbilldetailsfk;
            }
        }
    }

    public partial class CacAffiliatesRemoved_Search
    {
        #if REPEAT // built in CacAffiliatesRemoved_Search.cs
        public CacAffiliatesRemoved_Search() { }
        public string SysDataSP { private get; set; } = OTWB.B(1116095);
        #endif

        public string Search()
        {
            return 
                OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))  
                + (EntryID_1 == null ? OTWB.B(2665) : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? OTWB.B(2665) : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
                + (CacCompanyFK_1 == null ? OTWB.B(2665) : OTWB.B(1115015) + Utils.valNull(CacCompanyFK_1.ToString(), true))
                + (CacCompanyFK_2 == null ? OTWB.B(2665) : OTWB.B(1115056) + Utils.valNull(CacCompanyFK_2.ToString(), true))
                + (DirectorRemovedFK_1 == null ? OTWB.B(2665) : OTWB.B(1116148) + Utils.valNull(DirectorRemovedFK_1.ToString(), true))
                + (DirectorRemovedFK_2 == null ? OTWB.B(2665) : OTWB.B(1116199) + Utils.valNull(DirectorRemovedFK_2.ToString(), true))
                + (DateRemoved_1 == null ? OTWB.B(2665) : OTWB.B(812264) + Utils.valNull(Utils.ToDateString(DateRemoved_1)))
                + (DateRemoved_2 == null ? OTWB.B(2665) : OTWB.B(812303) + Utils.valNull(Utils.ToDateString(DateRemoved_2)))
                + (FilingDate_1 == null ? OTWB.B(2665) : OTWB.B(361399) + Utils.valNull(Utils.ToDateString(FilingDate_1)))
                + (FilingDate_2 == null ? OTWB.B(2665) : OTWB.B(361436) + Utils.valNull(Utils.ToDateString(FilingDate_2)))
                + (FiledBy_1 == null ? OTWB.B(2665) : OTWB.B(1115245) + Utils.valNull(FiledBy_1.ToString(), true))
                + (FiledBy_2 == null ? OTWB.B(2665) : OTWB.B(1115276) + Utils.valNull(FiledBy_2.ToString(), true))
                + (DateConfirmed_1 == null ? OTWB.B(2665) : OTWB.B(191217) + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                + (DateConfirmed_2 == null ? OTWB.B(2665) : OTWB.B(191260) + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                + (ConfirmedBy_1 == null ? OTWB.B(2665) : OTWB.B(613283) + Utils.valNull(ConfirmedBy_1.ToString(), true))
                + (ConfirmedBy_2 == null ? OTWB.B(2665) : OTWB.B(613322) + Utils.valNull(ConfirmedBy_2.ToString(), true))
                + (BillDetailsFK_1 == null ? OTWB.B(2665) : OTWB.B(229645) + Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? OTWB.B(2665) : OTWB.B(229688) + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }

        #if REPEAT // built in CacAffiliatesRemoved_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CacCompanyFK_1 { get; set; }
        public int? CacCompanyFK_2 { get; set; }
        public int? DirectorRemovedFK_1 { get; set; }
        public int? DirectorRemovedFK_2 { get; set; }
        public DateTime? DateRemoved_1 { get; set; }
        public DateTime? DateRemoved_2 { get; set; }
        public DateTime? FilingDate_1 { get; set; }
        public DateTime? FilingDate_2 { get; set; }
        public int? FiledBy_1 { get; set; }
        public int? FiledBy_2 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public int? ConfirmedBy_1 { get; set; }
        public int? ConfirmedBy_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif
    }
}
