using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxTransDeductions", Schema = "dbo")]
    public class TaxTransDeductions
    {
        public int EntryID { get; set; }
        public int TaxTransDepositFK { get; set; }
        public int TaxTransTaxDetailsFK { get; set; }
        public decimal TaxAmount { get; set; }
        public int TaxTransTaxNubanFK { get; set; }
        public DateTime? DatePosted { get; set; }
        public string BankUniqueTransRef { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        static string _sysDataSP = A.OTWB.B(953206);

        public string _ModelName => A.OTWB.B(952299);

        public string _TableName => A.OTWB.B(952336);

        public string _SelectSQL => A.OTWB.B(952377);


        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419)
                + $"{(EntryID < 1 ? A.OTWB.B(15109) : $"{A.OTWB.B(15084)}{EntryID.ToString()}{A.OTWB.B(6461)}")}"
                + $"{(TaxTransDepositFK < 1 ? "" : (withParents ? $"{A.OTWB.B(952501)}{TaxTransDepositTaxTransDepositFK.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}" : $"{A.OTWB.B(952456)}{TaxTransDepositFK.ToString()}{A.OTWB.B(6461)}"))}"
                + $"{(TaxTransTaxDetailsFK < 1 ? "" : (withParents ? $"{A.OTWB.B(952597)}{TaxTransTaxDetailsTaxTransTaxDetailsFK.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}" : $"{A.OTWB.B(952546)}{TaxTransTaxDetailsFK.ToString()}{A.OTWB.B(6461)}"))}"
                + $"{(TaxAmount < 1M ? A.OTWB.B(882919) : $"{A.OTWB.B(882890)}{TaxAmount.ToString()}{A.OTWB.B(6461)}")}"
                + $"{(TaxTransTaxNubanFK < 1 ? "" : (withParents ? $"{A.OTWB.B(952695)}{TaxTransTaxNubanTaxTransTaxNubanFK.ToStringUrlParameters(withParents)}{A.OTWB.B(3607)}" : $"{A.OTWB.B(952648)}{TaxTransTaxNubanFK.ToString()}{A.OTWB.B(6461)}"))}"
                + $"{(DatePosted == null ? A.OTWB.B(952742) : $"{A.OTWB.B(591518)}{DatePosted.ToString()}{A.OTWB.B(6461)}")}"
                + $"{(String.IsNullOrEmpty(BankUniqueTransRef) ? A.OTWB.B(952822) : $"{A.OTWB.B(952775)}{BankUniqueTransRef}{A.OTWB.B(6461)}")}"
                + $"{(CreatedBy == null ? A.OTWB.B(15897) : $"{A.OTWB.B(15868)}{CreatedBy.ToString()}{A.OTWB.B(6461)}")}"
                + $"{(CreatedOn == null ? A.OTWB.B(15957) : $"{A.OTWB.B(15928)}{CreatedOn.ToString()}{A.OTWB.B(6461)}")}"
                + $"{(UpdatedBy == null ? A.OTWB.B(16017) : $"{A.OTWB.B(15988)}{UpdatedBy.ToString()}{A.OTWB.B(6461)}")}"
                + $"{(UpdatedOn == null ? A.OTWB.B(16077) : $"{A.OTWB.B(16048)}{UpdatedOn.ToString()}{A.OTWB.B(6461)}")}"
                + $"{A.OTWB.B(16108)}{IsDeleted.ToString()}{A.OTWB.B(16137)}{SysRowVersion.ToString()}{A.OTWB.B(6461)}"
                + $"{(String.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : $"{A.OTWB.B(16176)}{SysRef}{A.OTWB.B(6461)}")}"
                + A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace(A.OTWB.B(8419), "")
                .Replace(A.OTWB.B(16224), "")
                .Replace(A.OTWB.B(6461), "");
        }


        TaxTransDeposit _taxTransDeposit;
        [ForeignKey("TaxTransDepositFK")]
        [InverseProperty("TaxTransDeductionsTaxTransDepositFKs")]
        public virtual TaxTransDeposit TaxTransDepositTaxTransDepositFK
        {
            get
            {
                return TaxTransDepositFK < 1 ? null : (_taxTransDeposit == null ? (_taxTransDeposit =
                    DTO.TaxTransDeposit_X($"{A.OTWB.B(952871)}{TaxTransDepositFK.ToString()}").FirstOrDefault()) : _taxTransDeposit);
            }
        }

        TaxTransTaxDetails _taxTransTaxDetails;
        [ForeignKey("TaxTransTaxDetailsFK")]
        [InverseProperty("TaxTransDeductionsTaxTransTaxDetailsFKs")]
        public virtual TaxTransTaxDetails TaxTransTaxDetailsTaxTransTaxDetailsFK
        {
            get
            {
                return TaxTransTaxDetailsFK < 1 ? null : (_taxTransTaxDetails == null ? (_taxTransTaxDetails =
                    DTO.TaxTransTaxDetails_X($"{A.OTWB.B(952980)}{TaxTransTaxDetailsFK.ToString()}").FirstOrDefault()) : _taxTransTaxDetails);
            }
        }

        TaxTransTaxNuban _taxTransTaxNuban;
        [ForeignKey("TaxTransTaxNubanFK")]
        [InverseProperty("TaxTransDeductionsTaxTransTaxNubanFKs")]
        public virtual TaxTransTaxNuban TaxTransTaxNubanTaxTransTaxNubanFK
        {
            get
            {
                return TaxTransTaxNubanFK < 1 ? null : (_taxTransTaxNuban == null ? (_taxTransTaxNuban =
                    DTO.TaxTransTaxNuban_X($"{A.OTWB.B(953095)}{TaxTransTaxNubanFK.ToString()}").FirstOrDefault()) : _taxTransTaxNuban);
            }
        }

        public static String SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }
        public static string ALL(string search = "",
            int pageNo = 1, int pageSize = 25)
        {
            return $"{A.OTWB.B(5722)}{SysDataSP}{A.OTWB.B(16373)}{Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))}{A.OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))}{A.OTWB.B(16427)}{Utils.valNull(search)}{A.OTWB.B(16452)}{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}{A.OTWB.B(16477)}{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"{A.OTWB.B(5722)}{SysDataSP}{A.OTWB.B(16373)}{Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))}{A.OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))}{A.OTWB.B(16427)}{Utils.valNull(search)}{A.OTWB.B(16506)}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"{A.OTWB.B(5722)}{SysDataSP}{A.OTWB.B(16373)}{Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))}{A.OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))}{A.OTWB.B(16427)}{Utils.valNull(search)}{A.OTWB.B(16535)}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"{A.OTWB.B(5722)}{SysDataSP}{A.OTWB.B(16373)}{Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))}{A.OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))}{A.OTWB.B(16427)}{Utils.valNull(search)}{A.OTWB.B(16562)}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"{A.OTWB.B(5722)}{SysDataSP}{A.OTWB.B(16373)}{Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))}{A.OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))}{A.OTWB.B(16427)}{Utils.valNull(search)}{A.OTWB.B(16597)}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxTransDeductions_Search
    {
        #if REPEAT // built in TaxTransDeductions_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxTransDepositFK_1 { get; set; }
        public int? TaxTransDepositFK_2 { get; set; }
        public int? TaxTransTaxDetailsFK_1 { get; set; }
        public int? TaxTransTaxDetailsFK_2 { get; set; }
        public decimal? TaxAmount_1 { get; set; }
        public decimal? TaxAmount_2 { get; set; }
        public int? TaxTransTaxNubanFK_1 { get; set; }
        public int? TaxTransTaxNubanFK_2 { get; set; }
        public DateTime? DatePosted_1 { get; set; }
        public DateTime? DatePosted_2 { get; set; }
        public string BankUniqueTransRef_1 { get; set; }
        public string BankUniqueTransRef_2 { get; set; }
        #endif

        string _SysDataSP = A.OTWB.B(953206);
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #if REPEAT // built in TaxTransDeductions_Search.cs
        public string Search()
        {
            return $"{A.OTWB.B(5722)}{SysDataSP}{A.OTWB.B(16373)}{Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))}{A.OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))}"
                + $"{(EntryID_1 == null ? "" : $"{A.OTWB.B(16669)}{Utils.valNull(EntryID_1.ToString(), true)}")}"
                + $"{(EntryID_2 == null ? "" : $"{A.OTWB.B(16700)}{Utils.valNull(EntryID_2.ToString(), true)}")}"
                + $"{(TaxTransDepositFK_1 == null ? "" : $"{A.OTWB.B(953255)}{Utils.valNull(TaxTransDepositFK_1.ToString(), true)}")}"
                + $"{(TaxTransDepositFK_2 == null ? "" : $"{A.OTWB.B(953306)}{Utils.valNull(TaxTransDepositFK_2.ToString(), true)}")}"
                + $"{(TaxTransTaxDetailsFK_1 == null ? "" : $"{A.OTWB.B(953357)}{Utils.valNull(TaxTransTaxDetailsFK_1.ToString(), true)}")}"
                + $"{(TaxTransTaxDetailsFK_2 == null ? "" : $"{A.OTWB.B(953414)}{Utils.valNull(TaxTransTaxDetailsFK_2.ToString(), true)}")}"
                + $"{(TaxAmount_1 == null ? "" : $"{A.OTWB.B(882991)}{Utils.valNull(TaxAmount_1.ToString(), true)}")}"
                + $"{(TaxAmount_2 == null ? "" : $"{A.OTWB.B(883026)}{Utils.valNull(TaxAmount_2.ToString(), true)}")}"
                + $"{(TaxTransTaxNubanFK_1 == null ? "" : $"{A.OTWB.B(953471)}{Utils.valNull(TaxTransTaxNubanFK_1.ToString(), true)}")}"
                + $"{(TaxTransTaxNubanFK_2 == null ? "" : $"{A.OTWB.B(953524)}{Utils.valNull(TaxTransTaxNubanFK_2.ToString(), true)}")}"
                + $"{(DatePosted_1 == null ? "" : $"{A.OTWB.B(591996)}{Utils.valNull(Utils.ToDateString(DatePosted_1))}")}"
                + $"{(DatePosted_2 == null ? "" : $"{A.OTWB.B(592033)}{Utils.valNull(Utils.ToDateString(DatePosted_2))}")}"
                + $"{(BankUniqueTransRef_1 == null ? "" : $"{A.OTWB.B(953577)}{Utils.valNull(BankUniqueTransRef_1, false)}")}"
                ;
        }
        #endif
    }
}
