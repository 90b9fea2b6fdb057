using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPickupRequest", Schema = "dbo")]
    public partial class PickupRequest
    {
#pragma warning disable
        private int _EntryID;
        private int _CourierCustomerFK;
        private DateTime _RequestedOn;
        private int? _CourierAgentFK;
        private int? _CourierServiceProviderFK;
        private string _IpAddress;
        private decimal? _Lat;
        private decimal? _Lng;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private string _GoogleStreetName;
        private int? _CourierTeamFK;
        private CourierCustomer _CourierCustomerCourierCustomerFK;
        private CourierAgent _CourierAgentCourierAgentFK;
        private CourierServiceProvider _CourierServiceProviderCourierServiceProviderFK;
        private CourierTeam _CourierTeamCourierTeamFK;
#pragma warning restore

        private static string _SysDataSP = "[dbo].[erpSP]";

        public PickupRequest()
        {
            // Constructor
        }

        /// <summary>
        /// Unique index for this row
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }


        [ForeignKey("CourierCustomerCourierCustomerFK")]
        [Display(Name = "Courier Customer")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CourierCustomerFK { get { return _CourierCustomerFK; } set { _CourierCustomerFK = value; } }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Requested On")]
        [Required()]
        public DateTime RequestedOn { get { return _RequestedOn; } set { _RequestedOn = value; } }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Courier Agent")]
        public int? CourierAgentFK { get { return _CourierAgentFK; } set { _CourierAgentFK = value; } }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Courier Service Provider")]
        public int? CourierServiceProviderFK { get { return _CourierServiceProviderFK; } set { _CourierServiceProviderFK = value; } }

        /// <summary>
        /// Captures modifier ip address
        /// </summary>
        [Display(Name = "Ip Address")]
        [MaxLength(50)]
        [Required()]
        public string IpAddress { get { return _IpAddress; } set { _IpAddress = value; } }

        /// <summary>
        /// Location gps latitude
        /// </summary>
        [Display(Name = "Lat")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lat { get { return _Lat; } set { _Lat = value; } }

        /// <summary>
        /// Location gps longitude
        /// </summary>
        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng { get { return _Lng; } set { _Lng = value; } }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }


        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        /// <summary>
        /// Google Street Name and all available address information for Lat and Lng
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Display(Name = "Google Street Name")]
        [MaxLength(850)]
        public string GoogleStreetName { get { return _GoogleStreetName; } set { _GoogleStreetName = value; } }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Courier Team")]
        public int? CourierTeamFK { get { return _CourierTeamFK; } set { _CourierTeamFK = value; } }


        #if REPEAT // built in PickupRequest.cs
        public String _ModelName { get { return "PickupRequest"; } }
        public String _TableName { get { return "[dbo].[tbPickupRequest]"; } }
        #endif

        #if REPEAT // built in PickupRequest.cs
        public String _SelectSQL { get { return "SELECT * FROM [dbo].[tbPickupRequest]"; } }
        #endif


        #if REPEAT // built in PickupRequest.cs
        [InverseProperty("PickupRequestCourierCustomerFKs")]
        [ForeignKey("CourierCustomerFK")]
        public virtual CourierCustomer CourierCustomerCourierCustomerFK { get { return (CourierCustomerFK < 1) ? null : _CourierCustomerCourierCustomerFK ?? (_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + CourierCustomerFK.ToString()).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in PickupRequest.cs
        [InverseProperty("PickupRequestCourierAgentFKs")]
        [ForeignKey("CourierAgentFK")]
        public virtual CourierAgent CourierAgentCourierAgentFK { get { return (!CourierAgentFK.HasValue) ? null : _CourierAgentCourierAgentFK ?? (_CourierAgentCourierAgentFK = DTO.CourierAgent_X("SELECT * FROM tbCourierAgent WHERE EntryID = " + CourierAgentFK.ToString()).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in PickupRequest.cs
        [InverseProperty("PickupRequestCourierServiceProviderFKs")]
        [ForeignKey("CourierServiceProviderFK")]
        public virtual CourierServiceProvider CourierServiceProviderCourierServiceProviderFK { get { return (!CourierServiceProviderFK.HasValue) ? null : _CourierServiceProviderCourierServiceProviderFK ?? (_CourierServiceProviderCourierServiceProviderFK = DTO.CourierServiceProvider_X("SELECT * FROM tbCourierServiceProvider WHERE EntryID = " + CourierServiceProviderFK.ToString()).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in PickupRequest.cs
        [InverseProperty("PickupRequestCourierTeamFKs")]
        [ForeignKey("CourierTeamFK")]
        public virtual CourierTeam CourierTeamCourierTeamFK { get { return (!CourierTeamFK.HasValue) ? null : _CourierTeamCourierTeamFK ?? (_CourierTeamCourierTeamFK = DTO.CourierTeam_X("SELECT * FROM tbCourierTeam WHERE EntryID = " + CourierTeamFK.ToString()).FirstOrDefault()); } }
        #endif

        // Generate methods for One to Many Relationships
        public virtual async Task<ICollection<PickupActionDetails>> PickupActionDetailsPickupRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<PickupActionDetails> _dbPickupActionDetails = await DTO.PickupActionDetails($@"where _PickupRequestFKCourierCustomerCourierCustomerFK = {EntryID.ToString()} {sqlFilter} order by _ID + 0 ");

            return _dbPickupActionDetails;
        }
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        private static string SqlText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }
        public static string ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        {
            return $@"SET NOCOUNT ON; EXEC {SysDataSP}
             @_MethodName = 'PickupRequest_ALL'
             ,@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}
             ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}
             ,@Search = '{SqlText(search)}'
             ,@PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}
             ,@PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, String search = "")
        {
            return $@"SET NOCOUNT ON; EXEC {SysDataSP}
             @_MethodName = 'PickupRequest_ALL'
             ,@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}
             ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}
             ,@Search = '{SqlText(search)}'
             ,@PageNo = 1
             ,@PageSize = 1";
        }
        public static string RowLast(int id, String search = "")
        {
            return $@"SET NOCOUNT ON; EXEC {SysDataSP}
             @_MethodName = 'PickupRequest_ALL'
             ,@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}
             ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}
             ,@Search = '{SqlText(search)}'
             ,@PageNo = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
             ,@PageSize = 1";
        }
        public static string RowPrevious(int id, String search = "")
        {
            return $@"SET NOCOUNT ON; EXEC {SysDataSP}
             @_MethodName = 'PickupRequest_ALL'
             ,@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}
             ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}
             ,@Search = '{SqlText(search)}'
             ,@PageNo = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
             ,@PageSize = 2";
        }
        public static string RowNext(int id, String search = "")
        {
            return $@"SET NOCOUNT ON; EXEC {SysDataSP}
             @_MethodName = 'PickupRequest_ALL'
             ,@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}
             ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}
             ,@Search = '{SqlText(search)}'
             ,@PageNo = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
             ,@PageSize = 3";
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(".", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\r\n", "^0").Replace("\t", "      ").Replace("\"", "^5");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string res = "";
            res += EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "";
            res += CourierCustomerFK < 1 ? "" : withParents ? "&CourierCustomerCourierCustomerFK=" + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + "}" : "&CourierCustomerFK=" + CourierCustomerFK.ToString() + "";
            res += "&RequestedOn=" + RequestedOn.ToString() + "";
            res += !CourierAgentFK.HasValue ? "" : !withParents ? "&CourierAgentFK=" + CourierAgentFK.ToString() + "" : "&CourierAgentCourierAgentFK=" + CourierAgentCourierAgentFK.ToStringUrlParameters(withParents) + "}";
            res += !CourierServiceProviderFK.HasValue ? "" : withParents ? "&CourierServiceProviderCourierServiceProviderFK=" + CourierServiceProviderCourierServiceProviderFK.ToStringUrlParameters(withParents) + "}" : "&CourierServiceProviderFK=" + CourierServiceProviderFK.ToString() + "";
            res += string.IsNullOrEmpty(IpAddress) ? "&IpAddress=null" : "&IpAddress=" + IpAddress + "";
            res += !Lat.HasValue ? "&Lat=null" : "&Lat=" + Lat.ToString() + "";
            res += !Lng.HasValue ? "&Lng=null" : "&Lng=" + Lng.ToString() + "";
            res += !CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "";
            res += !CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "";
            res += !UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "";
            res += !UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "";
            res += "&IsDeleted=" + IsDeleted.ToString() + "";
            res += "&SysRowVersion=" + SysRowVersion.ToString() + "";
            res += string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "";
            res += string.IsNullOrEmpty(GoogleStreetName) ? "&GoogleStreetName=null" : "&GoogleStreetName=" + GoogleStreetName + "";
            res += !CourierTeamFK.HasValue ? "" : withParents ? "&CourierTeamCourierTeamFK=" + CourierTeamCourierTeamFK.ToStringUrlParameters(withParents) + "}" : "&CourierTeamFK=" + CourierTeamFK.ToString() + "";
            res += "";
            return res;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(".", "");
        }
        // Generate methods for One to Many Relationships
        public virtual async Task<ICollection<PickupRequestProduct>> PickupRequestProductPickupRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<PickupRequestProduct> _dbPickupRequestProduct = await DTO.PickupRequestProduct($@"where _PickupRequestFKCourierCustomerCourierCustomerFK = {EntryID.ToString()} {sqlFilter} order by _ID + 0 ");

            return _dbPickupRequestProduct;
        }

        // Generate methods for One to Many Relationships
        public virtual async Task<ICollection<PickupRequestSchedule>> PickupRequestSchedulePickupRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<PickupRequestSchedule> _dbPickupRequestSchedule = await DTO.PickupRequestSchedule($@"where _PickupRequestFKCourierCustomerCourierCustomerFK = {EntryID.ToString()} {sqlFilter} order by _ID + 0 ");

            return _dbPickupRequestSchedule;
        }
    }
}
