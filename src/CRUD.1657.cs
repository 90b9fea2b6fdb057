using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<CourseAttachment>> SelectCriteria(string EntryID, string Notes)
        {
            if(EntryID.ToLower()!=MyCode.Utils.C && !int.TryParse(EntryID, out int iEntryID))
                throw new Exception(MyCode.Utils.GetRes(1701356));

            if(Notes.ToLower()!=MyCode.Utils.C && Notes.Length>250)
                throw new Exception(MyCode.Utils.GetRes(1510688));

            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(MyCode.Utils.GetRes(2611823)+EntryID+MyCode.Utils.GetRes(1510186) +
                        MyCode.Utils.SingleQuotesExceptNull(Notes));
            return DTO.CourseAttachment(dr);
        }

        public static async Task<List<CourseAttachment>> CourseAttachment()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourseAttachment.ALL("", 1, 25));
            return DTO.CourseAttachment(dr);
        }

        public static async Task<List<CourseAttachment>> CourseAttachment(int EntryID)
        {
            SqlDataReader dr = await Utils.V(MyCode.Utils.GetRes(2611704) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseAttachment(dr);
        }
        
        public static async Task<CourseAttachment> SelectRecord(CourseAttachment ca)
        {
            List<CourseAttachment> lstCa = await CourseAttachment(ca.EntryID);
            if (lstCa == null || lstCa.Count != 1) throw new Exception(MyCode.Utils.GetRes(1492669)); 
            CourseAttachment caRec = lstCa[0];
            if (caRec.SysRowVersion != ca.SysRowVersion) throw new Exception(MyCode.Utils.GetRes(1492740));

            if (ca.UpdatedBy.HasValue && caRec.CreatedBy.HasValue && caRec.CreatedBy.Value != ca.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(MyCode.Utils.GetRes(14533) + ca.UpdatedBy.Value.ToString() + MyCode.Utils.GetRes(14705));
                if (lstConfig != null) return caRec;

                List<UserData> lstUser = await DTO.UserData(MyCode.Utils.GetRes(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Utils.C) +
                                                            MyCode.Utils.GetRes(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Utils.C) +
                                                            MyCode.Utils.GetRes(393186) + caRec.CreatedBy.Value.ToString() +
                                                            MyCode.Utils.GetRes(16452) + 1 + MyCode.Utils.GetRes(16477) + 1);
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync(MyCode.Utils.GetRes(1492892) + ca.UpdatedBy.Value.ToString() + MyCode.Utils.GetRes(2226) +
                                                                 caRec.CreatedBy.Value.ToString() + MyCode.Utils.GetRes(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == MyCode.Utils.GetRes(1534))
                        throw new Exception(MyCode.Utils.GetRes(1492988));
                }
            }
            return caRec;
        }
        
        public static async Task<int> Delete(CourseAttachment ca)
        {
            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Delete);
            string sFields = "";

            CourseAttachment caOld = await SelectRecord(ca);
            string RecId = ca.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RecId)) RecId = MyCode.Utils.C;
            sFields += MyCode.Utils.GetRes(1492638) + RecId;

            return await Utils.M(MyCode.Utils.GetRes(2611659), sFields.Substring(5).Replace(MyCode.Utils.GetRes(1492606), MyCode.Utils.GetRes(1492621)));
        }

        public static async Task<List<CourseAttachment>> Update(CourseAttachment ca)
        {
            string sFields = "";
            string sWhere = "";

            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Edit);

            CourseAttachment caOld = await SelectRecord(ca);

            string RecId = MyCode.Utils.valNull(ca.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere += MyCode.Utils.GetRes(1492638) + RecId;

            string OldVal = MyCode.Utils.valNull(ca.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            string NewVal = MyCode.Utils.valNull(caOld.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1700960) + MyCode.Utils.valNull(ca.CourseFK.ToString(CultureInfo.InvariantCulture), true);

            OldVal = MyCode.Utils.valNull(ca.Filename);
            NewVal = MyCode.Utils.valNull(caOld.Filename);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1510240) + MyCode.Utils.valNull(ca.Filename);
                
            OldVal = MyCode.Utils.valNull(ca.FileSize.ToString(), true);
            NewVal = MyCode.Utils.valNull(caOld.FileSize.ToString(), true);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1510288) + MyCode.Utils.valNull(ca.FileSize.ToString(), true);
                
            OldVal = MyCode.Utils.valNull(ca.MimeType);
            NewVal = MyCode.Utils.valNull(caOld.MimeType);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1510336) + MyCode.Utils.valNull(ca.MimeType);
                
            OldVal = MyCode.Utils.valNull(ca.Notes);
            NewVal = MyCode.Utils.valNull(caOld.Notes);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1493964) + MyCode.Utils.valNull(ca.Notes);
                
            OldVal = MyCode.Utils.valNull(ca.AttachmentType.ToString(), true);
            NewVal = MyCode.Utils.valNull(caOld.AttachmentType.ToString(), true);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1510396) + MyCode.Utils.valNull(ca.AttachmentType.ToString(), true);
                
            OldVal = MyCode.Utils.valNull(ca.UpdatedBy.ToString(), true);
            NewVal = MyCode.Utils.valNull(caOld.UpdatedBy.ToString(), true);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1492412) + MyCode.Utils.valNull(ca.UpdatedBy.ToString(), true);
                
            OldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ca.UpdatedOn));
            NewVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(caOld.UpdatedOn));
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1492464) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ca.UpdatedOn));
                
            OldVal = MyCode.Utils.valNull(ca.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewVal = MyCode.Utils.valNull(caOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) 
                sFields += MyCode.Utils.GetRes(1492516) + MyCode.Utils.valNull(ca.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (sFields == "") return null;

            SqlDataReader dr = await Utils.K(MyCode.Utils.GetRes(2611659), sFields.Substring(2), sWhere.Substring(5).Replace(MyCode.Utils.GetRes(1492606), MyCode.Utils.GetRes(1492621)));
            return DTO.CourseAttachment(dr);
        }

        public static async Task<List<CourseAttachment>> Create(CourseAttachment ca)
        {
            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Create);

            string sFields = "";
            string sWhere = "";
            string sVal = "";
            string sValues = "";
            string sSet = "";

            sVal = MyCode.Utils.valNull(ca.CourseFK.ToString(CultureInfo.InvariantCulture), true); sWhere += MyCode.Utils.GetRes(1700906)+sVal; sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1700939); sSet += MyCode.Utils.GetRes(1700960)+sVal;
            sVal = MyCode.Utils.valNull(ca.Filename); sWhere += MyCode.Utils.GetRes(1510186)+sVal; sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1510219); sSet += MyCode.Utils.GetRes(1510240)+sVal;
            sVal = MyCode.Utils.valNull(ca.FileSize.ToString(), true); sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1510267); sSet += MyCode.Utils.GetRes(1510288)+sVal;
            sVal = MyCode.Utils.valNull(ca.MimeType); sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1510315); sSet += MyCode.Utils.GetRes(1510336)+sVal;
            sVal = MyCode.Utils.valNull(ca.Notes); sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1493949); sSet += MyCode.Utils.GetRes(1493964)+sVal;
            sVal = MyCode.Utils.valNull(ca.AttachmentType.ToString(), true); sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1510363); sSet += MyCode.Utils.GetRes(1510396)+sVal;
            sVal = MyCode.Utils.valNull(ca.CreatedBy.ToString(), true); sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1492285); sSet += MyCode.Utils.GetRes(1492308)+sVal;
            sVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ca.CreatedOn)); sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1492337); sSet += MyCode.Utils.GetRes(1492360)+sVal;
            sVal = MyCode.Utils.C; sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1492389); sSet += MyCode.Utils.GetRes(1492412)+sVal;
            sVal = MyCode.Utils.C; sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1492441); sSet += MyCode.Utils.GetRes(1492464)+sVal;
            sVal = MyCode.Utils.GetRes(1534); sValues += MyCode.Utils.GetRes(2226)+sVal; sFields += MyCode.Utils.GetRes(1492493); sSet += MyCode.Utils.GetRes(1492516)+sVal;

            SqlDataReader dr = await Utils.I(MyCode.Utils.GetRes(2611659), sFields.Substring(2), sValues.Substring(2), sSet.Substring(2), sWhere.Substring(5).Replace(MyCode.Utils.GetRes(1492606), MyCode.Utils.GetRes(1492621)));
            return DTO.CourseAttachment(dr);
        }
    }
}
