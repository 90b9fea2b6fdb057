/*
 * Represents one row of tbCourseRegistration, renders its column values as parameter-style text,
 * and builds exec statement strings for the list and row-navigation calls. ToString, ToStringJson
 * and ToStringUrl all reshape the one string from ToStringUrlParameters. When parents are
 * requested, that method reads the four navigation properties, which query their tables once
 * through DTO and cache the row on the instance. The static builders read the shared SysDataSP
 * name and the current session's user and session ids, so their output depends on session state at
 * call time.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The ForeignKey and InverseProperty attributes below pair each navigation property with its
    /// id column and with a collection on the parent type.
    /// </summary>
    [Table("tbCourseRegistration", Schema = "dbo")]
    public class CourseRegistration
    {
        /// <summary>
        /// Static and private, so one procedure name is shared by every instance and read by all
        /// five exec builders.
        /// </summary>
        static string SysDataSP = "";

        public string _ModelName => "CourseRegistration";
        public string _TableName => "tbCourseRegistration";
        /// <summary>
        /// Selects every row, with no filter or paging.
        /// </summary>
        public string _SelectSQL => "select * from tbCourseRegistration";

        /// <summary>
        /// An id below 1 counts as absent: the string forms leave EntryID's value blank and drop a
        /// foreign key segment entirely.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Grade, like the four properties at the end of the class, is never written by the string
        /// forms.
        /// </summary>
        public string Grade { get; set; }
        public int CourseSchedulingFK { get; set; }
        public int NoncorporateFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? CorporateFK { get; set; }
        public int? IcePaymentFK { get; set; }

        /// <summary>
        /// Uses the form without parents, deletes "?" and "=", and turns "&amp;" into ",". EntryID
        /// 5 with no other values set gives text starting ",EntryID5,CreatedBy,".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", "");
        }
        
        /// <summary>
        /// Includes parents by default, so each set foreign key is replaced by that parent's own
        /// parameter text, which may load the parent from the database. Backslashes are doubled
        /// before "@" and quotes gain theirs, so the added escapes are not doubled again.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace(@"\", @"\\").Replace("@", @"\@").Replace("\"", @"\""");
        }

        /// <summary>
        /// Keys with a blank value stay in the output, but a foreign key segment that is below 1 or
        /// null is left out whole. Those segments carry no leading "&amp;", so EntryID 5 and
        /// CourseSchedulingFK 7 give "?&amp;EntryID=5CourseSchedulingFK=7&amp;CreatedBy=...".
        /// withParents is passed on, so true also walks each parent's own parents. Dates use the
        /// default DateTime text, IsDeleted prints True or False, and a non-empty SysRef is wrapped
        /// in single quotes.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                "&EntryID=" + (EntryID < 1 ? "" : EntryID + "") +
                (CourseSchedulingFK < 1
                    ? ""
                    : withParents ? CourseSchedulingCourseSchedulingFK.ToStringUrlParameters(withParents) : "CourseSchedulingFK=" + CourseSchedulingFK) +
                (NoncorporateFK < 1
                    ? ""
                    : withParents ? NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) : "NoncorporateFK=" + NoncorporateFK) +
                "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy + "") +
                "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn + "") +
                "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy + "") +
                "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn + "") +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + (SysRowVersion) +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : "'" + SysRef + "'") +
                (CorporateFK == null
                    ? ""
                    : withParents ? CorporateCorporateFK.ToStringUrlParameters(withParents) : "CorporateFK=" + CorporateFK) +
                (IcePaymentFK == null
                    ? ""
                    : withParents ? IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) : "IcePaymentFK=" + IcePaymentFK) +
                "";
        }
            	
        /// <summary>
        /// Removes only "&amp;", keeping the leading "?" and every "=".
        /// </summary>
        public string ToStringUrl()
        {
            return  this.ToStringUrlParameters().Replace("&", "");
        }

        /// <summary>
        /// Holds the loaded parent after the first successful read, for the life of the instance.
        /// </summary>
        CourseScheduling courseScheduling;
        [ForeignKey("CourseSchedulingFK")]
        [InverseProperty("CourseRegistrationCourseSchedulingFKs")]
        public virtual CourseScheduling CourseSchedulingCourseSchedulingFK
        {
            get
            {
	            // No query is run for an id below 1.
	            if (CourseSchedulingFK < 1) { return null; }
	            // FirstOrDefault yields null when no row matches, and a null is not cached, so the
	            // next read queries again.
	            return this.courseScheduling ?? (this.courseScheduling = DTO.CourseScheduling_X("SELECT * FROM tbCourseScheduling WHERE EntryID = " + CourseSchedulingFK).FirstOrDefault());
            }
        }

        Noncorporate noncorporate;
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("CourseRegistrationNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
	            if (NoncorporateFK < 1) { return null; }
	            // Same lazy load and caching as the scheduling parent.
	            return this.noncorporate ?? (this.noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault());
            }
        }

        Corporate corporate;
        [ForeignKey("CorporateFK")]
        [InverseProperty("CourseRegistrationCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
	            // The id is nullable, so only null skips the query; zero or negative ids are still
	            // looked up.
	            if (CorporateFK == null) { return null; }
	            return this.corporate ?? (this.corporate = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK).FirstOrDefault());
            }
        }

        IcePayment icePayment;
        [ForeignKey("IcePaymentFK")]
        [InverseProperty("CourseRegistrationIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
	            if (IcePaymentFK == null) { return null; }
	            return this.icePayment ?? (this.icePayment = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// The session user and session ids go in single quotes. Page number and size are formatted
        /// with the invariant culture, so they read the same under any culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Leaves the fourth argument empty (",,") before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ",, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes "-" as the fourth argument before the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Leaves the fourth argument blank, with a space between the commas.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes "+" as the fourth argument before the id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", +, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// ToStringUrlParameters does not read these four properties, so none of the string forms
        /// include them.
        /// </summary>
        public bool IsFirstAttendance { get; set; }
        public DateTime RegistrationDate { get; set; }
        public string Status { get; set; }
        public decimal? FinalPercentage { get; set; }
    }
}
