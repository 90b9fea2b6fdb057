using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbCourierAgent", Schema = "dbo")]
    public partial class CourierAgent
    {
        #region Model

        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Noncorporate")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("NoncorporateNoncorporateFK")]
        public Int32? NoncorporateFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Coverage Street")]
        public Int32? CoverageStreetFK { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Courier Service Provider")]
        public Int32 CourierServiceProviderFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Agent Role")]
        public Int32? AgentRoleFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Coverage Town")]
        public Int32? CoverageTownFK { get; set; }

        [Display(Name = "Courier Customer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CourierCustomerFK { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Date Started")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Date Stopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }

        #endregion Model

        #region Parents

        /// <summary>
        /// FK: CourierAgent.NoncorporateFK -> Noncorporate.EntryID
        /// </summary>
        [ForeignKey(nameof(NoncorporateFK))]
        [InverseProperty("CourierAgentNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (!NoncorporateFK.HasValue)
                    return null;

                return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault());
            }
        }
        private Noncorporate _NoncorporateNoncorporateFK;
        /// <summary>
        /// FK: CourierAgent.CoverageStreetFK -> AddressStreet.EntryID
        /// </summary>
        [InverseProperty("CourierAgentCoverageStreetFKs")]
        [ForeignKey(nameof(CoverageStreetFK))]
        public virtual AddressStreet AddressStreetCoverageStreetFK
        {
            get
            {
                if (!CoverageStreetFK.HasValue)
                    return null;

                return _AddressStreetCoverageStreetFK ?? (_AddressStreetCoverageStreetFK = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + CoverageStreetFK).FirstOrDefault());
            }
        }
        private AddressStreet _AddressStreetCoverageStreetFK;
        /// <summary>
        /// FK: CourierAgent.CourierServiceProviderFK -> CourierServiceProvider.EntryID
        /// </summary>
        [InverseProperty("CourierAgentCourierServiceProviderFKs")]
        [ForeignKey(nameof(CourierServiceProviderFK))]
        public virtual CourierServiceProvider CourierServiceProviderCourierServiceProviderFK
        {
            get
            {
                if (CourierServiceProviderFK < 1)
                    return null;

                return _CourierServiceProviderCourierServiceProviderFK ?? (_CourierServiceProviderCourierServiceProviderFK = DTO.CourierServiceProvider_X("SELECT * FROM tbCourierServiceProvider WHERE EntryID=" + CourierServiceProviderFK).FirstOrDefault());
            }
        }
        private CourierServiceProvider _CourierServiceProviderCourierServiceProviderFK;
        /// <summary>
        /// FK: CourierAgent.AgentRoleFK -> AgentRole.EntryID
        /// </summary>
        [InverseProperty("CourierAgentAgentRoleFKs")]
        [ForeignKey(nameof(AgentRoleFK))]
        public virtual AgentRole AgentRoleAgentRoleFK
        {
            get
            {
                if (!AgentRoleFK.HasValue)
                    return null;

                return _AgentRoleAgentRoleFK ?? (_AgentRoleAgentRoleFK = DTO.AgentRole_X("SELECT * FROM tbAgentRole WHERE EntryID=" + AgentRoleFK).FirstOrDefault());
            }
        }
        private AgentRole _AgentRoleAgentRoleFK;
        /// <summary>
        /// FK: CourierAgent.CoverageTownFK -> AddressTown.EntryID
        /// </summary>
        [InverseProperty("CourierAgentCoverageTownFKs")]
        [ForeignKey(nameof(CoverageTownFK))]
        public virtual AddressTown AddressTownCoverageTownFK
        {
            get
            {
                if (!CoverageTownFK.HasValue)
                    return null;

                return _AddressTownCoverageTownFK ?? (_AddressTownCoverageTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + CoverageTownFK).FirstOrDefault());
            }
        }
        private AddressTown _AddressTownCoverageTownFK;
        /// <summary>
        /// FK: CourierAgent.CourierCustomerFK -> CourierCustomer.EntryID
        /// </summary>
        [InverseProperty("CourierAgentCourierCustomerFKs")]
        [ForeignKey(nameof(CourierCustomerFK))]
        public virtual CourierCustomer CourierCustomerCourierCustomerFK
        {
            get
            {
                if (!CourierCustomerFK.HasValue)
                    return null;

                return _CourierCustomerCourierCustomerFK ?? (_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID=" + CourierCustomerFK).FirstOrDefault());
            }
        }
        private CourierCustomer _CourierCustomerCourierCustomerFK;
        #endregion Parents

        #region Children

        /// <summary>
        /// CourierAgentAttachment.CourierAgentFK -> CourierAgent.EntryID
        /// </summary>
        public virtual async Task<ICollection<CourierAgentAttachment>> CourierAgentAttachmentCourierAgentFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;

            var rows = await DTO.CourierAgentAttachment("SELECT * FROM tbCourierAgentAttachment WHERE CourierAgentFK=" + this.EntryID + sqlFilter + " Order By DateUploaded DESC");

            return rows;
        }

        /// <summary>
        /// DeliveryProgress.ActionByFK -> CourierAgent.EntryID
        /// </summary>
        public virtual async Task<ICollection<DeliveryProgress>> DeliveryProgressActionBys(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;

            var rows = await DTO.DeliveryProgress("SELECT * FROM DeliveryProgress WHERE ActionBy=" + this.EntryID + sqlFilter);

            return rows;
        }

        /// <summary>
        /// DeliveryProgress.CompletedByFK -> CourierAgent.EntryID
        /// </summary>
        public virtual async Task<ICollection<DeliveryProgress>> DeliveryProgressCompletedBys(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;

            var rows = await DTO.DeliveryProgress("CompletedByFK=" + this.EntryID + sqlFilter);

            return rows;
        }


        /// <summary>
        /// MaintenanceProgress.ActionByFK -> CourierAgent.EntryID
        /// </summary>
        public virtual async Task<ICollection<MaintenanceProgress>> MaintenanceProgressActionBys(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;

            var rows = await DTO.MaintenanceProgress("SELECT * FROM viewMaintenanceProgress WHERE ActionBy=" + this.EntryID + sqlFilter);

            return rows;
        }

        /// <summary>
        /// MaintenanceProgress.CompletedByFK -> CourierAgent.EntryID
        /// </summary>
        public virtual async Task<ICollection<MaintenanceProgress>> MaintenanceProgressCompletedBys(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;

            var rows = await DTO.MaintenanceProgress("SELECT * FROM viewMaintenanceProgress WHERE CompletedBy=" + this.EntryID + sqlFilter);

            return rows;
        }

        /// <summary>
        /// PickupRequest.CourierAgentFK -> CourierAgent.EntryID
        /// </summary>
        public virtual async Task<ICollection<PickupRequest>> PickupRequestCourierAgentFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;

            var rows = await DTO.PickupRequest("SELECT * FROM tbPickupRequest WHERE CourierAgentFK=" + this.EntryID + sqlFilter);

            return rows;
        }
        #endregion Children

        #if REPEAT // built in CourierAgent.cs
        public string _ModelName { get { return "CourierAgent"; } }
        public string _TableName { get { return "tbCourierAgent"; } }
        public string _SelectSQL { get { return @"Select * From tbCourierAgent /**where**/"; } }
        #endif

        #if REPEAT // built in CourierAgent.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "#").Replace("#EntryID=0", "");
        }
        #endif

        #if REPEAT // built in CourierAgent.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "#").Replace("=", ":").Replace(" ", "%20").Replace("+", "%2B");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&"
                + (NoncorporateFK == null ? "" : (withParents ? "NoncorporateNoncorporateFK=" + (NoncorporateNoncorporateFK?.ToStringUrlParameters(withParents)) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&"))
                + (CoverageStreetFK == null ? "" : (withParents ? "AddressStreetCoverageStreetFK=" + (AddressStreetCoverageStreetFK?.ToStringUrlParameters(withParents)) + "&" : "CoverageStreetFK=" + CoverageStreetFK.ToString() + "&"))
                + (CourierServiceProviderFK < 1 ? "" : (withParents ? "CourierServiceProviderCourierServiceProviderFK=" + (CourierServiceProviderCourierServiceProviderFK?.ToStringUrlParameters(withParents)) + "&" : "CourierServiceProviderFK=" + CourierServiceProviderFK.ToString() + "&"))
                + (AgentRoleFK == null ? "" : (withParents ? "AgentRoleAgentRoleFK=" + (AgentRoleAgentRoleFK?.ToStringUrlParameters(withParents)) + "&" : "AgentRoleFK=" + AgentRoleFK.ToString() + "&"))
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + (CoverageTownFK == null ? "" : (withParents ? "AddressTownCoverageTownFK=" + (AddressTownCoverageTownFK?.ToStringUrlParameters(withParents)) + "&" : "CoverageTownFK=" + CoverageTownFK.ToString() + "&"))
                + (CourierCustomerFK == null ? "" : (withParents ? "CourierCustomerCourierCustomerFK=" + (CourierCustomerCourierCustomerFK?.ToStringUrlParameters(withParents)) + "&" : "CourierCustomerFK=" + CourierCustomerFK.ToString() + "&"))
                + "DateStarted=" + DateStarted.ToString() + "&"
                + (DateStopped == null ? "DateStopped=null&" : "DateStopped=" + DateStopped.ToString() + "&")
                + "-";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("-", "").Replace("&", "");
        }

        /// <summary>
        /// SysData Stored Procedures
        /// </summary>
        public static String SysDataSP { private get; set; } = "webApp_sp";

        #if REPEAT // built in CourierAgent.cs
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " 'All', @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName='CourierAgent', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, String search = "")
        {
            return "Exec " + SysDataSP + " 'RowFirst', @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName='CourierAgent', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourierAgent.cs
        public static string RowLast(int id, String search = "")
        {
            return "Exec " + SysDataSP + " 'RowLast', @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName='CourierAgent', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourierAgent.cs
        public static string RowPrevious(int id, String search = "")
        {
            return "Exec " + SysDataSP + " 'RowPrevious', @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName='CourierAgent', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourierAgent.cs
        public static string RowNext(int id, String search = "")
        {
            return "Exec " + SysDataSP + " 'RowNext', @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName='CourierAgent', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }//CourierAgent
}//Models
