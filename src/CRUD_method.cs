/*
 * Writes WeddingRegistrationFee rows through three operations: an update that sends only the
 * changed columns, an insert, and a delete by EntryID. Each builds SQL fragments as strings and
 * passes them to Utils.K, Utils.I or Utils.M. Update and delete first call
 * CheckWeddingRegistrationFee, which reloads the stored row by EntryID and compares SysRowVersion.
 * When the editor differs from the creator, it also checks user and role data, and any exception
 * it throws stops the write. Every fragment is built with a leading separator that is cut off just
 * before the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Update overload: returns null when no column differs from the stored row, otherwise the
        /// list DTO.WeddingRegistrationFee builds from the result of Utils.K.
        /// </summary>
        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFee(WeddingRegistrationFee WeddingRegistrationFee)
        {
            //Update
            string S;
            string S0;
            string NewValue;
            string OldValue;
            
            S = "";
            S0 = "";
            NewValue = "";
            OldValue = "";
            
            // Throws on a missing row or a mismatched SysRowVersion, so the comparisons below are
            // always made against the row currently stored.
            var OldWeddingRegistrationFee = await CheckWeddingRegistrationFee(WeddingRegistrationFee);

            NewValue = Utils.valNull(WeddingRegistrationFee.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID forms only the filter, never the SET list, so this method does not change
            // the key.
            S0 += " and EntryID=" + NewValue;

            NewValue = Utils.valNull(WeddingRegistrationFee.WeddingFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldWeddingRegistrationFee.WeddingFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as the text valNull returns, and only differing columns are
            // appended, each with a leading comma.
            if (NewValue != OldValue) S += ",WeddingFK=" + NewValue;

            NewValue = Utils.valNull(WeddingRegistrationFee.Amount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldWeddingRegistrationFee.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) S += ",Amount=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(WeddingRegistrationFee.DueDate));
            OldValue = Utils.valNull(Utils.ToDateString(OldWeddingRegistrationFee.DueDate));
            if (NewValue != OldValue) S += ",DueDate=" + NewValue;

            NewValue = Utils.valNull(WeddingRegistrationFee.WebGUID);
            OldValue = Utils.valNull(OldWeddingRegistrationFee.WebGUID);
            if (NewValue != OldValue) S += ",WebGUID=" + NewValue;

            NewValue = Utils.valNull(WeddingRegistrationFee.Notes);
            OldValue = Utils.valNull(OldWeddingRegistrationFee.Notes);
            if (NewValue != OldValue) S += ",Notes=" + NewValue;

            NewValue = Utils.valNull(WeddingRegistrationFee.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldWeddingRegistrationFee.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) S += ",UpdatedBy=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(WeddingRegistrationFee.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldWeddingRegistrationFee.UpdatedOn));
            if (NewValue != OldValue) S += ",UpdatedOn=" + NewValue;

            NewValue = Utils.valNull(WeddingRegistrationFee.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldWeddingRegistrationFee.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            // CreatedBy and CreatedOn are never compared, so this method leaves them unchanged.
            if (NewValue != OldValue) S += ",IsDeleted=" + NewValue;

            if (S == "") return null;
            // Worked example: with EntryID 7 and only Amount changed, where valNull yields 150, S
            // is ",Amount=150" and S0 is " and EntryID=7"; Substring(1) and Substring(5) strip the
            // leading comma and " and ", giving "Amount=150" and "EntryID=7".
            var dr = await Utils.K("WeddingRegistrationFee", S.Substring(1), S0.Substring(5).Replace("[]", ""));
            return DTO.WeddingRegistrationFee(dr);
        }

        /// <summary>
        /// Builds each value three ways: S1 as the column list, S2 as the value list in the same
        /// order, and S as column=value pairs, while S0 filters on WeddingFK alone. EntryID is not
        /// sent.
        /// </summary>
        public static async Task<List<WeddingRegistrationFee>> InsertWeddingRegistrationFee(WeddingRegistrationFee pWeddingRegistrationFee)
        {
            //Insert
            string S1;
            string S2;
            //Update
            string S;
            string S0;
            string Value;
            
            S1 = "";
            S0 = "";
            Value = "";
            S2 = "";
            S = "";
            
            Value = Utils.valNull(pWeddingRegistrationFee.WeddingFK.ToString(CultureInfo.InvariantCulture), true);
            S0 += " and WeddingFK=" + Value;
            S2 += "," + Value;
            S1 += ",WeddingFK";
            S += ",WeddingFK=" + Value;
            
            Value = Utils.valNull(pWeddingRegistrationFee.Amount.ToString(CultureInfo.InvariantCulture), true);
            S2 += "," + Value;
            S1 += ",Amount";
            S += ",Amount=" + Value;
            
            Value = Utils.valNull(Utils.ToDateString(pWeddingRegistrationFee.DueDate));
            S2 += "," + Value;
            S1 += ",DueDate";
            S += ",DueDate=" + Value;
            
            Value = Utils.valNull(pWeddingRegistrationFee.WebGUID);
            S2 += "," + Value;
            S1 += ",WebGUID";
            S += ",WebGUID=" + Value;
            
            Value = Utils.valNull(pWeddingRegistrationFee.Notes);
            S2 += "," + Value;
            S1 += ",Notes";
            S += ",Notes=" + Value;
            
            Value = Utils.valNull(pWeddingRegistrationFee.CreatedBy.ToString(), true);
            S2 += "," + Value;
            S1 += ",CreatedBy";
            S += ",CreatedBy=" + Value;
            
            Value = Utils.valNull(Utils.ToDateString(pWeddingRegistrationFee.CreatedOn));
            S2 += "," + Value;
            S1 += ",CreatedOn";
            S += ",CreatedOn=" + Value;
            
            // A new row always starts with UpdatedBy and UpdatedOn as the SQL literal null and
            // IsDeleted as 0, whatever the passed object holds.
            Value = "null";
            S2 += "," + Value;
            S1 += ",UpdatedBy";
            S += ",UpdatedBy=" + Value;
            
            Value = "null";
            S2 += "," + Value;
            S1 += ",UpdatedOn";
            S += ",UpdatedOn=" + Value;
            
            Value = "0";
            S2 += "," + Value;
            S1 += ",IsDeleted";
            S += ",IsDeleted=" + Value;
                        
            // Substring(1) drops each list's leading comma, and Substring(5) turns S0 such as "
            // and WeddingFK=4" into "WeddingFK=4".
            var dr = await Utils.I("WeddingRegistrationFee", S1.Substring(1), S2.Substring(1), S.Substring(1), S0.Substring(5).Replace("[]", ""));
            return DTO.WeddingRegistrationFee(dr);
        }

        public static async Task<int> DeleteWeddingRegistrationFee(WeddingRegistrationFee WeddingRegistrationFee)
        {
            string S0;
            string EntryIDS;

            S0 = "";
            EntryIDS = "";

            // The returned row is unused; the call matters only for its exceptions, which stop the
            // delete when the row is missing, stale or fails the creator check.
            await CheckWeddingRegistrationFee(WeddingRegistrationFee);

            EntryIDS = WeddingRegistrationFee.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDS)) EntryIDS = "";
            S0 += " and EntryID=" + EntryIDS;

            return await Utils.M("WeddingRegistrationFee", S0.Substring(5).Replace("[]", ""));
        }

        private static async Task<WeddingRegistrationFee> CheckWeddingRegistrationFee(WeddingRegistrationFee WeddingRegistrationFee)
        {
            var OldWeddingRegistrationFee = await CRUD.WeddingRegistrationFee(WeddingRegistrationFee.EntryID);
            // Throws unless the EntryID lookup returns exactly one row, so a missing id and
            // duplicate rows both fail.
            if (OldWeddingRegistrationFee == null || OldWeddingRegistrationFee.Count != 1) throw new Exception("To WeddingRegistrationFee  δεν βρέθηκε.");
            var OldWedding = OldWeddingRegistrationFee[0];
            // A differing SysRowVersion means the stored row was written after the caller read it,
            // so the write is refused.
            if (OldWedding.SysRowVersion != WeddingRegistrationFee.SysRowVersion)	throw new Exception("Δεν έχετε δίκαιωμα επεξεργασίας καθώς κάποιος άλλος συνάδελφος έχει προηγηθεί.Πατήστε Αναζήτηση για να ανανεώσετε την κατάσταση της σελίδας.");
            // The user and role check runs only when both UpdatedBy and the stored CreatedBy are
            // set and differ, so editing a row one created skips it.
            if (WeddingRegistrationFee.UpdatedBy.HasValue && OldWedding.CreatedBy.HasValue && OldWedding.CreatedBy.Value!=WeddingRegistrationFee.UpdatedBy.Value)
            {
                // Reads the UserData row whose EntryID and SessionID come from the session. The
                // query also requires that EntryID to be among the CreatedBy values of
                // WeddingRegistrationFee rows whose EntryID equals the stored CreatedBy.
                var UserEditsOtherUserData=await DTO.UserData("select * from [UserData] where EntryID="+ Utils.GetSessionValue(Sessions.UserEntryID,"")  + " and SessionID='"+Utils.GetSessionValue(Sessions.SessionID,"")+"' and  EntryID in (select CreatedBy from WeddingRegistrationFee where EntryID="+OldWedding.CreatedBy.Value.ToString()+") and "+1.ToString()+" and "+1.ToString());
                if (UserEditsOtherUserData!=null && UserEditsOtherUserData.Count>0 && UserEditsOtherUserData[0].IsActive && !UserEditsOtherUserData[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("select RoleFK from[UserRole] WHERE UserFK = " + WeddingRegistrationFee.UpdatedBy.Value.ToString() + " and RoleFK in (select RoleFK from[UserRole] WHERE UserFK = " + OldWedding.CreatedBy.Value.ToString() + ") and RoleFK = 3");
                    if (dt==null || dt.Rows.Count==0 || dt.Rows[0][0].ToString()=="3")	{throw new Exception("Μόνο ο δημιουργός της κράτησης μπορεί να τροποποιήσει τα στοιχεία της.");}
                }
            }
            return OldWedding;
        }
    }
}
