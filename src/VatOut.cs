using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using ErpWeb.Services.Models;
using System.Globalization;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;



namespace ErpWeb.Services.Models
{
    [Table("tbVatOut", Schema = "dbo")]
    public class VatOut {
    
        public VatOut()
        {
        }

        public int EntryID { get; set; }
        public int VatFilingFK { get; set; }
        public string TransRef { get; set; }
        public DateTime? TransactionDate { get; set; }
        public int? Supplier { get; set; }
        public int? ExpenditureSourceFK { get; set; }
        public int? CurrencyFK { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal? VatIncluded { get; set; }
        public int? SettlementTypeFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? IcePaymentFK { get; set; }
        public int? BusinessPartnerFK { get; set; }

        private VatFiling _vatFiling;
        private Customer _customerSupplier;
        private ExpenditureSource _expenditureSource;
        private Currency _currency;
        private SettlementType _settlementType;
        private IcePayment _icePayment;

        private static string _procedureName = global::A.OTWB.B(653755);

        public string _ModelName
        {
            get { return global::A.OTWB.B(653457); }
        }

        public string _TableName
        {
            get { return global::A.OTWB.B(653470); }
        }

        public string _SelectSQL
        {
            get { return global::A.OTWB.B(653487); }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string quote = global::A.OTWB.B(6461);
            string close = global::A.OTWB.B(3607);
            string[] parts = new string[23];
            parts[0] = global::A.OTWB.B(8419);
            parts[1] = EntryID >= 1 ? global::A.OTWB.B(15084) + EntryID.ToString() + quote : global::A.OTWB.B(15109);
            parts[2] = VatFilingFK < 1 ? "" : withParents ? global::A.OTWB.B(652273) + VatFilingVatFilingFK.ToStringUrlParameters(withParents) + close : global::A.OTWB.B(652240) + VatFilingFK.ToString() + quote;
            parts[3] = string.IsNullOrEmpty(TransRef) ? global::A.OTWB.B(277950) : global::A.OTWB.B(277923) + TransRef + quote;
            parts[4] = !TransactionDate.HasValue ? global::A.OTWB.B(652958) : global::A.OTWB.B(225004) + TransactionDate.ToString() + quote;
            parts[5] = !Supplier.HasValue ? "" : withParents ? global::A.OTWB.B(653569) + CustomerSupplier.ToStringUrlParameters(withParents) + close : global::A.OTWB.B(653542) + Supplier.ToString() + quote;
            parts[6] = !ExpenditureSourceFK.HasValue ? "" : withParents ? global::A.OTWB.B(653645) + ExpenditureSourceExpenditureSourceFK.ToStringUrlParameters(withParents) + close : global::A.OTWB.B(653596) + ExpenditureSourceFK.ToString() + quote;
            parts[7] = !CurrencyFK.HasValue ? "" : withParents ? global::A.OTWB.B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + close : global::A.OTWB.B(189114) + CurrencyFK.ToString() + quote;
            parts[8] = GrossAmount < decimal.One ? global::A.OTWB.B(653034) : global::A.OTWB.B(653001) + GrossAmount.ToString() + quote;
            parts[9] = !VatIncluded.HasValue ? global::A.OTWB.B(653102) : global::A.OTWB.B(653069) + VatIncluded.ToString() + quote;
            parts[10] = !SettlementTypeFK.HasValue ? "" : withParents ? global::A.OTWB.B(653180) + SettlementTypeSettlementTypeFK.ToStringUrlParameters(withParents) + close : global::A.OTWB.B(653137) + SettlementTypeFK.ToString() + quote;
            parts[11] = !CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + quote;
            parts[12] = !CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + quote;
            parts[13] = !UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + quote;
            parts[14] = !UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + quote;
            parts[15] = global::A.OTWB.B(16108);
            parts[16] = IsDeleted.ToString();
            parts[17] = global::A.OTWB.B(16137);
            parts[18] = SysRowVersion.ToString();
            parts[19] = quote;
            parts[20] = string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + quote;
            parts[21] = !IcePaymentFK.HasValue ? "" : withParents ? global::A.OTWB.B(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + close : global::A.OTWB.B(212665) + IcePaymentFK.ToString() + quote;
            parts[22] = global::A.OTWB.B(16224);
            return string.Concat(parts);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(8419), "")
                .Replace(global::A.OTWB.B(16224), "")
                .Replace(global::A.OTWB.B(6461), "");
        }

        [InverseProperty("VatOutVatFilingFKs")]
        [ForeignKey("VatFilingFK")]
        public virtual VatFiling VatFilingVatFilingFK
        {
            get
            {
                if (VatFilingFK < 1)
                    return null;
                if (_vatFiling == null)
                    _vatFiling = DTO.VatFiling_X(global::A.OTWB.B(575187) + VatFilingFK.ToString()).FirstOrDefault();
                return _vatFiling;
            }
        }

        [InverseProperty("VatOutSuppliers")]
        [ForeignKey("Supplier")]
        public virtual Customer CustomerSupplier
        {
            get
            {
                if (!Supplier.HasValue)
                    return null;
                if (_customerSupplier == null)
                    _customerSupplier = DTO.Customer_X(global::A.OTWB.B(182262) + Supplier.ToString()).FirstOrDefault();
                return _customerSupplier;
            }
        }

        [InverseProperty("VatOutExpenditureSourceFKs")]
        [ForeignKey("ExpenditureSourceFK")]
        public virtual ExpenditureSource ExpenditureSourceExpenditureSourceFK
        {
            get
            {
                if (!ExpenditureSourceFK.HasValue)
                    return null;
                if (_expenditureSource == null)
                    _expenditureSource = DTO.ExpenditureSource_X(global::A.OTWB.B(653694) + ExpenditureSourceFK.ToString()).FirstOrDefault();
                return _expenditureSource;
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("VatOutCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (!CurrencyFK.HasValue)
                    return null;
                if (_currency == null)
                    _currency = DTO.Currency_X(global::A.OTWB.B(190021) + CurrencyFK.ToString()).FirstOrDefault();
                return _currency;
            }
        }

        [ForeignKey("SettlementTypeFK")]
        [InverseProperty("VatOutSettlementTypeFKs")]
        public virtual SettlementType SettlementTypeSettlementTypeFK
        {
            get
            {
                if (!SettlementTypeFK.HasValue)
                    return null;
                if (_settlementType == null)
                    _settlementType = DTO.SettlementType_X(global::A.OTWB.B(653223) + SettlementTypeFK.ToString()).FirstOrDefault();
                return _settlementType;
            }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("VatOutIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                if (!IcePaymentFK.HasValue)
                    return null;
                if (_icePayment == null)
                    _icePayment = DTO.IcePayment_X(global::A.OTWB.B(190235) + IcePaymentFK.ToString()).FirstOrDefault();
                return _icePayment;
            }
        }

        private static string CallPrefix(string search)
        {
            return global::A.OTWB.B(5722) + SysDataSP
                + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427) + Utils.valNull(search);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return CallPrefix(search)
                + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture)
                + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return CallPrefix(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return CallPrefix(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return CallPrefix(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return CallPrefix(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    public partial class VatOut_Search
    {
        #if REPEAT // built in VatOut_Search.cs
        public int? EntryID_1 { get; set; }
        public int? VatFilingFK_1 { get; set; }
        public string TransRef_1 { get; set; }
        public DateTime? TransactionDate_1 { get; set; }
        public int? Supplier_1 { get; set; }
        public int? ExpenditureSourceFK_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public decimal? GrossAmount_1 { get; set; }
        public decimal? VatIncluded_1 { get; set; }
        public int? SettlementTypeFK_1 { get; set; }
        public int? IcePaymentFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VatFilingFK_2 { get; set; }
        public string TransRef_2 { get; set; }
        public DateTime? TransactionDate_2 { get; set; }
        public int? Supplier_2 { get; set; }
        public int? ExpenditureSourceFK_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public decimal? GrossAmount_2 { get; set; }
        public decimal? VatIncluded_2 { get; set; }
        public int? SettlementTypeFK_2 { get; set; }
        public int? IcePaymentFK_2 { get; set; }
        #endif

        private string _procedureName = global::A.OTWB.B(653755);

        public VatOut_Search()
        {
        }

        public string Search()
        {
            string[] parts = new string[27];
            parts[0] = global::A.OTWB.B(5722);
            parts[1] = SysDataSP;
            parts[2] = global::A.OTWB.B(16373);
            parts[3] = Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525));
            parts[4] = global::A.OTWB.B(16392);
            parts[5] = Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525));
            parts[6] = !EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true);
            parts[7] = !EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true);
            parts[8] = !VatFilingFK_1.HasValue ? "" : global::A.OTWB.B(575327) + Utils.valNull(VatFilingFK_1.ToString(), true);
            parts[9] = !VatFilingFK_2.HasValue ? "" : global::A.OTWB.B(575366) + Utils.valNull(VatFilingFK_2.ToString(), true);
            parts[10] = TransRef_1 == null ? "" : global::A.OTWB.B(280470) + Utils.valNull(TransRef_1, false);
            parts[11] = !TransactionDate_1.HasValue ? "" : global::A.OTWB.B(228093) + Utils.valNull(Utils.ToDateString(TransactionDate_1));
            parts[12] = !TransactionDate_2.HasValue ? "" : global::A.OTWB.B(228140) + Utils.valNull(Utils.ToDateString(TransactionDate_2));
            parts[13] = !Supplier_1.HasValue ? "" : global::A.OTWB.B(653780) + Utils.valNull(Supplier_1.ToString(), true);
            parts[14] = !Supplier_2.HasValue ? "" : global::A.OTWB.B(653813) + Utils.valNull(Supplier_2.ToString(), true);
            parts[15] = !ExpenditureSourceFK_1.HasValue ? "" : global::A.OTWB.B(653846) + Utils.valNull(ExpenditureSourceFK_1.ToString(), true);
            parts[16] = !ExpenditureSourceFK_2.HasValue ? "" : global::A.OTWB.B(653901) + Utils.valNull(ExpenditureSourceFK_2.ToString(), true);
            parts[17] = !CurrencyFK_1.HasValue ? "" : global::A.OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true);
            parts[18] = !CurrencyFK_2.HasValue ? "" : global::A.OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true);
            parts[19] = !GrossAmount_1.HasValue ? "" : global::A.OTWB.B(653301) + Utils.valNull(GrossAmount_1.ToString(), true);
            parts[20] = !GrossAmount_2.HasValue ? "" : global::A.OTWB.B(653340) + Utils.valNull(GrossAmount_2.ToString(), true);
            parts[21] = !VatIncluded_1.HasValue ? "" : global::A.OTWB.B(653379) + Utils.valNull(VatIncluded_1.ToString(), true);
            parts[22] = !VatIncluded_2.HasValue ? "" : global::A.OTWB.B(653418) + Utils.valNull(VatIncluded_2.ToString(), true);
            parts[23] = !SettlementTypeFK_1.HasValue ? "" : global::A.OTWB.B(460340) + Utils.valNull(SettlementTypeFK_1.ToString(), true);
            parts[24] = !SettlementTypeFK_2.HasValue ? "" : global::A.OTWB.B(460389) + Utils.valNull(SettlementTypeFK_2.ToString(), true);
            parts[25] = !IcePaymentFK_1.HasValue ? "" : global::A.OTWB.B(213422) + Utils.valNull(IcePaymentFK_1.ToString(), true);
            parts[26] = !IcePaymentFK_2.HasValue ? "" : global::A.OTWB.B(213463) + Utils.valNull(IcePaymentFK_2.ToString(), true);
            return string.Concat(parts);
        }
    }
}
