using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbQuestionBankAnswer", Schema = "dbo")]
    public partial class QuestionBankAnswer
    {
        #region Constructor
        public QuestionBankAnswer()
        {

        }
        #endregion
        #region Default Variables
        [NonSerialized()]
        private static string _SysDataSP = "spSys";
        private Models.QuestionBank _QuestionBankQuestionBankFK;
        private Models.QuestionBankOption _QuestionBankOptionQuestionBankOptionFK;
        #endregion
        #region Model Properties
        #if REPEAT // built in QuestionBankAnswer.cs
        public int EntryID { get; set; }
        public int QuestionBankFK { get; set; }
        public int QuestionBankOptionFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        #endregion
        #region Model Variables
        public string _ModelName { get { return "QuestionBankAnswer"; } }
        public string _TableName { get { return "tbQuestionBankAnswer"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbQuestionBankAnswer"; } }
        #endregion
        #region Model Methods

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("'NULL'", "NULL").Replace("?", "?").Replace("&", "");
        }
        #if REPEAT // built in QuestionBankAnswer.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("'NULL'", "NULL").Replace("?", "?").Replace("{", "").Replace("}", "").Replace(":", "");
        }
        #endif

        #if REPEAT // built in QuestionBankAnswer.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                        (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                        (this.QuestionBankFK >= 1 && !withParents ? "QuestionBankFK=" + this.QuestionBankFK.ToString() + "&" : "") + (this.QuestionBankFK >= 1 && withParents ? $"{this.QuestionBankQuestionBankFK.ToStringUrlParameters(withParents)}&" : "") +
                        (this.QuestionBankOptionFK < 1 ? "" : !withParents ? "QuestionBankOptionFK=" + this.QuestionBankOptionFK.ToString() + "&" : $"{this.QuestionBankOptionQuestionBankOptionFK.ToStringUrlParameters(withParents)}&") +
                        (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                        (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                        (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                        (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                        "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                        "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                        (!string.IsNullOrEmpty(this.SysRef) ? "SysRef=" + this.SysRef + "&" : "") +
                        "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #endregion

        #region Model Navigation - FKs
        /// <summary>
        /// Navigation Property - Child of QuestionBankQuestionBankFK
        /// </summary>
        [InverseProperty("QuestionBankAnswerQuestionBankFKs")]
        [ForeignKey("QuestionBankFK")]
        public virtual Models.QuestionBank QuestionBankQuestionBankFK
        {
            get
            {
                return this.QuestionBankFK < 1 ? null : _QuestionBankQuestionBankFK ?? (_QuestionBankQuestionBankFK = Models.DTO.QuestionBank_X($" AND EntryID={this.QuestionBankFK.ToString()}").FirstOrDefault());
            }
        }

        /// <summary>
        /// Navigation Property - Child of QuestionBankOptionQuestionBankOptionFK
        /// </summary>
        [ForeignKey("QuestionBankOptionFK")]
        [InverseProperty("QuestionBankAnswerQuestionBankOptionFKs")]
        public virtual Models.QuestionBankOption QuestionBankOptionQuestionBankOptionFK
        {
            get
            {
                return this.QuestionBankOptionFK < 1 ? null : _QuestionBankOptionQuestionBankOptionFK ?? (_QuestionBankOptionQuestionBankOptionFK = Models.DTO.QuestionBankOption_X($" AND EntryID={this.QuestionBankOptionFK.ToString()}").FirstOrDefault());
            }
        }
        #endregion

        #region Class Functions
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        //--SELECT
        #if REPEAT // built in QuestionBankAnswer.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 1, {id.ToString(CultureInfo.InvariantCulture)}"; }
        public static string RowLast(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 2, {id.ToString(CultureInfo.InvariantCulture)}"; }
        public static string RowPrevious(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 3, {id.ToString(CultureInfo.InvariantCulture)}"; }
        public static string RowNext(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 4, {id.ToString(CultureInfo.InvariantCulture)}"; }
        #endif
        #endregion
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class QuestionBankAnswer_Search
    {
        #region Default Variables
        [NonSerialized()]
        private string _SysDataSP = "spSys";
        #endregion
        #region Search Parameters
        public int? EntryID_1 { get; set; }
        public int? QuestionBankFK_1 { get; set; }
        public int? QuestionBankOptionFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? QuestionBankFK_2 { get; set; }
        public int? QuestionBankOptionFK_2 { get; set; }
        #endregion

        #region Constructor
        public QuestionBankAnswer_Search()
        {

        }
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        #endregion

        public string Search()
        {
            return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL(" +
            $"{Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
            (this.EntryID_1.HasValue ? $",{Utils.valNull(this.EntryID_1.ToString(), true)}" : "") +
            (!this.EntryID_2.HasValue ? "" : $",{Utils.valNull(this.EntryID_2.ToString(), true)}") +
            (!this.QuestionBankFK_1.HasValue ? "" : $",{Utils.valNull(this.QuestionBankFK_1.ToString(), true)}") +
            (!this.QuestionBankFK_2.HasValue ? "" : $",{Utils.valNull(this.QuestionBankFK_2.ToString(), true)}") +
            (!this.QuestionBankOptionFK_1.HasValue ? "" : $",{Utils.valNull(this.QuestionBankOptionFK_1.ToString(), true)}") +
            (!this.QuestionBankOptionFK_2.HasValue ? "" : $",{Utils.valNull(this.QuestionBankOptionFK_2.ToString(), true)}") + ")";
        }
    }
    [Table("tbQuestionBankOption", Schema = "dbo")]
    public class QuestionBankOption
    {
        #region Constructor
        public QuestionBankOption()
        {

        }
        #endregion
        #region Default Variables
        [NonSerialized()]
        private static string _SysDataSP = "spSys";
        private Models.QuestionBank _QuestionBankQuestionBankFK;
        #endregion
        #region Model Properties
        public int EntryID { get; set; }
        public int QuestionBankFK { get; set; }
        public string AnswerOption { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endregion
        #region Model Variables
        public string _ModelName { get { return "QuestionBankOption"; } }
        public string _TableName { get { return "tbQuestionBankOption"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbQuestionBankOption"; } }
        #endregion
        #region Model Methods

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("'NULL'", "NULL").Replace("?", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("'NULL'", "NULL").Replace("?", "?").Replace("{", "").Replace("}", "").Replace(":", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                        (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                        (this.QuestionBankFK < 1 ? "" : !withParents ? "QuestionBankFK=" + this.QuestionBankFK.ToString() + "&" : $"{this.QuestionBankQuestionBankFK.ToStringUrlParameters(withParents)}&") +
                        (string.IsNullOrEmpty(this.AnswerOption) ? "AnswerOption=NULL&" : "AnswerOption=" + this.AnswerOption + "&") +
                        (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                        (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                        (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                        (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                        "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                        "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                        (!string.IsNullOrEmpty(this.SysRef) ? "SysRef=" + this.SysRef + "&" : "") +
                        "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion

        #region Model Navigation - FKs

        /// <summary>
        /// Navigation Property - Parent of ClassAssignmentSubmittedQuestionBankOptionFK
        /// </summary>
        public virtual async Task<ICollection<Models.ClassAssignmentSubmitted>> ClassAssignmentSubmittedQuestionBankOptionFKs(string sqlFilter = "")
        {
            return Models.DTO.ClassAssignmentSubmitted_X($" AND EntryID IN (SELECT EntryID FROM dbo.tbClassAssignmentSubmitted WHERE QuestionBankOptionFK={this.EntryID.ToString()})" + sqlFilter);
        }

        /// <summary>
        /// Navigation Property - Parent of CourseAssignmentSubmittedQuestionBankOptionFK
        /// </summary>
        public virtual async Task<ICollection<Models.CourseAssignmentSubmitted>> CourseAssignmentSubmittedQuestionBankOptionFKs(string sqlFilter = "")
        {
            return Models.DTO.CourseAssignmentSubmitted_X($" AND EntryID IN (SELECT EntryID FROM dbo.tbCourseAssignmentSubmitted WHERE QuestionBankOptionFK={this.EntryID.ToString()})" + sqlFilter);
        }

        /// <summary>
        /// Navigation Property - Parent of QuestionBankAnswerQuestionBankOptionFK
        /// </summary>
        public virtual async Task<ICollection<Models.QuestionBankAnswer>> QuestionBankAnswerQuestionBankOptionFKs(string sqlFilter = "")
        {
            return Models.DTO.QuestionBankAnswer_X($" AND EntryID IN (SELECT EntryID FROM dbo.tbQuestionBankAnswer WHERE QuestionBankOptionFK={this.EntryID.ToString()})" + sqlFilter);
        }

        /// <summary>
        /// Navigation Property - Child of QuestionBankQuestionBankFK
        /// </summary>
        [InverseProperty("QuestionBankOptionQuestionBankFKs")]
        [ForeignKey("QuestionBankFK")]
        public virtual Models.QuestionBank QuestionBankQuestionBankFK
        {
            get
            {
                return this.QuestionBankFK < 1 ? null : _QuestionBankQuestionBankFK ?? (_QuestionBankQuestionBankFK = Models.DTO.QuestionBank_X($" AND EntryID={this.QuestionBankFK.ToString()}").FirstOrDefault());
            }
        }
        #endregion

        #region Class Functions
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        //--SELECT
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)})";
        }
        public static string RowFirst(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 1, {id.ToString(CultureInfo.InvariantCulture)})"; }
        public static string RowLast(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 2, {id.ToString(CultureInfo.InvariantCulture)})"; }
        public static string RowPrevious(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 3, {id.ToString(CultureInfo.InvariantCulture)})"; }
        public static string RowNext(int id, string search = "") { return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)}, 4, {id.ToString(CultureInfo.InvariantCulture)})"; }
        #endregion
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class QuestionBankOption_Search
    {
        #region Default Variables
        [NonSerialized()]
        private string _SysDataSP = "spSys";
        #endregion
        #region Search Parameters
        #if REPEAT // built in QuestionBankOption_Search.cs
        public int? EntryID_1 { get; set; }
        public int? QuestionBankFK_1 { get; set; }
        public string AnswerOption_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? QuestionBankFK_2 { get; set; }
        public string AnswerOption_2 { get; set; }
        #endif
        #endregion

        #region Constructor
        public QuestionBankOption_Search()
        {

        }
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        #endregion

        public string Search()
        {
            return $"SELECT * FROM dbo.{SysDataSP}_SEL_ALL(" +
            $"{Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
            (this.EntryID_1.HasValue ? $",{Utils.valNull(this.EntryID_1.ToString(), true)}" : "") +
            (!this.EntryID_2.HasValue ? "" : $",{Utils.valNull(this.EntryID_2.ToString(), true)}") +
            (!this.QuestionBankFK_1.HasValue ? "" : $",{Utils.valNull(this.QuestionBankFK_1.ToString(), true)}") +
            (!this.QuestionBankFK_2.HasValue ? "" : $",{Utils.valNull(this.QuestionBankFK_2.ToString(), true)}") +
            (this.AnswerOption_1 == null ? "" : $",{Utils.valNull(this.AnswerOption_1, false)}") + ")";
        }
    }
}
