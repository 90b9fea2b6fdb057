/*
 * Maps one row of the tbInsurancePlan table to an entity with validation and display attributes,
 * and adds helpers that render the row as text and build SQL or stored-procedure EXEC strings. The
 * child methods query dependent tables by this row's EntryID. The parent property loads the
 * related InsuranceType on first use and caches it. The static row methods and the search class
 * both build EXEC calls to the procedure named in SysDataSP, passing the session's user id and
 * session id first. Every string is returned to the caller to run; nothing here opens a
 * connection.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbInsurancePlan", Schema="dbo")] //Dto_Class_Attributes
	public partial class InsurancePlan //Dto_Class
	{
        /// <summary>
        /// Sets no defaults, so a new instance has EntryID 0, null nullable fields and IsDeleted
        /// false, and ToStringUrlParameters reports each of those blanks as Err=Blank.
        /// </summary>
        public InsurancePlan()
        {
        }

        //=========================================================================================================================
        [Display(Name = "Id"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }                         // int                 
        //=========================================================================================================================
        [ForeignKey("InsuranceTypeInsuranceTypeFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Insurance Type")]
        public int InsuranceTypeFK { get; set; }                    // int                 
        //=========================================================================================================================
        [Required]
        [Display(Name = "Insurance Plan Name"), DataType(DataType.MultilineText), MaxLength(250)]
        public string InsurancePlanName { get; set; }            // string[250]         
        //=========================================================================================================================
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }                      // int                 
        //=========================================================================================================================
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }                 // datetime            
        //=========================================================================================================================
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }                      // int                 
        //=========================================================================================================================
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }                 // datetime            
        //=========================================================================================================================
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }                      // bool                
        //=========================================================================================================================        
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }                  // long, bigint       
        //=========================================================================================================================
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }                       // string[150]         

		#region "Additional Methods/Properties"
		//=========================================================================================================================
        public string _ModelName { get { return "Insurance Plan"; } }
        /// <summary>
        /// Fixed table name, matching the Table attribute on the class; changing one without the
        /// other makes them disagree.
        /// </summary>
        public string _TableName { get { return "tbInsurancePlan"; } }

        public string _SelectSQL
        {
            get
            {
                // Has no WHERE clause, so it selects every row unless the caller appends a
                // condition.
                return "SELECT  [tbInsurancePlan].* FROM [tbInsurancePlan]";
            }
        } // _SelectSQL
        //-------------------------------------------------------------------------------------------------------------------------
        
        public override string ToString() {
			// Drops the leading '?', escapes each '&' as '&amp;' and removes apostrophes. For
			// example, '?EntryID=5&' becomes 'EntryID=5&amp;'.
			return this.ToStringUrlParameters().Replace("?","").Replace("&","&amp;").Replace("'","");
		}

		public string ToStringJson(bool withParents = true) {
			// Defaults withParents to true, so the parent InsuranceType is loaded and its fields
			// are nested after 'InsuranceTypeFK='. The final replace puts a space after each
			// colon.
			return this.ToStringUrlParameters(withParents).Replace("?","").Replace("&","&amp;").Replace(":",":").Replace(":",":").Replace(":",": ");
		}

        /// <summary>
        /// Builds one 'name=value&amp;' pair per field in a fixed order, and writes Err=Blank&amp;
        /// in place of any missing value. For example, EntryID 5, InsuranceTypeFK 2, name Gold,
        /// everything else unset and withParents false gives
        /// '?EntryID=5&amp;InsuranceTypeFK=2&amp;InsurancePlanName=Gold&amp;Err=Blank&amp;Err=Blank&amp;Err=Blank&amp;Err=Blank&amp;IsDeleted=False&amp;SysRowVersion=0&amp;Err=Blank&amp;'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            // An InsuranceTypeFK below 1 adds nothing at all, unlike the other fields. With
            // withParents set, it instead reads InsuranceTypeInsuranceTypeFK, which can run a
            // database query, and inlines that parent's own parameter string.
            return "" +
                "?" +
                (this.EntryID < 1 ? "Err=Blank&" : "EntryID=" + this.EntryID + "&") + //x1
                (this.InsuranceTypeFK < 1 ? "" : (withParents ? "InsuranceTypeFK=" + this.InsuranceTypeInsuranceTypeFK.ToStringUrlParameters(withParents) + "&" : "InsuranceTypeFK=" + this.InsuranceTypeFK + "&")) + //x2
                (string.IsNullOrEmpty(this.InsurancePlanName) ? "Err=Blank&" : "InsurancePlanName=" + this.InsurancePlanName + "&") + //x3
                (!this.CreatedBy.HasValue ? "Err=Blank&" : "CreatedBy=" + this.CreatedBy + "&") + //x4
                (!this.CreatedOn.HasValue ? "Err=Blank&" : "CreatedOn=" + this.CreatedOn + "&") + //x5
                (!this.UpdatedBy.HasValue ? "Err=Blank&" : "UpdatedBy=" + this.UpdatedBy + "&") + //x6
                (!this.UpdatedOn.HasValue ? "Err=Blank&" : "UpdatedOn=" + this.UpdatedOn + "&") + //x7
                "IsDeleted=" + this.IsDeleted + "&" + //x8
                "SysRowVersion=" + this.SysRowVersion + "&" + //x9
                (string.IsNullOrEmpty(this.SysRef) ? "Err=Blank&" : "SysRef=" + this.SysRef + "&") + //x10          
                ""; //end  //ToStringUrlParam         
        }//ToStringUrlParameters

        public string ToStringUrl() {
			// Strips '?' and every '&', so the pairs run together with no separator, as in
			// 'EntryID=5InsurancePlanName=Gold'.
			return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("&","");
		}        

        #region "Child Methods/Properties"	
        
        public virtual async Task<ICollection<InsuranceCompanyRating>> InsuranceCompanyRatingInsurancePlanFKs(string sqlFilter = "") {
            // Any filter that CRUD.IsFilterCondition rejects throws before a query is built, and
            // an empty string must pass that check for the default call to work.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-empty filter that doesn't start with ORDER BY is treated as an extra
            // condition, while an ORDER BY filter is left as is. The check ignores case and
            // surrounding spaces.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = "AND " + sqlFilter; // default is AND
            }

            // The caller's filter text is appended directly after the numeric EntryID inside the
            // WHERE clause.
            return await DTO.InsuranceCompanyRating("SELECT * FROM tbInsuranceCompanyRating WHERE InsurancePlanFK=" + this.EntryID + sqlFilter);
        }                    

        public virtual async Task<ICollection<InsurancePlanBenefits>> InsurancePlanBenefitsInsurancePlanFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Same rule as the other child methods: conditions get 'AND ' in front, and ORDER BY
            // text is passed through unchanged.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = "AND " + sqlFilter; // default is AND
            }
            
            // An ORDER BY filter replaces the default sort, with a space inserted before it.
            // Otherwise the default sort on BenefitValue, using a case-insensitive collation, is
            // appended after any condition, so an empty filter still returns sorted rows.
            return await DTO.InsurancePlanBenefits("SELECT * FROM tbInsurancePlanBenefits WHERE InsurancePlanFK=" + this.EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + @" ORDER BY tbInsurancePlanBenefits.BenefitValue COLLATE Latin1_General_CI_AS"));
        }

        public virtual async Task<ICollection<InsurancePlanPremium>> InsurancePlanPremiumInsurancePlanFKs(string sqlFilter = "") {
            // Rejected filters throw here as well, before any query text is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = "AND " + sqlFilter; // default is AND
            }            

            // No default ordering is added, so row order comes from the database unless the filter
            // supplies ORDER BY.
            return await DTO.InsurancePlanPremium("SELECT * FROM tbInsurancePlanPremium WHERE InsurancePlanFK=" + this.EntryID + sqlFilter);            
        }                    
        
        #endregion
        
        #region "Parent Methods/Properties"
        /// <summary>
        /// Caches the parent InsuranceType after the first successful load. It is never reset, so
        /// changing InsuranceTypeFK afterwards still returns the earlier cached object.
        /// </summary>
        private InsuranceType InsuranceTypeInsuranceTypeFK_;

        [ForeignKey("InsuranceTypeFK"), InverseProperty("InsurancePlanInsuranceTypeFKs")]
        public virtual ErpWeb.Services.Models.InsuranceType InsuranceTypeInsuranceTypeFK { get { return this.InsuranceTypeFK < 1 ? null : InsuranceTypeInsuranceTypeFK_ ?? (InsuranceTypeInsuranceTypeFK_ = DTO.InsuranceType_X("SELECT * FROM tbInsuranceType WHERE tbInsuranceType.EntryID=" + this.InsuranceTypeFK).FirstOrDefault()); } }
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process.
        /// </summary>
        private static string SysDataSP_ = "dbo.sp_Dto_tbInsurancePlan"; //SysDataSP //Dto_Class_Code
        
        /// <summary>
        /// Anyone can set the procedure name, but only this class can read it. Setting it redirects
        /// every EXEC string built by the static row methods below.
        /// </summary>
        public static string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // The arguments are positional: user id, quoted session id, the fixed flags 0,1,0, the
            // search value, then page number and page size. Numbers are formatted with the
            // invariant culture, so pageNo 2 and pageSize 25 always render as ',2,25'.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",0,1,0," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); //select_all
        }

        public static string RowFirst(int id, string search = "") {
            // Pins the page to 1 and the page size to 25, then adds the direction word 'first' and
            // the current id. Apart from that word, this matches the other row methods.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",0,1,0," + Utils.valNull(search) + ",1,25,'first'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); //row_first
        }

        public static string RowLast(int id, string search = "") {
            // Identical to RowFirst except that the direction word is 'last'.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",0,1,0," + Utils.valNull(search) + ",1,25,'last'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); //row_last
        }

        public static string RowPrevious(int id, string search = "") {
            // Identical to RowFirst except that the direction word is 'previous'.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",0,1,0," + Utils.valNull(search) + ",1,25,'previous'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); //row_prev
        }

        public static string RowNext(int id, string search = "") {
            // Identical to RowFirst except that the direction word is 'next'.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",0,1,0," + Utils.valNull(search) + ",1,25,'next'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); //row_next
        }   

        #endregion
        
        #endregion
    }//InsurancePlan

    //=========================================================================================================================
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsurancePlan_Search //SearchClass 
	{
        //=========================================================================================================================
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }   //_~_Type_~_:int                                 
        //=========================================================================================================================
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InsuranceTypeFK")]
        public int? InsuranceTypeFK_1 { get; set; }   //_~_Type_~_:int                                 
        //=========================================================================================================================
        [Display(Name = "InsurancePlanName"), MaxLength(250)]
        public string InsurancePlanName_1 { get; set; }   //_~_Type_~_:string[250]                         
        //=========================================================================================================================
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }   //_~_Type_~_:int                                 
        //=========================================================================================================================
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InsuranceTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "InsuranceTypeFK")]
        public int? InsuranceTypeFK_2 { get; set; }   //_~_Type_~_:int                                 
        //=========================================================================================================================
        [Display(Name = "InsurancePlanName"), MaxLength(250)]
        public string InsurancePlanName_2 { get; set; }   //_~_Type_~_:string[250]                         
        
        //=========================================================================================================================
        private string SysDataSP_ = "dbo.sp_Dto_tbInsurancePlan"; //SysDataSP //Dto_Class_Code

        /// <summary>
        /// This is an instance value, unlike the static one on InsurancePlan. The Bind Exclude on
        /// the class keeps MVC model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }

        /// <summary>
        /// The GenericCompare attributes require each _2 bound to be at least its _1 bound. This
        /// method only formats the values, so call it after model validation has passed.
        /// </summary>
        public string Search() { 
            // Passes the range bounds in a fixed order: EntryID_1, EntryID_2, InsuranceTypeFK_1,
            // InsuranceTypeFK_2, then InsurancePlanName_1. Null numbers go to valNull as null
            // through the ?. operator, and the numeric fields use a different second valNull
            // argument than the name field.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +           
                "," + Utils.valNull(this.EntryID_1?.ToString(), true) + //x1
                "," + Utils.valNull(this.EntryID_2?.ToString(), true) + //x2 
                "," + Utils.valNull(this.InsuranceTypeFK_1?.ToString(), true) + //x3
                "," + Utils.valNull(this.InsuranceTypeFK_2?.ToString(), true) + //x4 
                "," + Utils.valNull(this.InsurancePlanName_1, false) + //x5
                ""; //search //x0 //Dto_Class_Search_Code
        }
    }//InsurancePlan_Search 
}//ns
