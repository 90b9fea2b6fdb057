using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbNotification", Schema="dbo")]
    public partial class Notification
    {
        // PK
        [Display(Name = "Id")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("UserDataUserDataFK"), Required]
        [Display(Name = "User Data")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int UserDataFK { get; set; }

        [Display(Name = "Notice"), Required]
        [MaxLength(200), DataType(DataType.MultilineText)]
        public string Notice { get; set; }

        [Display(Name = "Date Read")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRead { get; set; }

        [Display(Name = "Date Issued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateIssued { get; set; }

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

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        /// <summary>The users the notice went to, as the list of their ids that CRUD.NoticeType-Notification.cs extends on each edit.</summary>
        public string UserDataIDs { get; set; }
        /// <summary>The columns CRUD.Notification.cs selects: all of them (named by their text).</summary>
        public const string AllFields = "*";
        /// <summary>
        /// The module part of the names of the notice procedures (dbo.NoticeGet + ModuleTag + Search, CRUD.Notification.cs). A
        /// hidden string of the program: declared only so that its callers compile; it is not in this repository, so it
        /// throws when read.
        /// </summary>
        public static string ModuleTag { get { throw global::A.OTWB.Hidden(); } }

        public string _ModelName { get { return "Notification"; } }
        public string _TableName { get { return "tbNotification"; } }
        public string _SelectSQL { get { return "EXEC sys_DataSP_Notification "; } }

        public override string ToString()
        {
            // Replace works on the whole string, so "?&EntryID=5&IsDeleted=False" becomes
            // "?EntryID=5?IsDeleted=False", and any ? or & inside Notice or SysRef is rewritten as
            // well.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so the parent row is loaded and nested in braces.
            // Each = becomes :, and every % becomes a space, including ones inside the Notice
            // text.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("=", ":").Replace("%", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Ids below 1, null dates and null or empty strings are left out, but IsDeleted and
            // SysRowVersion are always written. Dates use the current culture's default format.
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "")
                + (UserDataFK < 1 ? "" : withParents ? "&UserDataFK={" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "}" : "&UserDataFK=" + UserDataFK + "")
                + (string.IsNullOrEmpty(Notice) ? "" : "&Notice=" + Notice + "")
                + (!DateRead.HasValue ? "" : "&DateRead=" + DateRead + "")
                + (!DateIssued.HasValue ? "" : "&DateIssued=" + DateIssued + "")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted + ""
                + "&SysRowVersion=" + SysRowVersion + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "");
        }

        public string ToStringUrl()
        {
            // Every ? and & is removed, so the pairs run together with no separator, e.g.
            // "EntryID=5IsDeleted=False".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        private UserData _UserDataUserDataFK;

        /// <summary>
        /// Returns null when UserDataFK is below 1. Otherwise the first row of the lookup is
        /// fetched once and cached. The cache is not cleared when UserDataFK later changes. The
        /// lookup is expected to return at least one row.
        /// </summary>
        #if REPEAT // built in NotificationModel.cs
        [ForeignKey("UserDataFK"), InverseProperty("NotificationUserDataFKs")]
        public virtual UserData UserDataUserDataFK { get { return UserDataFK < 1 ? null : (_UserDataUserDataFK == null ? _UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK + "").FirstOrDefault() : _UserDataUserDataFK); } }
        #endif

        /// <summary>
        /// The field is static, so setting SysDataSP changes the procedure name for every later
        /// call in the process, not just for one instance.
        /// </summary>
        static string _SysDataSP = "sys_DataSP_Notification";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// A missing session user or session id is sent as "0". Page numbers use the invariant
        /// culture, so no group separators appear.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?SP=" + SysDataSP + "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// The navigation helpers differ only in the interface value. Each sends the current row id
        /// so the procedure can locate the adjacent or end row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?SP=" + SysDataSP + "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&interface=first&currRowID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "?SP=" + SysDataSP + "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&interface=last&currRowID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "?SP=" + SysDataSP + "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&interface=previous&currRowID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "?SP=" + SysDataSP + "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&interface=next&currRowID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
    }
}
