/*
 * Represents one tax-account record mapped to a dbo table, with three ways of printing it and
 * static builders of stored-procedure EXEC text. ToStringUrlParameters does the actual
 * serialisation, and ToString, ToStringJson and ToStringUrl only rewrite its output with string
 * replacements. Parent records (tax type, tax authority, GL chart) are fetched through DTO queries
 * the first time their property is read and then cached in private fields. All query builders
 * share one static procedure name, so changing SysDataSP affects every later call in the process.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbAccountTax", Schema = "dbo")]
    public partial class AccountTax
    {
        /// <summary>
        /// Cache for the lazily loaded parent; stays null until the matching property is first read
        /// with a key of at least 1.
        /// </summary>
        private TaxType _TaxTypeTaxTypeFK;
        private TaxAuthority _TaxAuthorityTaxAuthorityFK;

        public string _ModelName { get { return A.OTWB.B(236611); } }
        public string _TableName { get { return A.OTWB.B(236632); } }
        public string _SelectSQL { get { return A.OTWB.B(236657); } }

        /// <summary>
        /// Uses the flat form without parents, then applies three replacements, the last of which
        /// deletes a fragment outright.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        /// <summary>
        /// Each optional part is left out when its key is absent: TaxTypeFK and AccountChartFK
        /// below 1, TaxAuthorityFK null. With withParents true, the parent's own
        /// ToStringUrlParameters is nested in place of the bare key, so building it triggers the
        /// parent's lazy load and may recurse further up. Nullable audit fields and an empty SysRef
        /// take an alternate fragment rather than vanishing.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return A.OTWB.B(8419) + ( EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461) ) + ( TaxTypeFK < 1 ? "" : !withParents ? A.OTWB.B(236720) + TaxTypeFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(236749) + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) ) + ( !TaxAuthorityFK.HasValue ? "" : withParents ? A.OTWB.B(236817) + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(236778) + TaxAuthorityFK.ToString() + A.OTWB.B(6461) ) + ( AccountChartFK < 1 ? "" : withParents ? A.OTWB.B(236895) + GLChartAccountChartFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(236856) + AccountChartFK.ToString() + A.OTWB.B(6461) ) + A.OTWB.B(236934) + IsDebitTax.ToString() + A.OTWB.B(236965) + IsCreditTax.ToString() + A.OTWB.B(6461) + ( !CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461) ) + ( !CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461) ) + ( !UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461) ) + ( !UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461) ) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + ( string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461) ) + A.OTWB.B(16224); }
        /// <summary>
        /// Strips three fragments from the flat form, leaving only the key and value text.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }        

        /// <summary>
        /// A key below 1 returns null without querying. A found row is cached; if the query returns
        /// no row the field stays null, so each later read queries again.
        /// </summary>
        [InverseProperty("AccountTaxTaxTypeFKs")]
        [ForeignKey("TaxTypeFK")]
        public virtual TaxType TaxTypeTaxTypeFK { get => TaxTypeFK < 1 ? null : (_TaxTypeTaxTypeFK ?? (_TaxTypeTaxTypeFK = DTO.TaxType_X(A.OTWB.B(237000) + TaxTypeFK.ToString()).FirstOrDefault())); }

        /// <summary>
        /// A null test takes the place of the below-1 test because this key is nullable.
        /// </summary>
        [InverseProperty("AccountTaxTaxAuthorityFKs")]
        [ForeignKey("TaxAuthorityFK")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK { get => !TaxAuthorityFK.HasValue ? null : (_TaxAuthorityTaxAuthorityFK ?? (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X(A.OTWB.B(237041) + TaxAuthorityFK.ToString()).FirstOrDefault())); }

        private GLChart _GLChartAccountChartFK;
        [InverseProperty("AccountTaxAccountChartFKs")]
        [ForeignKey("AccountChartFK")]
        public virtual GLChart GLChartAccountChartFK { get => AccountChartFK < 1 ? null : (_GLChartAccountChartFK ?? (_GLChartAccountChartFK = DTO.GLChart_X(A.OTWB.B(236296) + AccountChartFK.ToString()).FirstOrDefault())); }

        /// <summary>
        /// Static, so one value is shared by every instance and by every builder below.
        /// </summary>
        private static string _SysDataSP = A.OTWB.B(237092);
        /// <summary>
        /// The prefix carries the procedure name plus the session's user entry ID and session ID.
        /// pageNo and pageSize use the invariant culture, so page 2 of size 25 always prints as "2"
        /// and "25" whatever the server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the ALL prefix and differ only in the
        /// fragment placed before id.
        /// </summary>
        public static string RowFirst(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        } 
        /// <summary>
        /// Non-nullable key; the printing and loading code treats values below 1 as having no
        /// parent.
        /// </summary>
        public int AccountChartFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsCreditTax { get; set; }
        public bool IsDebitTax { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The setter writes the static field, changing the procedure for all callers from then on.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? TaxAuthorityFK { get; set; }
        public int TaxTypeFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
