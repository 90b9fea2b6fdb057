/*
 * Maps one row of dbo.tbEmployeeStaging to an object whose attributes drive MVC validation and
 * display. It loads the linked Employee, PayGradeEmployee, PayItemSchedule, PayGrade and Support
 * rows lazily through DTO lookups by EntryID, caching each in a private field. Child
 * PayHistoryStaging rows are fetched asynchronously on each call. The row serializes to a
 * Code=…&…Text= string that ToString, ToStringUrl and ToStringJson reshape. Static methods only
 * build EXEC text for the stored procedure named in SysDataSP, filled with the session's user id
 * and session id.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Maps the class to dbo.tbEmployeeStaging; _TableName repeats the same name as a string, so
	/// the two must change together.
	/// </summary>
	[Table("tbEmployeeStaging", Schema = "dbo")]
	public class EmployeeStaging
	{
		#region Properties and Atributes

		/// <summary>
		/// The database assigns this identity value, so an unsaved object holds 0, and
		/// ToStringUrlParameters writes EntryID only when it is at least 1.
		/// </summary>
		[Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int  EntryID  { get; set; } 
        
		
		/// <summary>
		/// Names EmployeeEmployeeFK as the navigation property; a value below 1 counts as no
		/// employee, both in that getter and in serialization.
		/// </summary>
		[ForeignKey("EmployeeEmployeeFK")]
        [Display(Name="Employee")]
		[Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int  EmployeeFK  { get; set; }  

		
        /// <summary>
        /// Null means no link, so the navigation getter returns null and serialization omits the
        /// key.
        /// </summary>
        [Display(Name="Pay Grade Employee")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int>  PayGradeEmployeeFK  { get; set; }
		
        /// <summary>
        /// Required, so ToStringUrlParameters always writes it, formatted by DateTime.ToString in
        /// the current culture rather than by the display format here.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [Display(Name="Pay Grade Employee Start Date")]
		[Required]
		public DateTime  PayGradeEmployeeStartDate  { get; set; } 

		
        /// <summary>
        /// Always written by ToStringUrlParameters, in the same way as the start date.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [Display(Name="Pay Grade Employee End Date")]
		[Required]
		public DateTime  PayGradeEmployeeEndDate  { get; set; } 

		
        /// <summary>
        /// Null means no schedule link; the getter returns null and serialization omits the key.
        /// </summary>
        [Display(Name="Pay Item Schedule")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int>  PayItemScheduleFK  { get; set; }
		
        /// <summary>
        /// Optional; left out of the serialized string when null.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [Display(Name="Pay Item Schedule Start Date")]
        public Nullable<DateTime>  PayItemScheduleStartDate  { get; set; }
		
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [Display(Name="Pay Item Schedule End Date")]
        public Nullable<DateTime>  PayItemScheduleEndDate  { get; set; }
		
        /// <summary>
        /// Audit fields from here to UpdatedOn are each written only when they are not null.
        /// </summary>
        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int>  CreatedBy  { get; set; }
		
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [Display(Name="Created On")]
        public Nullable<DateTime>  CreatedOn  { get; set; }
		
        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int>  UpdatedBy  { get; set; }
		
        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public Nullable<DateTime>  UpdatedOn  { get; set; }
		
        /// <summary>
        /// Always written, as True or False.
        /// </summary>
        [Display(Name="Deleted?")]
		[Required]
        public bool  IsDeleted  { get; set; } 
        
		
		/// <summary>
		/// Hidden in edit forms but always written into the serialized string.
		/// </summary>
		[HiddenInput]
        [Display(Name="Sys Row Version")]
        public Int64  SysRowVersion  { get; set; } 
        
		
		/// <summary>
		/// Left out of the serialized string when null or empty.
		/// </summary>
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
        public string  SysRef  { get; set; } 

		
        [Display(Name="Pay Grade")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int>  PayGradeFK  { get; set; }
		
        /// <summary>
        /// Its text goes into the serialized string unchanged, so the Replace calls in ToString,
        /// ToStringUrl and ToStringJson also act on any Code=, Text= or &amp; it contains.
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Display(Name="Notes")]
		[MaxLength(500)]
        public string  Notes  { get; set; } 

		
        /// <summary>
        /// Null means no support link; the getter returns null.
        /// </summary>
        [Display(Name="Support")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int>  SupportFK  { get; set; }
		 

        #endregion


        #region methods, etc.

        public string _ModelName
        {
            get
            {
                return "EmployeeStaging";
            }
        }


        public string _TableName
        {
            get
            {
                return "tbEmployeeStaging";
            }
        }


        /// <summary>
        /// Reads from the view vwEmployeeStaging, not from the table, and returns only EntryID.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"SELECT EntryID FROM [dbo].[vwEmployeeStaging]";
            }
        }


        /// <summary>
        /// Removes the Code=, Text= and &amp; markers without adding separators. For example,
        /// Code=EntryID=5&amp;EmployeeFK=7&amp;…Text= becomes EntryID=5EmployeeFK=7….
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"Code=", "").Replace(@"Text=", "").Replace("&", "");
        }


        /// <summary>
        /// Defaults withParents to true, so every set key loads its parent on first use. Code=
        /// becomes "Code":", each &amp; becomes ", and + becomes a space. For example,
        /// Code=EntryID=5&amp;Text= turns into "Code":"EntryID=5","Text":". No enclosing braces are
        /// added.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"Code=",@"""Code"":""").Replace(@"Text=",@"""Text"":""").Replace("&", @""",").Replace("+", " ");
        }


        /// <summary>
        /// Writes fields in declaration order as name=value&amp; between a leading Code= and a
        /// trailing Text=. With withParents set, each present key is replaced by a prefixed key
        /// holding the parent's own ToStringUrlParameters(true), which recurses into that parent's
        /// links.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // EmployeeFK is tested against 1 because it is a plain int; nullable keys and dates
            // are tested for null, and strings with IsNullOrEmpty.
            return "Code=" +
                (EntryID >= 1 ? @"EntryID=" + EntryID.ToString() + "&" : "") +
                (EmployeeFK < 1 ? @"" : withParents ? @"EmployeeEmployeeFK.Name=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : @"EmployeeFK=" + EmployeeFK.ToString() + "&") +
                (PayGradeEmployeeFK == null ? @"" : withParents ? @"PayGradeEmployeePayGradeEmployeeFK.PayGradeEmployeeFK=" + PayGradeEmployeePayGradeEmployeeFK.ToStringUrlParameters(withParents) + "&" : @"PayGradeEmployeeFK=" + PayGradeEmployeeFK.ToString() + "&") +
                "PayGradeEmployeeStartDate=" +
                    PayGradeEmployeeStartDate.ToString() + "&" +
                "PayGradeEmployeeEndDate=" +
                    PayGradeEmployeeEndDate.ToString() + "&" +
                (PayItemScheduleFK == null ? @"" : withParents ? @"PayItemSchedulePayItemScheduleFK.PayItemScheduleFK=" + PayItemSchedulePayItemScheduleFK.ToStringUrlParameters(withParents) + "&" : @"PayItemScheduleFK=" + PayItemScheduleFK.ToString() + "&") +
                (PayItemScheduleStartDate == null ? @"" : @"PayItemScheduleStartDate=" +
                    PayItemScheduleStartDate.ToString() + "&") +
                (PayItemScheduleEndDate == null ? @"" : @"PayItemScheduleEndDate=" +
                    PayItemScheduleEndDate.ToString() + "&") +
                (CreatedBy == null ? @"" : @"CreatedBy=" +
                    CreatedBy.ToString() + "&") +
                (CreatedOn == null ? @"" : @"CreatedOn=" +
                    CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? @"" : @"UpdatedBy=" +
                    UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? @"" : @"UpdatedOn=" +
                    UpdatedOn.ToString() + "&") +
                "IsDeleted=" +
                    IsDeleted.ToString() + "&" +
                "SysRowVersion=" +
                    SysRowVersion.ToString() + "&" +
                (String.IsNullOrEmpty(SysRef) ? @"" : @"SysRef=" + SysRef + "&") +
                (PayGradeFK == null ? @"" : withParents ? @"PayGradePayGradeFK.Code=" + PayGradePayGradeFK.ToStringUrlParameters(withParents) + "&" : @"PayGradeFK=" + PayGradeFK.ToString() + "&") +
                (String.IsNullOrEmpty(Notes) ? @"" : @"Notes=" + Notes + "&") +
                (SupportFK == null ? @"" : withParents ? @"SupportSupportFK.Text=" + SupportSupportFK.ToStringUrlParameters(withParents) + "&" : @"SupportFK=" + SupportFK.ToString() + "&") +
                "Text=";
        }


        /// <summary>
        /// Gives the same result as ToString, since both call ToStringUrlParameters with
        /// withParents false.
        /// </summary>
        public string ToStringUrl()
        {
            //cleaned up string for urls
            return ToStringUrlParameters().Replace(@"Code=", "").Replace("Text=", "").Replace("&", "");
        }





        #endregion

        #region relationships

        /// <summary>
        /// Caches for the lazy navigation getters; nothing here clears them, so after a change to a
        /// key the old parent is still returned.
        /// </summary>
        private Employee _employeeEmployeeFK;
        private PayGradeEmployee _payGradeEmployeePayGradeEmployeeFK;
        private PayItemSchedule _payItemSchedulePayItemScheduleFK;
        private PayGrade _payGradePayGradeFK;
        private Support _supportSupportFK;

        /// <summary>
        /// Queries vwPayHistoryStaging for rows whose EmployeeStagingFK equals this EntryID, with
        /// no caching. sqlFilter must not be null because Trim is called on it. An empty filter
        /// gives ORDER BY EntryID DESC.
        /// </summary>
        public virtual async Task<ICollection<PayHistoryStaging>> PayHistoryStagingEmployeeStagingFKs(string sqlFilter = "")
        {


            // A filter starting with order by replaces the default ordering. Any other filter gets
            // AND in front, with a leading where cut off, so WHERE IsDeleted = 0 becomes  AND
            // IsDeleted = 0 ORDER BY EntryID DESC.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            var result = await DTO.PayHistoryStaging(
                 @"SELECT * FROM   [dbo].[vwPayHistoryStaging] WHERE EmployeeStagingFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + @" ORDER BY EntryID DESC")
                 );
            return result;
        }


		/// <summary>
		/// Returns null when EmployeeFK is below 1. Otherwise it queries vwEmployee once and keeps
		/// the first row. If no row matches, the cache stays null and the next access queries
		/// again.
		/// </summary>
		[ForeignKey("EmployeeFK")]
        [InverseProperty("EmployeeStagingEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
           get
            {
                if (EmployeeFK < 1)
                {
                    return null;
                }

                if (_employeeEmployeeFK == null)
                {
                    _employeeEmployeeFK = DTO.Employee_X(
                        @"[dbo].[vwEmployee] WHERE EntryID = " + EmployeeFK.ToString()
                     ).FirstOrDefault();
                }

                return _employeeEmployeeFK;
 
            }
        }


		/// <summary>
		/// Works like EmployeeEmployeeFK, but uses a null key test and reads from
		/// vwPayGradeEmployee.
		/// </summary>
		[ForeignKey("PayGradeEmployeeFK")]
        [InverseProperty("EmployeeStagingPayGradeEmployeeFKs")]
        public virtual PayGradeEmployee PayGradeEmployeePayGradeEmployeeFK
        {
           get
            {
                if (PayGradeEmployeeFK == null)
                {
                    return null;
                }

                if (_payGradeEmployeePayGradeEmployeeFK == null)
                {
                    _payGradeEmployeePayGradeEmployeeFK = DTO.PayGradeEmployee_X(
                        @"[dbo].[vwPayGradeEmployee] WHERE EntryID = " + PayGradeEmployeeFK.ToString()
                     ).FirstOrDefault();
                }

                return _payGradeEmployeePayGradeEmployeeFK;
 
            }
        }


		/// <summary>
		/// Works like the other lazy getters, reading from vwPayItemSchedule when PayItemScheduleFK
		/// is set.
		/// </summary>
		[ForeignKey("PayItemScheduleFK")]
        [InverseProperty("EmployeeStagingPayItemScheduleFKs")]
        public virtual PayItemSchedule PayItemSchedulePayItemScheduleFK
        {
           get
            {
                if (PayItemScheduleFK == null)
                {
                    return null;
                }

                if (_payItemSchedulePayItemScheduleFK == null)
                {
                    _payItemSchedulePayItemScheduleFK = DTO.PayItemSchedule_X(
                        @"[dbo].[vwPayItemSchedule] WHERE EntryID = " + PayItemScheduleFK.ToString()
                     ).FirstOrDefault();
                }

                return _payItemSchedulePayItemScheduleFK;
 
            }
        }


		/// <summary>
		/// Works like the other lazy getters, reading from vwPayGrade when PayGradeFK is set.
		/// </summary>
		[ForeignKey("PayGradeFK")]
        [InverseProperty("EmployeeStagingPayGradeFKs")]
        public virtual PayGrade PayGradePayGradeFK
        {
           get
            {
                if (PayGradeFK == null)
                {
                    return null;
                }

                if (_payGradePayGradeFK == null)
                {
                    _payGradePayGradeFK = DTO.PayGrade_X(
                        @"[dbo].[vwPayGrade] WHERE EntryID = " + PayGradeFK.ToString()
                     ).FirstOrDefault();
                }

                return _payGradePayGradeFK;
 
            }
        }


		/// <summary>
		/// Works like the other lazy getters, reading from vwSupport when SupportFK is set.
		/// </summary>
		[ForeignKey("SupportFK")]
        [InverseProperty("EmployeeStagingSupportFKs")]
        public virtual Support SupportSupportFK
        {
           get
            {
                if (SupportFK == null)
                {
                    return null;
                }

                if (_supportSupportFK == null)
                {
                    _supportSupportFK = DTO.Support_X(
                        @"[dbo].[vwSupport] WHERE EntryID = " + SupportFK.ToString()
                     ).FirstOrDefault();
                }

                return _supportSupportFK;
 
            }
        }
		 
		#endregion



        #region StoredProcedures

        /// <summary>
        /// Static, so it is shared by all instances. Its setter changes the procedure named in
        /// every EXEC string built below, while the private getter keeps it unreadable outside the
        /// class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spEmployeeStaging_Sys";

        /// <summary>
        /// Builds, but does not run, an EXEC call with the action 'collection entry', the quoted
        /// session user id and session id, the search text passed through Utils.valNull, then the
        /// page number and size. For example, pageNo 2 and pageSize 25 end the text with 2, 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'collection entry', '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same argument layout as ALL, with the action 'row first' and the id in place of
        /// the paging values; id is formatted with the invariant culture.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'row first', '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, with the action 'row last'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'row last', '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, with the action 'row previous'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'row previous', '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, with the action 'row next'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'row next', '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion StoredProcedures


    }
}
