using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The approval step BusinessLogic.ContractAwardee-PhaseType.cs runs after a record is posted (one logic class per record type, named
    /// &lt;Type&gt;Logic, and ContractAwardeeApprovalLogic): the stored record is loaded by its id, a record that an
    /// approval entry already names is left alone ("already approved from another source"), the approval is written to the
    /// approval audit trail only (the record itself has no approval column), and the approvers are mailed
    /// (ApprovalMail.SendApproveMail).
    /// </summary>
    public class ApprovalLogic<T> where T : class, new()
    {
        private const string AuditTable = "[dbo].[tbApprovalAuditTrail]";
        private readonly T posted;
        private readonly Utils.CrudAction action;

        public ApprovalLogic()
        {
        }

        public ApprovalLogic(T posted, Utils.CrudAction action)
        {
            this.posted = posted;
            this.action = action;
        }

        internal static string TableName => (string)typeof(T).GetProperty("_TableName").GetValue(new T());

        /// <summary>The stored record with this EntryID, its columns read into the model by name; null when there is none.</summary>
        public async Task<T> GetModelInclude(int iid)
        {
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("SELECT * FROM " + TableName + " WHERE EntryID = @EntryID", con))
            {
                cmd.Parameters.Add(new SqlParameter("@EntryID", iid));
                await con.OpenAsync();
                using (var rdr = await cmd.ExecuteReaderAsync())
                {
                    if (!await rdr.ReadAsync()) return null;
                    var model = new T();
                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        var property = typeof(T).GetProperty(rdr.GetName(i));
                        if (property == null || !property.CanWrite || rdr.IsDBNull(i)) continue;
                        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(model, Convert.ChangeType(rdr.GetValue(i), type));
                    }
                    return model;
                }
            }
        }

        /// <summary>A record may be approved once: not when it is missing, nor when an approval entry names it already.</summary>
        public bool AllowApproval(T model)
        {
            if (model == null) return false;
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("SELECT COUNT(*) FROM " + AuditTable + " WHERE TableName = @TableName AND RecordID = @RecordID", con))
            {
                cmd.Parameters.Add(new SqlParameter("@TableName", TableName));
                cmd.Parameters.Add(new SqlParameter("@RecordID", (int)typeof(T).GetProperty("EntryID").GetValue(model)));
                con.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) == 0;
            }
        }

        /// <summary>Writes the approval of the record with this id to the approval audit trail and returns the record.</summary>
        public async Task<T> Approve_AuditTrailOnly(int iid)
        {
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("INSERT INTO " + AuditTable + " (TableName, RecordID, CrudAction, ApprovedBy, ApprovedOn) VALUES (@TableName, @RecordID, @CrudAction, @ApprovedBy, GETDATE())", con))
            {
                cmd.Parameters.Add(new SqlParameter("@TableName", TableName));
                cmd.Parameters.Add(new SqlParameter("@RecordID", iid));
                cmd.Parameters.Add(new SqlParameter("@CrudAction", action.ToString()));
                cmd.Parameters.Add(new SqlParameter("@ApprovedBy", new CrudModel().GetUserId()));
                await con.OpenAsync();
                await cmd.ExecuteNonQueryAsync();
            }
            return await GetModelInclude(iid) ?? posted;
        }
    }

    /// <summary>
    /// The approval mail of BusinessLogic.ContractAwardee-PhaseType.cs: goes to the addresses kept for the record's table and id
    /// (Utils.GetEmailSmsAddress), with a link made of MailerBaseUrl and RequestUrl; where TestAppUrl and TestAppReplAt
    /// are set (a test site), the part TestAppReplAt of the link is replaced with TestAppUrl.
    /// </summary>
    public static class ApprovalMail
    {
        public static async Task SendApproveMail<T>(this T model) where T : class, new()
        {
            string Text(string name) => (string)typeof(T).GetProperty(name).GetValue(model);
            var entryId = (int)typeof(T).GetProperty("EntryID").GetValue(model);
            var link = (Text("MailerBaseUrl") ?? "") + (Text("RequestUrl") ?? "");
            if (!string.IsNullOrEmpty(Text("TestAppUrl")) && !string.IsNullOrEmpty(Text("TestAppReplAt")))
            {
                link = link.Replace(Text("TestAppReplAt"), Text("TestAppUrl"));
            }
            var (emailAddress, _) = await Utils.GetEmailSmsAddress(ApprovalLogic<T>.TableName, entryId, "", "");
            if (string.IsNullOrEmpty(emailAddress)) return;
            var body = typeof(T).Name + " " + entryId + " is waiting for approval.<BR>"
                + "<a href='" + HttpUtility.HtmlAttributeEncode(link) + "'>" + HttpUtility.HtmlEncode(link) + "</a><BR>";
            await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, Utils.GetClientName().ToUpper() + " - " + typeof(T).Name + " approval", true, "");
        }
    }
}
