/*
 * Holds optional start and end bounds for searching pickup requests and turns them into one SQL
 * command string. Each criterion comes as a pair: the _1 property is the start and the _2 property
 * carries a GenericCompare rule that checks it against its _1 partner with GreaterThanOrEqual.
 * Search adds an argument for each bound that is set, after the user and session values it reads
 * from session state, so it must run where that session is available. The returned text starts
 * with the SysDataSP value, followed by an exec of PA_PickupRequest_Search.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PickupRequest_Search
    {

        #region Scalar Values


        /// <summary>
        /// Start bounds. The digits-only pattern rejects a minus sign or decimal point in the
        /// posted text. A bound left null adds nothing to the command that Search builds.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CourierCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourierCustomerFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year, separated by hyphens.
        /// </summary>
        [Display(Name = "RequestedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? RequestedOn_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourierAgentFK")]
        public int? CourierAgentFK_1 { get; set; }
        [Display(Name = "CourierServiceProviderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourierServiceProviderFK_1 { get; set; }
        /// <summary>
        /// IpAddress_1 is a string, so Search tests it against null rather than HasValue. An empty
        /// string still counts as set and is sent.
        /// </summary>
        [Display(Name = "IpAddress")]
        [MaxLength(50)]
        public string IpAddress_1 { get; set; }
        /// <summary>
        /// Coordinates are shown and edited with twelve decimal places, so 1.5 renders as
        /// 1.500000000000.
        /// </summary>
        [Display(Name = "Lat")]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Lat_1 { get; set; }
        [Display(Name = "Lng")]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Lng_1 { get; set; }
        /// <summary>
        /// Up to 850 characters. Like IpAddress_1, it is sent whenever it is not null, even when
        /// empty.
        /// </summary>
        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_1 { get; set; }
        [Display(Name = "CourierTeamFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourierTeamFK_1 { get; set; }
        /// <summary>
        /// End bounds. GenericCompare names the matching _1 property and GreaterThanOrEqual, so an
        /// end value below its start fails validation with the shown message. A null on either side
        /// leaves the other bound usable by Search on its own.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourierCustomerFK")]
        public int? CourierCustomerFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "RequestedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RequestedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? RequestedOn_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierAgentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CourierAgentFK")]
        public int? CourierAgentFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierServiceProviderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CourierServiceProviderFK")]
        public int? CourierServiceProviderFK_2 { get; set; }
        /// <summary>
        /// Unlike the numeric, date and coordinate end bounds, this string has only a length limit
        /// and no compare rule.
        /// </summary>
        [Display(Name = "IpAddress")]
        [MaxLength(50)]
        public string IpAddress_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Lat")]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Lat_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Lng")]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Lng_2 { get; set; }
        [MaxLength(850)]
        [Display(Name = "GoogleStreetName")]
        public string GoogleStreetName_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CourierTeamFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourierTeamFK")]
        public int? CourierTeamFK_2 { get; set; }

        #endregion

        #region NonScalar Values

        /// <summary>
        /// Bind(Exclude) on the class keeps model binding from filling this from request data. The
        /// private getter means only this class can read it. Its value is placed at the very start
        /// of the text that Search returns, before the exec.
        /// </summary>
        public string SysDataSP { private get; set; } = "PA_SysData_Get_By_UserEntryID_And_SessionID";

        #endregion


        #region Create_PickupRequest_Search_Query Method

        public string Search()
        {

            // The decimal coordinates are formatted with the invariant culture, so they always use
            // a period as the decimal separator. Under a culture that writes 12,5, the comma would
            // otherwise split the argument list. Dates go through Utils.ToDateString instead.
            return SysDataSP + " exec PA_PickupRequest_Search" +
                 " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                   + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                  + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                  + (CourierCustomerFK_1.HasValue ? ", @CourierCustomerFK_1=" + Utils.valNull(CourierCustomerFK_1.ToString(), true) : "")
                  + (CourierCustomerFK_2.HasValue ? ", @CourierCustomerFK_2=" + Utils.valNull(CourierCustomerFK_2.ToString(), true) : "")
                  + (RequestedOn_1.HasValue ? ", @RequestedOn_1=" + Utils.valNull(Utils.ToDateString(RequestedOn_1)) : "")
                  + (RequestedOn_2.HasValue ? ", @RequestedOn_2=" + Utils.valNull(Utils.ToDateString(RequestedOn_2)) : "")
                  + (CourierAgentFK_1.HasValue ? ", @CourierAgentFK_1=" + Utils.valNull(CourierAgentFK_1.ToString(), true) : "")
                  + (CourierAgentFK_2.HasValue ? ", @CourierAgentFK_2=" + Utils.valNull(CourierAgentFK_2.ToString(), true) : "")
                  + (CourierServiceProviderFK_1.HasValue ? ", @CourierServiceProviderFK_1=" + Utils.valNull(CourierServiceProviderFK_1.ToString(), true) : "")
                  + (CourierServiceProviderFK_2.HasValue ? ", @CourierServiceProviderFK_2=" + Utils.valNull(CourierServiceProviderFK_2.ToString(), true) : "")
                  + (IpAddress_1 != null ? ", @IpAddress_1=" + Utils.valNull(IpAddress_1, false) : "")
                  + (Lat_1.HasValue ? ", @Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (Lat_2.HasValue ? ", @Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (Lng_1.HasValue ? ", @Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (Lng_2.HasValue ? ", @Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (GoogleStreetName_1 != null ? ", @GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false) : "")
                  + (CourierTeamFK_1.HasValue ? ", @CourierTeamFK_1=" + Utils.valNull(CourierTeamFK_1.ToString(), true) : "")
                  + (CourierTeamFK_2.HasValue ? ", @CourierTeamFK_2=" + Utils.valNull(CourierTeamFK_2.ToString(), true) : "");


        }

        #endregion
    }
}
