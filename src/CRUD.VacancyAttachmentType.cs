/*
 * Four overloads read lists of VacancyAttachmentType. Each builds a query text, passes it to
 * Utils.V and maps the reader through DTO.VacancyAttachmentType. The text comes from one of four
 * sources: ALL with an empty keyword and default paging, a fixed prefix plus the ID, a prefix plus
 * the quoted keyword, or ALL with the caller's paging.
 */
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VacancyAttachmentType>> VacancyAttachmentType()
        {
            System.Data.SqlClient.SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VacancyAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VacancyAttachmentType(DR);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VacancyAttachmentType>> VacancyAttachmentType(int ID)
        {
            // ID is formatted with InvariantCulture, so its digits and any minus sign do not
            // follow the thread culture.
            System.Data.SqlClient.SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2431727) + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VacancyAttachmentType(DR);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VacancyAttachmentType>> VacancyAttachmentType(string Keyword)
        {
            // Keyword must not be null, because ToLower is called on it. A keyword over 150
            // characters throws unless its lowercase form equals the one fixed text it is compared
            // with.
            if ((Keyword.ToLower() != global::A.OTWB.B(1525) && Keyword.Length > 150))
                throw new System.Exception(global::A.OTWB.B(2431810));
            System.Data.SqlClient.SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2431956) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Keyword));
            return DTO.VacancyAttachmentType(DR);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VacancyAttachmentType>> VacancyAttachmentType(string Keyword, int FirstIndex, int LastIndex)
        {
            // FirstIndex and LastIndex go to ALL unchecked, in the same positions where the
            // parameterless overload passes PageNumberDefault and PageSizeDefault.
            System.Data.SqlClient.SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VacancyAttachmentType.ALL(Keyword, FirstIndex, LastIndex));
            return DTO.VacancyAttachmentType(DR);
        }
    }
}
