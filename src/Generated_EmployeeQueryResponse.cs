using System.Linq;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in EmployeeQueryResponse.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbEmployeeQueryResponse", Schema = "dbo")]
	#endif
    public	partial class EmployeeQueryResponse 
	{
		private EmployeeQueries _eMployeeQueriesEmployeeQueriesFK;

		#if REPEAT // built in EmployeeQueryResponse.cs
		public EmployeeQueryResponse()
		{
		} 
		#endif
		static string _sysDataSP = "eGenericData";
		
		
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        
		[System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Employee Queries")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeeQueriesEmployeeQueriesFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EmployeeQueriesFK { get; set; }
        
        
		[System.Web.Mvc.AllowHtml]
		[System.ComponentModel.DataAnnotations.MaxLength(4000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Employee Response")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string EmployeeResponse { get; set; }
        
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Response Date")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResponseDate { get; set; }
        
        
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HOD Notes")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string HODNotes { get; set; }
        
        
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "HR Notes")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string HRNotes { get; set; }
        
        
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MD Notes")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string MDNotes { get; set; }
        
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        
        
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        
        public string _ModelName {
            get {return "EmployeeQueryResponse";}}public string _TableName {
            get {return "vEmployeeQueryResponses";}}public string _SelectSQL {
            get {return "SELECT * FROM vEmployeeQueryResponses " ;}}
		
        public override string ToString() {
            return ToStringUrlParameters().Replace(
                "_|_", "%5F%7C%5F").Replace(
                "||", "%7C%7C").Replace(
                "_||_", ""
               );
        }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace(
                "_|_", "%5F%7C%5F").Replace(
                "||", "%7C%7C").Replace(
                "^_||_^", "null"
               ).Replace(
                "%5E_%7C%7C_%5E", "null"
               ).Replace(
                "'", "&rsquo;"
               );
        }

        public string ToStringUrlParameters(bool withParents = false) {
            return "_|_"
                +(EntryID<1? "": "EntryID="+EntryID.ToString()+"||")
                +(EmployeeQueriesFK<1? "": withParents
                    ? "EmployeeQueriesEmployeeQueriesFK="+ EmployeeQueriesEmployeeQueriesFK.ToStringUrlParameters(withParents) +"|"
                    : "EmployeeQueriesFK="+ EmployeeQueriesFK.ToString()+"||")
                +(string.IsNullOrEmpty(EmployeeResponse)? "" : "EmployeeResponse="+ EmployeeResponse+"||")
                +(ResponseDate==null? "" : "ResponseDate="+ ResponseDate.ToString()+"||")
                +(string.IsNullOrEmpty(HODNotes)? "" : "HODNotes="+ HODNotes+"||")
                +(string.IsNullOrEmpty(HRNotes)? "" : "HRNotes="+ HRNotes+"||")
                +(string.IsNullOrEmpty(MDNotes)? "" : "MDNotes="+ MDNotes+"||")
                +(CreatedBy==null? "" : "CreatedBy="+ CreatedBy.ToString()+"||")
                +(CreatedOn==null? "" : "CreatedOn="+ CreatedOn.ToString()+"||")
                +(UpdatedBy==null? "" : "UpdatedBy="+ UpdatedBy.ToString()+"||")
                +(UpdatedOn==null? "" : "UpdatedOn="+ UpdatedOn.ToString()+"||")
                + "IsDeleted="+ IsDeleted.ToString()+"||"
                + "SysRowVersion="+ SysRowVersion.ToString()+"||"
                +(string.IsNullOrEmpty(SysRef)? "" : "SysRef="+ SysRef+"||")
                + "_|_"
                ;
        }
        
        #if REPEAT // built in EmployeeQueryResponse.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("_|_","").Replace("_|_","").Replace("||","");
        }
        #endif
        
        

        #if REPEAT // built in EmployeeQueryResponse.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeQueryResponseEmployeeQueriesFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeeQueriesFK")]
        public virtual EmployeeQueries EmployeeQueriesEmployeeQueriesFK {get{
                return  this.EmployeeQueriesFK < 1 ? null :  (_eMployeeQueriesEmployeeQueriesFK ?? (_eMployeeQueriesEmployeeQueriesFK =  DTO.EmployeeQueries_X("SELECT * FROM tbEmployeeQueries WHERE EntryID=" + EmployeeQueriesFK.ToString()).FirstOrDefault() )  );
            }
        }
        #endif
        
		
		/// <summary>
		/// Returns the SysData SP to use
		/// </summary>
        public static string SysDataSP {private get{
                return _sysDataSP;
            }
            set{
                _sysDataSP = value;
            }
         }
    
		
		/// <summary>
		/// Returns 'ALL' records, with search, paging and SessionID and UserEntryID.
		/// </summary>
		/// <param name="pageNo">Page no</param>
		/// <param name="pageSize">Page size</param>
		#if REPEAT // built in EmployeeQueryResponse.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {            
            return    "EXEC " + SysDataSP + " @SP='EmployeeQueryResponse__ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		#endif
		
        /// <summary>
		/// Returns 'RowFirst' with SessionID, UserEntryID.
		/// </summary>
		/// <param name="id">EntryID</param>
        #if REPEAT // built in EmployeeQueryResponse.cs
        public static string RowFirst(int id, string search = "") {            
            return    "EXEC " + SysDataSP + " @SP='EmployeeQueryResponse__RowFirst', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        #endif
		
        /// <summary>
		/// Returns 'RowLast' with SessionID, UserEntryID.
		/// </summary>
		/// <param name="id">EntryID</param>
        #if REPEAT // built in EmployeeQueryResponse.cs
        public static string RowLast(int id, string search = "") {            
            return    "EXEC " + SysDataSP + " @SP='EmployeeQueryResponse__RowLast', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        #endif
		
        /// <summary>
		/// Returns 'RowPrevious' with SessionID, UserEntryID.
		/// </summary>
		/// <param name="id">EntryID</param>
        #if REPEAT // built in EmployeeQueryResponse.cs
        public static string RowPrevious(int id, string search = "") {            
            return    "EXEC " + SysDataSP + " @SP='EmployeeQueryResponse__RowPrevious', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        #endif
		
        /// <summary>
		/// Returns 'RowNext' with SessionID, UserEntryID.
		/// </summary>
		/// <param name="id">EntryID</param>
        #if REPEAT // built in EmployeeQueryResponse.cs
        public static string RowNext(int id, string search = "") {            
            return    "EXEC " + SysDataSP + " @SP='EmployeeQueryResponse__RowNext', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        #endif
		
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeQueryResponse_Search
	{


		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		public int? EntryID_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeQueriesFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		public int? EmployeeQueriesFK_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeResponse")]
		[System.ComponentModel.DataAnnotations.MaxLength(4000)]		public string EmployeeResponse_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "ResponseDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		public DateTime? ResponseDate_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "HODNotes")]
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]		public string HODNotes_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "HRNotes")]
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]		public string HRNotes_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "MDNotes")]
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]		public string MDNotes_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]		public int? EntryID_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeQueriesFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EmployeeQueriesFK_1", ErrorMessage = "End value must be greater than or equal to start value")]		public int? EmployeeQueriesFK_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeResponse")]
		[System.ComponentModel.DataAnnotations.MaxLength(4000)]		public string EmployeeResponse_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "ResponseDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ResponseDate_1", ErrorMessage = "End value must be greater than or equal to start value")]		public DateTime? ResponseDate_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "HODNotes")]
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]		public string HODNotes_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "HRNotes")]
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]		public string HRNotes_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.Display(Name = "MDNotes")]
		[System.ComponentModel.DataAnnotations.MaxLength(1000)]		public string MDNotes_2 { get; set; }
		
		#if REPEAT // built in EmployeeQueryResponse_Search.cs
		string _sysDataSP = "eGenericData";
		#endif

		public string SysDataSP {private get{
				return _sysDataSP;
			}
			set{
				_sysDataSP = value;
			}
		}

		/// <summary>
		/// Search: Generates the SQL string to be sent to the DB.
		/// </summary>
		#if REPEAT // built in EmployeeQueryResponse_Search.cs
		public string Search()
		{        
			return    "EXEC " + this.SysDataSP + " @SP='EmployeeQueryResponse__ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+(EntryID_1==null? "": ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) )
					+ (EntryID_2==null? "": ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) )
					+ (EmployeeQueriesFK_1==null? "": ", @EmployeeQueriesFK_1=" + Utils.valNull(EmployeeQueriesFK_1.ToString(),true) )
					+ (EmployeeQueriesFK_2==null? "": ", @EmployeeQueriesFK_2=" + Utils.valNull(EmployeeQueriesFK_2.ToString(),true) )
					+ (ResponseDate_1==null ? "" : ", @ResponseDate_1=" + Utils.valNull(Utils.ToDateString(ResponseDate_1)) )
					+ (ResponseDate_2==null ? "" : ", @ResponseDate_2=" + Utils.valNull(Utils.ToDateString(ResponseDate_2)) )
					+ (HODNotes_1==null ? "" : ", @HODNotes_1=" + Utils.valNull(HODNotes_1) )
					+ (HRNotes_1==null ? "" : ", @HRNotes_1=" + Utils.valNull(HRNotes_1) )
					+ (MDNotes_1==null ? "" : ", @MDNotes_1=" + Utils.valNull(MDNotes_1) );
		}
		#endif

	}
}
