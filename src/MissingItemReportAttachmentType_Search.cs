/*
 * Builds the text of a stored-procedure call that searches attachment types, using the filter
 * values a form binds onto this object. Search starts with fixed arguments (the dropdown procedure
 * name and two session values), then appends one extra argument for each filter that has a value.
 * A filter left empty adds nothing, so the length of the call depends on how many filters are set.
 * The range attributes are checked during model validation, before Search is called.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// This is a search object to search for MissingItemReportAttachmentTypes.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class MissingItemReportAttachmentType_Search
	{
        /// <summary>
        /// The Bind attribute on the class excludes this property from binding, so a posted form
        /// cannot change it. The private getter means it is read only inside this class, where
        /// Search passes it, quoted, as the first argument.
        /// </summary>
        public string SysDataSP { private get; set; } = "[dbo].[sp_get_dropdown_data]";


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// EntryID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


		/// <summary>
		/// Missing Item Report Attachment Type Name
		/// </summary>
        [MaxLength(150)]
        [Display(Name = "MissingItemReportAttachmentTypeName")]
        public string MissingItemReportAttachmentTypeName_1 { get; set; } = null;


        /// <summary>
        /// Required?
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// EntryID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


		/// <summary>
		/// Missing Item Report Attachment Type Name
		/// </summary>
        [Display(Name = "MissingItemReportAttachmentTypeName")]
        [MaxLength(150)]
        public string MissingItemReportAttachmentTypeName_2 { get; set; } = null;


        /// <summary>
        /// Required?
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }


        //----------------------------------------------------------------------------------------------------
        public string Search()
        {
            // The user entry ID is inserted without quotes, and the session ID goes through
            // SingleQuotesExceptNull. Each filter clause is appended only when its value is set.
            // For example, with only EntryID_1 = 5, the call gets one extra argument: the EntryID
            // ">=" clause with valNull("5", true). The name filter uses LIKE and passes false to
            // valNull, while the numeric and boolean filters pass true.
            return @"EXEC [dbo].[sp_tbMissingItemReportAttachmentType_ALL] '" + this.SysDataSP + @"'
                    , " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))

                    + (this.EntryID_1.HasValue == false ? "" : @"
                    , €MissingItemReportAttachmentType.EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                    + (this.EntryID_2.HasValue == false ? "" : @"
                    , €MissingItemReportAttachmentType.EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))

                    + (this.MissingItemReportAttachmentTypeName_1 == null ? "" : @"
                    , €MissingItemReportAttachmentType.MissingItemReportAttachmentTypeName LIKE " + ErpWeb.Services.MyCode.Utils.valNull(this.MissingItemReportAttachmentTypeName_1, false))

					+ (this.IsRequired_1.HasValue == false ? "" : @"
                    , €MissingItemReportAttachmentType.IsRequired = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsRequired_1.ToString(), true))

                    ;
        }
    }
}//Namespace
