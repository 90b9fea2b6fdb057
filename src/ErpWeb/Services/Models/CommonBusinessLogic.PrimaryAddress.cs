// CommonBusinessLogic members that brought-in BusinessLogic files call and no file held.
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// The address that notices of a record go to (BusinessLogic.Pensioner-Plot.cs mails a plot's notice to its Email): the
        /// e-mail address and SMS number that Utils.GetEmailSmsAddress gives for the record.
        /// </summary>
        public static async Task<(string Email, string Sms)> GetPrimaryAddress(string tableName, int entryID)
        {
            var (email, sms) = await Utils.GetEmailSmsAddress(tableName, entryID, "", "");
            return (email, sms);
        }
    }
}

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// The attachments of a user (BusinessLogic.TruckRouting-UnitsOfMeasure.cs lists them in the user-data notice): the UserDataAttachment
        /// rows whose UserDataFK is the user's EntryID. The caller also passes the record's CreatedBy, which picks nothing.
        /// </summary>
        public static async Task<System.Collections.Generic.ICollection<UserDataAttachment>> RetrieveNestedRecords_UserDataAttachmentUserFK(int userDataFK, int? createdBy)
        {
            return DTO.UserDataAttachment(await Utils.V("SELECT * FROM " + new UserDataAttachment()._TableName + " WHERE UserDataFK = @UserDataFK", new SqlParameter("@UserDataFK", userDataFK)));
        }
    }
}
