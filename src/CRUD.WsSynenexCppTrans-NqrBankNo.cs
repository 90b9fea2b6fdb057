/*
 * Checks and reads WsSynenexCppTrans rows, and creates and updates NqrBankNo rows. Delete
 * validates, confirms through CurrentItem that the stored row exists once with the same
 * SysRowVersion, then passes the EntryID condition to Utils.GetExecAsync. Update for
 * WsSynenexCppTrans writes nothing: it reloads the row, compares versions, applies the cross-user
 * access rule and returns the stored row. The NqrBankNo methods build insert pieces for Utils.I or
 * a full UPDATE guarded by SysRowVersion, and the read methods build SELECT or EXEC text and map
 * the reader through DTO.WsSynenexCppTrans.
 */
#region << Using Statements >>
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
#endregion

#pragma warning disable IDE1006

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of WsSynenexCppTrans with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<WsSynenexCppTrans> CurrentItem(WsSynenexCppTrans row)
        {
            // The EntryID is sent as the @EntryID SqlParameter instead of being spliced into the
            // text; both failure messages come from Utils constants.
            List<WsSynenexCppTrans> rows = DTO.WsSynenexCppTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbWsSynenexCppTrans WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        /// <summary>
        /// CurrentItem's result is not used; it is awaited so that a missing or changed row throws
        /// before the delete condition is sent.
        /// </summary>
        public async static Task<int> Delete(WsSynenexCppTrans O)
        {
            await BusinessLogic.ValidateBeforePost( O, Utils.CrudAction.Delete );

            string wID = "";
            string ewID = "";

            WsSynenexCppTrans WsSynenexCppTrans = await CurrentItem(O);

            ewID = O.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if ( string.IsNullOrEmpty( ewID ) )
            {
                ewID = Utils.ErpNull;
            }
            // For EntryID 7, wID is " AND EntryID = 7", Substring(5) leaves "EntryID = 7", and the
            // Replace changes the text only where it contains " AND !HARD ".
            wID += " AND EntryID = " + ewID;

            return await Utils.GetExecAsync( "WsSynenexCppTrans", wID.Substring( 5 ).Replace( " AND !HARD " , "" ) );
        }

        /// <summary>
        /// Throws when the row is missing, its version differs, or a different updater fails the
        /// access rule below; otherwise it returns the stored row.
        /// </summary>
        public async static Task<Models.WsSynenexCppTrans> Update(WsSynenexCppTrans O)
        {
            // ReadOneWsSynenexCppTrans selects TOP 1, so the Count check fails only when no row
            // comes back.
            List<Models.WsSynenexCppTrans> LO = await CRUD.ReadOneWsSynenexCppTrans(O.EntryID);

            if (LO == null || (LO.Count != 1))
            {
                throw new Exception("Error Updating. #");
            }

            Models.WsSynenexCppTrans O_Current = LO[0];

            if (O_Current.SysRowVersion != O.SysRowVersion)
            {
                throw new Exception("Error updating. Record has been changed. Try reloading the window. #");
            }

            // Only the Creator can Edit/Update.

            if ((O.UpdatedBy.HasValue && O_Current.CreatedBy.HasValue) && O_Current.CreatedBy.Value != O.UpdatedBy.Value)
            {
                // A matching AdminAccessForAll Config row for the updater skips the remaining
                // checks.
                List<Models.Config> configList = await DTO.Config("WHERE EntryID = " + O.UpdatedBy.Value.ToString() + " AND Config = 'AdminAccessForAll'");

                if (configList == null || configList.Count == 0)
                {
                    // When the session user has an active, approved UserData row for the creator,
                    // the updater must also have a UserRight row for the creator's id with only
                    // IsRead set, or it throws. With no such UserData row, the stored row is
                    // returned.
                    List<Models.UserData> LUD = await DTO.UserData("WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) + "' AND CreatedBy = " + O_Current.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsApproved = " + 1.ToString());

                    if (LUD != null && (LUD.Count > 0 && LUD[0].IsActive && !LUD[0].IsDeleted))
                    {
                        DataTable DT_R01 = await Utils.GetDTAsync("SELECT TOP 1 'R01' FROM UserRight WHERE IsDeleted = 0 AND UserFK = " + O.UpdatedBy.Value.ToString() + " AND MenuFK = " + O_Current.CreatedBy.Value.ToString() + " AND IsCreate = 0 AND IsRead = 1 AND IsUpdate = 0 AND IsDelete = 0", false, "", "");

                        if (DT_R01 == null || DT_R01.Rows.Count == 0 || DT_R01.Rows[0][0].ToString() == "False")
                        {
                            throw new Exception("Cannot Update Record. You are not returning the item to the creator#");
                        }
                    }
                }
            }

            return O_Current;
        }


        #region << Simple CRUD >>

        /// <summary>
        /// Builds value list V, column list Q, remark S and key condition WC, each piece led by its
        /// separator. WC holds only NIPCode, so after Substring(5) drops the leading " And " the
        /// condition is "NIPCode = &lt;value&gt;"; Q, V and S lose their leading ", " through
        /// Substring(2).
        /// </summary>
        public static async Task<List<Models.NqrBankNo>> Create( NqrBankNo O )
        {
            await BusinessLogic.ValidateBeforePost( O, Utils.CrudAction.Create );

            string F = "";
            string WC = "";
            string Q = "";
            string V = "";
            string S = "";


            F = Utils.valNull( O.NIPCode );
            V = V + ", " + F;
            WC = WC + " And " + "NIPCode" + " = " + F;
            Q = Q + ", " + "NIPCode";
            S = S + ", " + "[NIPCode]" + " = " + F;

            F = Utils.valNull( O.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true );
            V = V + ", " + F;
            Q = Q + ", " + "CustomerBankAccountFK";
            S = S + ", " + "[CustomerBankAccountFK]" + " = " + F;

            F = Utils.valNull( O.InstitutionName );
            V = V + ", " + F;
            Q = Q + ", " + "InstitutionName";
            S = S + ", " + "[InstitutionName]" + " = " + F;

            F = Utils.valNull( O.CreatedBy.ToString(), true );
            V = V + ", " + F;
            Q = Q + ", " + "CreatedBy";
            S = S + ", " + "[CreatedBy]" + " = " + F;

            F = Utils.valNull( Utils.ToDateString( O.CreatedOn ) );
            V = V + ", " + F;
            Q = Q + ", " + "CreatedOn";
            S = S + ", " + "[CreatedOn]" + " = " + F;

            // The three system flags are fixed for every insert made here: SysAddedWithBatchEntry
            // 1, SysInternalRecord 1 and SysIsReadOnly 0.
            F = "1";
            V = V + ", " + F;
            Q = Q + ", " + "SysAddedWithBatchEntry";
            S = S + ", " + "[SysAddedWithBatchEntry]" + " = " + F;

            F = "1";
            V = V + ", " + F;
            Q = Q + ", " + "SysInternalRecord";
            S = S + ", " + "[SysInternalRecord]" + " = " + F;

            F = "0";
            V = V + ", " + F;
            Q = Q + ", " + "SysIsReadOnly";
            S = S + ", " + "[SysIsReadOnly]" + " = " + F;

            SqlDataReader LO_R;
            LO_R = await Utils.I ( "NqrBankNo", Q.Substring( 2 ), V.Substring( 2 ), S.Substring( 2 ), WC.Substring( 5 ).Replace( ", !EntryID", "" ) );

            return DTO.NqrBankNo( LO_R );
        }

        /// <summary>
        /// Reloads the row by EntryID and throws unless exactly one row has the caller's
        /// SysRowVersion, then sends a single UPDATE of every column. UpdatedBy comes from the
        /// session and UpdatedOn from DateTime.UtcNow, not from the model.
        /// </summary>
        public static async Task<List<Models.NqrBankNo>> Update( NqrBankNo O )
        {
            await BusinessLogic.ValidateBeforePost( O, Utils.CrudAction.Update );

            List<Models.NqrBankNo> LO;

            LO = await DTO.NqrBankNo( "SELECT * FROM [NqrBankNo] WHERE EntryID = " + O.EntryID );

            if (LO == null || (LO.Count != 1))
            {
                throw new Exception("Error Updating. #");
            }

            Models.NqrBankNo O_Current = LO[0];

            if (O_Current.SysRowVersion != O.SysRowVersion)
            {
                throw new Exception("Error updating. Record has been changed. Try reloading the window. #");
            }

            // The WHERE clause also tests SysRowVersion, so a row changed after the check above
            // matches nothing; OUTPUT INSERTED.* makes the statement return the updated row, which
            // DTO.NqrBankNo maps.
            SqlDataReader LO_R = await Utils.V( "UPDATE [NqrBankNo] Set [NIPCode] = " + Utils.valNull( O.NIPCode ) + ", [CustomerBankAccountFK] = " + Utils.valNull( O.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true ) + ", [InstitutionName] = " + Utils.valNull( O.InstitutionName ) + ", [CreatedBy] = " + Utils.valNull( O.CreatedBy.ToString(), true ) + ", [CreatedOn] = " + Utils.valNull( Utils.ToDateString( O.CreatedOn ) ) + ", [UpdatedBy] = " + Utils.valNull( Utils.GetSessionValue(Sessions.UserEntryID), true ) + ", [UpdatedOn] = " + Utils.valNull( Utils.ToDateString( DateTime.UtcNow ) ) + ", [SysModifiedWithBatchEntry] = " + Utils.valNull( "1" ) + ", [SysInternalRecord] = " + Utils.valNull( "1" ) + ", [SysIsReadOnly] = " + Utils.valNull( "0" ) + " OUTPUT INSERTED.*"  + " WHERE EntryID = " + O.EntryID + " AND SysRowVersion = " + O.SysRowVersion );

            return DTO.NqrBankNo( LO_R );
        }


        #endregion


        #region << Read / DTO >>

        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        /// <summary>
        /// Get the first page of items
        /// </summary>
        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        public static async Task<List<Models.WsSynenexCppTrans>> ReadAllWsSynenexCppTrans( )
        {
            // Uses empty search text with Utils.PageNumberDefault and Utils.PageSizeDefault.
            SqlDataReader LO_R = await Utils.V(Models.WsSynenexCppTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.WsSynenexCppTrans(LO_R);
        }


        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        /// <summary>
        /// Returns the single item specified by the PK
        /// </summary>
        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        public static async Task<List<Models.WsSynenexCppTrans>> ReadOneWsSynenexCppTrans(int EntryID)
        {
            // TOP 1 caps the result at one row even if the EntryID appeared more than once.
            SqlDataReader LO_R = await Utils.V("SELECT Top 1 * FROM WsSynenexCppTrans WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.WsSynenexCppTrans(LO_R);
        }


        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        /// <summary>
        /// Load records matching the given values; "null" skips a value.
        /// </summary>
        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        public static async Task<List<Models.WsSynenexCppTrans>> WsSynenexCppTrans_ReadGivenFilters(
            string SysCreator,
            string SysCreatorTeam,
            string TrackingID,
            string SysCreateDate,
            string SysOwner
            )
        {
            int iValue;
            DateTime dValue;

            // SysCreator, SysCreatorTeam and SysOwner must be integers and SysCreateDate a
            // DateTime.TryParse date, unless a value is the word null in any letter case;
            // TrackingID is limited to 50 characters. Any failure throws before the EXEC text is
            // built.
            if (SysCreator.ToLower() != "null" && !int.TryParse(SysCreator, out iValue))
            {
                throw new Exception("Invalid value for SysCreator. #");
            }

            if (SysCreatorTeam.ToLower() != "null" && !int.TryParse(SysCreatorTeam, out iValue))
            {
                throw new Exception("Invalid value for SysCreatorTeam. #");
            }

            if (TrackingID.ToLower() != "null" && TrackingID.Length > 50)
            {
                throw new Exception("TrackingID is too long. #");
            }

            if (SysCreateDate.ToLower() != "null" && !DateTime.TryParse(SysCreateDate, out dValue))
            {
                throw new Exception("Invalid value for SysCreateDate. #");
            }

            if (SysOwner.ToLower() != "null" && !int.TryParse(SysOwner, out iValue))
            {
                throw new Exception("Invalid value for SysOwner. #");
            }

            // Integers go in unquoted, so "null" stays the bare NULL keyword, while TrackingID and
            // SysCreateDate pass through SingleQuotesExceptNull. SysCreator "12", SysCreatorTeam
            // "null" and SysOwner "3" give "EXEC [WsSynenexCppTrans_ReadGivenFilters] 12, null,
            // ..., ..., 3".
            SqlDataReader LO_R = await Utils.V("EXEC [WsSynenexCppTrans_ReadGivenFilters] " + SysCreator + ", " + SysCreatorTeam + ", " + Utils.SingleQuotesExceptNull(TrackingID) + ", " + Utils.SingleQuotesExceptNull(SysCreateDate) + ", " + SysOwner + "");

            return DTO.WsSynenexCppTrans(LO_R);
        }


        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        /// <summary>
        /// ReadAllWsSynenexCppTrans_WithPagingFiltering() Load records with paging and filtering.
        /// </summary>
        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        public static async Task<List<Models.WsSynenexCppTrans>> ReadAllWsSynenexCppTrans_WithPagingFiltering(
            string T,
            int I,
            int N
            )
        {
            SqlDataReader LO_R = await Utils.V( Models.WsSynenexCppTrans.ALL( T, I, N ) );

            return DTO.WsSynenexCppTrans( LO_R );
        }

        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        public static async Task<List<Models.WsSynenexCppTrans>> WsSynenexCppTrans_ReadDefault_WithPagingFiltering(
                string T,
                string D,
                int E,
                int I,
                int N
            )
        {
            // Appends " AND SysCreator = " with D through SingleQuotesExceptNull and " AND
            // SysCreatorTeam = " with E in invariant digits, e.g. E 4 gives "SysCreatorTeam = 4".
            SqlDataReader LO_R = await Utils.V(Models.WsSynenexCppTrans.ALL(T, I, N) + " AND SysCreator = " + Utils.SingleQuotesExceptNull(D) + " AND SysCreatorTeam = " + E.ToString(System.Globalization.CultureInfo.InvariantCulture) );

            return DTO.WsSynenexCppTrans(LO_R);
        }

        /// :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        public static async Task<List<Models.WsSynenexCppTrans>> ReadAllWsSynenexCppTrans_WithPagingFilteringAndCondition(
            string T,
            int I,
            int N,
            string W
            )
        {
            // W is appended verbatim after the ALL text only once IsFilterCondition accepts it; a
            // rejected value throws "Invalid filter".
            if (!IsFilterCondition(W)) throw new Exception("Invalid filter");
            SqlDataReader LO_R = await Utils.V( Models.WsSynenexCppTrans.ALL( T, I, N ) + W );

            return DTO.WsSynenexCppTrans( LO_R );
        }

        #endregion

    }
}
