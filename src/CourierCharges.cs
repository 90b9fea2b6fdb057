/*
 * Maps one row of the dbo.tbCourierCharges table to properties and turns it into text.
 * ToStringUrlParameters builds a single string from the entry's fields, and ToString, ToStringJson
 * and ToStringUrl each rework that string with chained Replace calls. The parent getters load a
 * related record the first time they are read, using the DTO lookup keyed by the matching foreign
 * key, and keep it in a private field for later reads. The static ALL and Row* methods build
 * request strings from the static SysDataSP, two session values and the caller's search, paging or
 * id arguments. Because SysDataSP is static, setting it changes what those methods return for
 * every caller in the process.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{

[global::System.ComponentModel.DataAnnotations.Schema.Table("tbCourierCharges", Schema="dbo")]
public partial class CourierCharges
{
    /// <summary>
    /// Caches for the parent getters below. Each stays null until its getter gets a non-null
    /// result, so a lookup that finds nothing runs again on the next read.
    /// </summary>
    AddressTown _addressTownFrom;
    AddressTown _addressTownTo;
    PackageType _packageType;
    WeightRange _weightRange;
    Currency _currency;
    CourierServiceType _courierServiceType;
    CourierCustomer _courierCustomer;

    /// <summary>
    /// Static and shared by every instance. ALL, RowFirst, RowLast, RowPrevious and RowNext all
    /// read it through SysDataSP.
    /// </summary>
    static string _sysDataSP = global::A.OTWB.B(220456);

    /// <summary>
    /// Each of these getters returns the same string from A.OTWB.B on every call, and none of them
    /// reads the instance's fields.
    /// </summary>
    public string _ModelName { get { return global::A.OTWB.B(220137); } }
    public string _TableName { get { return global::A.OTWB.B(220166); } }
    public string _SelectSQL { get { return global::A.OTWB.B(220199); } }

    /// <summary>
    /// Calls ToStringUrlParameters without parents, then runs three replacements in sequence. Each
    /// Replace works on the result of the one before, so changing their order can change the
    /// output.
    /// </summary>
    public override string ToString ( ) { return ToStringUrlParameters ( false ).Replace ( global::A.OTWB.B(10112), global::A.OTWB.B(4394) ).Replace ( global::A.OTWB.B(15062), global::A.OTWB.B(8419) ).Replace ( global::A.OTWB.B(6461), global::A.OTWB.B(173) ); }
    /// <summary>
    /// Defaults to including parents, so each set parent key is expanded into that parent's own
    /// ToStringUrlParameters text instead of the bare number. The five Replace steps then run over
    /// the whole nested text, including the parents' parts.
    /// </summary>
    public string ToStringJson (bool withParents = true) { return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079)); }

    /// <summary>
    /// Builds the text field by field in a fixed order. It always starts with B(8419), ends with
    /// B(16224), and puts B(6461) after each written value. FromFK and ToFK count as absent below
    /// 1, while nullable keys count as absent only when they have no value. So PackageTypeFK = 0 is
    /// written, but FromFK = 0 is not.
    /// </summary>
    public string ToStringUrlParameters( bool withParents = false )
    {
        // EntryID 0 takes the first branch, while EntryID 42 writes "42" between B(15084) and
        // B(6461). DeliveryFee is compared with 1M, so 0.75 takes the same branch as 0, and 12.50
        // is written with decimal ToString. Dates, decimals and nullable numbers use ToString with
        // no culture argument, so their text follows the current culture. IsDeleted and
        // SysRowVersion are written every time.
        return      global::A.OTWB.B(8419 ) +
            ( ( EntryID < 1 ) ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString( ) + global::A.OTWB.B(6461) )+
            ( ( FromFK < 1 ) ? global::A.OTWB.B(6421) : withParents ? global::A.OTWB.B(220293) + AddressTownFromFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(220270) + FromFK.ToString( ) + global::A.OTWB.B(6461) )+
            ( ( ToFK < 1 ) ? global::A.OTWB.B(6421) : withParents ? global::A.OTWB.B(220335) + AddressTownToFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(220316) + ToFK.ToString( ) + global::A.OTWB.B(6461) )+
            ( !PackageTypeFK.HasValue ? global::A.OTWB.B(6421) : withParents ? global::A.OTWB.B(212512) + PackageTypePackageTypeFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(212475) + PackageTypeFK.ToString() + global::A.OTWB.B(6461) )+
            ( !PackageVolumeCm3.HasValue ? global::A.OTWB.B(214887) : global::A.OTWB.B(214844) + PackageVolumeCm3.ToString() + global::A.OTWB.B(6461) )+
            ( !WeightRangeFK.HasValue ? global::A.OTWB.B(6421) : withParents ? global::A.OTWB.B(214683) + WeightRangeWeightRangeFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(214646) + WeightRangeFK.ToString() + global::A.OTWB.B(6461) )+
            ( !DateStopped.HasValue ? global::A.OTWB.B(177770) : global::A.OTWB.B(177737) + DateStopped.ToString() + global::A.OTWB.B(6461) )+
            ( ( DeliveryFee < 1M ? global::A.OTWB.B(212630) : global::A.OTWB.B(212597) + DeliveryFee.ToString( ) + global::A.OTWB.B(6461) ) )+
            ( !CurrencyFK.HasValue ? global::A.OTWB.B(6421) : withParents ? global::A.OTWB.B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(189114) + CurrencyFK.ToString() + global::A.OTWB.B(6461) )+
            ( ( string.IsNullOrEmpty( Notes) ? global::A.OTWB.B(15845) : global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461) ) )+
            ( !CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString( ) + global::A.OTWB.B(6461) )+
            ( !CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString( ) + global::A.OTWB.B(6461) )+
            ( !UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString( ) + global::A.OTWB.B(6461) )+
            ( !UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString( ) + global::A.OTWB.B(6461) )+
            ( global::A.OTWB.B(16108) ) + IsDeleted.ToString() +
            ( global::A.OTWB.B(16137) ) + SysRowVersion.ToString() + global::A.OTWB.B(6461) +
            ( ( string.IsNullOrEmpty( SysRef ) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461) ) )+
            ( !CourierServiceTypeFK.HasValue ? global::A.OTWB.B(6421) : withParents ? global::A.OTWB.B(220405) + CourierServiceTypeCourierServiceTypeFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(220354) + CourierServiceTypeFK.ToString() + global::A.OTWB.B(6461) )+
            ( !CourierCustomerFK.HasValue ? global::A.OTWB.B(6421) : withParents ? global::A.OTWB.B(205658) + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(205613) + CourierCustomerFK.ToString() + global::A.OTWB.B(6461) )+
            ( global::A.OTWB.B(16224) );
    }

    /// <summary>
    /// Replaces the opening, closing and per-value texts with B(173), leaving only the field texts
    /// between them. Parents are never expanded here because withParents is false.
    /// </summary>
    public string ToStringUrl( ) { return ToStringUrlParameters( false ).Replace( global::A.OTWB.B(8419), global::A.OTWB.B(173) ).Replace( global::A.OTWB.B(16224), global::A.OTWB.B(173) ).Replace( global::A.OTWB.B(6461), global::A.OTWB.B(173) ); }

    /// <summary>
    /// Returns null when FromFK is below 1. Otherwise it calls DTO.AddressTown_X with B(208693)
    /// followed by FromFK, takes the first result or null, and stores a non-null result in
    /// _addressTownFrom so that later reads skip the call.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourierChargesFromFKs")][global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("FromFK")]public virtual AddressTown AddressTownFromFK { get { return ( FromFK >= 1 ) ? _addressTownFrom ?? ( _addressTownFrom = DTO.AddressTown_X(global::A.OTWB.B(208693) + FromFK.ToString()).FirstOrDefault() ) : null; } }

    /// <summary>
    /// Follows the same pattern as AddressTownFromFK but reads ToFK and caches in _addressTownTo.
    /// Both getters use the same B(208693) prefix, so they differ only in which key they read.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("ToFK")][global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourierChargesToFKs")]public virtual AddressTown AddressTownToFK { get { return ( ToFK >= 1 ) ? _addressTownTo ?? ( _addressTownTo = DTO.AddressTown_X(global::A.OTWB.B(208693) + ToFK.ToString()).FirstOrDefault() ) : null; } }

    /// <summary>
    /// This key is nullable, so the lookup runs whenever PackageTypeFK has a value, including 0 or
    /// a negative number. The town getters instead test for values below 1.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("PackageTypeFK")][global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourierChargesPackageTypeFKs")]public virtual PackageType PackageTypePackageTypeFK { get { return ( PackageTypeFK.HasValue ) ? _packageType ?? ( _packageType = DTO.PackageType_X(global::A.OTWB.B(212966) + PackageTypeFK.ToString()).FirstOrDefault() ) : null; } }

    /// <summary>
    /// Loads and caches the weight range the same way, keyed by WeightRangeFK and stored in
    /// _weightRange.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourierChargesWeightRangeFKs")][global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("WeightRangeFK")]public virtual WeightRange WeightRangeWeightRangeFK { get { return ( WeightRangeFK.HasValue ) ? _weightRange ?? ( _weightRange = DTO.WeightRange_X(global::A.OTWB.B(214932) + WeightRangeFK.ToString()).FirstOrDefault() ) : null; } }

    /// <summary>
    /// Loads and caches the currency the same way, keyed by CurrencyFK and stored in _currency.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")][global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourierChargesCurrencyFKs")]public virtual Currency CurrencyCurrencyFK { get { return ( CurrencyFK.HasValue ) ? _currency ?? ( _currency = DTO.Currency_X(global::A.OTWB.B(190021) + CurrencyFK.ToString()).FirstOrDefault() ) : null; } }

    /// <summary>
    /// Loads and caches the service type the same way, keyed by CourierServiceTypeFK and stored in
    /// _courierServiceType.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourierChargesCourierServiceTypeFKs")][global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("CourierServiceTypeFK")]public virtual CourierServiceType CourierServiceTypeCourierServiceTypeFK { get { return ( CourierServiceTypeFK.HasValue ) ? _courierServiceType ?? ( _courierServiceType = DTO.CourierServiceType_X(global::A.OTWB.B(215033) + CourierServiceTypeFK.ToString()).FirstOrDefault() ) : null; } }

    /// <summary>
    /// Loads and caches the customer the same way, keyed by CourierCustomerFK and stored in
    /// _courierCustomer.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourierChargesCourierCustomerFKs")][global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("CourierCustomerFK")]public virtual CourierCustomer CourierCustomerCourierCustomerFK { get { return ( CourierCustomerFK.HasValue ) ? _courierCustomer ?? ( _courierCustomer = DTO.CourierCustomer_X(global::A.OTWB.B(205915) + CourierCustomerFK.ToString()).FirstOrDefault() ) : null; } }

    /// <summary>
    /// Joins SysDataSP, the two values from Utils.GetSessionValue, the search text passed through
    /// Utils.valNull, and then the page number and size. With the defaults, ALL() ends in 1 and 25.
    /// InvariantCulture keeps the number text the same whatever the thread's culture is.
    /// </summary>
    public static string ALL( string search="", int pageNo=1, int pageSize=25 ) {
        return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Uses the same prefix and search part as ALL, but ends with B(16506) and the id instead of
    /// the paging values.
    /// </summary>
    public static string RowFirst( int id, string search="" ) {
        return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search)+ global::A.OTWB.B(16506) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// RowLast, RowPrevious and RowNext differ from RowFirst only in the text placed before the id.
    /// RowFirst(7) and RowNext(7) both end in "7", with different markers in front of it.
    /// </summary>
    public static string RowLast( int id, string search="" ) {
        return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search)+ global::A.OTWB.B(16535) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious( int id, string search="" ) {
        return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search)+ global::A.OTWB.B(16562) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext( int id, string search="" ) {
        return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search)+ global::A.OTWB.B(16597) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }

    public decimal Amount { get; set; }
    public decimal? BalanceFromBank { get; set; }
    public int BankAccountFK { get; set; }
    public string ClientName { get; set; }
    public int? CourierCustomerFK { get; set; }
    public int? CourierServiceTypeFK { get; set; }
    public int? CreatedBy { get; set; }
    public System.DateTime? CreatedOn { get; set; }
    public int? CurrencyFK { get; set; }
    public System.DateTime? DateStopped { get; set; }
    public decimal DeliveryFee { get; set; }
    /// <summary>
    /// ToStringUrlParameters treats values below 1 as not set.
    /// </summary>
    public int EntryID { get; set; }
    public System.DateTime? EscrowDate { get; set; }
    /// <summary>
    /// This key is not nullable. Values below 1 make AddressTownFromFK return null, and
    /// ToStringUrlParameters skips the field.
    /// </summary>
    public int FromFK { get; set; }
    public bool IsDeleted { get; set; }
    public string Narration { get; set; }
    public string Notes { get; set; }
    public int? PackageTypeFK { get; set; }
    public int? PackageVolumeCm3 { get; set; }
    public int? PaidOnBehalfOfCompanyFK { get; set; }
    public int? PaidOnBehalfOfProjectFK { get; set; }
    public int? PaidOnBehalfOfUserFK { get; set; }
    public int? PayHistoryRemittanceFK { get; set; }
    public int? PayerFK { get; set; }
    public string PaymentReference { get; set; }
    public decimal? ProcessingFee { get; set; }
    /// <summary>
    /// The setter changes the static value read by ALL and the Row* methods for all callers until
    /// it is set again.
    /// </summary>
    public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
    public string SysRef { get; set; }
    /// <summary>
    /// ToStringUrlParameters always writes this value, even when it is 0.
    /// </summary>
    public long SysRowVersion { get; set; }
    public int ToFK { get; set; }
    public System.DateTime TransactionDate { get; set; }
    public int? UpdatedBy { get; set; }
    public System.DateTime? UpdatedOn { get; set; }
    public decimal? VatOnProcessingFee { get; set; }
    public int? WeightRangeFK { get; set; }
    public string _Description { get; set; }
    public string ipAddress { get; set; }
}

}
