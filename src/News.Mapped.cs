using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents the data for model 'News'
    /// </summary>
    #if REPEAT // built in News.cs
    [Table("tbNews", Schema = "dbo")]
    #endif
    public partial class News
    {
        /// <summary>
        /// Create a new instance of model type 'News'
        /// </summary>
        public News()
        {
        }



        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        [Display(Name = "Summary")]
        [DataType(DataType.MultilineText)]
        [MaxLength(200)]
        public string Summary { get; set; }


        [Display(Name = "Title")]
        [MaxLength(100)]
        [Required]
        public string Title { get; set; }


        [Display(Name = "Body")]
        [MaxLength(6000)]
        [DataType(DataType.MultilineText)]
        [Required]
        [AllowHtml]
        public string Body { get; set; }


        [Display(Name = "Publish Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? PublishStartDate { get; set; }


        [Display(Name = "Publish Stop Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? PublishStopDate { get; set; }


        [Display(Name = "Breaking News?")]
        [Required]
        public bool isBreakingNews { get; set; }


        [Display(Name = "View Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ViewCount { get; set; }


        [Display(Name = "up Vote Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? upVoteCount { get; set; }


        [Display(Name = "down Vote Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? downVoteCount { get; set; }


        [Display(Name = "Comment Allowed?")]
        [Required]
        public bool IsCommentAllowed { get; set; }


        [Display(Name = "Blog?")]
        [Required]
        public bool IsBlog { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        [Display(Name = "News Menu")]
        [ForeignKey("NewsMenuNewsMenuFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewsMenuFK { get; set; }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        [Display(Name = "Noncorporate")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK { get; set; }


        [Display(Name = "Seo Title")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string SeoTitle { get; set; }


        [Display(Name = "Seo Description")]
        [MaxLength(2000)]
        [DataType(DataType.MultilineText)]
        [AllowHtml]
        public string SeoDescription { get; set; }


        [Display(Name = "Seo Keywords")]
        [MaxLength(2000)]
        [DataType(DataType.MultilineText)]
        [AllowHtml]
        public string SeoKeywords { get; set; }


        #region AdditionalFields

        #if REPEAT // built in News.cs
        public string _ModelName { get { return "News"; } } //To retrieve the model name directly in the razor file
        public string _TableName { get { return "News"; } }
        public string _SelectSQL { get { return "EntryID,Summary,Title,Body,PublishStartDate,PublishStopDate,isBreakingNews,ViewCount,upVoteCount,downVoteCount,IsCommentAllowed,IsBlog,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,NewsMenuFK,SysRef,NoncorporateFK,SeoTitle,SeoDescription,SeoKeywords"; } }
        #endif


        /// <summary>
        /// Return a string that represents the values of the model
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "");
        }


        /// <summary>
        /// Return a string that contains all the parameters of the variable of this model,
        /// formatted in url like ParameterName=ParameterValue&ParameterName2=ParameterValue2...
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "" +
"{" +
((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "," : "") + //Integer
((String.IsNullOrEmpty(Summary) == true) ? "" : "Summary=" + Summary + ",") + //String
((String.IsNullOrEmpty(Title) == true) ? "" : "Title=" + Title + ",") + //String
((String.IsNullOrEmpty(Body) == true) ? "" : "Body=" + Body + ",") + //String
((PublishStartDate == null) ? "" : "PublishStartDate=" + PublishStartDate + ",") + //System.DateTime
((PublishStopDate == null) ? "" : "PublishStopDate=" + PublishStopDate + ",") + //System.DateTime
"isBreakingNews=" + isBreakingNews + "," + //Boolean
((ViewCount == null) ? "" : "ViewCount=" + ViewCount + ",") + //Integer
((upVoteCount == null) ? "" : "upVoteCount=" + upVoteCount + ",") + //Integer
((downVoteCount == null) ? "" : "downVoteCount=" + downVoteCount + ",") + //Integer
"IsCommentAllowed=" + IsCommentAllowed + "," + //Boolean
"IsBlog=" + IsBlog + "," + //Boolean
((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + ",") + //Integer
((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + ",") + //System.DateTime
((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + ",") + //Integer
((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + ",") + //System.DateTime
"IsDeleted=" + IsDeleted + "," + //Boolean
"SysRowVersion=" + SysRowVersion + "," + //Long
((NewsMenuFK == null) ? "" : (withParents == false) ? "NewsMenuFK=" + NewsMenuFK.ToString() + "," : NewsMenuNewsMenuFK.ToStringUrlParameters(withParents) + ",") + //Integer //Nullable
((String.IsNullOrEmpty(SysRef) == true) ? "" : "SysRef=" + SysRef + ",") + //String
((NoncorporateFK == null) ? "" : (withParents == false) ? "NoncorporateFK=" + NoncorporateFK.ToString() + "," : NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + ",") + //Integer //Nullable
((String.IsNullOrEmpty(SeoTitle) == true) ? "" : "SeoTitle=" + SeoTitle + ",") + //String
((String.IsNullOrEmpty(SeoDescription) == true) ? "" : "SeoDescription=" + SeoDescription + ",") + //String
((String.IsNullOrEmpty(SeoKeywords) == true) ? "" : "SeoKeywords=" + SeoKeywords + ",") + //String
"}" +
 "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }



        #endregion

        #region ForeignKeys


        /// <summary>
        /// A collection of type 'NewsAttachment' that can be filtered
        /// </summary>
        public virtual async Task<ICollection<NewsAttachment>> NewsAttachmentNewsFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (sqlFilter.Trim().ToLower().StartsWith("and") == false)) sqlFilter = " and " + sqlFilter;
            List<NewsAttachment> ret = await DTO.NewsAttachment("EntryID,Title,FileUpload,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion" + ",NewsFK" + ",SysRef" + " FROM tbNewsAttachment where IsDeleted=0 and NewsFK=" + this.EntryID + sqlFilter + " order by Title");
            return ret;
        }


        /// <summary>
        /// A collection of type 'NewsComment' that can be filtered
        /// </summary>
        public virtual async Task<ICollection<NewsComment>> NewsCommentNewsFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (sqlFilter.Trim().ToLower().StartsWith("and") == false)) sqlFilter = " and " + sqlFilter;
            List<NewsComment> ret = await DTO.NewsComment("EntryID,Message,IsBlocked,IsActive,IsDeleted,SysFirstName,SysLastName,SysEmailAddress,SysPhoneNumber,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,SysRowVersion,NewsFK" + ",SortOrder" + ",SysRef" + " FROM tbNewsComment where IsDeleted=0 and NewsFK=" + this.EntryID + sqlFilter + " order by SortOrder, Message");
            return ret;
        }


        /// <summary>
        /// A collection of type 'NewsGroup' that can be filtered
        /// </summary>
        public virtual async Task<ICollection<NewsGroup>> NewsGroupNewsFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (sqlFilter.Trim().ToLower().StartsWith("and") == false)) sqlFilter = " and " + sqlFilter;
            List<NewsGroup> ret = await DTO.NewsGroup("EntryID,IsActive,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,SysRowVersion,NewsFK,NewsGroupFK" + ",SortOrder" + ",SysRef" + " FROM tbNewsGroup where IsDeleted=0 and NewsFK=" + this.EntryID + sqlFilter + " order by SortOrder");
            return ret;
        }


        /// <summary>
        /// The parent 'NewsMenu' object of type 'NewsMenu', referenced by member named 'NewsMenuFK'
        /// </summary>
        [ForeignKey("NewsMenuFK")]
        [InverseProperty("NewsNewsMenuFKs")]
        public virtual NewsMenu NewsMenuNewsMenuFK
        {
            get
            {
                if (!NewsMenuFK.HasValue)
                    return null;
                return _NewsMenuNewsMenuFK ?? (_NewsMenuNewsMenuFK = DTO.NewsMenu_X("SELECT * FROM tbNewsMenu WHERE EntryID = " + this.NewsMenuFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary> Internal variable which stores the data corresponding to the public property 'NewsMenuNewsMenuFK' </summary>
        private NewsMenu _NewsMenuNewsMenuFK;


        /// <summary>
        /// The parent 'Noncorporate' object of type 'Noncorporate', referenced by member named 'NoncorporateFK'
        /// </summary>
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("NewsNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (!NoncorporateFK.HasValue)
                    return null;
                return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("EntryID,Title,Bank,Branch,Ledger,Neighborhood,Municipality,PostalCode,Address,PhoneNumber,BlockPhoneNumber,CreditLimit,BlockCreditLimit,BlockCreditClearance,OverLimitDays,CreditLifecycle,TaxDuePercent,DeductTax,SnackEstimateMin,SnackEstimateMax,UseClubDrinkPrice,InterbankNo,FunctioningAsDept,CanCreateSalesTicket,CanCreateINBOrder,CanCreateINTOrder,CanCreateINMOrder,IsRemisionero,IsFacturero,IsCafeteria,IsCorporate,IsSponsor,IsOffice,TrackingRepeat,TrackingRepeatPeriod,IsActive,IsDeleted,Geolat,Geolng,PaychequeBeneficiory,PaychequeOrderBy,PaychequeOrderByTitle,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,SysRowVersion,NoncorporateGroupFK" + ",NoncorporateTypeFK" + ",PlanFK" + ",MoneyLocationFK" + ",CreditLimitTypeFK" + ",NoncorporateUse" + ",NoncorporateNoncorporateFK" + ",NoncorporateCloneFK" + ",BillCompany" + ",DiscountPlan" + ",SalesPersonFK" + ",VisitorFK" + ",SoldToNumber" + ",IdFiscal" + ",IdentificationNo" + ",AdministratorTitle" + ",AdministratorFK" + ",EmployeeLimit" + ",InvoiceSendThreshold" + ",CreditCardExpire" + ",AddressCountryFK" + ",AddressCityFK" + ",AddressExteriorNumber" + ",AddressInteriorNumber" + ",AddressPostalCode" + ",AddressCartaPortePlace" + ",BankAccountNumber" + ",BankAccountCLABE" + ",Count_Customers" + ",Count_NoncorporateADs" + ",Count_LedgerTransactions" + ",Count_VoucherTransactions" + ",Count_Invoices" + ",Count_INMOrders" + ",Count_INBOrders" + ",Count_INTOrders" + ",Count_NoncorporateAuthorizations" + ",Count_NoncorporateContacts" + ",Count_News" + ",SysRef" + " WHERE EntryID = " + this.NoncorporateFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary> Internal variable which stores the data corresponding to the public property 'NoncorporateNoncorporateFK' </summary>
        private Noncorporate _NoncorporateNoncorporateFK;


        #endregion



        static private string _sysDataSP = "ERP..SysDataDML_Int";
        static public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }


        #if REPEAT // built in News.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + string.Format(@", {0}, '", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))) + @"', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + string.Format(@", {0}, '", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))) + @"', " + Utils.valNull(search) + ", first , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + string.Format(@", {0}, '", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))) + @"', " + Utils.valNull(search) + ", last , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + string.Format(@", {0}, '", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))) + @"', " + Utils.valNull(search) + ", previous , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + string.Format(@", {0}, '", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))) + @"', " + Utils.valNull(search) + ", next , " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif


    }
}
