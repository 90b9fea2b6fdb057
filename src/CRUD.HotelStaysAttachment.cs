/*
 * Turns a HotelStaysAttachment object into the text pieces that the Utils helpers need for
 * creating, editing and deleting its table row, and reads rows back through
 * DTO.HotelStaysAttachment into lists. Every write first awaits BusinessLogic.ValidateBeforePost
 * with its CrudAction. Edit and Delete then call Retrieve, which loads the stored row by EntryID
 * and throws if it is missing, if its SysRowVersion differs from the caller's copy, or if a
 * communication check between the updating user and the creating user fails. Edit sends only the
 * columns whose text differs from the stored row.
 */
using ErpWeb.Services;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Adds one attachment row; the caller's EntryID is not used here, so only the data and
        /// audit columns are written.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<HotelStaysAttachment>> Create(HotelStaysAttachment O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);
            
            // F collects the column names, F2 the values and F3 the "@Column" lines, all in the
            // same column order. Each entry of F and F2 starts with a comma, which Substring(1) strips; F1 collects
            // the match text, each entry starting with " AND ", which Substring(5) strips.
            string F = "";
            string F1 = "";
            string F2 = "";
            string F3 = "";
            string val = "";
            // HotelStaysFK is formatted with the invariant culture, while FileSize, AttachmentType
            // and CreatedBy use the default ToString.
            val = Utils.valNull(O.HotelStaysFK.ToString(CultureInfo.InvariantCulture), true);
            F1 = F1 + " AND HotelStaysFK = " + val;
            F2 = F2 + "," + val;
            F = F +  ",HotelStaysFK";
            F3 = F3 + "\r\n,@HotelStaysFK" + val + "";
            val = Utils.valNull(O.Filename);
            F1 = F1 + " AND Filename = " + val;
            F2 = F2 + "," + val;
            F = F +  ",Filename";
            F3 = F3 + "\r\n,@Filename" + val + "";
            val = Utils.valNull(O.FileSize.ToString(), true);
            F2 = F2 + "," + val;
            F = F +  ",FileSize";
            F3 = F3 + "\r\n,@FileSize" + val + "";
            val = Utils.valNull(O.MimeType);
            F2 = F2 + "," + val;
            F = F +  ",MimeType";
            F3 = F3 + "\r\n,@MimeType" + val + "";
            val = Utils.valNull(O.Notes);
            F2 = F2 + "," + val;
            F = F +  ",Notes";
            F3 = F3 + "\r\n,@Notes" + val + "";
            val = Utils.valNull(O.AttachmentType.ToString(), true);
            F2 = F2 + "," + val;
            F = F +  ",AttachmentType";
            F3 = F3 + "\r\n,@AttachmentType" + val + "";
            val = Utils.valNull(O.CreatedBy.ToString(), true);
            F2 = F2 + "," + val;
            F = F +  ",CreatedBy";
            F3 = F3 + "\r\n,@CreatedBy" + val + "";
            val = Utils.valNull(Utils.ToDateString(O.CreatedOn));
            F2 = F2 + "," + val;
            F = F +  ",CreatedOn";
            F3 = F3 + "\r\n,@CreatedOn" + val + "";
            // A new row always starts with UpdatedBy and UpdatedOn as null and IsDeleted as 0,
            // whatever the object holds in those properties.
            val = "null";
            F2 = F2 + "," + val;
            F = F +  ",UpdatedBy";
            F3 = F3 + "\r\n,@UpdatedBy" + val + "";
            val = "null";
            F2 = F2 + "," + val;
            F = F +  ",UpdatedOn";
            F3 = F3 + "\r\n,@UpdatedOn" + val + "";
            val = "0";
            F2 = F2 + "," + val;
            F = F +  ",IsDeleted";
            F3 = F3 + "\r\n,@IsDeleted" + val + "";

            // Substring(3) removes the leading line break and comma of F3, so with a val of 5 the
            // text "\r\n,@HotelStaysFK5" becomes "@HotelStaysFK5"; the "_Begin_," marker is also
            // removed from the match text.
            SqlDataReader DR = await Utils.I("HotelStaysAttachment", F.Substring(1), F2.Substring(1), F3.Substring(3), F1.Substring(5).Replace("_Begin_,", ""));

            return DTO.HotelStaysAttachment(DR);
        }

        /// <summary>
        /// Returns null without writing when no compared column changed; CreatedBy and CreatedOn
        /// are never part of an edit.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<HotelStaysAttachment>> Edit(HotelStaysAttachment O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);
            string F2 = "";
            string F3 = "";

            // Retrieving the old object
            HotelStaysAttachment oldObj = await Retrieve(O);

            string val = "";
            val = Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // F3 holds the key condition, starting with "\r\nand", which Substring(5) strips.
            F3 = F3 + "\r\nand EntryID" + val + "";

            val = Utils.valNull(O.HotelStaysFK.ToString(CultureInfo.InvariantCulture), true);
            string valOld = Utils.valNull(oldObj.HotelStaysFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as the text valNull produces, so a value that formats the
            // same in both objects counts as unchanged.
            if (val != valOld) F2 = F2 + "\r\n,@HotelStaysFK" + val + "";
            val = Utils.valNull(O.Filename);
            valOld = Utils.valNull(oldObj.Filename);
            if (val != valOld) F2 = F2 + "\r\n,@Filename" + val + "";
            val = Utils.valNull(O.FileSize.ToString(), true);
            valOld = Utils.valNull(oldObj.FileSize.ToString(), true);
            if (val != valOld) F2 = F2 + "\r\n,@FileSize" + val + "";
            val = Utils.valNull(O.MimeType);
            valOld = Utils.valNull(oldObj.MimeType);
            if (val != valOld) F2 = F2 + "\r\n,@MimeType" + val + "";
            val = Utils.valNull(O.Notes);
            valOld = Utils.valNull(oldObj.Notes);
            if (val != valOld) F2 = F2 + "\r\n,@Notes" + val + "";
            val = Utils.valNull(O.AttachmentType.ToString(), true);
            valOld = Utils.valNull(oldObj.AttachmentType.ToString(), true);
            if (val != valOld) F2 = F2 + "\r\n,@AttachmentType" + val + "";
            val = Utils.valNull(O.UpdatedBy.ToString(), true);
            valOld = Utils.valNull(oldObj.UpdatedBy.ToString(), true);
            if (val != valOld) F2 = F2 + "\r\n,@UpdatedBy" + val + "";
            val = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
            valOld = Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn));
            if (val != valOld) F2 = F2 + "\r\n,@UpdatedOn" + val + "";
            val = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOld) F2 = F2 + "\r\n,@IsDeleted" + val + "";

            // With no differing column there is nothing to send, so K is never called.
            if (F2 == "") return null;

            SqlDataReader DR = await Utils.K("HotelStaysAttachment", F2.Substring(3), F3.Substring(5).Replace("_Begin_,", ""));

            return DTO.HotelStaysAttachment(DR);
        }

        public static async System.Threading.Tasks.Task<int> Delete(HotelStaysAttachment O)
        {

            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);
            string F2 = "";
            string F3 = "";
            // Retrieving the old object
            HotelStaysAttachment oldObj = await Retrieve(O);

            F3 = O.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(F3)) F3 = "null";
            F2 = F2 + "\r\nand EntryID" + F3;

            // Substring(5) drops the leading "\r\nand", leaving "EntryID" followed by the key
            // value.
            return await Utils.M("HotelStaysAttachment", F2.Substring(5).Replace("_Begin_,", "") );
        }

        /// <summary>
        /// Loads the stored row for O.EntryID and returns it only after the concurrency and
        /// communication checks pass.
        /// </summary>
        public static async System.Threading.Tasks.Task<HotelStaysAttachment> Retrieve(HotelStaysAttachment O)
        {

            List<HotelStaysAttachment> L = await CRUD.HotelStaysAttachment(O.EntryID);

            // Exactly one row must come back; zero rows or a duplicate EntryID both throw.
            if (L == null || L.Count != 1) throw new Exception("Record not found.");

            HotelStaysAttachment oldObj = L[0];

            if (oldObj.SysRowVersion != O.SysRowVersion) throw new Exception("Record was already updated by another user.");

            // The communication check runs only when both user ids are set and the updating user
            // is not the creator.
            if (O.UpdatedBy.HasValue &&
                oldObj.CreatedBy.HasValue &&
                oldObj.CreatedBy.Value != O.UpdatedBy.Value)
            {
                List<Config> C = await DTO.Config("select * from [Config] where EntryID = " + O.UpdatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0");
                // Only an updating user without an active, non-deleted Config row goes on to the
                // UserData lookup.
                if (C == null || C.Count == 0)
                {
                    var UD = await DTO.UserData("SessionID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + " and EntryID=" + oldObj.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                    // If the creator's UserData row is missing, inactive or deleted, the check is
                    // skipped and the row is returned.
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {
                        System.Data.DataTable T = await Utils.GetDTAsync("Select top(1) IsActive from [Config] where [Config].EntryID in (" + O.UpdatedBy.Value.ToString() + "," + oldObj.CreatedBy.Value.ToString() + ") and AllowUserCommunication = 1");
                        // The first Config row found for either user decides: no row, or an
                        // IsActive of "0", blocks the update.
                        if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == "0") throw new Exception("User communication is turned off.");
                        T = null;
                    }
                }
            }

            
            return oldObj;
        }

        /// <summary>
        /// Returns every row whose EntryID equals id; Retrieve relies on this to find the single
        /// stored row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<HotelStaysAttachment>> HotelStaysAttachment(int id)
        {
            SqlDataReader DR = await Utils.V("select * from HotelStaysAttachment where EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelStaysAttachment(DR);
        }

        public static async System.Threading.Tasks.Task<List<HotelStaysAttachment>> HotelStaysAttachment()
        {
            // Reads only the page that ALL gives for the default page number and page size, not
            // the whole table.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.HotelStaysAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HotelStaysAttachment(DR);
        }
    }
}
