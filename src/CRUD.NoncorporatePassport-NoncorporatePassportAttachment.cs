/*
 * Reads passport records and creates, edits, deletes and reads passport attachment rows by
 * assembling SQL text for the MyCode.Utils helpers V, I, K and M, whose readers DTO maps into
 * model lists. Every write first awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Edit and delete then load the stored row through
 * CurrentNoncorporatePassportAttachment. That method stops the write when the row is missing, when
 * its SysRowVersion differs from the caller's copy, or when the access check fails. A caller must
 * therefore send back the row version it last read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region NoncorporatePassport

        public static async Task<List<NoncorporatePassport>> NoncorporatePassport(string strWhere, int Skip, int Take, string strSort)
        {
            // strSort is concatenated to the end of the generated query text on the next line, so
            // it is checked before anything is sent; a value that fails throws "Invalid filter".
            if (!IsFilterCondition(strSort)) throw new Exception("Invalid filter");
            SqlDataReader sqlDr = await MyCode.Utils.V(ErpWeb.Services.Models.NoncorporatePassport.ALL(strWhere, Skip, Take) + strSort);
            return DTO.NoncorporatePassport(sqlDr);
        }

        #endregion

        #region NoncorporatePassportAttachment

        /// <summary>
        /// Inserts an attachment row. Four strings grow in step: strField holds the column list,
        /// strValues2 the matching values, and strII the same pairs as "column = value"
        /// assignments. strValues is an AND-joined match condition built only from
        /// NoncorporatePassportFK and Filename. Each fragment starts with a separator, so the
        /// leading one can be cut once at the end.
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachment>> C(NoncorporatePassportAttachment lbl)
        {
            #region قوانين تحقق صحت داده های ورودی و دسترسی

            await BusinessLogic.ValidateBeforePost(lbl, MyCode.Utils.CrudAction.Create);
            #endregion قوانين تحقق

            string strField = "", strValues = "", strII = "", strValues2 = "", strRes;

            // Each field is formatted once into strRes, and that same text feeds every list it
            // joins, so the values, assignments and condition agree for that field.
            strRes = lbl.NoncorporatePassportFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            strValues += " AND NoncorporatePassportFK = " + strRes;
            strValues2 += ", " + strRes;
            strField += ", NoncorporatePassportFK";
            strII += ", NoncorporatePassportFK = " + strRes;


            strRes = lbl.Filename.valNull();
            strValues += " AND Filename = " + strRes;
            strValues2 += ", " + strRes;
            strField += ", Filename";
            strII += ", Filename = " + strRes;


            strRes = lbl.FileSize.ToString().valNull(true);
            strValues2 += ", " + strRes;
            strField += ", FileSize";
            strII += ", FileSize = " + strRes;


            strRes = lbl.MimeType.valNull();
            strValues2 += ", " + strRes;
            strField += ", MimeType";
            strII += ", MimeType = " + strRes;


            strRes = lbl.Notes.valNull();
            strValues2 += ", " + strRes;
            strField += ", Notes";
            strII += ", Notes = " + strRes;


            strRes = lbl.AttachmentType.ToString().valNull(true);
            strValues2 += ", " + strRes;
            strField += ", AttachmentType";
            strII += ", AttachmentType = " + strRes;


            strRes = lbl.CreatedBy.ToString().valNull(true);
            strValues2 += ", " + strRes;
            strField += ", CreatedBy";
            strII += ", CreatedBy = " + strRes;


            strRes = lbl.CreatedOn.ToDateString().valNull();
            strValues2 += ", " + strRes;
            strField += ", CreatedOn";
            strII += ", CreatedOn = " + strRes;


            // UpdatedBy and UpdatedOn are written as the literal NULL and IsDeleted as 0 whatever
            // the caller set, so a new row starts unedited and undeleted.
            strRes = "NULL";
            strValues2 += ", " + strRes;
            strField += ", UpdatedBy";
            strII += ", UpdatedBy = " + strRes;


            strRes = "NULL";
            strValues2 += ", " + strRes;
            strField += ", UpdatedOn";
            strII += ", UpdatedOn = " + strRes;


            strRes = "0";
            strValues2 += ", " + strRes;
            strField += ", IsDeleted";
            strII += ", IsDeleted = " + strRes;

                                    
            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " AND
            // " of the condition; for FK 5 the condition " AND NoncorporatePassportFK = 5 AND
            // Filename = ..." becomes "NoncorporatePassportFK = 5 AND Filename = ...". The Replace
            // removes a comma that directly follows an opening parenthesis.
            SqlDataReader sqlDr = await MyCode.Utils.I(ErpWeb.Services.Models.NoncorporatePassportAttachment.TableName
                , strField.Substring(2), strValues2.Substring(2), strII.Substring(2)
                , strValues.Substring(5).Replace("(, ", "("));
            return DTO.NoncorporatePassportAttachment(sqlDr); //بازگشت خروجی
        }

        /// <summary>
        /// Edits an attachment row by sending only the columns whose formatted value differs from
        /// the stored row. The stored row comes from CurrentNoncorporatePassportAttachment, which
        /// also enforces the row version and the access rule, so a stale copy throws before any SQL
        /// is built.
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachment>> U(NoncorporatePassportAttachment lbl)
        {
            #region قوانين تحقق صحت داده های ورودی و دسترسی

            await BusinessLogic.ValidateBeforePost(lbl, MyCode.Utils.CrudAction.Edit);
            #endregion قوانين تحقق

            string strUpdate = "", strWhere = "", strRes;
            NoncorporatePassportAttachment CurrentLbl = await CurrentNoncorporatePassportAttachment(lbl);
            // EntryID identifies the row to change and is used only in the WHERE condition, not in
            // the SET list.
            strRes = lbl.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            strWhere += " AND EntryID = " + strRes;
            // Each pair compares the new and stored values after the same formatting, so a field
            // counts as changed only when its SQL text would differ. CreatedBy and CreatedOn are
            // not compared and so are not altered by this method.
            strRes = lbl.NoncorporatePassportFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            string strRes2 = CurrentLbl.NoncorporatePassportFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (strRes != strRes2) strUpdate += ", NoncorporatePassportFK = " + strRes;
            strRes = lbl.Filename.valNull();
            strRes2 = CurrentLbl.Filename.valNull();
            if (strRes != strRes2) strUpdate += ", Filename = " + strRes;
            strRes = lbl.FileSize.ToString().valNull(true);
            strRes2 = CurrentLbl.FileSize.ToString().valNull(true);
            if (strRes != strRes2) strUpdate += ", FileSize = " + strRes;
            strRes = lbl.MimeType.valNull();
            strRes2 = CurrentLbl.MimeType.valNull();
            if (strRes != strRes2) strUpdate += ", MimeType = " + strRes;
            strRes = lbl.Notes.valNull();
            strRes2 = CurrentLbl.Notes.valNull();
            if (strRes != strRes2) strUpdate += ", Notes = " + strRes;
            strRes = lbl.AttachmentType.ToString().valNull(true);
            strRes2 = CurrentLbl.AttachmentType.ToString().valNull(true);
            if (strRes != strRes2) strUpdate += ", AttachmentType = " + strRes;
            strRes = lbl.UpdatedBy.ToString().valNull(true);
            strRes2 = CurrentLbl.UpdatedBy.ToString().valNull(true);
            if (strRes != strRes2) strUpdate += ", UpdatedBy = " + strRes;
            strRes = lbl.UpdatedOn.ToDateString().valNull();
            strRes2 = CurrentLbl.UpdatedOn.ToDateString().valNull();
            if (strRes != strRes2) strUpdate += ", UpdatedOn = " + strRes;
            strRes = lbl.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            strRes2 = CurrentLbl.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (strRes != strRes2) strUpdate += ", IsDeleted = " + strRes;

            
            // When no column differs, the method returns null rather than an empty list and no
            // UPDATE is sent; callers need to handle null.
            if (strUpdate == "") return null;
            // For EntryID 7 with only Notes changed, K receives the SET text "Notes = ..." and the
            // condition "EntryID = 7".
            SqlDataReader sqlDr = await MyCode.Utils.K(ErpWeb.Services.Models.NoncorporatePassportAttachment.TableName
                , strUpdate.Substring(2), strWhere.Substring(5).Replace("(, ", "("));
            return DTO.NoncorporatePassportAttachment(sqlDr);
        }

        /// <summary>
        /// Deletes one attachment by EntryID and returns the integer reported by M. The row is
        /// loaded first, so a missing row, a changed SysRowVersion or a failed access check throws
        /// before the delete runs.
        /// </summary>
        public static async Task<int> DLte(NoncorporatePassportAttachment lbl)
        {
            #region قوانين تحقق صحت داده های ورودی و دسترسی

            await BusinessLogic.ValidateBeforePost(lbl, MyCode.Utils.CrudAction.Delete);
            #endregion قوانين تحقق

            string strWhere = "";

            NoncorporatePassportAttachment CurrentLbl = await CurrentNoncorporatePassportAttachment(lbl);
            string strRes = lbl.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strRes)) strRes = "NULL";
            strWhere += " AND EntryID = " + strRes;
            
            int intResult = await MyCode.Utils.M(ErpWeb.Services.Models.NoncorporatePassportAttachment.TableName, strWhere.Substring(5).Replace("(, ", "("));
            return intResult;
        }

        /// <summary>
        /// Reads the first page of attachments with the shared default page number and size and no
        /// filter.
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment()
        {
            SqlDataReader sqlDr = await MyCode.Utils.V(ErpWeb.Services.Models.NoncorporatePassportAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.NoncorporatePassportAttachment(sqlDr);
        }

        public static async Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment(int EntryID)
        {
            SqlDataReader sqlDr = await MyCode.Utils.V("SELECT * FROM NoncorporatePassportAttachment WHERE EntryID = " + EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NoncorporatePassportAttachment(sqlDr);
        }

        /// <summary>
        /// Loads the stored copy of an attachment and enforces the rules that edit and delete
        /// depend on. Exactly one row must match the EntryID and its SysRowVersion must equal the
        /// caller's; otherwise the ConcurrentError message is thrown.
        /// </summary>
        private static async Task<NoncorporatePassportAttachment> CurrentNoncorporatePassportAttachment(NoncorporatePassportAttachment lbl)
        {
            List<NoncorporatePassportAttachment> DTL = await NoncorporatePassportAttachment(lbl.EntryID);
            if (DTL == null || DTL.Count != 1) throw (new Exception(MyCode.MessageBoard.ConcurrentError));
            NoncorporatePassportAttachment Res = DTL[0];
            if (Res.SysRowVersion != lbl.SysRowVersion) throw (new Exception(MyCode.MessageBoard.ConcurrentError));

            // The access check runs only when a known updater differs from a known creator; if
            // UpdatedBy or CreatedBy is unset, or the two are equal, the stored row is returned
            // directly.
            if (lbl.UpdatedBy.HasValue && Res.CreatedBy.HasValue && Res.CreatedBy.Value != lbl.UpdatedBy.Value)
            {
                // If spUser_CheckUser returns any config rows for the updating user, the group
                // check below is skipped and the row is returned.
                List<Config> DTConfig = await DTO.Config("EXEC spUser_CheckUser NULL, " + lbl.UpdatedBy.Value.ToString() + ", 1");
                if (DTConfig == null || DTConfig.Count == 0)
                {
                    // Otherwise the session user and session id are checked against the creator.
                    // Only an active, non-deleted result leads to the group lookup; any other
                    // result lets the row through.
                    List<UserData> DT = await DTO.UserData
                        ("EXEC spUser_CheckUser " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                        + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "',"
                        + Res.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());

                    if (DT != null && DT.Count > 0 && DT[0].IsActive && !DT[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("select [USR].[GroupFK] from dbo.[User] USR where [USR].[IsDeleted] = 0 and [USR].[EntryID] = " + lbl.UpdatedBy.Value.ToString()
                            + ", " + Res.CreatedBy.Value.ToString() + ")");
                        // No group row, or a first GroupFK value of "1", ends with
                        // CheckAccessError.
                        if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == "1")) throw (new Exception(MyCode.MessageBoard.CheckAccessError));
                        dt = null;
                    }
                }
            }
            return Res;
        }

        #endregion

    }
}
