/*
 * ClassAssignment maps one row of tbClassAssignment and carries its lookups and text forms. Its
 * three parent rows are read on first access through raw SELECT text sent to DTO, then held in
 * private fields for later reads. The ToString variants flatten every column into "&name=value"
 * pairs, optionally nesting each parent's own pairs, and then rewrite HTML fragments. The static
 * helpers build EXEC command text for a stored procedure whose name sits in one static field, with
 * the current user and session values taken from Utils.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // Represents a table of data: [tbClassAssignment]
    [Table("tbClassAssignment", Schema = "dbo")]
    public partial class ClassAssignment
    {
        /// <summary>
        /// Per-instance caches for the parent rows. Each is filled at most once per successful
        /// lookup and is not cleared by any shown code, so changing the matching FK afterwards
        /// keeps returning the earlier parent.
        /// </summary>
        private SchoolCourse _schoolCourse;
        private SchoolClass _schoolClass;
        private ClassTeacher _classTeacher;

        // Primary Key:   [ID]  TYPE: [int]  Relationships: [['1 .. Many', '[ClassAssignmentDetails]', '[ClassAssignmentDetails].[ClassAssignmentFK] -> [tbClassAssignment].[ID]']]
        public ClassAssignment() {}

        /// <summary>
        /// Values below 1 count as "no row": the serializer then writes "&amp;EntryID=null", and
        /// the child query still uses the raw number.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// This and the other two FKs use below 1 to mean "no parent": the getter returns null
        /// without querying, and the serializer leaves the pair out.
        /// </summary>
        public int SchoolCourseFK { get; set; }

        public int SchoolClassFK { get; set; }

        public int ClassTeacherFK { get; set; }

        public string AssignmentName { get; set; }

        public DateTime DueDate { get; set; }

        public bool AllowLateSubmission { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        /// <summary>
        /// byte limits QuestionCount and MaxMinutesAllowed to 0..255; MaxScore below is a short.
        /// </summary>
        public byte? QuestionCount { get; set; }

        public byte? MaxMinutesAllowed { get; set; }

        public short? MaxScore { get; set; }

        
        // [SchoolCourseFK]  FK  TYPE: [int] null  Have FK [SchoolCourseSchoolCourseFK]
        [InverseProperty("ClassAssignmentSchoolCourseFKs")]
        [ForeignKey("SchoolCourseFK")]
        public virtual SchoolCourse SchoolCourseSchoolCourseFK            
        {
            get
            {
                // Example: SchoolCourseFK 0 returns null with no query; SchoolCourseFK 7 sends
                // "SELECT * FROM tbSchoolCourse WHERE EntryID = 7" and keeps the first row, or
                // null if none came back.
                if (SchoolCourseFK >=1)
                {
                
                    // A lookup that found no row leaves the field null, so the next read queries
                    // again instead of caching the miss.
                    if (_schoolCourse == null) // // Fetch if null 
                    {
                        _schoolCourse = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID = " + SchoolCourseFK).FirstOrDefault();
                    }
                    return _schoolCourse;
                } 
                else
                {
                    return null; //no fetch 
                }
            }

        }                

        
        // [SchoolClassFK]  FK  TYPE: [int] null  Have FK [SchoolClassSchoolClassFK]
        [ForeignKey("SchoolClassFK")]
        [InverseProperty("ClassAssignmentSchoolClassFKs")]
        public virtual SchoolClass SchoolClassSchoolClassFK            
        {
            get
            {
                // Same guard-then-cache rule as the course parent, against tbSchoolClass.
                if (SchoolClassFK >=1)
                {
                
                    if (_schoolClass == null) // // Fetch if null 
                    {
                        _schoolClass = DTO.SchoolClass_X("SELECT * FROM tbSchoolClass WHERE EntryID = " + SchoolClassFK).FirstOrDefault();
                    }
                    return _schoolClass;
                } 
                else
                {
                    return null; //no fetch 
                }
            }

        }                

        
        // [ClassTeacherFK]  FK  TYPE: [int] null  Have FK [ClassTeacherClassTeacherFK]
        [ForeignKey("ClassTeacherFK")]
        [InverseProperty("ClassAssignmentClassTeacherFKs")]
        public virtual ClassTeacher ClassTeacherClassTeacherFK            
        {
            get
            {
                // Same guard-then-cache rule, against tbClassTeacher.
                if (ClassTeacherFK >=1)
                {
                
                    if (_classTeacher == null) // // Fetch if null 
                    {
                        _classTeacher = DTO.ClassTeacher_X("SELECT * FROM tbClassTeacher WHERE EntryID = " + ClassTeacherFK).FirstOrDefault();
                    }
                    return _classTeacher;
                } 
                else
                {
                    return null; //no fetch 
                }
            }

        }                


		 
		
        public string _ModelName { get { return "[ClassAssignment]"; } }

        public string _TableName { get { return "[tbClassAssignment]"; } }

        /// <summary>
        /// Columns are listed in the same order as the properties, so a new column must be added
        /// both here and as a property.
        /// </summary>
        public string _SelectSQL { get { return "SELECT dbo.[tbClassAssignment].[ID], dbo.[tbClassAssignment].[SchoolCourseFK], dbo.[tbClassAssignment].[SchoolClassFK], dbo.[tbClassAssignment].[ClassTeacherFK], dbo.[tbClassAssignment].[AssignmentName], dbo.[tbClassAssignment].[DueDate], dbo.[tbClassAssignment].[AllowLateSubmission], dbo.[tbClassAssignment].[CreatedBy], dbo.[tbClassAssignment].[CreatedOn], dbo.[tbClassAssignment].[UpdatedBy], dbo.[tbClassAssignment].[UpdatedOn], dbo.[tbClassAssignment].[IsDeleted], dbo.[tbClassAssignment].[SysRowVersion], dbo.[tbClassAssignment].[SysRef], dbo.[tbClassAssignment].[QuestionCount], dbo.[tbClassAssignment].[MaxMinutesAllowed], dbo.[tbClassAssignment].[MaxScore] FROM dbo.[tbClassAssignment]"; } }
		        

        
        public override string ToString()
        {
            // Uses the no-parent form, so it never triggers a parent lookup. Example:
            // "A<br>B&nbsp;" becomes "A¬br¬B".
            return ToStringUrlParameters().Replace("<br>", "¬br¬")    //remember the <br> after urlencode 
                                          .Replace("<wbr>", "¬wbr¬")    //will be encoded 
                                          .Replace("&nbsp;", "");      // don't allow HTML paddings 

        }


        /// <summary>
        /// withParents defaults to true here, so every FK of 1 or more runs its parent getter, and
        /// possibly a database query, before the text is built.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The <br> and <wbr> markers are swapped out before the angle brackets are stripped;
            // reversing the order would erase those tags instead of keeping them as ¬ markers.
            return ToStringUrlParameters(withParents).Replace("<br>", "¬br¬")    //remember the <br> after urlencode 
                                          .Replace("<wbr>", "¬wbr¬")    //will be encoded 
                                          .Replace("&nbsp;", "")
                                          .Replace("'", "&rsquo;")
                                          .Replace("<", "").Replace(">", ""); //Remove cross scripting 
        }

        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // For each FK of 1 or more: withParents false gives "&SchoolCourseFK=5"; true gives
            // "&SchoolCourseSchoolCourseFK=" followed by the parent's own pairs, which then merge
            // into this list. Null or empty values print the word null, and DueDate and the
            // nullable dates use current-culture DateTime formatting.
            return "" +
			        "&EntryID=" + (EntryID<1 ?"null" : EntryID.ToString())  +
	
                    (SchoolCourseFK<1?"":
                    (withParents == false? "&SchoolCourseFK=" + SchoolCourseFK : "&SchoolCourseSchoolCourseFK=" + SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents)))+ 
	                    
                    (SchoolClassFK<1?"":
                    (withParents == false? "&SchoolClassFK=" + SchoolClassFK : "&SchoolClassSchoolClassFK=" + SchoolClassSchoolClassFK.ToStringUrlParameters(withParents)))+ 
	                    
                    (ClassTeacherFK<1?"":
                    (withParents == false? "&ClassTeacherFK=" + ClassTeacherFK : "&ClassTeacherClassTeacherFK=" + ClassTeacherClassTeacherFK.ToStringUrlParameters(withParents)))+ 
		
                    (string.IsNullOrEmpty(AssignmentName)? "&AssignmentName=null" : "&AssignmentName=" + AssignmentName)+ 
	
                    "&DueDate=" + DueDate.ToString()+ 
	
                    "&AllowLateSubmission=" + AllowLateSubmission.ToString()+ 
	
                    (CreatedBy==null? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy)+ 
	
                    (CreatedOn==null? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn)+ 
	
                    (UpdatedBy==null? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy)+ 
	
                    (UpdatedOn==null? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn)+ 
	
                    "&IsDeleted=" + IsDeleted.ToString()+ 
	
                    "&SysRowVersion=" + SysRowVersion.ToString()+ 
	
                    (string.IsNullOrEmpty(SysRef)? "&SysRef=null" : "&SysRef=" + SysRef)+ 
	
                    (QuestionCount==null? "&QuestionCount=null" : "&QuestionCount=" + QuestionCount)+ 
	
                    (MaxMinutesAllowed==null? "&MaxMinutesAllowed=null" : "&MaxMinutesAllowed=" + MaxMinutesAllowed)+ 
	
                    (MaxScore==null? "&MaxScore=null" : "&MaxScore=" + MaxScore)+ 
	
                    "";
        }
        /// <summary>
        /// Takes the no-parent form and removes every ampersand, so the pairs run together, as in
        /// "EntryID=3SchoolCourseFK=5".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("&nbsp;", "");
        }

        
        // UI FETCH DEFERRED LOAD BY PARENT MANY(CHILD) CHECK, ALREADY HAS PARENT(EntryID)[id] -> FKS? []! 
        public virtual async Task<ICollection<ClassAssignmentDetails>> ClassAssignmentDetailsClassAssignmentFKs(string sqlFilter = "")
        {

            // sqlFilter is appended as-is after the key test, so it must start with its own
            // connector. Example: EntryID 12 and " AND IsDeleted=0" give "[ClassAssignmentFK]=12
            // AND IsDeleted=0 ORDER BY ID DESC", newest ID first. Nothing is cached, so each call
            // queries again.
            return await DTO.ClassAssignmentDetails("[ClassAssignmentFK]=" + this.EntryID+ sqlFilter + " ORDER BY ID DESC");

        }// GET CLASS: [ClassAssignmentDetails]

                


	
			
		/// <summary>
		/// Static, so one value is shared by every instance and every caller in the process;
		/// setting it redirects all later command text.
		/// </summary>
		private static string sysDataSP = "[clsSchoolCourse_or_tbSchoolCourse_Sys_0_Sp100]";
        public static string SysDataSP
        {
            // The getter is private, so only this class reads the name while anyone may replace
            // it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// The arguments are user id and session id in quotes, then "N" in front of whatever
        /// Utils.valNull returns for search, then page number and size. The invariant culture keeps
        /// the numbers free of grouping marks, as in "...,2,25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +" " 
                + "'" + Utils.GetSessionValue(Sessions.UserEntryID)      + "',"
                + "'" + Utils.GetSessionValue(Sessions.SessionID)        + "',"
	            + "N" + Utils.valNull(search)                           + "," 
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture ) + "," 
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture );
        }
        /// <summary>
        /// The argument order is user, session, search, then the id last.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +" " 
                + "'" + Utils.GetSessionValue(Sessions.UserEntryID)+ "'," 
                + "'" + Utils.GetSessionValue(Sessions.SessionID)+ "',"                
                + "N" + Utils.valNull(search)   + "," 
                +  id.ToString(System.Globalization.CultureInfo.InvariantCulture );
        }
        /// <summary>
        /// Produces the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +" " 
                + "'" + Utils.GetSessionValue(Sessions.UserEntryID)+ "'," 
                + "'" + Utils.GetSessionValue(Sessions.SessionID)+ "'," 
                + "N" + Utils.valNull(search)   + "," 
                +  id.ToString(System.Globalization.CultureInfo.InvariantCulture );
        }
        /// <summary>
        /// Produces the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +" " 
                + "'" + Utils.GetSessionValue(Sessions.UserEntryID)+ "'," 
                + "'" + Utils.GetSessionValue(Sessions.SessionID)+ "'," 
                + "N" + Utils.valNull(search)   + "," 
                +  id.ToString(System.Globalization.CultureInfo.InvariantCulture );
        }
        /// <summary>
        /// Produces the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +" " 
                + "'" + Utils.GetSessionValue(Sessions.UserEntryID)+ "'," 
                + "'" + Utils.GetSessionValue(Sessions.SessionID)+ "'," 
                + "N" + Utils.valNull(search)   + "," 
                +  id.ToString(System.Globalization.CultureInfo.InvariantCulture );
        }
        public int ClassAssignmentId { get; set; }
    }
    
}
