using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The files stored for a record of a form (BusinessLogic.AlertType-BankReconcilingItems.cs: "mBankReconcilingItems" and the item's
        /// EntryID): the rows of the form's attachment table (tb + name + Attachment) whose key column (name + FK) is
        /// the entry, each with its EntryID and file name; the caller sets the links.
        /// </summary>
        public static async Task<List<SelectedFileAttachment>> Get_Selected_FileAttachments(string formKey, int entryID)
        {
            var name = formKey.StartsWith("m") ? formKey.Substring(1) : formKey;
            var files = new List<SelectedFileAttachment>();
            using (var rdr = await Utils.V("SELECT [EntryID], [Filename] FROM [dbo].[tb" + name + "Attachment] WHERE [" + name + "FK] = @EntryID AND [IsDeleted] = 0",
                new SqlParameter("@EntryID", entryID)))
            {
                while (rdr != null && rdr.Read())
                {
                    files.Add(new SelectedFileAttachment { EntryID = Utils.GetDBInt32(rdr["EntryID"]), Name = Utils.GetDBString(rdr["Filename"]) });
                }
            }
            return files;
        }
    }

    /// <summary>A stored file of a record, with the links a notice shows for it (BusinessLogic.AlertType-BankReconcilingItems.cs).</summary>
    public class SelectedFileAttachment
    {
        public int EntryID { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string ImageUrl { get; set; }
        public string HtmlImageUrl { get; set; }
    }

    /// <summary>The connection string the DbModel readers are given (BusinessLogic.AllegedCriminalsAttachmentType-ApplicationProcessingAction.cs): the DefaultConnection database.</summary>
    public static class DbModelConnString
    {
        public static string connString => Utils.GetDataSource();
    }

    /// <summary>Reads the processing actions of an application type (BusinessLogic.AllegedCriminalsAttachmentType-ApplicationProcessingAction.cs).</summary>
    public class DbModelApplicationProcessingAction
    {
        /// <summary>The stored processing actions whose ApplicationTypeFK is the given EntryID, not deleted.</summary>
        public async Task<List<ApplicationProcessingAction>> Select(int entryID, string connString)
        {
            using (var con = new SqlConnection(connString))
            using (var cmd = new SqlCommand("SELECT * FROM [dbo].[tbApplicationProcessingAction] WHERE [ApplicationTypeFK] = @EntryID AND [IsDeleted] = 0", con))
            {
                cmd.Parameters.Add(new SqlParameter("@EntryID", entryID));
                await con.OpenAsync();
                return DTO.ApplicationProcessingAction(await cmd.ExecuteReaderAsync()) ?? new List<ApplicationProcessingAction>();
            }
        }
    }

    /// <summary>Links to stored files (BusinessLogic.WsAccessAccountBalance-SentChat.cs).</summary>
    public static class MyPageUtility
    {
        /// <summary>
        /// The link that downloads the file stored for a record of the table: /Services/{model}File/{id}, the model
        /// being the table's name without its "tb" prefix; external links start with the ClientBaseURL setting, as
        /// BusinessLogic.AlertType-BankReconcilingItems.cs builds them.
        /// </summary>
        public static string GetSelectFileUploadExternalLink(string tableName, int entryID, bool external)
        {
            var model = tableName != null && tableName.StartsWith("tb") ? tableName.Substring(2) : tableName;
            var path = "/Services/" + model + "File/" + entryID;
            return external ? Utils.GetConfigValue("ClientBaseURL") + path : path;
        }
    }

    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// ValidateCustomer for a record with two customers (BusinessLogic.BusinessRuleOverride-PlotOwnershipByRelatives.cs: the father and the former father):
        /// each customer set is checked as ValidateCustomer(int) checks it.
        /// </summary>
        public static async Task ValidateCustomer(int customerId, int? otherCustomerId)
        {
            await ValidateCustomer(customerId);
            if (otherCustomerId.HasValue)
            {
                await ValidateCustomer(otherCustomerId.Value);
            }
        }
    }

    public partial class CourseAttendance
    {
        /// <summary>The attachment rows in the given order of their EntryID (BusinessLogic.CourseAttendance-CreditNotesTransaction.cs: newest first).</summary>
        public virtual async Task<ICollection<CourseAttendanceAttachment>> CourseAttendanceAttachmentCourseAttendanceFKs(Utils.SortOrder order)
        {
            var rows = await CourseAttendanceAttachmentCourseAttendanceFKs();
            return (order == Utils.SortOrder.Descending ? rows.OrderByDescending(r => r.EntryID) : rows.OrderBy(r => r.EntryID)).ToList();
        }
    }

    public partial class CourtFiling
    {
        /// <summary>The attachment rows in the given order of their EntryID (BusinessLogic.CourseAttendance-CreditNotesTransaction.cs: newest first).</summary>
        public virtual async Task<ICollection<CourtFilingAttachment>> CourtFilingAttachmentCourtFilingFKs(Utils.SortOrder order)
        {
            var rows = await CourtFilingAttachmentCourtFilingFKs();
            return (order == Utils.SortOrder.Descending ? rows.OrderByDescending(r => r.EntryID) : rows.OrderBy(r => r.EntryID)).ToList();
        }
    }
}

namespace ErpWeb.Services.MyCode.GroupApp
{
    /// <summary>The members of the program's user groups (BusinessLogic.TaxClearanceAttachment-TaxClearanceProcessingAction.cs mails a processing action's owner group).</summary>
    public static class Utils
    {
        /// <summary>
        /// The e-mail addresses of the current members of the user group of that name (tbUserGroup.GroupName, members in
        /// tbGroupMembers, addresses in tbUserData), separated by commas; "" for no group or no members.
        /// </summary>
        public static string GroupEmailsSql(string groupName)
        {
            var emails = new List<string>();
            if (string.IsNullOrEmpty(groupName)) return "";
            using (var con = MyCode.Utils.NewConnection())
            using (var cmd = new SqlCommand("SELECT u.[Email] FROM [dbo].[tbGroupMembers] m INNER JOIN [dbo].[tbUserGroup] g ON g.[EntryID] = m.[UserGroupFK] INNER JOIN [dbo].[tbUserData] u ON u.[EntryID] = m.[UserDataFK] WHERE g.[GroupName] = @GroupName AND m.[IsDeleted] = 0 AND g.[IsDeleted] = 0 AND m.[DateLeft] IS NULL", con))
            {
                cmd.Parameters.Add(new SqlParameter("@GroupName", groupName));
                con.Open();
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var email = rdr["Email"] as string;
                        if (!string.IsNullOrWhiteSpace(email)) emails.Add(email.Trim());
                    }
                }
            }
            return string.Join(",", emails);
        }
    }
}
