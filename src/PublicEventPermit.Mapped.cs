using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbPublicEventPermit", Schema = "dbo")]
	public partial class PublicEventPermit
    {
        #if REPEAT // built in PublicEventPermit.cs
        public static string SysDataSP { private get; set; } = "[pr.PublicEventPermit";
        #endif

        public static string ALL(string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return $@"{SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', '{Utils.GetSessionValue(Sessions.SessionID, "0")}', 
                                0,                                 /* 0 -- [EntryID] */
                                {Utils.valNull(search)},  /* 1 -- Search */ 
                                {pageNo.ToString(CultureInfo.InvariantCulture)},                          /* 2 -- @PageNo */
                                {pageSize.ToString(CultureInfo.InvariantCulture)}";                       /* 3 -- @PageSize */
        }

        public static string RowFirst(int id, string search="")
        {
            return $@"{SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', '{Utils.GetSessionValue(Sessions.SessionID, "0")}', 
                                707,                                /* 0 -- @Action -- [pvRowFirst] */
                                {Utils.valNull(search)},  /* 1 -- Search */   
                                {id.ToString(CultureInfo.InvariantCulture)}";                          /* 2 -- [EntryID] */
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"{SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', '{Utils.GetSessionValue(Sessions.SessionID, "0")}', 
                                707,                                /* 0 -- @Action -- [pvRowLast] */
                                {Utils.valNull(search)},  /* 1 -- Search */   
                                {id.ToString(CultureInfo.InvariantCulture)}";                          /* 2 -- [EntryID] */
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"{SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', '{Utils.GetSessionValue(Sessions.SessionID, "0")}', 
                                707,                                /* 0 -- @Action -- [pvRowPrevious] */
                                {Utils.valNull(search)},  /* 1 -- Search */   
                                {id.ToString(CultureInfo.InvariantCulture)}";                          /* 2 -- [EntryID] */
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"{SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', '{Utils.GetSessionValue(Sessions.SessionID, "0")}', 
                                707,                                /* 0 -- @Action -- [pvRowNext] */
                                {Utils.valNull(search)},  /* 1 -- Search */   
                                {id.ToString(CultureInfo.InvariantCulture)}";                          /* 2 -- [EntryID] */
        }

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Display(Name = "Event Name")]
		[DataType(DataType.MultilineText)][Required]
		[MaxLength(250)]
		public string EventName { get; set; }

		[Display(Name = "Event Type")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("EventTypeEventTypeFK")]
		public int EventTypeFK { get; set; }

		[Display(Name = "Address Location")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int AddressLocationFK { get; set; }

		[Display(Name = "Event Start Date")]
		[DataType(DataType.Date)][Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime EventStartDate { get; set; }

		[Display(Name = "Event End Date")]
		[DataType(DataType.Date)][Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime EventEndDate { get; set; }

		[Display(Name = "Expected Children")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExpectedChildren { get; set; }

		[Display(Name = "Expected Adults")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExpectedAdults { get; set; }

		[Display(Name = "Expected Disabled")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExpectedDisabled { get; set; }

		[Display(Name = "Outdoor Rally?")]
		[Required]
		public bool IsOutdoorRally { get; set; }

		[Display(Name = "Public Procession?")]
		[Required]
		public bool IsPublicProcession { get; set; }

		[Display(Name = "Has Loud Speakers")]
		[Required]
		public bool HasLoudSpeakers { get; set; }

		[Display(Name = "Has Alcohol Provided")]
		[Required]
		public bool HasAlcoholProvided { get; set; }

		[Display(Name = "Number Of Police Officers Required")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NumberOfPoliceOfficersRequired { get; set; }

		[Display(Name = "Application Date")]
		[DataType(DataType.Date)][Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime ApplicationDate { get; set; }

		[Display(Name = "Approval Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ApprovalDate { get; set; }

		[Display(Name = "Bill Details")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillDetailsFK { get; set; }

		[Display(Name = "Applicant")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int Applicant { get; set; }

		[Display(Name = "Notes")]
		[DataType(DataType.MultilineText)][Required]
		[MaxLength(800)]
		public string Notes { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

        public string _ModelName { get { return "PublicEventPermit"; } }
        public string _TableName { get { return "tbPublicEventPermit"; } }
        public string _SelectSQL { get { return "pr.PublicEventPermit";  } }
        
        public override string ToString()
        {
            return this.ToStringUrlParameters()
                        .Replace("&", ")///!/(")
                        .Replace("?", "Get")
                        .Replace("/", "")
                        ;
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                        .Replace("&", ")///!/(")
                        .Replace("?", "Get")
                        .Replace("=", ")-=-(")
                        .Replace(@"""", @"\""")                                                
                        .Replace("/", "") 
                        ;
        }

        /// <summary>
        ///     Used to create parameter on the url
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
				+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "/" : "")
				+ (string.IsNullOrEmpty(EventName) ? "" : "EventName=" + EventName + "/")
				+ (EventTypeFK < 1 ? "" : withParents ? "EventType=" + this.EventTypeEventTypeFK.ToStringUrlParameters(withParents) + "&" : "EventTypeFK=" + EventTypeFK.ToString() + "/")
				+ (AddressLocationFK < 1 ? "" : withParents ? "AddressLocation=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "/")
				+ "EventStartDate=" + EventStartDate.ToString() + "/"
				+ "EventEndDate=" + EventEndDate.ToString() + "/"
				+ (ExpectedChildren == null ? "" : "ExpectedChildren=" + ExpectedChildren.ToString() + "/")
				+ (ExpectedAdults == null ? "" : "ExpectedAdults=" + ExpectedAdults.ToString() + "/")
				+ (ExpectedDisabled == null ? "" : "ExpectedDisabled=" + ExpectedDisabled.ToString() + "/")
				+ "IsOutdoorRally=" + IsOutdoorRally.ToString() + "/"
				+ "IsPublicProcession=" + IsPublicProcession.ToString() + "/"
				+ "HasLoudSpeakers=" + HasLoudSpeakers.ToString() + "/"
				+ "HasAlcoholProvided=" + HasAlcoholProvided.ToString() + "/"
				+ (NumberOfPoliceOfficersRequired == null ? "" : "NumberOfPoliceOfficersRequired=" + NumberOfPoliceOfficersRequired.ToString() + "/")
				+ "ApplicationDate=" + ApplicationDate.ToString() + "/"
				+ (ApprovalDate == null ? "" : "ApprovalDate=" + ApprovalDate.ToString() + "/")
				+ (BillDetailsFK == null ? "" : withParents ? "BillDetails=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "/")
				+ (Applicant < 1 ? "" : withParents ? "Customer=" + this.CustomerApplicant.ToStringUrlParameters(withParents) + "&" : "Applicant=" + Applicant.ToString() + "/")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "/")
				+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "/")
				+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "/")
				+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "/")
				+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "/")
				+ "IsDeleted=" + IsDeleted.ToString() + "/"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "/"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "/")
				;
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                        .Replace("&", "")
                        .Replace("?", "")
                        .Replace("/", "")                                                                                                        
                        ;
        }


        public virtual async Task<ICollection<PublicEventPermitAttachment>> PublicEventPermitAttachmentPublicEventPermitFKs(
                                      string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() !="" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and "+ sqlFilter; 
            }

            var mySqlSELECT = "[pr].[PublicEventPermitAttachment] 699, " + this.EntryID.ToString() + sqlFilter + ", 0, 1000";

            var newRow = await DTO.PublicEventPermitAttachment(mySqlSELECT);
            return newRow;
        }


        public virtual async Task<ICollection<PublicEventPermitProcessing>> PublicEventPermitProcessingPublicEventPermitFKs(
                                      string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() !="" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and "+ sqlFilter; 
            }

            var mySqlSELECT = "[pr].[PublicEventPermitProcessing] 699, " + this.EntryID.ToString() + sqlFilter + ", 0, 1000";

            var newRow = await DTO.PublicEventPermitProcessing(mySqlSELECT);
            return newRow;
        }


        public virtual async Task<ICollection<PublicEventPermitProcessingException>> PublicEventPermitProcessingExceptionPublicEventPermitFKs(
                                      string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() !="" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and "+ sqlFilter; 
            }

            var mySqlSELECT = "[pr].[PublicEventPermitProcessingException] 699, " + this.EntryID.ToString() + sqlFilter + ", 0, 1000";

            var newRow = await DTO.PublicEventPermitProcessingException(mySqlSELECT);
            return newRow;
        }

				[InverseProperty("PublicEventPermitEventTypeFKs")]
		[ForeignKey("EventTypeFK")]
		/// <summary>
		/// EventTypeEventTypeFK ManyToOne Parent
		/// return1On WithoutInclude Id
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// LazyLoading EnabledOn
		/// </summary>
		public virtual EventType EventTypeEventTypeFK
		{
			get
			{
				if (this.EventTypeFK >= 1)
				{
					if (AB == null)
					{
                    
						AB = DTO.EventType_X("SELECT * FROM tbEventType WHERE EntryID = " + this.EventTypeFK.ToString()).FirstOrDefault();
					}
				}
				else
				{
					return null;
				}
				return AB;
			}
		}
		private EventType AB = null; 
		#pragma warning restore 1591

				[InverseProperty("PublicEventPermitAddressLocationFKs")]
		[ForeignKey("AddressLocationFK")]
		/// <summary>
		/// AddressLocationAddressLocationFK ManyToOne Parent
		/// return1On WithoutInclude Id
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// LazyLoading EnabledOn
		/// </summary>
		public virtual AddressLocation AddressLocationAddressLocationFK
		{
			get
			{
				if (this.AddressLocationFK >= 1)
				{
					if (BB == null)
					{
                    
						BB = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.AddressLocationFK.ToString()).FirstOrDefault();
					}
				}
				else
				{
					return null;
				}
				return BB;
			}
		}
		private AddressLocation BB = null; 
		#pragma warning restore 1591

				[InverseProperty("PublicEventPermitBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
		/// <summary>
		/// BillDetailsBillDetailsFK ManyToOne Parent
		/// return1On WithoutInclude Id
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// LazyLoading EnabledOn
		/// </summary>
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
				if (this.BillDetailsFK.HasValue)
				{
					if (CB == null)
					{
                    
						CB = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK.ToString()).FirstOrDefault();
					}
				}
				else
				{
					return null;
				}
				return CB;
			}
		}
		private BillDetails CB = null; 
		#pragma warning restore 1591

				[InverseProperty("PublicEventPermitApplicants")]
		[ForeignKey("Applicant")]
		/// <summary>
		/// CustomerApplicant ManyToOne Parent
		/// return1On WithoutInclude Id
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// predefinedFilter !Child,!SelectLists,!Attachment,!SpDelete,!ParentForeignKey,Id,!UI,!GridView
		/// LazyLoading EnabledOn
		/// </summary>
		public virtual Customer CustomerApplicant
		{
			get
			{
				if (this.Applicant >= 1)
				{
					if (DB == null)
					{
                    
						DB = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.Applicant.ToString()).FirstOrDefault();
					}
				}
				else
				{
					return null;
				}
				return DB;
			}
		}
		private Customer DB = null; 
		#pragma warning restore 1591
		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? AssignTo { get; set; }
		public bool BusinessApplyFor { get; set; }
		public DateTime? DateRecieve { get; set; }
		public DateTime? DateSigned { get; set; }
		public int ExpectedTotalAttendance { get; set; }
		public DateTime? ExpiryDate { get; set; }
		public string GoodsSold { get; set; }
		public string PermitNumber { get; set; }
		public int? PrincipalFK { get; set; }
		public string PublicEventDescription { get; set; }
		public int? PublicEventPermitHeaderFK { get; set; }
		public string ReferenceNo { get; set; }
		public int RegistrationStatus { get; set; }
		public bool Taxable { get; set; }
		public int? TownFK { get; set; }
		public decimal ValueBeanstalkCrosed { get; set; }
	}
}
