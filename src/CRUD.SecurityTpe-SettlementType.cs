/*
 * Static CRUD helpers that read SecurityTpe lists and issue create and delete calls typed as
 * SettlementType. Reads build text from SecurityTpe.ALL or a fixed Exec prefix, pass it to Utils.V
 * and map the reader through DTO.SecurityTpe or DTO.SettlementType. DeleteSecurityTpe first runs
 * CheckSecurityTpeAlter, which needs exactly one stored row with a matching SysRowVersion. When
 * the updater is not the creator, it also walks a chain of Config, UserData and fnApproverCheck
 * lookups that can throw before the delete is sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Delete validation runs first, then CheckSecurityTpeAlter. A missing row, a row-version
        /// conflict or a missing right stops the method with an exception before Utils.M is called.
        /// </summary>
        async public static Task<int> DeleteSecurityTpe(SecurityTpe P)
        {
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Delete);

            
                string QryValues = "";

            SecurityTpe SecurityTpe1 = await CheckSecurityTpeAlter(P);

            string temp = P.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(temp))
                { temp = "NULL"; };
            QryValues = QryValues + "," + temp;

            int i = await Utils.M("spSecurityTpe", QryValues.Substring(5).Replace(",,", ",NULL,"));
            return i;
        }

        /// <summary>
        /// Returns the stored row only after three gates: exactly one row for P.EntryID (otherwise
        /// Utils.MsgUpdateCheckError), an equal SysRowVersion (otherwise
        /// Utils.MsgDBVersionConflict), and, when the updater differs from the creator, the rights
        /// chain below.
        /// </summary>
        async public static Task<SecurityTpe> CheckSecurityTpeAlter(SecurityTpe P)
        {
            {
                List<SecurityTpe> olst1;
                olst1 = await SecurityTpe(P.EntryID);
                if ((olst1 == null) || (olst1.Count != 1))
                { throw new Exception(Utils.MsgUpdateCheckError); }
                SecurityTpe SecurityTpe1 = olst1[0];
                if (SecurityTpe1.SysRowVersion != P.SysRowVersion)
                { throw new Exception(Utils.MsgDBVersionConflict); }

                // The rights chain runs only when both UpdatedBy and CreatedBy have values and
                // differ. A row with no recorded creator, or an update by its own creator, goes
                // straight to the return.
                if (P.UpdatedBy != null && SecurityTpe1.CreatedBy != null && SecurityTpe1.CreatedBy.Value != P.UpdatedBy.Value)//Update is modifying data created by others
                {
                    //Check whether authorised for Alter
                    List<Config> olstAuth = await DTO.Config("40," + (P.UpdatedBy.Value.ToString() + ",1") + ",2");
                    // Only an empty Config result for the updater leads to the next lookup; any
                    // returned Config row ends the check without an exception.
                    if (olstAuth == null || olstAuth.Count == 0)
                    {

                        List<UserData> olstUser = await DTO.UserData(GetSessionValue(Sessions.UserEntryID,"1") + "," + GetSessionValue(Sessions.SessionID,"1") + ",325," + (SecurityTpe1.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString()));
                        // The approver query runs only for an active, not-deleted first UserData
                        // row. If the list is empty, or that user is inactive or deleted, the
                        // method returns without throwing.
                        if (olstUser != null && olstUser.Count > 0 && olstUser[0].IsActive == true && olstUser[0].IsDeleted == false)
                        {
                            //check if approved supervisor is logged
                            DataTable dtAppr = await GetDTAsync("SELECT  dbo.fnApproverCheck(" + P.UpdatedBy.Value.ToString() + ",'SecurityTpe'," + (SecurityTpe1.CreatedBy.Value.ToString() + ") AS IsApproved"), false, "", "");
                            // The change is refused when fnApproverCheck yields no row, or when
                            // its first cell, read as text, equals Utils.AppMessage.Failure; any
                            // other value lets the check pass.
                            if (dtAppr == null || dtAppr.Rows.Count == 0 || dtAppr.Rows[0][0].ToString()==Utils.AppMessage.Failure)
                            {
                                throw new Exception(Msgs.NoRightToEditOthersRecord);
                            }
                            dtAppr = null;

                        }
                        olstUser = null;
                        
                    }
                    olstAuth = null;


                }

                return SecurityTpe1;
            }
        }

        /// <summary>
        /// Unfiltered first page: an empty filter with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        async public static Task<List<SecurityTpe>> GetSecurityTpeList()
        {
            SqlDataReader oSqlDataReader = await
                Utils.V(ErpWeb.Services.Models.SecurityTpe.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SecurityTpe(oSqlDataReader);
        }

        /// <summary>
        /// Single-row lookup used by CheckSecurityTpeAlter. The ID is written in invariant digits,
        /// so 15 gives "Exec SecurityTpe_OneGet 15".
        /// </summary>
        async public static Task<List<SecurityTpe>> SecurityTpe(int temp)
        {

            SqlDataReader oSqlDataReader = await
                Utils.V("Exec SecurityTpe_OneGet " + temp.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.SecurityTpe(oSqlDataReader);

        }

        async public static Task<List<SecurityTpe>> SecurityTpeExists(string temp)
        {
            // Names over 150 characters are rejected before any call: a 151-character name throws,
            // while one of exactly 150 passes. A null name throws at ToLower.
            if (temp.ToLower() != "" && temp.Length > 150)
            {
                throw new Exception("SecurityTpeName should be less than 150 character");
            }
            // The name goes through SingleQuotesExceptNull and is written after an N prefix, the
            // same prefix AddSettlementType puts in front of its name value.
            SqlDataReader oSqlDataReader = await
                Utils.V("Exec SecurityTpe_Exists " + "N" + SingleQuotesExceptNull(temp));
            return DTO.SecurityTpe(oSqlDataReader);

        }

        async public static Task<List<SecurityTpe>> GetSecurityTpePage(string temp, int page, int size)
        {
            SqlDataReader oSqlDataReader = await
                Utils.V(ErpWeb.Services.Models.SecurityTpe.ALL(temp, page, size));
            return DTO.SecurityTpe(oSqlDataReader);
        }

        async public static Task<List<SecurityTpe>> GetSecurityTpeByCompany(string temp, string QryWhere, int SecurityCompanyID, int page, int size)
        {
            // QryWhere and then the company filter are appended after the ALL text in that order.
            // QryWhere must therefore leave the text where " AND SecurityTpe.SecurityCompanyID="
            // plus the invariant-formatted ID can follow.
            SqlDataReader oSqlDataReader = await
               Utils.V(ErpWeb.Services.Models.SecurityTpe.ALL(temp, page, size) + QryWhere + " AND SecurityTpe.SecurityCompanyID=" + SecurityCompanyID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.SecurityTpe(oSqlDataReader);
        }

        async public static Task<List<SecurityTpe>> GetSecurityTpeWhere(string temp, int page, int size, string QryWhere)
        {
            // QryWhere is appended unchanged after the ALL text, so IsFilterCondition must accept
            // it; otherwise "Invalid filter" is thrown before Utils.V runs.
            if (!IsFilterCondition(QryWhere)) throw new Exception("Invalid filter");
            SqlDataReader oSqlDataReader = await
                Utils.V(ErpWeb.Services.Models.SecurityTpe.ALL(temp, page, size) + QryWhere);
            return DTO.SecurityTpe(oSqlDataReader);
        }



        /// <summary>
        /// After Create validation, each field adds to up to four strings: the column list, the
        /// values list, a second values list that holds only the name, and a where text that joins
        /// the same values with AND.
        /// </summary>
        async public static Task<List<SettlementType>> AddSettlementType(SettlementType P)
        {
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Create);

            {

                string QryColumn = "";
                string QryValues = "";
                string QryValues1 = "";
                string QryWhere = "";

                string StrTemp;
                StrTemp = valNull(P.SettlementTypeName);
                QryColumn = QryColumn + ",SettlementTypeName";
                QryValues = QryValues + ",N" + StrTemp;
                QryValues1 = QryValues1 + ",N" + StrTemp;
                // The name is the only field that reaches all four strings, each time behind an N
                // prefix.
                QryWhere += " SettlementTypeName=N" + StrTemp;


                StrTemp = valNull(P.CreatedBy.ToString(), true);
                QryColumn = QryColumn + ",CreatedBy";
                QryValues = QryValues + "," + StrTemp;
                QryWhere += " AND CreatedBy=" + StrTemp;

                StrTemp = valNull(ToDateString(P.CreatedOn));
                QryColumn = QryColumn + ",CreatedOn";
                QryValues = QryValues + "," + StrTemp;
                QryWhere += " AND CreatedOn=" + StrTemp;

                // Erp_VersionNo, Erp_OriginalNo and UpdatedBy are always 0 whatever P holds, and
                // they appear in both the values and the where text.
                StrTemp = "0";
                QryColumn = QryColumn + ",Erp_VersionNo";
                QryValues = QryValues + "," + StrTemp;
                QryWhere += " AND Erp_VersionNo=" + StrTemp;

                StrTemp = "0";
                QryColumn = QryColumn + ",Erp_OriginalNo";
                QryValues = QryValues + "," + StrTemp;
                QryWhere += " AND Erp_OriginalNo=" + StrTemp;

                StrTemp = "0";
                QryColumn = QryColumn + ",UpdatedBy";
                QryValues = QryValues + "," + StrTemp;
                QryWhere += " AND UpdatedBy=" + StrTemp;

                SqlDataReader oSqlDataReader = await
                    Utils.I("SecurityTpe_Add", QryColumn.Substring(1), QryValues.Substring(2), QryWhere.Substring(2), QryValues1.Substring(5).Replace(",,", ",NULL,"));
                return DTO.SettlementType(oSqlDataReader);
            }
        }

        /// <summary>
        /// Delete validation runs first, then RevalidateEntryModifiedByOtherUser must return
        /// without throwing before the Exec text is built from the entry ID.
        /// </summary>
        async public static Task<List<SettlementType>> DeleteSettlementType(SettlementType P)
        {
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Delete);

            {

                string QryColumn = "";
                string QryValues = "";

                SettlementType SettlementType1 = await RevalidateEntryModifiedByOtherUser(P);

                string temp = P.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (String.IsNullOrEmpty(temp))
                { temp = "NULL"; };
                QryValues = QryValues + "," + temp;

                // QryValues is "," plus the ID, so Substring(1) leaves only the ID; for example,
                // ",8" becomes "8". The ",," to ",NULL," replacement fills any empty slot between
                // commas.
                SqlDataReader oSqlDataReader = await
                    Utils.V("Exec SecurityTpe_Delete " + QryValues.Substring(1).Replace(",,", ",NULL,"));
                return DTO.SettlementType(oSqlDataReader);
            }
        }



    }
}
