using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models {
    [Table("tbBankAccountCharges", Schema = "dbo")]
    public partial class BankAccountCharges {//Bank Account Charges
        private static string _SysDataSP = A.OTWB.B(178233);
        public string _ModelName { get { return A.OTWB.B(177547); } }
        public string _TableName { get { return A.OTWB.B(177584); } }
        public string _SelectSQL { get { return A.OTWB.B(177625); } }
        public override string ToString() { return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        public string ToStringUrlParameters(bool withParents=false) { return A.OTWB.B(8419)+(EntryID>=1 ? A.OTWB.B(15084)+EntryID.ToString()+A.OTWB.B(6461) : A.OTWB.B(15109))+(CustomerBankAccountFK<1 ? "" : withParents ? A.OTWB.B(21360)+(CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents))+A.OTWB.B(3607) : A.OTWB.B(21307)+(CustomerBankAccountFK.ToString())+A.OTWB.B(6461))+A.OTWB.B(177704)+(DateStarted.ToString())+A.OTWB.B(6461)+(DateStopped==null ? A.OTWB.B(177770) : A.OTWB.B(177737)+(DateStopped.ToString())+A.OTWB.B(6461))+(COTRate==null ? A.OTWB.B(177830) : A.OTWB.B(177805)+(COTRate.ToString())+A.OTWB.B(6461))+(DebitInterestRate==null ? A.OTWB.B(177902) : A.OTWB.B(177857)+(DebitInterestRate.ToString())+A.OTWB.B(6461))+(CreditInterestRate==null ? A.OTWB.B(177996) : A.OTWB.B(177949)+(CreditInterestRate.ToString())+A.OTWB.B(6461))+(FixedMonthlyCharge==null ? A.OTWB.B(178092) : A.OTWB.B(178045)+(FixedMonthlyCharge.ToString())+A.OTWB.B(6461))+(FixedAnnualCharge==null ? A.OTWB.B(178186) : A.OTWB.B(178141)+(FixedAnnualCharge.ToString())+A.OTWB.B(6461))+(CreatedBy==null ? A.OTWB.B(15897) : A.OTWB.B(15868)+(CreatedBy.ToString())+A.OTWB.B(6461))+(CreatedOn==null ? A.OTWB.B(15957) : A.OTWB.B(15928)+(CreatedOn.ToString())+A.OTWB.B(6461))+(UpdatedBy==null ? A.OTWB.B(16017) : A.OTWB.B(15988)+(UpdatedBy.ToString())+A.OTWB.B(6461))+(UpdatedOn==null ? A.OTWB.B(16077) : A.OTWB.B(16048)+(UpdatedOn.ToString())+A.OTWB.B(6461))+A.OTWB.B(16108)+(IsDeleted.ToString())+A.OTWB.B(16137)+(SysRowVersion.ToString())+A.OTWB.B(6461)+(string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176)+(SysRef)+A.OTWB.B(6461))+A.OTWB.B(16224); }
        public string ToStringUrl() { return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        #region relationship definition
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("BankAccountChargesCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK {
            get { return (this.CustomerBankAccountFK<1) ? null : (this._CustomerBankAccountCustomerBankAccountFK!=null ? this._CustomerBankAccountCustomerBankAccountFK : (this._CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075)+(this.CustomerBankAccountFK).ToString()).FirstOrDefault())); }
        }
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        #endregion
        public static string ALL(string search="", int pageNo=1, int pageSize=25) { return A.OTWB.B(5722)+(_SysDataSP)+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16452)+(pageNo).ToString(CultureInfo.InvariantCulture)+A.OTWB.B(16477)+(pageSize).ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search="") { return A.OTWB.B(5722)+(_SysDataSP)+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16506)+(id).ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search="") { return A.OTWB.B(5722)+(_SysDataSP)+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16535)+(id).ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search="") { return A.OTWB.B(5722)+(_SysDataSP)+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16562)+(id).ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search="") { return A.OTWB.B(5722)+(_SysDataSP)+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16597)+(id).ToString(CultureInfo.InvariantCulture); }
        public decimal? COTRate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? CreditInterestRate { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public decimal? DebitInterestRate { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public decimal? FixedAnnualCharge { get; set; }
        public decimal? FixedMonthlyCharge { get; set; }
    }
    [Bind(Exclude = "SysDataSP")]
    public partial class BankAccountCharges_Search {//Bank Account Charges
        private string _SysDataSP = A.OTWB.B(178233);
        #if REPEAT // built in BankAccountCharges_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search() { return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+(EntryID_1==null ? "" : A.OTWB.B(16669)+Utils.valNull(EntryID_1.ToString(), true))+(EntryID_2==null ? "" : A.OTWB.B(16700)+Utils.valNull(EntryID_2.ToString(), true))+(CustomerBankAccountFK_1==null ? "" : A.OTWB.B(22706)+Utils.valNull(CustomerBankAccountFK_1.ToString(), true))+(CustomerBankAccountFK_2==null ? "" : A.OTWB.B(22765)+Utils.valNull(CustomerBankAccountFK_2.ToString(), true))+(DateStarted_1==null ? "" : A.OTWB.B(178282)+Utils.valNull(Utils.ToDateString(DateStarted_1)))+(DateStarted_2==null ? "" : A.OTWB.B(178321)+Utils.valNull(Utils.ToDateString(DateStarted_2)))+(DateStopped_1==null ? "" : A.OTWB.B(178360)+Utils.valNull(Utils.ToDateString(DateStopped_1)))+(DateStopped_2==null ? "" : A.OTWB.B(178399)+Utils.valNull(Utils.ToDateString(DateStopped_2)))+(COTRate_1==null ? "" : A.OTWB.B(178438)+Utils.valNull(COTRate_1.ToString(), true))+(COTRate_2==null ? "" : A.OTWB.B(178469)+Utils.valNull(COTRate_2.ToString(), true))+(DebitInterestRate_1==null ? "" : A.OTWB.B(178500)+Utils.valNull(DebitInterestRate_1.ToString(), true))+(DebitInterestRate_2==null ? "" : A.OTWB.B(178551)+Utils.valNull(DebitInterestRate_2.ToString(), true))+(CreditInterestRate_1==null ? "" : A.OTWB.B(178602)+Utils.valNull(CreditInterestRate_1.ToString(), true))+(CreditInterestRate_2==null ? "" : A.OTWB.B(178655)+Utils.valNull(CreditInterestRate_2.ToString(), true))+(FixedMonthlyCharge_1==null ? "" : A.OTWB.B(178708)+Utils.valNull(FixedMonthlyCharge_1.ToString(), true))+(FixedMonthlyCharge_2==null ? "" : A.OTWB.B(178761)+Utils.valNull(FixedMonthlyCharge_2.ToString(), true))+(FixedAnnualCharge_1==null ? "" : A.OTWB.B(178814)+Utils.valNull(FixedAnnualCharge_1.ToString(), true))+(FixedAnnualCharge_2==null ? "" : A.OTWB.B(178865)+Utils.valNull(FixedAnnualCharge_2.ToString(), true)); }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public decimal? COTRate_1 { get; set; }
        public decimal? COTRate_2 { get; set; }
        public decimal? DebitInterestRate_1 { get; set; }
        public decimal? DebitInterestRate_2 { get; set; }
        public decimal? CreditInterestRate_1 { get; set; }
        public decimal? CreditInterestRate_2 { get; set; }
        public decimal? FixedMonthlyCharge_1 { get; set; }
        public decimal? FixedMonthlyCharge_2 { get; set; }
        public decimal? FixedAnnualCharge_1 { get; set; }
        public decimal? FixedAnnualCharge_2 { get; set; }
        #endif
    }
}
