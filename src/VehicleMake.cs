/*
 * Maps the tbVehicleMake table to VehicleMake and builds text from it in two ways. One is a
 * query-string style dump of its fields, which ToString, ToStringJson and ToStringUrl reshape by
 * character substitution. The other is SQL: a query for the make's non-deleted VehicleModel rows,
 * and exec calls to a stored procedure that carry the session's user and session ids read through
 * Utils. VehicleMake_Search builds the same exec prefix followed by filter conditions. The
 * procedure name in VehicleMake is static, so setting it changes every later ALL and Row call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleMake", Schema = "dbo")]
    public class VehicleMake
    {
        #region Parameters
        /// <summary>
        /// Static backing store for SysDataSP, shared by all callers of the static exec builders
        /// below.
        /// </summary>
        private static string _SysDataSP = "SP_SysData";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        public int EntryID { get; set; }

        [Display(Name = "Vehicle Make Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required()]
        public string VehicleMakeName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        ///  Hidden - for concurrency test
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        #endregion Parameters

        public string _ModelName { get { return "VehicleMake" + "$"; } }
        public string _TableName { get { return "tbVehicleMake"; } }
        /// <summary>
        /// Ends in "= ", so callers must append an id to get a complete query.
        /// </summary>
        public string _SelectSQL { get { return "SELECT t.* FROM tbVehicleMake t WHERE t.EntryID = "; } }

        /// <summary>
        /// This method is typically used to construct an 'Insert' SQL After View Post (with withParents: false)
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The replacements run over the whole string, values included. For EntryID 5 and name
            // Ford, the result begins ",EntryID=5¬VehicleMakeName="Ford"¬CreatedBy=null".
            string param = ToStringUrlParameters();
            return param.Replace("&", "¬").Replace("?", ",").Replace("VehicleMake.", "");
        }

        /// <summary>
        /// This method is typically used when you need an Object to be transmitted from server to client (with withParents: true)
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            string param = ToStringUrlParameters(withParents);
            // Turns "?VehicleMake.EntryID=5&VehicleMake.VehicleMakeName=null" into
            // "{EntryID:5~VehicleMakeName:null". The last Replace also turns a name stored as the
            // text null, which would read "null" in quotes, into a bare null.
            return param.Replace("&", "~").Replace("?", "{").Replace("VehicleMake.", "").Replace("=", ":").Replace("\"null\"", "null");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID is left out when below 1, as for an unsaved row with 0. A null or empty name
            // both give null, and any other name is wrapped in double quotes. Dates are
            // concatenated, so they follow the current culture's format. IsDeleted renders as True
            // or False, and SysRowVersion comes last with no trailing "&".
            return "?" + (this.EntryID >= 1 ? "VehicleMake.EntryID=" + this.EntryID + "&" : "") +
                   (string.IsNullOrEmpty(this.VehicleMakeName) ? "VehicleMake.VehicleMakeName=null&" : "VehicleMake.VehicleMakeName=\"" + this.VehicleMakeName + "\"&") +
                   (this.CreatedBy == null ? "VehicleMake.CreatedBy=null&" : "VehicleMake.CreatedBy=" + this.CreatedBy + "&") +
                   (this.CreatedOn == null ? "VehicleMake.CreatedOn=null&" : "VehicleMake.CreatedOn=" + this.CreatedOn + "&") +
                   (this.UpdatedBy == null ? "VehicleMake.UpdatedBy=null&" : "VehicleMake.UpdatedBy=" + this.UpdatedBy + "&") +
                   (this.UpdatedOn == null ? "VehicleMake.UpdatedOn=null&" : "VehicleMake.UpdatedOn=" + this.UpdatedOn + "&") +
                   ("VehicleMake.IsDeleted=" + this.IsDeleted + "&") +
                   ("VehicleMake.SysRowVersion=" + this.SysRowVersion) +"";
        }
        /// <summary>
        /// This method is typically used to construct API Url deeplinking
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            string param = ToStringUrlParameters(withParents: false);
            // Drops the leading "?" and turns "&" into "/", giving
            // "EntryID=5/VehicleMakeName="Ford"/...".
            return param.Replace("?", "").Replace("VehicleMake.", "").Replace("&", "/");
        }
        #region Parents

        #region VehicleModelVehicleMakeFKs
        /// <summary>
        /// Selects the non-deleted models whose VehicleMakeID equals this EntryID and passes the
        /// SQL to DTO.VehicleModel_X. sqlFilter is inserted verbatim after the IsDeleted test, so
        /// it has to continue the WHERE clause, for example with AND or ORDER BY.
        /// </summary>
        public async virtual Task<ICollection<VehicleModel>> VehicleModelVehicleMakeFKs(string sqlFilter = "")
        {
            return DTO.VehicleModel_X($@"

                SELECT t.* FROM tbVehicleModel t WHERE t.VehicleMakeID = {EntryID} AND t.IsDeleted = 0 { sqlFilter }
            ");

        }

        #endregion VehicleModelVehicleMakeFKs

        #endregion Parents

        
        /// <summary>
        /// SysDataSP is SP used to do the following
        ///   'VehicleMake.ALL' api call  => 'SP_SysData {{EntryID}}, {{UserID}}, {{SessionID}}, GetMyAllVehicleMake, {{Search}}'
        ///   'VehicleMake.Row' api call  => 'SP_SysData '0', {{UserID}}, {{SessionID}}, GetVehicleMakeFirst,   ''
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        /// <summary>
        /// The argument order is '0', user id unquoted, session id passed through
        /// SingleQuotesExceptNull, the GetMyAllVehicleMake mode, the search text, then page number
        /// and page size. The last two are formatted with the invariant culture, so pageNo 2 and
        /// pageSize 25 end the string with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"exec {SysDataSP} '0', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $", GetMyAllVehicleMake, {Utils.valNull(search)}, " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Same prefix as ALL, but the mode selects the first row and the record id replaces the
        /// paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return $"exec {SysDataSP} '0', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $", GetVehicleMakeFirst, {Utils.valNull(search)}, " + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Differs from RowFirst only in the GetVehicleMakeLast mode.
        /// </summary>
        public static string RowLast(int id, string search = "") { return $"exec {SysDataSP} '0', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $", GetVehicleMakeLast, {Utils.valNull(search)}, " + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// GetVehicleMakePrevious mode, positioned by id.
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return $"exec {SysDataSP} '0', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $", GetVehicleMakePrevious, {Utils.valNull(search)}, " + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// GetVehicleMakeNext mode, positioned by id.
        /// </summary>
        public static string RowNext(int id, string search = "") { return $"exec {SysDataSP} '0', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $", GetVehicleMakeNext, {Utils.valNull(search)}, " + id.ToString(CultureInfo.InvariantCulture); }

    }
    /// <summary>
    /// Excluding SysDataSP keeps MVC model binding from setting the procedure name from request
    /// values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleMake_Search
    {
        #region Properties
        /// <summary>
        /// Lower bound of an inclusive EntryID range. When null, it adds no condition.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "VehicleMakeName")]
        public string VehicleMakeName_1 { get; set; }

        /// <summary>
        /// Upper bound of the range. GenericCompare is declared to require it to be at least
        /// EntryID_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "VehicleMakeName")]
        public string VehicleMakeName_2 { get; set; }

        /// <summary>
        /// Unlike VehicleMake's static field, this is per instance, so each search object carries
        /// its own procedure name.
        /// </summary>
        private string _SysDataSP = "SP_SysData";
        /// <summary>
        /// SysDataSP is SP used to do the following
        ///   'VehicleMake.Search' api call => 'SP_SysData '0', {{UserID}}, {{SessionID}}, GetMyAllVehicleMake, {{Search}}'
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endregion Properties
        public string Search()
        {
            // After the exec prefix, each non-null filter appends a condition starting with " AND
            // t.". With EntryID_1 3 and name Fo, the text gets " AND t.EntryID >= " and then a
            // LIKE '%' + ... + '%' test on the name. Only null skips the name test, so an empty
            // string still adds it.
            return $"exec {SysDataSP} '0', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                (EntryID_1 == null ? "" : " AND t.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
               (EntryID_2 == null ? "" : " AND t.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
               (VehicleMakeName_1 == null ? "" : " AND t.VehicleMakeName LIKE '%' + " + Utils.valNull(VehicleMakeName_1) + " + '%'")
            ;
        }
    }
}
