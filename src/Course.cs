/*
 * Course maps one row of the course table and turns it into text for callers.
 * ToStringUrlParameters writes the fields as JSON-like text, and ToString, ToStringJson and
 * ToStringUrl each rewrite that text for a different use. The parent getters load each parent
 * record on first read and keep it in a private field. The two child methods run a fresh query on
 * every call. The static builders and Course_Search.Search only build exec command text around the
 * procedure name in SysDataSP, so that name must be assigned before any of them is called.
 */
using System;
using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // Entity Model class

    [Table("tbCourse", Schema="dbo")]
    public partial class Course
    {
        /// <summary>
        /// Key of the row; a value below 1 is left out when the record is serialized, and it is the
        /// value the child queries filter on.
        /// </summary>
        public int EntryID { get; set; }
        public string CourseName { get; set; }
        /// <summary>
        /// Non-nullable parent key, so 0 or a negative value means no parent: the getter returns
        /// null and serialization leaves the field out.
        /// </summary>
        public int OrganisedBy { get; set; }
        /// <summary>
        /// Only null means no parent here; a value of 0 still triggers the lookup and is still
        /// serialized.
        /// </summary>
        public int? TargetGroupFK { get; set; }
        public int? FrequencyFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always serialized, even when it is 0, unlike the key fields.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches filled by the parent getters on first read; nothing here clears them, so they are
        /// not reloaded when the key property changes later.
        /// </summary>
        private Corporate _CorporateOrganisedBy;
        private CustomerGroup _CustomerGroupTargetGroupFK;
        private Frequency _FrequencyFrequencyFK;
        
		private static string _ModelEndpointEnv = "";

        /// <summary>
        ///  The name of this model class, which can be used for accessing class attributes from its name.
        /// </summary>
        public string _ModelName { get { return "Course"; } }


        /// <summary>
        ///  The MS SQL Server database source table name
        /// </summary>
        public string _TableName { get { return "tbCourse"; } }

        /// <summary>
        /// Select statement to gain access to this data in Microsoft SQL Server, when combined with conditional query
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCourse]"; } }

        /// <summary>
        /// Uses the default withParents of false, so parents appear as plain ids. Double quotes
        /// become single quotes, backslashes are doubled and CRLF pairs are removed, so
        /// {"EntryID":5} comes out as {'EntryID':5}.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "'").Replace("\\", "\\\\").Replace("\r\n", "");
        }

        /// <summary>
        /// Defaults to withParents true, which nests the parent records and so reads their getters.
        /// It also escapes + and &amp; for use in a query string, so "R&amp;D" becomes "R%26D".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("\\", "\\\\")
                .Replace("\r\n", "")// text
                .Replace("+", "%2b") // plus sign
                .Replace("&", "%26"); // ampersand
        }

        /// <summary>
        ///
        ///   Course ToStringJson/ToString
        ///
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key and name fields are dropped when absent, while null audit fields and an empty
            // SysRef are written as 0. Dates are quoted using DateTime.ToString in the current
            // culture, and string values are inserted as they are. For example, EntryID 5,
            // CourseName Excel and OrganisedBy 2 with withParents false give
            // {"EntryID":5,"CourseName":"Excel","OrganisedBy":2,"CreatedBy":0,"CreatedOn":0,"UpdatedBy":0,"UpdatedOn":0,"IsDeleted":false,"SysRowVersion":0,"SysRef":0}.
            // SysRef comes last and has no trailing comma.
            return  "{" +  
               (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",") +
               (string.IsNullOrEmpty(CourseName) ? "" : "\"CourseName\":" + "\"" + CourseName + "\",") +
               (OrganisedBy < 1 ? "" : withParents ? "\"CorporateOrganisedBy\":" + CorporateOrganisedBy.ToStringUrlParameters(withParents) + "," : "\"OrganisedBy\":" + OrganisedBy.ToString() + ",") +
               (!TargetGroupFK.HasValue ? "" : withParents ? "\"CustomerGroupTargetGroupFK\":" + CustomerGroupTargetGroupFK.ToStringUrlParameters(withParents) + "," : "\"TargetGroupFK\":" + TargetGroupFK.ToString() + ",") +
               (!FrequencyFK.HasValue ? "" : withParents ? "\"FrequencyFrequencyFK\":" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "," : "\"FrequencyFK\":" + FrequencyFK.ToString() + ",") +
               (!CreatedBy.HasValue ? "\"CreatedBy\":0," : "\"CreatedBy\":" + CreatedBy.ToString() + ",") +
               (!CreatedOn.HasValue ? "\"CreatedOn\":0," : "\"CreatedOn\":" + "\"" + CreatedOn.ToString() + "\",") +
               (!UpdatedBy.HasValue ? "\"UpdatedBy\":0," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",") +
               (!UpdatedOn.HasValue ? "\"UpdatedOn\":0," : "\"UpdatedOn\":" + "\"" + UpdatedOn.ToString() + "\",") +
               ("\"IsDeleted\":") + IsDeleted.ToString().ToLowerInvariant() + "," +
               ("\"SysRowVersion\":") + SysRowVersion.ToString() + "," +
               (string.IsNullOrEmpty(SysRef) ? "\"SysRef\":0" : "\"SysRef\":" + "\"" + SysRef + "\"") +
               "}";
        }

        /// <summary>
        /// ToStringUrl
        /// </summary>
        public string ToStringUrl()
        {
            // Removes braces and double quotes from the flat form, so the example above reads
            // EntryID:5,CourseName:Excel,OrganisedBy:2,... as a single string.
            return ToStringUrlParameters().Replace("{", "")
                .Replace("}", "")
                .Replace("\"", "");
        }

        // Navigation properties

        /// <summary>
        /// DTO Course_X WebAPI
        /// </summary>
        public virtual async Task<ICollection<CourseAttachment>> CourseAttachmentCourseFKs(string sqlFilter = "")
        {
			// Selects the attachments whose CourseFK equals this EntryID and returns them as a new
			// list; unlike the parents, the result is not cached.
			return (DTO.CourseAttachment_X("SELECT * FROM tbCourseAttachment WHERE CourseFK = " + EntryID.ToString())).ToList();
        }

        /// <summary>
        /// DTO Course_X WebAPI
        /// </summary>
        public virtual async Task<ICollection<CourseScheduling>> CourseSchedulingCourseFKs(string sqlFilter = "")
        {
			// Same pattern as the attachments, reading scheduling rows for this EntryID and
			// running the query again on every call.
			return (DTO.CourseScheduling_X("SELECT * FROM tbCourseScheduling WHERE CourseFK = " + EntryID.ToString())).ToList();
        }

        /// <summary>
        /// DTO Course_X WebAPI
        /// </summary>
        [InverseProperty("CourseOrganisedBys")]
        [ForeignKey("OrganisedBy")]
        public virtual Corporate CorporateOrganisedBy
        {
            get
            {
				// Uses the same rule of 1 or above as the serializer, so a course with no
				// organiser never runs a query.
				if (OrganisedBy >= 1 )
				{
					// The ?? assignment stores the first matching row. If no row is found it
					// stores null, so the next read runs the query again.
					return _CorporateOrganisedBy ?? (_CorporateOrganisedBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + OrganisedBy.ToString()).FirstOrDefault());
				}
				else
				{
					return null;
				}
            } 
        }

        /// <summary>
        /// DTO Course_X WebAPI
        /// </summary>
        [InverseProperty("CourseTargetGroupFKs")]
        [ForeignKey("TargetGroupFK")]
        public virtual CustomerGroup CustomerGroupTargetGroupFK
        {
            get
            {
				// Checks only HasValue, so a key of 0 still runs the lookup.
				if (TargetGroupFK.HasValue)
				{
            	    // Caches the customer group the same way as the organiser, including repeating
            	    // the query when the result is null.
            	    return _CustomerGroupTargetGroupFK ?? (_CustomerGroupTargetGroupFK = DTO.CustomerGroup_X("SELECT * FROM tbCustomerGroup WHERE EntryID = " + TargetGroupFK.ToString()).FirstOrDefault());
				}
				else
				{
					return null;
				}
            } 
        }

        /// <summary>
        /// DTO Course_X WebAPI
        /// </summary>
        [InverseProperty("CourseFrequencyFKs")]
        [ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            {
				if (FrequencyFK.HasValue)
				{
            	    // Caches the frequency in the same way, keyed on FrequencyFK.
            	    return _FrequencyFrequencyFK ?? (_FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK.ToString()).FirstOrDefault());
				}
				else
				{
					return null;
				}
            } 
        }

        /// <summary>
        /// AspCore MVC Controller ALL query string
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the command text in this order: procedure name, session user id and quoted
            // session id (each with "1" passed as the fallback), the action 'FETCH', the search
            // text passed through valNull, then page number and page size. The invariant culture
            // keeps numbers free of culture-specific digits or separators. With SysDataSP
            // spCourse, user 7, session abc, page 2 and size 25 the text starts exec spCourse 7,
            // 'abc', 'FETCH', and ends with 2, 25.
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'FETCH', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@PageNo*/
                    pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + /*@PageSize*/
                    pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowFirst query string
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same layout as ALL, but the action is 'FIRST' and a single id replaces the
            // page number and page size.
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'FIRST', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowLast query string
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in the action literal 'LAST'.
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'LAST', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowPrevious query string
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in the action literal 'PREVIOUS'; the id is the current
            // row, passed on to the procedure.
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'PREVIOUS', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowNext query string
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in the action literal 'NEXT'.
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'NEXT', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        


        /// <summary>
        /// Static, so one procedure name is shared by every Course and every caller of the static
        /// builders.
        /// </summary>
        public static string SysDataSP { get; set; }
    }

    // Entity Search Model Class

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Course_Search
    {
        /// <summary>
        /// Fields ending in _1 become lower bounds (&gt;=) and fields ending in _2 become upper
        /// bounds (&lt;=); a null field adds nothing.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string CourseName_1 { get; set; }
        public int? OrganisedBy_1 { get; set; }
        public int? OrganisedBy_2 { get; set; }
        public int? TargetGroupFK_1 { get; set; }
        public int? TargetGroupFK_2 { get; set; }
        public int? FrequencyFK_1 { get; set; }
        public int? FrequencyFK_2 { get; set; }

		private string _ModelEndpointEnv = "";

        /// <summary>
        /// AspCore MVC Controller Search() query string
        /// </summary>
        public string Search()
        {
            // Each field that is set adds one fragment, in field order, appended straight after
            // the quoted session id. Numeric bounds go through valNull with true and the name goes
            // through valNull with false. For example, EntryID_1 = 10 adds EntryID >= followed by
            // valNull("10", true). CourseName_1 is tested only for null, so an empty string still
            // adds a LIKE fragment.
            return "exec " + SysDataSP + " " +
                    /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                    /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + /*@Search */
				    (!EntryID_1.HasValue ? "" : "EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				    (!EntryID_2.HasValue ? "" : "EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				    (CourseName_1 == null ? "" : "CourseName LIKE " + ErpWeb.Services.MyCode.Utils.valNull(CourseName_1, false)) +
				    (!OrganisedBy_1.HasValue ? "" : "OrganisedBy >= " + ErpWeb.Services.MyCode.Utils.valNull(OrganisedBy_1.ToString(), true)) +
				    (!OrganisedBy_2.HasValue ? "" : "OrganisedBy <= " + ErpWeb.Services.MyCode.Utils.valNull(OrganisedBy_2.ToString(), true)) +
				    (!TargetGroupFK_1.HasValue ? "" : "TargetGroupFK >= " + ErpWeb.Services.MyCode.Utils.valNull(TargetGroupFK_1.ToString(), true)) +
				    (!TargetGroupFK_2.HasValue ? "" : "TargetGroupFK <= " + ErpWeb.Services.MyCode.Utils.valNull(TargetGroupFK_2.ToString(), true)) +
				    (!FrequencyFK_1.HasValue ? "" : "FrequencyFK >= " + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), true)) +
				    (!FrequencyFK_2.HasValue ? "" : "FrequencyFK <= " + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), true))
                    ;
        }



        /// <summary>
        /// An instance property, unlike the static one on Course; the Bind Exclude on the class
        /// stops MVC model binding from filling it from request data.
        /// </summary>
        public string SysDataSP { get; set; }
    }

}
