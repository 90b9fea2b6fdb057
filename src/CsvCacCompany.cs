using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Xml.Serialization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCsvCacCompany", Schema = "dbo")]
    public partial class CsvCacCompany
    {
        #region Properties
        private static string _SysDataSP = A.OTWB.B(944130);
        /// <summary>	The model name, specially useful for automatic script development.	</summary>
        public string _ModelName { get { return A.OTWB.B(943892); } }
        /// <summary>	The sql table name, specially useful for automatic script development.	</summary>
        public string _TableName { get { return A.OTWB.B(943919); } }
        /// <summary>	The select statement, specially useful for automatic script development.	</summary>
        public string _SelectSQL { get { return A.OTWB.B(943950); } }

        public int EntryID { get; set; }
        public string CompanyName { get; set; }
        public decimal RcNo { get; set; }
        public DateTime RegistrationDate { get; set; }
        public string AddressLocation { get; set; }
        public string AddressCity { get; set; }
        public string AddressState { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        [Timestamp]
        public long SysRowVersion { get; set; }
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

        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (1 <= EntryID ? A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461) : "")
                + (string.IsNullOrEmpty(CompanyName) ? "" : A.OTWB.B(185951) + this.CompanyName + A.OTWB.B(6461))
                + (!(decimal.One <= RcNo) ? "" : A.OTWB.B(943503) + this.RcNo.ToString() + A.OTWB.B(6461))
                + A.OTWB.B(944019) + this.RegistrationDate.ToString() + A.OTWB.B(6461)
                + (string.IsNullOrEmpty(AddressLocation) ? "" : A.OTWB.B(713023) + this.AddressLocation + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(AddressCity) ? "" : A.OTWB.B(944062) + this.AddressCity + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(AddressState) ? "" : A.OTWB.B(944095) + this.AddressState + A.OTWB.B(6461))
                + (!CreatedBy.HasValue ? "" : A.OTWB.B(15868) + this.CreatedBy.ToString() + A.OTWB.B(6461))
                + (!CreatedOn.HasValue ? "" : A.OTWB.B(15928) + this.CreatedOn.ToString() + A.OTWB.B(6461))
                + (!UpdatedBy.HasValue ? "" : A.OTWB.B(15988) + this.UpdatedBy.ToString() + A.OTWB.B(6461))
                + (!UpdatedOn.HasValue ? "" : A.OTWB.B(16048) + this.UpdatedOn.ToString() + A.OTWB.B(6461))
                + (!IsDeleted ? "" : A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(6461))
                + (SysRowVersion == 0 ? "" : A.OTWB.B(557640) + this.SysRowVersion.ToString() + A.OTWB.B(6461))
                + A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "")
                .Replace(A.OTWB.B(16224), "")
                .Replace(A.OTWB.B(6461), "");
        }
        #endregion URL Queries ToString, ToStringJson, ToStringUrlParameters, ToStringUrl

        #region Children Lists and Single Parents
        //*Children
        public virtual async Task<ICollection<CsvCacAffiliates>> CsvCacAffiliatesCsvCacCompanyFKs(string sqlFilter = "")
        {
            return await DTO.CsvCacAffiliates(sqlFilter + A.OTWB.B(943832) + this.EntryID.ToString());
        }
        #endregion Children Lists and Single Parents

        #region Static
        /// <summary>
        /// The Stored Procedure to Call GetData.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Gets the string to execute the Stored Procedure with All Data
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, from the first row
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, from the last row
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, before the starting row
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters, after the starting row
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search)
                + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion Static

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CsvCacCompany_Search
    {

        #region Properties Other
        #if REPEAT // built in CsvCacCompany_Search.cs
        public int? EntryID_1 { get; set; }
        public string CompanyName_1 { get; set; }
        public decimal? RcNo_1 { get; set; }
        public DateTime? RegistrationDate_1 { get; set; }
        public string AddressLocation_1 { get; set; }
        public string AddressCity_1 { get; set; }
        public string AddressState_1 { get; set; }
        #endif

        #if REPEAT // built in CsvCacCompany_Search.cs
        public int? EntryID_2 { get; set; }
        public string CompanyName_2 { get; set; }
        public decimal? RcNo_2 { get; set; }
        public DateTime? RegistrationDate_2 { get; set; }
        public string AddressLocation_2 { get; set; }
        public string AddressCity_2 { get; set; }
        public string AddressState_2 { get; set; }
        #endif
        #endregion Properties Other

        /// <summary>
        /// The Stored Procedure to Call GetData.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(944130);

        #region Methods

        /// <summary>
        /// Gets the string to execute the Stored Procedure with Filters
        /// </summary>
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
                + (CompanyName_1 == null ? "" : A.OTWB.B(186286) + Utils.valNull(CompanyName_1))
                + (!RcNo_1.HasValue ? "" : A.OTWB.B(943801) + Utils.valNull(RcNo_1.ToString(), true))
                + (!RcNo_2.HasValue ? "" : A.OTWB.B(943826) + Utils.valNull(RcNo_2.ToString(), true))
                + (!RegistrationDate_1.HasValue ? "" : A.OTWB.B(944169) + Utils.valNull(Utils.ToDateString(RegistrationDate_1)))
                + (!RegistrationDate_2.HasValue ? "" : A.OTWB.B(944218) + Utils.valNull(Utils.ToDateString(RegistrationDate_2)))
                + (AddressLocation_1 == null ? "" : A.OTWB.B(827287) + Utils.valNull(AddressLocation_1))
                + (AddressCity_1 == null ? "" : A.OTWB.B(944267) + Utils.valNull(AddressCity_1))
                + (AddressState_1 == null ? "" : A.OTWB.B(944306) + Utils.valNull(AddressState_1));
        }

        #endregion Methods
    }
}
