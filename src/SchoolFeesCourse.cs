/*
 * Maps one row of dbo.tbSchoolFeesCourse, which links a course registration to an invoice item
 * with an amount and start and stop dates, and builds the text other code sends to the database.
 * The two parent rows load lazily through DTO queries on first use and stay cached on the
 * instance. The string methods share one serializer, ToStringUrlParameters, and differ only in how
 * they escape its output. The static methods return stored procedure calls as text and run nothing
 * themselves.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolFeesCourse", Schema = "dbo")]
    public class SchoolFeesCourse
    {
        public int EntryID { get; set; }
        public int SchoolCourseFK { get; set; }
        public int BillItemFK { get; set; }
        public decimal Amount { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public bool OncePerYear { get; set; }
        public bool OncePerAcademicPeriod { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName => "SchoolFeesCourse";
        public string _TableName => "tbSchoolFeesCourse";
        /// <summary>
        /// The LEFT JOINs keep rows that have no matching parent, and ISNULL turns a missing parent
        /// altid into an empty string.
        /// </summary>
        public string _SelectSQL =>
				  "SELECT " +
				  "a.* " +
					", SchoolCourseRegistrationSchoolCourseFK_x054altid=ISNULL(SchoolCourseRegistrationSchoolCourseFK.altid,'') " +
					", InvoiceItemBillItemFK_x1850altid=ISNULL(InvoiceItemBillItemFK.altid,'') " +

				  "FROM " +
				  "dbo.tbSchoolFeesCourse a " +
					"LEFT JOIN tbSchoolCourseRegistration SchoolCourseRegistrationSchoolCourseFK ON a.SchoolCourseFK=SchoolCourseRegistrationSchoolCourseFK.EntryID " +
					"LEFT JOIN tbInvoiceItem InvoiceItemBillItemFK ON a.BillItemFK=InvoiceItemBillItemFK.EntryID " +

				  "";

        /// <summary>
        /// Static, so one value serves every instance; it is always the first argument of the
        /// procedure calls below.
        /// </summary>
        public static string SysDataSP { private get; set; } = "BSysData";

        /// <summary>
        /// Leaves out parent objects, turns braces into %7B and %7D, and strips double quotes.
        /// </summary>
        public override string ToString() => ToStringUrlParameters()
            .Replace(@"{", "%7B")
            .Replace(@"}", "%7D")
            .Replace(@"""", "");

        /// <summary>
        /// By default this includes the parents, so it can run both parent queries. Backslashes are
        /// doubled and each double quote becomes two single quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents)
            .Replace(@"{", "%7B")
            .Replace(@"}", "%7D")
            .Replace("\\", @"\\")
            .Replace("\"", "''")
            .Replace(@"""", "");

        /// <summary>
        /// Writes name:'value' pairs inside braces, with √ before every pair except EntryID. Ints
        /// below 1, a zero Amount, empty nullables and an empty SysRef are left out. DateStarted,
        /// the flags and SysRowVersion are always written. For example, EntryID 5, SchoolCourseFK 0
        /// and BillItemFK 3 give {EntryID:'5'√BillItemFK:'3'√DateStarted:'…'…}. With withParents,
        /// an FK pair becomes Name_1:{…} holding the parent's own output.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) =>
          "{" +
            (EntryID < 1 ? "" : @"EntryID:'" + EntryID + @"'") +
            (SchoolCourseFK < 1 ? "" : (!withParents ? @"√SchoolCourseFK:'" + SchoolCourseFK + @"'" : @"√SchoolCourseFK_1:{" + SchoolCourseRegistrationSchoolCourseFK.ToStringUrlParameters(withParents) + @"}")) +
            (BillItemFK < 1 ? "" : (!withParents ? @"√BillItemFK:'" + BillItemFK + @"'" : @"√BillItemFK_1:{" + InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + @"}")) +
            (Amount == 0 ? "" : @"√Amount:'" + Amount + @"'") + 
            @"√DateStarted:'" + DateStarted + @"'" + 
            (!DateStopped.HasValue ? "" : @"√DateStopped:'" + DateStopped + @"'") + 
            @"√OncePerYear:'" + OncePerYear + @"'" + 
            @"√OncePerAcademicPeriod:'" + OncePerAcademicPeriod + @"'" + 
            (!CreatedBy.HasValue ? "" : @"√CreatedBy:'" + CreatedBy + @"'") + 
            (!CreatedOn.HasValue ? "" : @"√CreatedOn:'" + CreatedOn + @"'") + 
            (!UpdatedBy.HasValue ? "" : @"√UpdatedBy:'" + UpdatedBy + @"'") + 
            (!UpdatedOn.HasValue ? "" : @"√UpdatedOn:'" + UpdatedOn + @"'") + 
            @"√IsDeleted:'" + IsDeleted + @"'" + 
            @"√SysRowVersion:'" + SysRowVersion + @"'" + 
            (string.IsNullOrEmpty(SysRef) ? "" : @"√SysRef:'" + SysRef + @"'") + 
          "}";

        /// <summary>
        /// Same pairs with the braces and double quotes removed.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters()
            .Replace(@"{", "")
            .Replace(@"}", "")
            .Replace(@"""", "");

        /// <summary>
        /// Cache for the parent registration. A lookup that finds no row leaves it null, so the
        /// query runs again on the next access. A value already cached stays even if SchoolCourseFK
        /// changes.
        /// </summary>
        private SchoolCourseRegistration P; 
        [InverseProperty("SchoolFeesCourseSchoolCourseFKs")]
        [ForeignKey("SchoolCourseFK")]
        public virtual SchoolCourseRegistration SchoolCourseRegistrationSchoolCourseFK =>
            SchoolCourseFK < 1 ? null : (P ?? (P = DTO.SchoolCourseRegistration_X("SELECT * FROM tbSchoolCourseRegistration WHERE EntryID=" + SchoolCourseFK).FirstOrDefault())); 

        /// <summary>
        /// Cache for the invoice item. It behaves the same way as P, keyed on BillItemFK.
        /// </summary>
        private InvoiceItem Q; 
        [InverseProperty("SchoolFeesCourseBillItemFKs")]
        [ForeignKey("BillItemFK")]
        public virtual InvoiceItem InvoiceItemBillItemFK =>
            BillItemFK < 1 ? null : (Q ?? (Q = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + BillItemFK).FirstOrDefault())); 


        /// <summary>
        /// The user and session IDs come from the current session. Page numbers use the invariant
        /// culture so the digits carry no culture-specific separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
          "SchoolFeesCourse_SearchAll " + SysDataSP + @", 
            @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
            @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
            @SearchExpression = " + Utils.valNull(search) + @",
            @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @", 
            @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);


        /// <summary>
        /// Takes the same session and search arguments as ALL, plus the selected EntryID in quotes.
        /// </summary>
        public static string RowFirst(int id, string search = "") =>
          "SchoolFeesCourse_SearchFirstRow " + SysDataSP + @",
            @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
            @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
            @SearchExpression = " + Utils.valNull(search) + @",
            @SelectedEntryID = '" + id.ToString(CultureInfo.InvariantCulture) + "'";


        /// <summary>
        /// Built like RowFirst; only the procedure name differs.
        /// </summary>
        public static string RowLast(int id, string search = "") =>
          "SchoolFeesCourse_SearchLastRow " + SysDataSP + @",
            @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
            @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
            @SearchExpression = " + Utils.valNull(search) + @",
            @SelectedEntryID = '" + id.ToString(CultureInfo.InvariantCulture) + "'";


        /// <summary>
        /// Built like RowFirst; the selected id is passed, presumably for the procedure to step
        /// backwards from.
        /// </summary>
        public static string RowPrevious(int id, string search = "") =>
          "SchoolFeesCourse_SearchPreviousRow " + SysDataSP + @",
            @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
            @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
            @SearchExpression = " + Utils.valNull(search) + @",
            @SelectedEntryID = '" + id.ToString(CultureInfo.InvariantCulture) + "'";


        /// <summary>
        /// Built like RowFirst; the selected id is passed, presumably for the procedure to step
        /// forwards from.
        /// </summary>
        public static string RowNext(int id, string search = "") =>
          "SchoolFeesCourse_SearchNextRow " + SysDataSP + @",
            @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
            @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
            @SearchExpression = " + Utils.valNull(search) + @",
            @SelectedEntryID = '" + id.ToString(CultureInfo.InvariantCulture) + "'";
    }
}
