/*
 * Maps one tbClassAwarded row for MVC forms and builds the SQL text used to list, page and search
 * those rows. The static ALL and Row* methods wrap a fixed base query in a call to the function
 * named by the shared static SysDataSP, adding the session user, the session id and the search
 * text, then either page arguments or navigation arguments. Instance methods render the row as
 * key=value text, and load child NoncorporateQualification and Qualification rows through DTO
 * using this row's EntryID. ClassAwarded_Search keeps its own function name per object and puts
 * its range and text criteria inside the quoted base query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Class
    
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("tbClassAwarded", Schema ="dbo")]
    public  partial class ClassAwarded 
    {
        /// <summary>
        /// Properties keep their defaults here, so a new object has EntryID 0 and IsDeleted false.
        /// </summary>
        public ClassAwarded() { }
    
    	
    	 /// <summary>
    	 /// Static, so one value serves every caller: a value assigned through SysDataSP changes
    	 /// the function used by every later ALL and Row* call.
    	 /// </summary>
    	 private static string _sysDataSP = Sessions.DefaultSysDataSP;
        			/// <summary>
        			/// The database assigns the key on insert, so an unsaved row keeps 0, and
        			/// ToStringUrlParameters then leaves the EntryID pair out because it is below
        			/// 1.
        			/// </summary>
        			[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    [System.ComponentModel.DataAnnotations.KeyAttribute]
    				[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    				[System.ComponentModel.DataAnnotations.Display( Name = "Id")]
    public int EntryID {get; set;}
    
    /// <summary>
    /// Required and MaxLength(150) reject an empty name or one longer than 150 characters;
    /// ToStringUrlParameters skips the pair when the name is null or empty.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display( Name = "Class Awarded Name")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    [System.ComponentModel.DataAnnotations.Required]
    public string ClassAwardedName {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "Alternative Name")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string AlternativeName {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "Created By")]
    				[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> CreatedBy {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "Created On")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    				[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public Nullable<System.DateTime> CreatedOn {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "Updated By")]
    				[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> UpdatedBy {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "Updated On")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    				[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public Nullable<System.DateTime> UpdatedOn {get; set;}
    
    /// <summary>
    /// This is always written by ToStringUrlParameters. The static queries filter on IsDeleted=0,
    /// so flagged rows drop out of listing and navigation.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display( Name = "Deleted?")]
    [System.ComponentModel.DataAnnotations.Required]
    public bool IsDeleted {get; set;}
    
    /// <summary>
    /// HiddenInput keeps the value in the edit form so it is posted back with the row; it is always
    /// emitted, even when 0.
    /// </summary>
    [System.Web.Mvc.HiddenInput()]
    [System.ComponentModel.DataAnnotations.Display( Name = "Sys Row Version")]
    public long SysRowVersion {get; set;}
    
    

        public string _ModelName
        {
            get { return "ClassAwarded"; }
        }

        public string _TableName
        {
            get { return "tbClassAwarded"; }
        }

        public string _SelectSQL
        {
            get { return "[Models_Class_ClassAwarded_Select]"; }
        }

        public override string ToString()
        {
            // Trace with EntryID 7, name Gold, other optional values empty, IsDeleted false and
            // SysRowVersion 3: renaming EntryID to EntryID_1 and then removing every ampersand
            // gives "?EntryID_1=7ClassAwardedName=GoldIsDeleted=FalseSysRowVersion=3".
            return ToStringUrlParameters(false).Replace("&id=", "&EntryID_1=").Replace("&EntryID=", "&EntryID_1=").Replace("&","");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Braces in text values become %7B and %7D before each = becomes a colon, so a name
            // such as A{B} is written as A%7BB%7D.
            return ToStringUrlParameters(withParents)
                .Replace("&id=", "&EntryID_1=")
                .Replace("&EntryID=", "&EntryID_1=")
                .Replace("{", "%7B")
                .Replace("}", "%7D")
                .Replace("=", ":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each optional pair is wrapped in ampersands on both sides, so neighbouring pairs
            // meet as "&&". Nullable dates and numbers use ToString with the current culture.
            // IsDeleted and SysRowVersion have no condition and close the string with a single
            // ampersand.
            return "?" + 
                (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") +
                (!string.IsNullOrEmpty(ClassAwardedName) ? "&ClassAwardedName=" + ClassAwardedName + "&" : "") +
                (string.IsNullOrEmpty(AlternativeName) ? "" : "&AlternativeName=" + AlternativeName + "&") +
                (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() +
                "&";
        }

        public string ToStringUrl()
        {
            // After the "?", "&EntryID=" and all ampersands are removed, the key's digits stay at
            // the front; the example row gives
            // "7ClassAwardedName=GoldIsDeleted=FalseSysRowVersion=3".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&EntryID=", "").Replace("&", "");
        }
         
    
    //--BackChild_CFK_Begin
        
        public virtual async Task<ICollection<NoncorporateQualification>> NoncorporateQualificationClassAwardedFKs(string sqlFilter="") 
        {
            // The filter goes to IsFilterCondition before any query text is built; if it is
            // refused, the method throws and runs no query.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-empty filter that does not already start with "and" (checked after trimming,
            // in any case) gets " and " in front, so "IsDeleted=0" becomes " and IsDeleted=0" and
            // joins the WHERE clause.
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
    
            // Returns the rows whose ClassAwardedFK equals this row's EntryID, narrowed by the
            // prepared filter.
            return await DTO.NoncorporateQualification("SELECT * FROM tbNoncorporateQualification WHERE ClassAwardedFK=" + EntryID.ToString() + sqlFilter + "") ;
        }
        
        /// <summary>
        /// Uses the same filter rules as NoncorporateQualificationClassAwardedFKs, reading
        /// tbQualification instead.
        /// </summary>
        public virtual async Task<ICollection<Qualification>> QualificationClassAwardedFKs(string sqlFilter="") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
    
            return await DTO.Qualification("SELECT * FROM tbQualification WHERE ClassAwardedFK=" + EntryID.ToString() + sqlFilter + "") ;
        }
    
    //--BackChild_CFK_End 
            

        public static string SysDataSP
        {
            // The setter is public and the getter private, so only this class's static methods
            // read the name, while any code can replace it for every caller.
            set { _sysDataSP = value; }
            private get { return _sysDataSP; }
        }
   
    
         #region Paging Static Methods

                 
        /// <summary>
        /// For search "", page 2 and size 25, the call ends with the search argument from valNull,
        /// then ",2,25)". Invariant culture keeps the numbers free of group separators.
        /// </summary>
        public static string ALL(
                        string search="",
                        int pageNo=1,
                        int pageSize=25
                        
                        )
        {
            // The base query is passed as a quoted literal, followed by the session user and
            // session id, each given "0" as the fallback argument.
            return "select * from " + ErpWeb.Services.Models.ClassAwarded.SysDataSP + "('select * from tbClassAwarded where IsDeleted=0', " + 
                                                                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                                                                   "," +
                                                                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+
                                                                   "," +
                       ErpWeb.Services.MyCode.Utils.valNull(search) + 
                       "," +
                       
                        pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        "," +
                        pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                              
        }
        
        /// <summary>
        /// Shares the prefix of ALL but ends with the fixed arguments 1 and 1, then the id, for
        /// example "1,1,42)" for id 42.
        /// </summary>
        public static string RowFirst(int id, string search="")
        {
            return "select * from " + ErpWeb.Services.Models.ClassAwarded.SysDataSP + "('select * from tbClassAwarded where IsDeleted=0', " +  
                                                                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                                                                   "," +
                                                                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+
                                                                   "," +
                       ErpWeb.Services.MyCode.Utils.valNull(search) + 
                       "," +
                       
                        "1" + ",1,"+
                        
                        id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                              
        }
          
                            

        /// <summary>
        /// Ends with "#1.EntryID", 0 and the id, so it differs from RowNext only in the flag, which
        /// is 0 here and 1 there.
        /// </summary>
        public static string RowLast(int id, string search="")
        {
            return "select * from " + ErpWeb.Services.Models.ClassAwarded.SysDataSP + "('select * from tbClassAwarded where IsDeleted=0', " +   
                                                                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                                                                   "," +
                                                                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+
                                                                   "," +
                       ErpWeb.Services.MyCode.Utils.valNull(search) + 
                       "," +
                       
                        "#1.EntryID,0,"+
                        
                        id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                              
        }
          
                            

        /// <summary>
        /// The only navigation call that orders by EntryID descending; its flag is 0.
        /// </summary>
        public static string RowPrevious(int id, string search="")
        {
            return "select * from " + ErpWeb.Services.Models.ClassAwarded.SysDataSP + "('select * from tbClassAwarded where IsDeleted=0', " +   
                                                                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                                                                   "," +
                                                                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+
                                                                   "," +
                       ErpWeb.Services.MyCode.Utils.valNull(search) + 
                       "," +
                       
                        "#1.EntryID desc,0,"+
                        
                        id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                              
        }
          
                            

        /// <summary>
        /// Ends with "#1.EntryID", 1 and the id, for example "#1.EntryID,1,42)" for id 42.
        /// </summary>
        public static string RowNext(int id, string search="")
        {
            return "select * from " + ErpWeb.Services.Models.ClassAwarded.SysDataSP + "('select * from tbClassAwarded where IsDeleted=0', " +    
                                                                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                                                                   "," +
                                                                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+
                                                                   "," +
                       ErpWeb.Services.MyCode.Utils.valNull(search) + 
                       "," +
                       
                        "#1.EntryID,1,"+
                        
                        id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                              
        }
          
                            

        #endregion Paging Static Methods

    }


    #endregion Class
    
    #region Search Class
           
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ClassAwarded_Search
    {

        /// <summary>
        /// An instance field, unlike the static one in ClassAwarded, so a changed name affects only
        /// this search object; the class-level Bind exclusion keeps posted form values from setting
        /// it.
        /// </summary>
        private string _sysDataSP = Sessions.DefaultSysDataSP;
    
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    				
    [System.ComponentModel.DataAnnotations.Display( Name = "EntryID")]
    public Nullable<int> EntryID_1 {get; set;}
    
    /// <summary>
    /// When set, this is matched with like in Search.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display( Name = "ClassAwardedName")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string ClassAwardedName_1 {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "AlternativeName")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string AlternativeName_1 {get; set;}
    
    
    
        /// <summary>
        /// GenericCompare ties this end value to EntryID_1, so a start of 10 with an end of 5 is
        /// meant to be refused with the range message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    				
    [System.ComponentModel.DataAnnotations.Display( Name = "EntryID")]
    				[GenericCompare(CompareToPropertyName = "EntryID_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
    public Nullable<int> EntryID_2 {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "ClassAwardedName")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string ClassAwardedName_2 {get; set;}
    
    [System.ComponentModel.DataAnnotations.Display( Name = "AlternativeName")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string AlternativeName_2 {get; set;}
    
    
        /// <summary>
        /// As in ClassAwarded, only Search reads the name; code outside can set it but not read it
        /// back.
        /// </summary>
        public string SysDataSP
        {
            set { _sysDataSP = value; }
            private get { return _sysDataSP; }
        }

        /// <summary>
        /// An unset criterion adds nothing; with EntryID_1 set and EntryID_2 null only the "&gt;="
        /// bound is added, leaving the range open at the top.
        /// </summary>
        public string Search()
        {
            
            // The single quotes are doubled only in the appended criteria, not in the fixed base
            // text, so any quote that reaches a criterion stays a literal quote inside the outer
            // quoted query.
            return "select * from " + SysDataSP + "('select * from tbClassAwarded where IsDeleted=0" +
                  
                   ((EntryID_1 == null ? "" : " and EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    
                  
                   (EntryID_2 == null ? "" : " and EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    
                  
                   (ClassAwardedName_1 == null ? "" : " and ClassAwardedName like  " + ErpWeb.Services.MyCode.Utils.valNull(ClassAwardedName_1, false)) +
                    
                  
                   (AlternativeName_1 == null ? "" : " and AlternativeName like  " + ErpWeb.Services.MyCode.Utils.valNull(AlternativeName_1, false))).Replace("'", "''") +
                   "', " +
                                                                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                                                                   "," +
                                                                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ")";
        }
        
	
    }
    
    #endregion Search Class
        
}
