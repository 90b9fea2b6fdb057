/*
 * Edits, deletes and reads ShipmentItemsAttachment rows. The static import of Utils lets valNull,
 * ToDateString, V, K, M and GetDTAsync be called unqualified. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost and then VerifyExisting. VerifyExisting reloads the row through
 * the int overload, rejects a stale SysRowVersion and, for an editor other than the creator,
 * checks Config, UserData and a downline query. Edit sends only the fields that differ from the
 * stored copy to K. Delete sends the key to M and returns its count.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no field changed, and otherwise the rows that
        /// DTO.ShipmentItemsAttachment maps from K's reader.
        /// </summary>
        public static async Task<List<ShipmentItemsAttachment>> Edit(ShipmentItemsAttachment Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, CrudAction.Edit);
            var sbValues = "";
            var sbQuery = "";
            var Fld = "";
            var Fldnew = "";

            // Must run before the comparisons, because Last is the stored copy each field is
            // compared with. It throws when the row is missing, stale or not changeable by this
            // user.
            ShipmentItemsAttachment Last = await VerifyExisting(Data);

            Fld = valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // " Where EntryID=" is later cut back with Substring(7). For example " Where
            // EntryID=12" becomes "EntryID=12".
            sbValues += " Where EntryID=" + Fld;

            Fld = valNull(Data.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), true);
            Fldnew = valNull(Last.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), true);
            // A field joins the SET list only when its formatted new value differs from the stored
            // one. For example a changed Filename adds ", Filename=<value>".
            if (Fld != Fldnew)
            {
                sbQuery += ", ShipmentItemsFK=" + Fld;
            }

            Fld = valNull(Data.Filename);
            Fldnew = valNull(Last.Filename);
            if (Fld != Fldnew)
            {
                sbQuery += ", Filename=" + Fld;
            }

            Fld = valNull(Data.FileSize.ToString(), true);
            Fldnew = valNull(Last.FileSize.ToString(), true);
            if (Fld != Fldnew)
            {
                sbQuery += ", FileSize=" + Fld;
            }

            Fld = valNull(Data.MimeType);
            Fldnew = valNull(Last.MimeType);
            if (Fld != Fldnew)
            {
                sbQuery += ", MimeType=" + Fld;
            }

            Fld = valNull(Data.Notes);
            Fldnew = valNull(Last.Notes);
            if (Fld != Fldnew)
            {
                sbQuery += ", Notes=" + Fld;
            }

            Fld = valNull(Data.AttachmentType.ToString(), true);
            Fldnew = valNull(Last.AttachmentType.ToString(), true);
            if (Fld != Fldnew)
            {
                sbQuery += ", AttachmentType=" + Fld;
            }

            Fld = valNull(Data.UpdatedBy.ToString(), true);
            Fldnew = valNull(Last.UpdatedBy.ToString(), true);
            if (Fld != Fldnew)
            {
                sbQuery += ", UpdatedBy=" + Fld;
            }

            Fld = valNull(ToDateString(Data.UpdatedOn));

            Fldnew = valNull(ToDateString(Last.UpdatedOn));

            if (Fld != Fldnew)
            {
                sbQuery += ", UpdatedOn=" + Fld;
            }


            Fld = valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            Fldnew = valNull(Last.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (Fld != Fldnew)
            {
                sbQuery += ", IsDeleted=" + Fld;
            }

            // When no field changed, the method returns null and K is not called.
            if (sbQuery == "") return null;

            // Substring(2) removes the leading ", " from the first changed pair.
            var DR = await K("S2391", sbQuery.Substring(2), sbValues.Substring(7).Replace("@AND", "@AND"));
            return DTO.ShipmentItemsAttachment(DR);

        }


        /// <summary>
        /// Returns the count from M. Nothing is deleted when VerifyExisting throws.
        /// </summary>
        public static async Task<int> Delete(ShipmentItemsAttachment Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, CrudAction.Delete);
            var sbValues = "";
            var Fld = "";

            // Called for its checks only. The row it returns is not used here.
            await VerifyExisting(Data);

            Fld = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Fld)) Fld = "null";
            sbValues += " Where EntryID=" + Fld;

            var RowCount = await M("S2391", sbValues.Substring(7).Replace("@AND", "@AND"));
            return RowCount;

        }

        private static async Task<ShipmentItemsAttachment> VerifyExisting(ShipmentItemsAttachment Data)
        {
            // Passes EntryID to the int overload, which sends "S2598 " followed by that number to
            // V. This method requires exactly one row back.
            var ExistingData = await CRUD.ShipmentItemsAttachment(Data.EntryID);
            if (ExistingData == null || ExistingData.Count != 1)
                throw new Exception("Invalid record id.");

            ShipmentItemsAttachment Last = ExistingData[0];
            // A SysRowVersion that differs from the stored one means the row was saved after the
            // screen loaded it.
            if (Data.SysRowVersion != Last.SysRowVersion) throw new Exception("Data was changed after the screen was refreshed. Please refresh and try again");

            // The ownership checks apply only when both ids are present and they differ.
            if (Data.UpdatedBy != null && Last.CreatedBy != null)
                if (Last.CreatedBy.Value != Data.UpdatedBy.Value)
                {
                    // Any Config row for the editor's ID with AuthorEntityID=1 skips the remaining
                    // checks.
                    List<Config> ConfigData = await DTO.Config("Where ID=" + Data.UpdatedBy.Value.ToString() + " and AuthorEntityID=1");
                    if (ConfigData == null || ConfigData.Count == 0)
                    {
                        List<UserData> UserData = await DTO.UserData("and AuthorEntityID=0 and UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID=" + GetSessionValue(Sessions.SessionID, "null") + " and CRMContactEntryID=" + Last.CreatedBy.Value.ToString()
                                         + " and WritePrivilege=" + (1).ToString() + " and GrantWritePrivilege=" + (1).ToString());
                        // The downline check runs only for an active, non-deleted UserData result.
                        // Otherwise the stored row is returned.
                        if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                        {
                            DataTable DT = await GetDTAsync("Declare @AuthorsDownline bit=dbo.IsAuthorsDownline(" + Data.UpdatedBy.Value.ToString() + ", " + Last.CreatedBy.Value.ToString() + ")", false, "", "");
                            // Rejects when no result comes back or the first value reads "False".
                            // Any other value passes.
                            if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "False")
                                throw new Exception("Record is not owned by you.");
                        }
                    }
                }

            return Last;
        }

        public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment()
        {
            SqlDataReader DR = await V(ErpWeb.Services.Models.ShipmentItemsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ShipmentItemsAttachment(DR);
        }
        public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment(int iShipmentItemsFK)
        {
            SqlDataReader DR = await V("S2598 " + iShipmentItemsFK.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentItemsAttachment(DR);
        }

        /// <summary>
        /// sNotes must be the word null or an integer, and sFilename must be null or at most 250
        /// characters.
        /// </summary>
        public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment(string sNotes, string sFilename)
        {
            int iTempInt;
            if (sNotes.ToLower() != "null" && !int.TryParse(sNotes, out iTempInt))
                throw new Exception("Invalid number in Notes");
            if (sFilename.ToLower() != "null" && sFilename.Length > 250)
                throw new Exception("String or binary data would be truncated. The statement has been terminated.");

            // Both tests are joined with AND and at most 25 rows are read. ("null", "null")
            // returns rows where Notes and Filename are both NULL.
            SqlDataReader DR = await V(@"Select top 25 * from ShipmentItemsAttachment Where Notes" + (sNotes.ToLower() == "null" ? " IS NULL" : "=" + sNotes) + @" and Filename" + (sFilename.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(sFilename)));
            return DTO.ShipmentItemsAttachment(DR);
        }
        public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment(string sComplexCondition, int iReturnRows, int iOrderBy)
        {
            // The three arguments go to ALL in the order given: condition, then iReturnRows, then
            // iOrderBy.
            SqlDataReader DR = await V(ErpWeb.Services.Models.ShipmentItemsAttachment.ALL(sComplexCondition, iReturnRows, iOrderBy));
            return DTO.ShipmentItemsAttachment(DR);
        }
        public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment(string sComplexCondition, int iReturnRows, int iOrderBy, string sJoin)
        {
            // sJoin is appended with no separator once IsFilterCondition accepts it.
            if (!IsFilterCondition(sJoin)) throw new Exception("Invalid filter");
            SqlDataReader DR = await V(ErpWeb.Services.Models.ShipmentItemsAttachment.ALL(sComplexCondition, iReturnRows, iOrderBy) + sJoin);
            return DTO.ShipmentItemsAttachment(DR);
        }
        public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment(string sComplexCondition, string sJoin, int iOrderBy, int iPageNo, int iPageSize)
        {
            // The ALL text, sJoin and iOrderBy are joined by " @@@ " markers. With iOrderBy 3, the
            // text ends in " @@@ <sJoin> @@@ 3".
            SqlDataReader DR = await V(ErpWeb.Services.Models.ShipmentItemsAttachment.ALL(sComplexCondition, iPageNo, iPageSize) + " @@@ " + sJoin + " @@@ " + iOrderBy.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentItemsAttachment(DR);
        }
    }
}
