using System.Linq;
using System.Globalization;
using static ErpWeb.Services.Models.DTO;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxPayerIdentification.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbTaxPayerIdentification", Schema = "dbo")]
    #endif
    public partial class TaxPayerIdentification
    {
        private TaxPayer _TaxPayerTaxPayerFK;

        private IdentificationType _IdentificationTypeIdentificationTypeFK;

        private Corporate _CorporateIssuedBy;

        private AddressState _AddressStateStateOfIssue;

        private static string _IGNORE_ = "";

        /// <summary>
        /// This is parent to table TaxPayerIdentification
        /// with 1-to-1 multiplicity
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxPayerIdentificationTaxPayerFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxPayerFK")]
        public virtual TaxPayer TaxPayerTaxPayerFK
        {
            get
            {
                // The first read runs a lookup by TaxPayerFK, blocks on its Result and keeps row 0
                // in the backing field. Later reads reuse that cached object until the model is
                // rebuilt. An empty result throws instead of returning null.
                return _TaxPayerTaxPayerFK ??
                       (_TaxPayerTaxPayerFK = DTO.TaxPayer("?_=TaxPayer&_EntryID=" + TaxPayerFK.ToString()).Result.FirstOrDefault());
            }
        }

        /// <summary>
        /// This is parent to table TaxPayerIdentification
        /// with 1-to-1 multiplicity
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxPayerIdentificationIdentificationTypeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IdentificationTypeFK")]
        public virtual IdentificationType IdentificationTypeIdentificationTypeFK
        {
            get
            {
                // This property is cached like TaxPayerTaxPayerFK. The lookup is keyed by
                // IdentificationTypeFK, and it throws when no row comes back.
                return _IdentificationTypeIdentificationTypeFK ??
                       (_IdentificationTypeIdentificationTypeFK = DTO.IdentificationType("?_=IdentificationType&_EntryID=" + IdentificationTypeFK.ToString()).Result.FirstOrDefault());
            }
        }

        /// <summary>
        /// This is parent to table TaxPayerIdentification
        /// with 1-to-1 multiplicity
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IssuedBy")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxPayerIdentificationIssuedBys")]
        public virtual Corporate CorporateIssuedBy
        {
            get
            {
                // This property is cached like the other parents. The lookup is keyed by IssuedBy,
                // and the first access blocks on the call.
                return IssuedBy == null ? null : _CorporateIssuedBy ??
                       (_CorporateIssuedBy = DTO.Corporate("?_=Corporate&_EntryID=" + IssuedBy.ToString()).Result.FirstOrDefault());
            }
        }

        /// <summary>
        /// This is parent to table TaxPayerIdentification
        /// with 1-to-1 multiplicity
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("StateOfIssue")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxPayerIdentificationStateOfIssues")]
        public virtual AddressState AddressStateStateOfIssue
        {
            get
            {
                // This property is cached like the other parents. The lookup is keyed by
                // StateOfIssue, and an empty result throws.
                return StateOfIssue == null ? null : _AddressStateStateOfIssue ??
                       (_AddressStateStateOfIssue = DTO.AddressState("?_=AddressState&_EntryID=" + StateOfIssue.ToString()).Result.FirstOrDefault());
            }
        }

        partial void OnCreated();


        /// <summary>
        /// Builds a paged list request. The first line is "--" plus the stored procedure name, then
        /// CRLF, then the user and session parameters. For example, pageNo 2 and pageSize 25 end
        /// the text with "&amp;_PageNo=2&amp;_PageSize=25".
        /// </summary>
        #if REPEAT // built in TaxPayerIdentification.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The invariant culture keeps page numbers free of locale digits or signs, so the
            // back-end parses them the same for every user.
            return "--" + DTO.SysDataSP + "\r\n" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&_Search=" + Utils.valNull(search) + "&_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Requests the first row for the current search. The id is sent as "_RowFirst", and the
        /// session values must already be set.
        /// </summary>
        #if REPEAT // built in TaxPayerIdentification.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Requests the last row for the current search. It uses the same header and session prefix
        /// as ALL.
        /// </summary>
        #if REPEAT // built in TaxPayerIdentification.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Requests the row before id within the filtered set. Keep the search text the same as the
        /// list's search so navigation stays inside it.
        /// </summary>
        #if REPEAT // built in TaxPayerIdentification.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Requests the row after id within the filtered set, using the same search text as the
        /// list.
        /// </summary>
        #if REPEAT // built in TaxPayerIdentification.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

    }

    public partial class TaxPayerIdentification_Search
    {
        private string _IGNORE_ = "";

        public TaxPayerIdentification_Search()
        {

        }

        /// <summary>
        /// Each searchable column is sent as a _1/_2 pair, read as the two ends of a range. RefCode
        /// has only _1, so it is a single-value match. Dates go through Utils.ToDateString before
        /// valNull. The parameter order matches the back-end's expected names, not the property
        /// order.
        /// </summary>
        public string Search()
        {
            return "--" + DTO.SysDataSP + "\r\n" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) +
                   "&_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) +
                   "&_TaxPayerFK_1=" + Utils.valNull(TaxPayerFK_1.ToString(), true) +
                   "&_TaxPayerFK_2=" + Utils.valNull(TaxPayerFK_2.ToString(), true) +
                   "&_IdentificationTypeFK_1=" + Utils.valNull(IdentificationTypeFK_1.ToString(), true) +
                   "&_IdentificationTypeFK_2=" + Utils.valNull(IdentificationTypeFK_2.ToString(), true) +
                   "&_IssuedBy_1=" + Utils.valNull(IssuedBy_1.ToString(), true) +
                   "&_IssuedBy_2=" + Utils.valNull(IssuedBy_2.ToString(), true) +
                   "&_RefCode_1=" + Utils.valNull(RefCode_1, false) +
                   "&_IssuedDate_1=" + Utils.valNull(Utils.ToDateString(IssuedDate_1)) +
                   "&_IssuedDate_2=" + Utils.valNull(Utils.ToDateString(IssuedDate_2)) +
                   "&_ExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) +
                   "&_ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) +
                   "&_StateOfIssue_1=" + Utils.valNull(StateOfIssue_1.ToString(), true) +
                   "&_StateOfIssue_2=" + Utils.valNull(StateOfIssue_2.ToString(), true);
        }


    }
}
