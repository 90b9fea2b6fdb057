/*
 * Maps one row of tbInsuranceCompanyManager, which links an insurance company to a noncorporate
 * record, and builds the SQL strings a caller runs to page through those rows. Every static method
 * calls the same procedure with the user and session arguments and the search text. Each then adds
 * one argument that picks a mode: a page, or the first, last, previous or next row relative to an
 * id. Instances write themselves out as query-string text. Their two navigation properties load
 * the parent rows on first read and cache them in private fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbInsuranceCompanyManager", Schema = "dbo")]
    public partial class InsuranceCompanyManager
    {
        /// <summary>
        /// Holds the company loaded by InsuranceCompanyInsuranceCompanyFK. It is never cleared, so
        /// the object cached at first read stays after InsuranceCompanyFK changes.
        /// </summary>
        private InsuranceCompany _InsuranceCompanyInsuranceCompanyFK;
        private Noncorporate _NoncorporateNoncorporateFK;

        public InsuranceCompanyManager()
        {
        }
        /// <summary>
        /// Static, so setting SysDataSP changes the procedure for every later call to the static
        /// builders in the process, not for one instance.
        /// </summary>
        private static string _SysDataSP = "Data_InsuranceCompanyManager_X";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"Exec " + SysDataSP + @" @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",@Sys_User_Session_FK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"Exec " + SysDataSP + @" @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",@Sys_User_Session_FK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ",@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"Exec " + SysDataSP + @" @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",@Sys_User_Session_FK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ",@LastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"Exec " + SysDataSP + @" @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",@Sys_User_Session_FK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ",@PreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"Exec " + SysDataSP + @" @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",@Sys_User_Session_FK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search = " + Utils.valNull(search) + ",@NextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }





        /// <summary>
        /// Identity key set by the database. ToStringUrlParameters treats any value below 1 as
        /// unset and writes it as an empty value.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey attribute ties this key to InsuranceCompanyInsuranceCompanyFK, the
        /// property that loads the referenced company.
        /// </summary>
        [Display(Name = "Insurance Company")]
        [Required]
        [ForeignKey("InsuranceCompanyInsuranceCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsuranceCompanyFK { get; set; }
        [Display(Name = "Noncorporate")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int NoncorporateFK { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput renders this value as a hidden field, so it goes out and comes back with an
        /// edit form without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return @"InsuranceCompanyManager"; }
        }
        public string _TableName
        {
            get { return @"tbInsuranceCompanyManager"; }
        }
        /// <summary>
        /// Applies no filter, so it returns every row, including those with IsDeleted set.
        /// </summary>
        public string _SelectSQL
        {
            get { return @"Select * from dbo.tbInsuranceCompanyManager"; }
        }
        /// <summary>
        /// Turns the HTML entities for single and double quotes back into the characters and
        /// removes all backslashes. Parent objects are not expanded.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&#39;", "'").Replace("&#34;", "\"").Replace(@"\", "");
        }
        /// <summary>
        /// Restores the quotes, then escapes double quotes with a backslash and percent-encodes +
        /// and &amp;. Because every &amp; is encoded, the separators are too, so "&amp;EntryID=3"
        /// becomes "%26EntryID=3".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&#39;", "'").Replace("&#34;", "\"").Replace(@"""", @"\""").Replace("+", "%2B").Replace("&", "%26");
        }

        /// <summary>
        /// Joins name=value pairs with &amp;. A key below 1 is written empty (EntryID) or left out
        /// (the foreign keys), and nulls become empty values. With withParents set, each foreign
        /// key is replaced by the parent's own parameters, built with the same flag, which loads
        /// the parent through its navigation property. For EntryID 3, InsuranceCompanyFK 0 and
        /// NoncorporateFK 8 without parents, the text starts
        /// "&amp;EntryID=3&amp;NoncorporateFK=8&amp;CreatedBy=".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + @"&" + (InsuranceCompanyFK < 1 ? "" : withParents ? @"InsuranceCompanyInsuranceCompanyFK=" + InsuranceCompanyInsuranceCompanyFK.ToStringUrlParameters(withParents) + @"&" : @"InsuranceCompanyFK=" + InsuranceCompanyFK.ToString() + @"&") + (NoncorporateFK < 1 ? "" : withParents ? @"NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + @"&" : @"NoncorporateFK=" + NoncorporateFK.ToString() + @"&") + @"CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + @"&" + @"CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + @"&" + @"UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + @"&" + @"UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + @"&" + @"IsDeleted=" + IsDeleted.ToString() + @"&SysRowVersion=" + SysRowVersion.ToString() + @"&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + @"&") + @"";
        }
        /// <summary>
        /// Removes "&amp;EntryID=" and then every remaining &amp;, so the fields run together. For
        /// EntryID 3 and NoncorporateFK 8 the text starts "3NoncorporateFK=8CreatedBy=".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&EntryID=", "").Replace("&IsDeleted=&SysRowVersion=", "").Replace("&", "");
        }


        [ForeignKey("InsuranceCompanyFK")]
        [InverseProperty("InsuranceCompanyManagerInsuranceCompanyFKs")]
        public virtual InsuranceCompany InsuranceCompanyInsuranceCompanyFK
        {
            get
            {
                // Returns null for a key below 1. Otherwise, on first read it queries
                // tbInsuranceCompany by EntryID and caches the first match. When no row matches,
                // null is stored, so the query runs again on every read.
                return InsuranceCompanyFK < 1 ? null : _InsuranceCompanyInsuranceCompanyFK ?? (_InsuranceCompanyInsuranceCompanyFK = DTO.InsuranceCompany_X(@"SELECT * FROM tbInsuranceCompany WHERE EntryID = " + InsuranceCompanyFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("InsuranceCompanyManagerNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                // Same pattern as the company property: a key below 1 returns null, and otherwise
                // the first tbNoncorporate row with that EntryID is cached on first read.
                return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X(@"SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault());
            }
        }
    }
}
