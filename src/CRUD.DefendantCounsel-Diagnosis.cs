/*
 * Loads DefendantCounsel rows by key, by page, by filter or by foreign key, and checks whether a
 * caller may change a stored record. It also builds the insert and update SQL for Diagnosis rows.
 * Each reader method composes SQL text, passes it to Utils.V, and hands the returned SqlDataReader
 * to the same-named DTO method to get a list. DefendantCounselUpdate reloads the stored row
 * through the EntryID overload, so that overload must return exactly one row for the check to
 * pass. CREATE and UPDATE first await BusinessLogic.ValidateBeforePost, then build comma-prefixed
 * column fragments and trim the leading separator before sending them on.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record when the caller may edit it and throws otherwise; it writes
        /// nothing. The stored copy P is returned, not R, so callers get the database values.
        /// </summary>
        public static async Task<DefendantCounsel> DefendantCounselUpdate(DefendantCounsel R)
        {
            List<DefendantCounsel> L = await DefendantCounsel(R.EntryID);
            // Zero rows, from an unknown or removed key, and duplicate rows are both rejected, so
            // L[0] below always exists.
            if(L== null || L.Count != 1) throw new Exception("Invalid rights");
            DefendantCounsel P = L[0];

            // The row version the client loaded must match the stored one. Any edit made in
            // between makes them differ, and the update is refused.
            if(P.SysRowVersion != R.SysRowVersion)
                throw new Exception("This record is updated by some one else. Please reload.");

            // Ownership checks run only when both the editor and the creator are known and differ.
            // An editor changing their own row, or a row with no recorded creator, passes straight
            // through to return P.
            if(R.UpdatedBy != null && P.CreatedBy != null && P.CreatedBy.Value != R.UpdatedBy.Value)
            {
                // A matching Config row for the editor skips every remaining check.
                List<Config> C = await DTO.Config("key='DoctorCanUpdateAndDeleteAllDefendantCounsel' AND tFormKey = " + R.UpdatedBy.Value);
                if(C == null || C.Count == 0) 
                {
                    // Looks up the session user's UserData row tied to the record's creator,
                    // passing "0" as the fallback for both session values.
                    List<UserData> U = await DTO.UserData("EntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + " AND UserEntryID = " + P.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted = " + 0.ToString() );
                    // The Tt query runs only when that user row exists and is active and not
                    // deleted. Otherwise the method returns P without further checks.
                    if(U != null && U.Count>0 && U[0].IsActive && !U[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT * FROM Tt(" + R.UpdatedBy.Value.ToString() + ", " + P.CreatedBy.Value.ToString() + ",NULL,NULL)");
                        // No row, or a first cell whose text is "false", refuses the edit.
                        if(dt == null || dt.Rows.Count==0 || dt.Rows[0][0].ToString()=="false") 
                        {
                            throw new Exception("Invalid Rights");
                        }
                        dt = null;
                    }
                    U = null;
                }
                C = null;
            }

            return P;
        }

        /// <summary>
        /// Returns the unfiltered first page, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<DefendantCounsel>> DefendantCounsel()
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DefendantCounsel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DefendantCounsel(dr);
        }

        public static async Task<List<DefendantCounsel>> DefendantCounsel(int EntryID)
        {
            // The key is formatted with the invariant culture, so its text does not depend on the
            // server's culture settings.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[tbDefendantCounsel] WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DefendantCounsel(dr);
        }

        /// <summary>
        /// Each text argument must be the literal "0" or parse: as an int for the first two and as
        /// a date for the third. For example, fkTopRows "25" passes, while "abc" throws before any
        /// SQL is built.
        /// </summary>
        public static async Task<List<DefendantCounsel>> DefendantCounsel(string fkTopRows, string FileFK, string RegDateFrom)
        {
            int TopRows;
            if(fkTopRows.ToLower()!="0" && !int.TryParse(fkTopRows,out TopRows))
            {
                throw new Exception("Invalid clientside data");
            }
            if(FileFK.ToLower()!="0" && !int.TryParse(FileFK, out TopRows))
            {
                throw new Exception("Invalid clientside data");
            }
            DateTime RD;

            if(RegDateFrom.ToLower()!="0" && !DateTime.TryParse(RegDateFrom, out RD))
            {
                throw new Exception("Invalid clientside data");
            }


            // After the checks above, the three arguments are placed into the SQL text as given.
            System.Data.SqlClient.SqlDataReader DR = await Utils.V("SELECT TOP " + fkTopRows + " * AND FileFK=" + FileFK + " AND RegDate >= '" + RegDateFrom);
            return DTO.DefendantCounsel(DR);
        }

        public static async Task<List<DefendantCounsel>> DefendantCounsel(string Where, int PageNo, int PageSize)
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DefendantCounsel.ALL(Where, PageNo, PageSize));
            return DTO.DefendantCounsel(dr);
        }

        public static async Task<List<DefendantCounsel>> DefendantCounsel(string Where, int PageNo, int PageSize, string Condition)
        {
            // Condition is appended directly after the DefendantCounsel.ALL text, so it must pass
            // IsFilterCondition; a rejected value throws instead of querying.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DefendantCounsel.ALL(Where, PageNo, PageSize) + Condition);
            return DTO.DefendantCounsel(dr);
        }

        public static async Task<List<DefendantCounsel>> DefendantCounsel(string Where, string FileFK, int Value, int PageNo, int PageSize)
        {
            // Excludes rows whose IsDeleted is 1, with NULL treated as 0 through ISNULL. It then
            // narrows by FileFK and compares RegDate with Value written as quoted invariant text.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DefendantCounsel.ALL(Where, PageNo, PageSize) + " AND ISNULL(IsDeleted,0) <> 1 AND FileFK=" + FileFK + " AND RegDate >= '" + Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'");
            return DTO.DefendantCounsel(dr);
        }

        #region SQL Create 
        /// <summary>
        /// Builds four fragment lists in step: C holds " AND col=value" terms, V the values, U the
        /// "col=value" assignments and IS the column names. Only DiagnosisName and ParentFK are
        /// added to C.
        /// </summary>
        public static async Task<List<Diagnosis>> CREATE(Diagnosis O)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(O, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string IS = "", C = "", V = "", U = "";

            // Text and date values go through valNull without the second argument; numeric and
            // flag values pass true.
            object f = Utils.valNull(O.DiagnosisName);
            C += " AND [DiagnosisName]=" + f;
            V += ", " + f;
            U += ", [DiagnosisName]=" + f;
            IS += ", [DiagnosisName]";

            f = Utils.valNull(O.ParentFK.ToString(), true);
            C += " AND [ParentFK]=" + f;
            V += ", " + f;
            U += ", [ParentFK]=" + f;
            IS += ", [ParentFK]";

            f = Utils.valNull(O.IsInfectious.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V += ", " + f;
            U += ", [IsInfectious]=" + f;
            IS += ", [IsInfectious]";

            f = Utils.valNull(O.Notes);
            V += ", " + f;
            U += ", [Notes]=" + f;
            IS += ", [Notes]";

            f = Utils.valNull(O.CreatedBy.ToString(), true);
            V += ", " + f;
            U += ", [CreatedBy]=" + f;
            IS += ", [CreatedBy]";

            f = Utils.valNull(Utils.ToDateString(O.CreatedOn));
            V += ", " + f;
            U += ", [CreatedOn]=" + f;
            IS += ", [CreatedOn]";

            // IsDeleted, IsActive and IsSelectable are always written as 0 on create, whatever the
            // incoming object holds.
            f = "0";
            V += ", " + f;
            U += ", [IsDeleted]=" + f;
            IS += ", [IsDeleted]";

            f = "0";
            V += ", " + f;
            U += ", [IsActive]=" + f;
            IS += ", [IsActive]";

            f = "0";
            V += ", " + f;
            U += ", [IsSelectable]=" + f;
            IS += ", [IsSelectable]";
            // Substring(2) drops the leading ", " of each list, and Substring(5) drops C's leading
            // " AND ". In what remains, any 'true' becomes 1. For example, if valNull yields 'Flu'
            // and 3, C becomes "[DiagnosisName]='Flu' AND [ParentFK]=3".
            System.Data.SqlClient.SqlDataReader dr = await Utils.I("Diagnosis", IS.Substring(2), V.Substring(2), U.Substring(2), C.Substring(5).Replace("'true'", "1"));
            return DTO.Diagnosis(dr);
        }
        #endregion

        #region SQL Update 
        /// <summary>
        /// Writes every editable column, changed or not. It does not reload the stored row or
        /// compare row versions first.
        /// </summary>
        public static async Task<List<Diagnosis>> UPDATE(Diagnosis O)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(O, ErpWeb.Services.MyCode.Utils.CrudAction.Update);

            string U = "";

            object f = Utils.valNull(O.DiagnosisName);
            U += " [DiagnosisName]=" + f;

            f = Utils.valNull(O.ParentFK.ToString(), true);
            U += ", [ParentFK]=" + f + "";

            f = Utils.valNull(O.IsInfectious.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            U += ", [IsInfectious]=" + f + "";

            f = Utils.valNull(O.Notes);
            U += ", [Notes]=" + f;

            f = Utils.valNull(O.CreatedBy.ToString(), true);
            U += ", [CreatedBy]=" + f + "";

            f = Utils.valNull(Utils.ToDateString(O.CreatedOn));
            U += ", [CreatedOn]=" + f;

            // The table name comes from Utils.GetDynamicObject, and the row is matched by
            // comparing ERP.SysDecrypt(EntryID) with O.EntryID.
            string SQL = "UPDATE " + Utils.GetDynamicObject("Diagnosis") + " SET " + U.Substring(2) + " WHERE (ERP.SysDecrypt(EntryID)) = " + O.EntryID;
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(SQL);
            return DTO.Diagnosis(dr);
        }
        #endregion
    }
}
