// BusinessLogic members that brought-in files call and no file held.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The attachments of a change of name that are not deleted (BusinessLogic.CarriageMode-ChangeOfName.cs).</summary>
        public static async Task<List<ChangeOfNameAttachment>> GetChangeOfNameAttachments(int changeOfNameId)
        {
            return DTO.ChangeOfNameAttachment(await Utils.V("SELECT * FROM dbo.tbChangeOfNameAttachment WHERE ChangeOfNameFK = @ChangeOfNameFK AND IsDeleted = 0",
                new SqlParameter("@ChangeOfNameFK", changeOfNameId)));
        }
    }
}
