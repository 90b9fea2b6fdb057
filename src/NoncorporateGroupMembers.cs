/*
 * Maps one row of dbo.tbNoncorporateGroupMembers, which links a noncorporate to a noncorporate
 * group, and turns it into text or SQL command strings. ToStringUrlParameters is the one
 * serializer; ToString, ToStringJson and ToStringUrl only post-process its output by string
 * replacement. The two parent navigation properties run a DTO query on first read and keep the
 * result in private fields. The static builders share SysDataSP and the session values, and return
 * exec strings for a caller to run rather than running anything themselves.
 */
#pragma warning disable 162

using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateGroupMembers", Schema = "dbo")]
    public class NoncorporateGroupMembers
    {
        /// <summary>
        /// Cache behind NoncorporateNoncorporateFK; stays null until that property is read with
        /// NoncorporateFK at least 1, and is never cleared when NoncorporateFK changes afterwards.
        /// </summary>
        private Noncorporate _noncorporate;
        /// <summary>
        /// Cache behind NoncorporateGroupNoncorporateGroupFK, filled and kept on the same terms as
        /// _noncorporate.
        /// </summary>
        private NoncorporateGroup _noncorporateGroup;

        public NoncorporateGroupMembers()
        {
        }

        /// <summary>
        /// Static, so setting it changes the procedure for every static builder in every request;
        /// only code inside this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spb_NoncorporateGroupMembers_t4";

        /// <summary>
        /// A value of 1 or more marks a stored row; ToStringUrlParameters and the management lookup
        /// treat anything below 1 as unsaved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute here names the navigation property, while the one on that
        /// property names this column back.
        /// </summary>
        [Required]
        [ForeignKey("NoncorporateNoncorporateFK")]
        [Display(Name = "Noncorporate")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int NoncorporateFK { get; set; }

        [Required]
        [Display(Name = "Noncorporate Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int NoncorporateGroupFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Written into every url string, unlike the nullable audit fields, which are skipped when
        /// null.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "NoncorporateGroupMembers";
            }
        }

        public string _TableName
        {
            get
            {
                return "NoncorporateGroupMembers";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Both joins are INNER, so a member whose noncorporate or group row is missing is
                // left out; each parent's name is added under an lkp-prefixed alias.
                return @"SELECT dbo.tbNoncorporateGroupMembers.*" +
                            ", lkpNoncorporate.NoncorporateName lkpNoncorporateNoncorporateName" +
                            ", lkpNoncorporateGroup.NoncorporateGroupName lkpNoncorporateGroupNoncorporateGroupName" +
                            " FROM dbo.tbNoncorporateGroupMembers" +

                            " INNER JOIN dbo.tbNoncorporates lkpNoncorporate ON lkpNoncorporate.EntryID = tbNoncorporateGroupMembers.NoncorporateFK" +
                            " INNER JOIN dbo.tbNoncorporateGroups lkpNoncorporateGroup ON lkpNoncorporateGroup.EntryID = tbNoncorporateGroupMembers.NoncorporateGroupFK";
            }
        }

        public override string ToString()
        {
            // Example: EntryID 5, NoncorporateFK 3, NoncorporateGroupFK 0, IsDeleted false,
            // SysRowVersion 7 and the other fields null give
            // "EntryID5/{a}NoncorporateFK{z}:3/IsDeletedFalse/SysRowVersion7//"; the {a} and {z}
            // markers pass through unchanged.
            return ToStringUrlParameters().Replace("?", "").Replace("&","/").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Existing double quotes are escaped before {z} is turned into a quote, so the quotes
            // this method inserts are not escaped; withParents defaults to true here, so parent
            // strings are nested in.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("\"", @"\""").Replace("{a}=", @""""":").Replace("{z}", @"""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1 writes "ID=0&", and a key below 1 writes nothing. With withParents
            // the parent's own parameter string replaces the key value, and no "&" is added after
            // it. Nullable fields are skipped when null and SysRef when null or empty. The string
            // always ends with an extra "&", and dates use the current culture's ToString.
            return "?" +
            ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "ID=0&") +
            ((NoncorporateFK < 1) ? "" : (withParents) ? "{a}NoncorporateNoncorporateFK{z}:" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "" : "{a}NoncorporateFK{z}:" + NoncorporateFK.ToString() + "&") +
            ((NoncorporateGroupFK < 1) ? "" : (withParents) ? "{a}NoncorporateGroupNoncorporateGroupFK{z}:" + NoncorporateGroupNoncorporateGroupFK.ToStringUrlParameters(withParents) + "" : "{a}NoncorporateGroupFK{z}:" + NoncorporateGroupFK.ToString() + "&") +

            ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&") +
            "&";
        }

        public string ToStringUrl()
        {
            // Separators are dropped, not replaced, so the record from the ToString example
            // becomes "EntryID=5{a}NoncorporateFK{z}:3IsDeleted=FalseSysRowVersion=7".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("NoncorporateGroupMembersNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                // A key below 1 returns null with no query. Otherwise the first row found is
                // stored. If no row is found the cache stays null, so the query runs again on the
                // next read.
                return (NoncorporateFK < 1 ? null : _noncorporate ?? (_noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("NoncorporateGroupFK")]
        [InverseProperty("NoncorporateGroupMembersNoncorporateGroupFKs")]
        public virtual NoncorporateGroup NoncorporateGroupNoncorporateGroupFK
        {
            get
            {
                // Same lazy load as NoncorporateNoncorporateFK, using NoncorporateGroupFK and the
                // _noncorporateGroup cache.
                return (NoncorporateGroupFK < 1 ? null : _noncorporateGroup ?? (_noncorporateGroup = DTO.NoncorporateGroup_X("SELECT * FROM tbNoncorporateGroup WHERE EntryID=" + NoncorporateGroupFK.ToString()).FirstOrDefault()));
            }
        }

        public virtual async Task<ICollection<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagementNoncorporateGroupMembersFKs(string sqlFilter = "")
        {
            // An unsaved row yields null rather than an empty collection. sqlFilter is ANDed
            // inside parentheses, so an OR in it cannot widen the match beyond this member.
            // Nothing is cached, so each call queries again.
            return (EntryID < 1 ? null : await DTO.NoncorporateGroupMembersManagement("SELECT * FROM tbNoncorporateGroupMembersManagement WHERE NoncorporateGroupMembersFK=" +
                EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")));
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
                " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",  @Search=" + Utils.valNull(search) + "" +
                ",  @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",  @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",  @Search=" + Utils.valNull(search) +
                ",  @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",  @Search=" + Utils.valNull(search) +
                ",  @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sends the same parameters as RowFirst, with id in invariant-culture digits.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",  @Search=" + Utils.valNull(search) +
                ",  @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sends the same parameters as RowFirst, with the search text passed through
        /// Utils.valNull.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",  @Search=" + Utils.valNull(search) +
                ",  @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
