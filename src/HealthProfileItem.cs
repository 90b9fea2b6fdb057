/*
 * Maps rows of dbo.tbHealthProfileItem to an entity with validation and display attributes, and
 * renders it as text in several forms. Child lists are loaded from a query string built by each
 * child type's ALL(), then narrowed in memory by column/value pairs. Static methods build EXEC
 * statements for the stored procedure named in SysDataSP, adding the current session's user and
 * session ids to each call. HealthProfileItem_Search builds the same kind of statement from
 * optional range fields that a form can post.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbHealthProfileItem", Schema="dbo")]
    public class HealthProfileItem
    {
        public HealthProfileItem() 
		{
		}

        #region Model Properties 


        /// <summary>
        /// The key is generated by the database on insert, so a new instance keeps 0 until it is
        /// saved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Required together with MaxLength(250) rejects a null or empty name and any name longer
        /// than 250 characters before it reaches the table.
        /// </summary>
        [DataType(DataType.MultilineText)]
		[Display(Name = "Profile Item Name")]
        [Required]
		[MaxLength(250)]
        public string ProfileItemName { get; set; }

        [Display(Name="Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// Dates show as day, abbreviated month and four-digit year, and edit forms use the same
        /// format.
        /// </summary>
        [Display(Name="Created On"), DataType(DataType.Date), 
		 DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name="Updated On"), DataType(DataType.Date), 
		 DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Display(Name="Deleted?")]
		[Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the value in the rendered form, so it is posted back with the other
        /// fields.
        /// </summary>
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName {
            get { return "HealthProfileItem"; }
        }
        public string _TableName {
            get { return "tbHealthProfileItem"; }
        }

        public string _SelectSQL {
            get { return "SELECT * FROM [dbo].[tbHealthProfileItem] WHERE EntryID=@EntryID "; }
        }
        /// <summary>
        /// Turns the tagged dump into plain lines: EntryID 5 renders as "&lt;br/&gt;EntryID:
        /// 5&amp;nbsp;" and becomes "\r\nEntryID: 5".
        /// </summary>
        public override string ToString() 
		{
            return this.ToStringUrlParameters(false).Replace("<br />", "\r\n").
                                    Replace("<br/>", "\r\n").
                                    Replace("&nbsp;",""); 
        }

        /// <summary>
        /// The order of the replacements matters: the real "&lt;br/&gt;" tags become line breaks
        /// first, and only then are the BRLT and SPAC tokens turned into markup, so that markup
        /// survives. Double quotes are escaped last so the text can sit inside a JSON string.
        /// </summary>
        public string ToStringJson(bool withParents = true) 
        {
            return this.ToStringUrlParameters(withParents).
                Replace("<br />", "\r\n").
                Replace("<br/>", "\r\n").
                                Replace("BRLT", "<br />").
                                Replace("SPAC", "&nbsp;").
                                Replace("\"", "\\" + "\"");
        }

		public string ToStringUrlParameters(bool withParents = false) 
		{
 			// Every field is written as "<br/>Name: value&nbsp;". An empty or missing value, or an
 			// EntryID below 1 such as an unsaved 0, leaves only "&nbsp;" after the colon.
 			return "<br/>" + "EntryID" + ": " + (this.EntryID >= 1 ? this.EntryID.ToString() + "&nbsp;" : "&nbsp;") + 
 				"<br/>" + "ProfileItemName" + ": " + (string.IsNullOrEmpty(this.ProfileItemName) ? "&nbsp;" : this.ProfileItemName + "&nbsp;") + 
 				"<br/>" + "CreatedBy" + ": " + (this.CreatedBy.HasValue == false ? "&nbsp;" : this.CreatedBy.ToString() + "&nbsp;") + 
 				"<br/>" + "CreatedOn" + ": " + (this.CreatedOn.HasValue == false ? "&nbsp;" : this.CreatedOn.ToString() + "&nbsp;") + 
 				"<br/>" + "UpdatedBy" + ": " + (this.UpdatedBy.HasValue == false ? "&nbsp;" : this.UpdatedBy.ToString() + "&nbsp;") + 
 				"<br/>" + "UpdatedOn" + ": " + (this.UpdatedOn.HasValue == false ? "&nbsp;" : this.UpdatedOn.ToString() + "&nbsp;") + 
 				"<br/>" + "IsDeleted" + ": " + this.IsDeleted.ToString() + "&nbsp;" + 
 				"<br/>" + "SysRowVersion" + ": " + this.SysRowVersion.ToString() + "&nbsp;" +
                "<br/>";
  		}

 		/// <summary>
 		/// Strips every break and space marker, so all fields run together on one line.
 		/// </summary>
 		public string ToStringUrl() {
 			return this.ToStringUrlParameters(false).Replace("<br/>", "")
 						.Replace("<br />", "")
                        .Replace("&nbsp;","");
  		}        

        #endregion

        #region One to Many 

        
        /// <summary>
        /// Loads the rows from the query that HealthProfileItemRange.ALL() builds with its
        /// defaults, then keeps those matching sqlFilter. It does not itself restrict the rows to
        /// this item's EntryID, so the caller has to pass that condition in sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<HealthProfileItemRange>> HealthProfileItemRangeHealthProfileItemFKs( string sqlFilter = "") 
        {
			IEnumerable<HealthProfileItemRange> listItems = DTO.HealthProfileItemRange(await Utils.V(HealthProfileItemRange.ALL()));

            if (!string.IsNullOrEmpty(sqlFilter))
            {
                // sqlFilter is read as CSV and only its first row is used. Each field must be
                // quoted and hold "column,value". For example, "\"Name,Sugar\"" yields one field
                // that is split into ["Name","Sugar"].
                TextReader tr = new StringReader(sqlFilter);
                CsvReader csvIn = new CsvReader(tr);
                IEnumerable<string[]> filter = csvIn.RowEnumerator;
                string[] joins = filter.ElementAt(0);
                foreach (string columns in joins)
                {
                    string[] items = columns.Split(',');
                    // The Where clauses stack, so every pair must match. Because items is declared
                    // inside the loop, each lambda keeps its own pair even though the query runs
                    // later, at ToList.
                    listItems = listItems
						.Where(x => SessionsController.getValueByString(x, items[0]) == items[1]);
                }
            }
            return listItems.ToList();
        }

		
        /// <summary>
        /// Works the same way as the range lookup, but for PatientProfile rows. The caller still
        /// has to name the linking column in sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<PatientProfile>> PatientProfileHealthProfileItemFKs( string sqlFilter = "") 
        {
			IEnumerable<PatientProfile> listItems = DTO.PatientProfile(await Utils.V(PatientProfile.ALL()));

            if (!string.IsNullOrEmpty(sqlFilter))
            {
                TextReader tr = new StringReader(sqlFilter);
                CsvReader csvIn = new CsvReader(tr);
                IEnumerable<string[]> filter = csvIn.RowEnumerator;
                string[] joins = filter.ElementAt(0);
                foreach (string columns in joins)
                {
                    string[] items = columns.Split(',');
                    listItems = listItems
						.Where(x => SessionsController.getValueByString(x, items[0]) == items[1]);
                }
            }
            return listItems.ToList();
        }
        #endregion

	    #region CRUD 

        /// <summary>
        /// The getter is private, so only this class reads the procedure name. Because the property
        /// is static, setting it changes the procedure used by every call in the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spSysData";

        /// <summary>
        /// Both session values are read with -9999 as the fallback argument. Page number and size
        /// are formatted with the invariant culture so digits never pick up local separators, and
        /// the search text goes through Utils.valNull before it is appended.
        /// </summary>
        public static string ALL(string search="", int pageNo = 1, 
	    		            int pageSize = 25) 
	    {
    		string UserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "-9999");
    		string SessionID = Utils.GetSessionValue(Sessions.SessionID, "-9999");

	    	return "EXEC " + SysDataSP + " @ModelName='HealthProfileItem'" + 
	    		           ",@UserEntryID='" + UserEntryID + "'" + 
                           ",@SessionID='" + SessionID + "'" +
	    		           ",@SearchText=" + Utils.valNull(search) + 
	    		 		   ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
		    		       ",@RowsPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowFirst(int id, string search = "")
	    {
    		string UserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "-9999");
    		string SessionID = Utils.GetSessionValue(Sessions.SessionID, "-9999");

	    	return "EXEC " + SysDataSP + " @ModelName='HealthProfileItem'" + 
	    		           ",@UserEntryID='" + UserEntryID + "'" + 
                           ",@SessionID='" + SessionID + "'" +
	    		           ",@SearchText=" + Utils.valNull(search) + 
	    		 		   ",@CursorPosition=0" +
		    		       ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }

	    public static string RowLast(int id, string search = "")
	    {
    		string UserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "-9999");
    		string SessionID = Utils.GetSessionValue(Sessions.SessionID, "-9999");

	    	return "EXEC " + SysDataSP + " @ModelName='HealthProfileItem'" + 
	    		           ",@UserEntryID='" + UserEntryID + "'" + 
                           ",@SessionID='" + SessionID + "'" +
	    		           ",@SearchText=" + Utils.valNull(search) + 
	    		 		   ",@CursorPosition=4" +
		    		       ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowPrevious(int id, string search = "")
	    {
    		string UserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "-9999");
    		string SessionID = Utils.GetSessionValue(Sessions.SessionID, "-9999");

	    	return "EXEC " + SysDataSP + " @ModelName='HealthProfileItem'" + 
	    		           ",@UserEntryID='" + UserEntryID + "'" + 
                           ",@SessionID='" + SessionID + "'" +
	    		           ",@SearchText=" + Utils.valNull(search) + 
	    		 		   ",@CursorPosition=2" +
		    		       ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowNext(int id, string search = "")
	    {
    		string UserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "-9999");
    		string SessionID = Utils.GetSessionValue(Sessions.SessionID, "-9999");

	    	return "EXEC " + SysDataSP + " @ModelName='HealthProfileItem'" + 
	    		           ",@UserEntryID='" + UserEntryID + "'" + 
                           ",@SessionID='" + SessionID + "'" +
	    		           ",@SearchText=" + Utils.valNull(search) + 
	    		 		   ",@CursorPosition=3" +
		    		       ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
	    }
	    #endregion
    }

    #region Search
    
    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from request data, so a posted
    /// form cannot choose the procedure.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class HealthProfileItem_Search
    {
        public HealthProfileItem_Search() 
		{
		}
		
	    [Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
	    [MaxLength(250)]
	    [Display(Name = "ProfileItemName")]
        public string ProfileItemName_1 { get; set; }
	    /// <summary>
	    /// GenericCompare rejects an end id smaller than the start id, so EntryID_1 and EntryID_2
	    /// form an inclusive range bound.
	    /// </summary>
	    [Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", 
	                    ErrorMessage = "End value must be greater than or equal to start value",
	                    OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
	    [MaxLength(250)]
	    [Display(Name = "ProfileItemName")]
        public string ProfileItemName_2 { get; set; }

	    #region CRUD 

        /// <summary>
        /// Unlike the entity's static name, this is per instance, so changing it affects only this
        /// search object.
        /// </summary>
        public string SysDataSP { private get; set; } = "spSysData";

        /// <summary>
        /// Each filter is appended only when it is set. EntryID_1 and EntryID_2 both name EntryID,
        /// as Column1 and Column2. ProfileItemName_1 is Column3 whenever it is not null, even when
        /// it is empty. ProfileItemName_2 is never sent. With only EntryID_1 set to 3, the
        /// statement carries Column1Name='EntryID' and Column1Value built from "3", and nothing
        /// else.
        /// </summary>
        public string Search() {
    		string UserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "-9999");
    		string SessionID = Utils.GetSessionValue(Sessions.SessionID, "-9999");

	    	return "EXEC " + SysDataSP + " @ModelName='HealthProfileItem'" + 
	    		           ",@UserEntryID='" + UserEntryID + "'" +
                           ",@SessionID='" + SessionID + "'" +
	    		           (!EntryID_1.HasValue ? "" : ",@Column1Name='EntryID'"  + ",@Column1Value='" + 
	    		               Utils.valNull(EntryID_1.ToString(), true) + "'") +
	    		           (!EntryID_2.HasValue ? "" : ",@Column2Name='EntryID'"  + ",@Column2Value='" + 
	    		               Utils.valNull(EntryID_2.ToString(), true) + "'") +
                           (ProfileItemName_1 == null ? "" : ",@Column3Name='ProfileItemName'" + 
                               ",@Column3Value=" + Utils.valNull(ProfileItemName_1));
        }
	    #endregion
    }
    #endregion
}
