using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CsvCacAffiliates.Mapped.cs
    [Table("tbCsvCacAffiliates", Schema = "dbo")]
    #endif
    public partial class CsvCacAffiliates
    {
        #region Properties
        private static string _SysDataSP = A.OTWB.B(943662);
        /// <summary>	The model name, specially useful for automatic script development.	</summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public string _ModelName { get { return A.OTWB.B(943276); } }
        #endif
        /// <summary>	The sql table name, specially useful for automatic script development.	</summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public string _TableName { get { return A.OTWB.B(943309); } }
        #endif
        /// <summary>	The select statement, specially useful for automatic script development.	</summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public string _SelectSQL { get { return A.OTWB.B(943346); } }
        #endif

        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public int EntryID { get; set; }
        public int? CsvCacCompanyFK { get; set; }
        public decimal RcNo { get; set; }
        public string DirectorName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        [Timestamp]
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        #endregion Properties

        #region URL Queries ToString, ToStringJson, ToStringUrlParameters, ToStringUrl
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (1 <= EntryID ? A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461) : "")
                + (!CsvCacCompanyFK.HasValue ? "" : withParents ? A.OTWB.B(943462) + CsvCacCompanyCsvCacCompanyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(943421) + this.CsvCacCompanyFK.ToString() + A.OTWB.B(6461))
                + (!(decimal.One <= RcNo) ? "" : A.OTWB.B(943503) + this.RcNo.ToString() + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(DirectorName) ? "" : A.OTWB.B(943522) + this.DirectorName + A.OTWB.B(6461))
                + (!CreatedBy.HasValue ? "" : A.OTWB.B(15868) + this.CreatedBy.ToString() + A.OTWB.B(6461))
                + (!CreatedOn.HasValue ? "" : A.OTWB.B(15928) + this.CreatedOn.ToString() + A.OTWB.B(6461))
                + (!UpdatedBy.HasValue ? "" : A.OTWB.B(15988) + this.UpdatedBy.ToString() + A.OTWB.B(6461))
                + (!UpdatedOn.HasValue ? "" : A.OTWB.B(16048) + this.UpdatedOn.ToString() + A.OTWB.B(6461))
                + (!IsDeleted ? "" : A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(6461))
                + (SysRowVersion == 0 ? "" : A.OTWB.B(557640) + this.SysRowVersion.ToString() + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(SysRef) ? "" : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461))
                + A.OTWB.B(16224);
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "")
                .Replace(A.OTWB.B(16224), "")
                .Replace(A.OTWB.B(6461), "");
        }
        #endregion URL Queries ToString, ToStringJson, ToStringUrlParameters, ToStringUrl

        #region Children Lists and Single Parents
        //*Parent
        [ForeignKey("CsvCacCompanyFK")]
        [InverseProperty("CsvCacAffiliatesCsvCacCompanyFKs")]
        public virtual CsvCacCompany CsvCacCompanyCsvCacCompanyFK
        {
            get
            {
                return CsvCacCompanyFK.HasValue ? _CsvCacCompanyCsvCacCompanyFK ?? (_CsvCacCompanyCsvCacCompanyFK = DTO.CsvCacCompany_X(A.OTWB.B(943557) + this.CsvCacCompanyFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        private CsvCacCompany _CsvCacCompanyCsvCacCompanyFK;
        #endif
        #endregion Children Lists and Single Parents

        #region Static
        /// <summary>
        /// The Stored Procedure to Call GetData.
        /// </summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <summary>
        /// Gets the string to execute the Stored Procedure with All Data
        /// </summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, from the first row
        /// </summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, from the last row
        /// </summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, before the starting row
        /// </summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, after the starting row
        /// </summary>
        #if REPEAT // built in CsvCacAffiliates.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion Static

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CsvCacAffiliates_Search
    {

        #region Properties Other
        #if REPEAT // built in CsvCacAffiliates_Search.cs
        public int? EntryID_1 { get; set; }
        public int? CsvCacCompanyFK_1 { get; set; }
        public decimal? RcNo_1 { get; set; }
        public string DirectorName_1 { get; set; }
        #endif

        #if REPEAT // built in CsvCacAffiliates_Search.cs
        public int? EntryID_2 { get; set; }
        public int? CsvCacCompanyFK_2 { get; set; }
        public decimal? RcNo_2 { get; set; }
        public string DirectorName_2 { get; set; }
        #endif
        #endregion Properties Other

        /// <summary>
        /// The Stored Procedure to Call GetData.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(943662);

        #region Methods

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters
        /// </summary>
        #if REPEAT // built in CsvCacAffiliates_Search.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
                + (!CsvCacCompanyFK_1.HasValue ? "" : A.OTWB.B(943707) + Utils.valNull(CsvCacCompanyFK_1.ToString(), true))
                + (!CsvCacCompanyFK_2.HasValue ? "" : A.OTWB.B(943754) + Utils.valNull(CsvCacCompanyFK_2.ToString(), true))
                + (!RcNo_1.HasValue ? "" : A.OTWB.B(943801) + Utils.valNull(RcNo_1.ToString(), true))
                + (!RcNo_2.HasValue ? "" : A.OTWB.B(943826) + Utils.valNull(RcNo_2.ToString(), true))
                + (DirectorName_1 == null ? "" : A.OTWB.B(943851) + Utils.valNull(DirectorName_1));
        }
        #endif

        #endregion Methods
    }
}
