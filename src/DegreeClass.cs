/*
 * Maps one row of dbo.tbDegreeClass, a named class within a school degree with an optional Cgpa
 * range, and builds text forms and SQL strings from it. ToStringUrlParameters is the base text
 * form, which ToString, ToStringUrl and ToStringJson rewrite by string replacement. The parent
 * SchoolDegree is loaded lazily and cached per instance, child DegreeAward rows are fetched on
 * demand, and the static methods build EXEC calls to a procedure named by a process-wide static
 * field.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbDegreeClass", Schema = "dbo")]
    public class DegreeClass
    {
        public DegreeClass()
        {

        }

        /// <summary>
        /// Static, so assigning DegreeClass.SysDataSP changes the procedure for every later call to
        /// ALL and the Row methods anywhere in the process.
        /// </summary>
        static string sysDataSP = "DegreeClass_SRC";

        [Display(Name = "Id")]
          [Key]
          
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]

        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]

        public int EntryID { get; set; }

        /// <summary>
        /// Required key of the parent school degree; ForeignKey names the navigation property that
        /// resolves it, which loads nothing while this is below 1.
        /// </summary>
        [Display(Name = "School Degree")]

        [ForeignKey("SchoolDegreeSchoolDegreeFK")]

        [Required]

        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]

        public int SchoolDegreeFK { get; set; }

        [Display(Name = "Degree Class Name")]

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        public string DegreeClassName { get; set; }

        /// <summary>
        /// Cgpa bounds are whole numbers and, by the digits-only pattern, never negative; a null
        /// bound is left out of the text forms.
        /// </summary>
        [Display(Name = "Cgpa From")]

        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public int? CgpaFrom { get; set; }

        [Display(Name = "Cgpa To")]

        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public int? CgpaTo { get; set; }

        [Display(Name = "Created By")]

        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]

        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]

        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName {
            get {
                return "DegreeClass";
            }
        }

        public string _TableName {
            get {
                return "[dbo].[tbDegreeClass]";
            }
        }

        /// <summary>
        /// Names every mapped column and has no WHERE clause, so it reads every row, including
        /// those with IsDeleted set.
        /// </summary>
        public string _SelectSQL {
            get {
                return @"Select tbDegreeClass.EntryID, tbDegreeClass.SchoolDegreeFK, tbDegreeClass.DegreeClassName, tbDegreeClass.CgpaFrom, tbDegreeClass.CgpaTo, tbDegreeClass.CreatedBy, tbDegreeClass.CreatedOn, tbDegreeClass.UpdatedBy, tbDegreeClass.UpdatedOn, tbDegreeClass.IsDeleted, tbDegreeClass.SysRowVersion, tbDegreeClass.SysRef From [tbDegreeClass]";
            }
        }

        /// <summary>
        /// Drops the "?id=" prefix and every "&amp;" and "{", so pairs run together: a row with
        /// EntryID 3, SchoolDegreeFK 2, DegreeClassName "First", SysRowVersion 7 and nothing else
        /// set gives
        /// "EntryID=3SchoolDegreeFK=2DegreeClassName=FirstIsDeleted=FalseSysRowVersion=7SysRef=".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?id=","").Replace("{","").Replace("&","");
        }

        /// <summary>
        /// Turns each "&amp;" into a quote-comma-quote and each "=" into quote-colon-quote, and by
        /// default nests the parent. With SchoolDegreeFK 0, EntryID 3 and SysRowVersion 7 the text
        /// becomes ","EntryID":"3","IsDeleted":"False","SysRowVersion":"7","SysRef":" which is not
        /// a whole JSON object on its own.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?id=","").Replace("{","").Replace("&","\",\"").Replace("=","\":\"").Replace("*","");
        }

        /// <summary>
        /// Starts with "?id=" and appends "&amp;Name=value" pairs, skipping keys below 1 and null
        /// fields; IsDeleted, SysRowVersion and the SysRef key always appear. The example row gives
        /// "?id=&amp;EntryID=3&amp;SchoolDegreeFK=2&amp;DegreeClassName=First&amp;IsDeleted=False&amp;SysRowVersion=7&amp;SysRef=".
        /// With withParents true the parent must exist, as its own ToStringUrlParameters text
        /// replaces the SchoolDegreeFK pair.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?id=" + (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString() + "") + 
            (this.SchoolDegreeFK < 1 ? "" : (withParents == false ? "&SchoolDegreeFK=" + this.SchoolDegreeFK.ToString() + "" : "&" + this.SchoolDegreeSchoolDegreeFK.ToStringUrlParameters(withParents) + "")) + 
            (String.IsNullOrEmpty(this.DegreeClassName) ? "" : "&DegreeClassName=" + DegreeClassName  + "") + 
            (this.CgpaFrom == null ? "" : "&CgpaFrom=" + this.CgpaFrom.ToString() + "") + 
            (this.CgpaTo == null ? "" : "&CgpaTo=" + this.CgpaTo.ToString() + "") + 
            (this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "") + 
            (this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "") + 
            (this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "") + 
            (this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "") + 
            "&IsDeleted=" + this.IsDeleted.ToString() + 
            "&SysRowVersion=" + this.SysRowVersion.ToString() + "" + 
            (String.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "&SysRef=" + SysRef  + "") + "";
        }

        /// <summary>
        /// Makes the same three removals as ToString in a different order, so it yields the same
        /// text.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?id=","").Replace("&","").Replace("{","");
        }

        #region Relations

        /// <summary>
        /// Runs the DegreeAward lookup on the thread pool. An empty sqlFilter becomes
        /// "DegreeClassFK=" plus this EntryID, and a non-empty one replaces that filter entirely.
        /// sqlFilter must not be null, since its Length is read.
        /// </summary>
        public virtual async Task<ICollection<DegreeAward>> DegreeAwardDegreeClassFKs(string sqlFilter = "")
        {
            return await Task.Run(() =>
            {
                return DTO.DegreeAward_X((sqlFilter.Length == 0 ? 
                                          "DegreeClassFK=" + this.EntryID.ToString() + "" :
                                          sqlFilter));
            });
        }

        #endregion Relations

        #region Parents

        [ForeignKey("SchoolDegreeFK")]
        [InverseProperty("DegreeClassSchoolDegreeFKs")]

        public virtual SchoolDegree SchoolDegreeSchoolDegreeFK {
            // Returns null while SchoolDegreeFK is below 1; otherwise the first read queries by
            // EntryID and caches the first row. A missing row leaves the cache null, so each later
            // read queries again, and a cached parent is kept even if SchoolDegreeFK later
            // changes.
            get {

                if(this.SchoolDegreeFK >= 1){
                    return _SchoolDegreeSchoolDegreeFK 
                        ?? (_SchoolDegreeSchoolDegreeFK = DTO.SchoolDegree_X("SELECT * FROM tbSchoolDegree WHERE EntryID=" + this.SchoolDegreeFK.ToString()).FirstOrDefault());
                }

                return null;
            }
        }
        private SchoolDegree _SchoolDegreeSchoolDegreeFK;
        #endregion Parents

        #region Methods

        public static string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                DegreeClass.sysDataSP = value;
            }
        }

        /// <summary>
        /// Counts are formatted with the invariant culture so the digits reach SQL unlocalized;
        /// defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Methods
    }     
}
