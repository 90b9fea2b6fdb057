/*
 * Holds the search form for shop locations and turns it into one stored-procedure call. Model
 * binding fills the paired _1 and _2 properties as the start and end of each range, and data
 * annotations validate them. Search then reads the session user and session ID, appends a named
 * parameter for each filled bound, and returns the exec statement as a string.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShopLocation_Search
    {
        /// <summary>
        /// The _1 properties are range starts. The regex checks the bound value's text, so a
        /// negative such as -5 fails because "-" is not a digit.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ShopFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ShopFK_1 { get; set; }

        [Display(Name = "LocationName")]
        [MaxLength(150)]
        public string LocationName_1 { get; set; }

        [Display(Name = "ShopAddress")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ShopAddress_1 { get; set; }

        [Display(Name = "ShopManager")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ShopManager_1 { get; set; }

        [Display(Name = "NqrIssuedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NqrIssuedFK_1 { get; set; }

        /// <summary>
        /// Each _2 end value points GenericCompare at its _1 partner with GreaterThanOrEqual and
        /// the end-before-start message. Both bounds stay optional, and Search can send either one
        /// alone.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ShopFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ShopFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ShopFK_2 { get; set; }

        [Display(Name = "LocationName")]
        [MaxLength(150)]
        public string LocationName_2 { get; set; }

        [Display(Name = "ShopAddress")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ShopAddress_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ShopAddress_2 { get; set; }

        [Display(Name = "ShopManager")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ShopManager_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ShopManager_2 { get; set; }

        [Display(Name = "NqrIssuedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NqrIssuedFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NqrIssuedFK_2 { get; set; }

        /// <summary>
        /// Bind excludes SysDataSP, so request data cannot set the procedure name. Only code can
        /// replace it, and the private getter keeps reads inside the class.
        /// </summary>
        public string SysDataSP { private get; set; } = "[wms].[sm_uspFetchShopLocation]";

        /// <summary>
        /// Builds the statement by concatenation in a fixed order: session values first, then each
        /// field's from and to bounds.
        /// </summary>
        public string Search()
        {
            // @EntryID carries the session user here, not the EntryID filter, which goes out as
            // @EntryID_from and @EntryID_to. Both session reads pass "1" to GetSessionValue as the
            // second argument. A missing bound adds nothing, so with only ShopFK_2 = 7 set, the
            // string ends with ",@ShopFK_to=" followed by valNull's output for "7".
            return
                $@"exec {SysDataSP} @EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "1")}'"
                + $"{(EntryID_1.HasValue ? ($@",@EntryID_from= {Utils.valNull(EntryID_1.ToString(), true)}") : "")}"
                + $"{(EntryID_2.HasValue ? ($@",@EntryID_to={Utils.valNull(EntryID_2.ToString(), true)}") : "")}"

                + $"{(ShopFK_1.HasValue ? ($@",@ShopFK_from= {Utils.valNull(ShopFK_1.ToString(), true)}") : "")}"
                + $"{(ShopFK_2.HasValue ? ($@",@ShopFK_to={Utils.valNull(ShopFK_2.ToString(), true)}") : "")}"

                + $"{(LocationName_1 == null ? "" : ($@",@LocationName={Utils.valNull(LocationName_1, false)}"))}"

                + $"{(ShopAddress_1.HasValue ? ($@",@ShopAddress_from= {Utils.valNull(ShopAddress_1.ToString(), true)}") : "")}"
                + $"{(ShopAddress_2.HasValue ? ($@",@ShopAddress_to={Utils.valNull(ShopAddress_2.ToString(), true)}") : "")}"

                + $"{(ShopManager_1.HasValue ? ($@",@ShopManager_from= {Utils.valNull(ShopManager_1.ToString(), true)}") : "")}"
                + $"{(ShopManager_2.HasValue ? ($@",@ShopManager_to={Utils.valNull(ShopManager_2.ToString(), true)}") : "")}"

                + $"{(NqrIssuedFK_1.HasValue ? ($@",@NqrIssuedFK_from= {Utils.valNull(NqrIssuedFK_1.ToString(), true)}") : "")}"
                + $"{(NqrIssuedFK_2.HasValue ? ($@",@NqrIssuedFK_to={Utils.valNull(NqrIssuedFK_2.ToString(), true)}") : "")}"
                + "";
        }
    }
}
