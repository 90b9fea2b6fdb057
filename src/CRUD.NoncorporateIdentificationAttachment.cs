using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment()
        {
            SqlDataReader readerDS = await ErpWeb.Services.MyCode.Utils.V(Models.NoncorporateIdentificationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateIdentificationAttachment(readerDS);
        }
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(int rid)
        {
            SqlDataReader readerDS = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2766274) + rid.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateIdentificationAttachment(readerDS);
        }
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(string aliasPrefix, string whereCls)
        {
            if (aliasPrefix.ToLower() != OTWB.B(1525) && !Int32.TryParse(aliasPrefix, out _))
            {
                throw new Exception(OTWB.B(2766434));
            }
            if (whereCls.ToLower() != OTWB.B(1525) && whereCls.Length > 250)
            {
                throw new Exception(OTWB.B(1510688));
            }
            SqlDataReader readerDS = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2766551) + aliasPrefix + OTWB.B(1510186) + Utils.SingleQuotesExceptNull(whereCls));
            return DTO.NoncorporateIdentificationAttachment(readerDS);
        }
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(string orderby, int startRowIndex, int maximumRows)
        {
            SqlDataReader readerDS = await ErpWeb.Services.MyCode.Utils.V(Models.NoncorporateIdentificationAttachment.ALL(orderby, startRowIndex, maximumRows));
            return DTO.NoncorporateIdentificationAttachment(readerDS);
        }
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(string orderby, string aliasPrefix, int eid, int startRowIndex, int maximumRows)
        {
            if (aliasPrefix.ToLower() != OTWB.B(1525) && !Int32.TryParse(aliasPrefix, out _))
            {
                throw new Exception(OTWB.B(2766434));
            }
            SqlDataReader readerDS = await ErpWeb.Services.MyCode.Utils.V(Models.NoncorporateIdentificationAttachment.ALL(orderby, startRowIndex, maximumRows) + OTWB.B(1493668) + aliasPrefix + OTWB.B(1493675) + eid.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateIdentificationAttachment(readerDS);
        }
        public static async Task<NoncorporateIdentificationAttachment> GetValidatedNoncorporateIdentificationAttachment(NoncorporateIdentificationAttachment obj)
        {
            List<NoncorporateIdentificationAttachment> objs = await NoncorporateIdentificationAttachment(obj.EntryID);

            if (objs == null || objs.Count != 1) throw new Exception(OTWB.B(1492669)); //un-deleted record wasn't returned
            NoncorporateIdentificationAttachment dbObj = objs[0];

            if (dbObj.SysRowVersion != obj.SysRowVersion) throw new Exception(OTWB.B(1492740)); // record has been updated by someone else
            if (obj.UpdatedBy.HasValue && dbObj.CreatedBy.HasValue && dbObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                //This check is supposed to be done in BLL, but because DL is callable independently, we are doing it here as well!
                List<Config> accessRule = await DTO.Config(OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (accessRule == null || accessRule.Count == 0)
                {
                    List<UserData> userData = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + dbObj.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + OTWB.B(2226) + dbObj.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) { throw new Exception(OTWB.B(1492988)); }
                    }
                }
            }
            return dbObj;
        }
        #if REPEAT // built in CRUD.NoncorporateIdentificationAttachment-NoncorporateIdentificationAttachmentType.cs
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(string filters, int startRowIndex, int maximumRows, string orderby)
        {
            SqlDataReader readerDS = await ErpWeb.Services.MyCode.Utils.V(Models.NoncorporateIdentificationAttachment.ALL("", startRowIndex, maximumRows, filters, orderby));
            return DTO.NoncorporateIdentificationAttachment(readerDS);
        }
        #endif
        public static async Task<List<NoncorporateIdentificationAttachment>> UpdateNoncorporateIdentificationAttachment(NoncorporateIdentificationAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            NoncorporateIdentificationAttachment dbObj = await GetValidatedNoncorporateIdentificationAttachment(obj);

            StringBuilder cols = new StringBuilder();
            StringBuilder vals = new StringBuilder();
            string s1, s2;
            string fList;

            fList= ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            vals.Append(OTWB.B(1492638) + fList);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.NoncorporateIdentificationFK.ToString(CultureInfo.InvariantCulture), true); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.NoncorporateIdentificationFK.ToString(CultureInfo.InvariantCulture), true); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(2766122) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.Filename); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.Filename); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1510240) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.FileSize.ToString(), true); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.FileSize.ToString(), true); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1510288) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.MimeType); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.MimeType); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1510336) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.Notes); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.Notes); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1493964) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.AttachmentType.ToString(), true); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.AttachmentType.ToString(), true); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1510396) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.UpdatedBy.ToString(), true); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1492412) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn)); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbObj.UpdatedOn)); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1492464) + s1);

            fList = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); s1 = fList;
            fList = ErpWeb.Services.MyCode.Utils.valNull(dbObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); s2 = fList;
            if (s1 != s2) cols.Append(OTWB.B(1492516) + s1);

            if (cols.Length == 0)
                return null;
            else
            {
                SqlDataReader readerDS = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2766189), cols.ToString().Substring(2), vals.ToString().Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.NoncorporateIdentificationAttachment(readerDS);
            }
        }
        public static async Task<int> DeleteNoncorporateIdentificationAttachment(NoncorporateIdentificationAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            NoncorporateIdentificationAttachment dbObj = await GetValidatedNoncorporateIdentificationAttachment(obj);
            StringBuilder vals = new StringBuilder();
            string s = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) s = OTWB.B(1525);
            vals.Append(OTWB.B(1492638) + s);
            return await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2766189), vals.ToString().Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
    }
}
