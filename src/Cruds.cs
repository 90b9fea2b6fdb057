using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region DivorceAttachment
        
        /// <summary>
        /// Tüm kayıtları, sayfalayarak getirir.
        /// </summary>
        /// <param name="optionalWhere">Where den sonrasını yazın</param>
        /// <param name="page">Kaçıncı sayfa?</param>
        /// <param name="numberOfRecords">Sayfada kaç kayıt var?</param>
        /// <returns></returns>
        public static async Task<List<DivorceAttachment>> DivorceAttachment(string optionalWhere, int page, int numberOfRecords)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DivorceAttachment.ALL(optionalWhere, page, numberOfRecords)); return DTO.DivorceAttachment(dr);
        }

        /// <summary>
        /// Tüm kayıtları getirir.
        /// </summary>
        /// <returns></returns>
        public static async Task<List<DivorceAttachment>> DivorceAttachment()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DivorceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.DivorceAttachment(dr);
        }
        
        /// <summary>
        /// Primary key e göre kaydı getirir.
        /// </summary>
        /// <param name="entryID">Kaydın primary key değeri</param>
        /// <returns></returns>
        public static async Task<List<DivorceAttachment>> DivorceAttachment(int entryID)
        {
            SqlDataReader dr = await Utils.V("" + entryID.ToString(CultureInfo.InvariantCulture)); return DTO.DivorceAttachment(dr);
        }
        
        /// <summary>
        /// Where şartı verilen kaydı, sayfalayarak getirir.
        /// </summary>
        /// <param name="optionalWhere">Where den sonrasını yazın</param>
        /// <param name="colname">Where şartı için kolon ismi</param>
        /// <param name="value">Kolon içindeki değer</param>
        /// <param name="page">Kaçıncı sayfa?</param>
        /// <param name="numberOfRecords">Sayfada kaç kayıt var?</param>
        /// <returns></returns>
        public static async Task<List<DivorceAttachment>> DivorceAttachment(string optionalWhere, string colname, int value, int page, int numberOfRecords)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DivorceAttachment.ALL(optionalWhere, page, numberOfRecords) + "" + colname + "" + value.ToString(CultureInfo.InvariantCulture)); return DTO.DivorceAttachment(dr);
        }
        
        /// <summary>
        /// Verilen numara ve değere göre kayıtları getirir.
        /// </summary>
        /// <param name="id">Sayısal değer ya da boş</param>
        /// <param name="value">En fazla 250 karakterlik değer</param>
        /// <returns></returns>
        public static async Task<List<DivorceAttachment>> DivorceAttachment(string id, string value)
        {
            int parsedID;
            if (id.ToLower() != "''" && !int.TryParse(id, out parsedID)) throw new Exception("");
            if (value.ToLower() != "''" && value.Length > 250) throw new Exception("");
            SqlDataReader dr = await Utils.V("" + id + "" + Utils.SingleQuotesExceptNull(value)); return DTO.DivorceAttachment(dr);
        }
        
        /// <summary>
        /// Where şartı verilen kaydı, sayfalayarak getirir.
        /// </summary>
        /// <param name="optionalWhere">Where den sonrasını yazın</param>
        /// <param name="page">Kaçıncı sayfa?</param>
        /// <param name="numberOfRecords">Sayfada kaç kayıt var?</param>
        /// <param name="orderBy">Sıralama yapmak isterseniz yazın</param>
        /// <returns></returns>
        public static async Task<List<DivorceAttachment>> DivorceAttachment(string optionalWhere, int page, int numberOfRecords, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DivorceAttachment.ALL(optionalWhere, page, numberOfRecords) + orderBy); return DTO.DivorceAttachment(dr);
        }


          /*   ÖZEL EKLENTİLER BURADAN İTİBAREN  ------  CUSTOM ADDITIONS FROM NOW ON   */

        /// <summary>
        /// Kaydın orijinalini getirir; sürümü ve güncelleyen kullanıcının yetkisini kontrol eder.
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>Orijinal kayıt</returns>
        public static async Task<DivorceAttachment> CheckDivorceAttachment(DivorceAttachment ent)
        {
            List<DivorceAttachment> original = await DivorceAttachment(ent.EntryID);
            if (original == null || original.Count != 1) throw new Exception("");
            var fari = original[0];
            if (fari.SysRowVersion != ent.SysRowVersion) throw new Exception("");
            if (ent.UpdatedBy.HasValue && fari.CreatedBy.HasValue && fari.CreatedBy.Value != ent.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + ent.UpdatedBy.Value.ToString() + "");
                if (configs != null && configs.Count > 0) return fari;
                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "''") + "" + Utils.GetSessionValue(Sessions.SessionID, "''") + "" + fari.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + ent.UpdatedBy.Value.ToString() + "," + fari.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("");
                }
            }
            return fari;
        }



        #endregion

        #region DivorceAttachmentType

          /*   ÖZEL EKLENTİLER BURADAN İTİBAREN  ------  CUSTOM ADDITIONS FROM NOW ON   */

        /// <summary>
        /// Kaydeder. 
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>Bu parametre önemli değil, Ent dönecek.</returns>
        public static async Task<List<DivorceAttachmentType>> CreateDivorceAttachmentType(DivorceAttachmentType ent)
        {
            await BusinessLogic.ValidateBeforePost(ent,Utils.CrudAction.Create);
            string QUERYMARKS = "", COLVALS = "", QS = "", UPDATESTR= "";
            string r = "";
            r = Utils.valNull(ent.DivorceAttachmentTypeName);QS = QS + "," + r; COLVALS = COLVALS + "," + r + "";QUERYMARKS += ",@p0";UPDATESTR = UPDATESTR + "" + r;
            r = Utils.valNull(ent.IsRequired.ToString(CultureInfo.InvariantCulture), true); COLVALS = COLVALS + "," + r + "";QUERYMARKS += ",@p1";UPDATESTR = UPDATESTR + "" + r;
            r = Utils.valNull(ent.CreatedBy.ToString(), true); COLVALS = COLVALS + "," + r + "";QUERYMARKS += ",@p2";UPDATESTR = UPDATESTR + "" + r;
            r = Utils.valNull(Utils.ToDateString(ent.CreatedOn)); COLVALS = COLVALS + "," + r + "";QUERYMARKS += ",@p3";UPDATESTR = UPDATESTR + "" + r;
            r="''"; COLVALS = COLVALS + "," + r + "";QUERYMARKS += ",@p4";UPDATESTR = UPDATESTR + "" + r;
            r="''"; COLVALS = COLVALS + "," + r + "";QUERYMARKS += ",@p5";UPDATESTR = UPDATESTR + "" + r;
            r="0"; COLVALS = COLVALS + "," + r + "";QUERYMARKS += ",@p6";UPDATESTR = UPDATESTR + "" + r;
            SqlDataReader dr = await Utils.I("", QUERYMARKS.Substring(1), COLVALS.Substring(1), UPDATESTR.Substring(2), QS.Substring(1).Replace("'@p0'", "@p0")); return DTO.DivorceAttachmentType(dr);
        }





        /// <summary>
        /// Primary key e göre ilgili entity nesnesi değerleriyle günceller.
        /// ***Güncellenmesini istemediğiniz kolonları Update metodu çağrılmadan evvel ilgili entity üzerinden temizleyin (null atayın). 
        /// İçinde boş string varsa, default değil boş olarak atanacağı için hata da verebilir. 
        /// Bunu null değeri atayarak önleyebilirsiniz.*** 
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>Bu parametre önemli değil, Ent dönecek.</returns>
        public static async Task<List<DivorceAttachmentType>> UpdateDivorceAttachmentType(DivorceAttachmentType ent)
        {
            await BusinessLogic.ValidateBeforePost(ent, Utils.CrudAction.Update);
            string COLNAMES = "", COLVALS = "", QUERYMARKS = "";
            string r = "";
            var fari = await CheckDivorceAttachmentType(ent);
            r = Utils.valNull(ent.DivorceAttachmentTypeName); COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "DivorceAttachmentTypeName";QUERYMARKS += ",@p0";
            r=Utils.valNull(ent.IsRequired.ToString(CultureInfo.InvariantCulture)); COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "IsRequired";QUERYMARKS += ",@p1";
            r = Utils.valNull(ent.CreatedBy.ToString()); COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "CreatedBy";QUERYMARKS += ",@p2";
            r = Utils.valNull(Utils.ToDateString(ent.CreatedOn)); COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "CreatedOn";QUERYMARKS += ",@p3";
            r="''"; COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "UpdatedBy";QUERYMARKS += ",@p4";
            r="''"; COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "UpdatedOn";QUERYMARKS += ",@p5"; 
            r="''"; COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "SysGuid";QUERYMARKS += ",@p6";
            r="0";COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "Erased";QUERYMARKS += ",@p7";
            r="0";COLVALS = COLVALS + "," + r + "";COLNAMES = COLNAMES + "," + "SysRowVersion";QUERYMARKS += ",@p8";
            using (var dr = await Utils.U("UPDATE DivorceAttachmentTypes SET " + COLNAMES.Substring(1) + "=" + QUERYMARKS.Substring(1)  + " WHERE DivorceAttachmentTypeID=$$", COLVALS.Substring(1), "",ent.DivorceAttachmentTypeID.ToString())) {return DTO.DivorceAttachmentType(dr); }
        }

        #endregion


         

    }
}
