/*
 * Reads, changes and deletes InsuranceSubscriptionBeneficiary rows by building SQL text and
 * handing it to the Utils helpers. The results are turned into lists through DTO. UPDATE never
 * writes anything. It loads the stored row by EntryID and checks the row version and the editor's
 * rights, and DELETE and ADD both call it first. ADD then compares each field of the incoming
 * entry with the stored row and sends only the changed columns, so an entry identical to the
 * stored one produces no statement and a null result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses the model's ALL query with an empty first argument and the default page number and
        /// size, so callers get the first page only.
        /// </summary>
        static public async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary()
        {
            SqlDataReader RS = await MyCode.Utils.V(Models.InsuranceSubscriptionBeneficiary.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.InsuranceSubscriptionBeneficiary(RS);
        }

        /// <summary>
        /// Formats the id with the invariant culture, so the digits in the SQL are the same under
        /// any server culture.
        /// </summary>
        static public async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary(int EntryID)
        {
            SqlDataReader RS = await MyCode.Utils.V("Select * From InsuranceSubscriptionBeneficiary Where EntryID =" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceSubscriptionBeneficiary(RS);
        }

        /// <summary>
        /// Each argument is either the word "all" (in any letter case), which leaves its condition
        /// out, or text that parses as an int. For example, ID "5" and InsuranceSubscriptionFK
        /// "all" give "... Where 1 = 1 AND EntryID = 5".
        /// </summary>
        static public async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary(string ID, string InsuranceSubscriptionFK)
        {
            // Any other text fails int.TryParse and throws before any SQL is built.
            if (ID.ToLower() != "all" && !int.TryParse(ID, out var xInt)) throw new Exception("InvalidOpration");
            if (InsuranceSubscriptionFK.ToLower() != "all" && !int.TryParse(InsuranceSubscriptionFK, out xInt)) throw new Exception("InvalidParameter");
            // "1 = 1" lets each optional condition start with AND whether or not the other one is
            // present.
            SqlDataReader RS = await MyCode.Utils.V("Select * From InsuranceSubscriptionBeneficiary Where 1 = 1" + (ID.ToLower() != "all" ? " AND EntryID = " + ID : "") + (InsuranceSubscriptionFK.ToLower() != "all" ? " AND InsuranceSubscriptionFK =" + InsuranceSubscriptionFK : ""));
            return DTO.InsuranceSubscriptionBeneficiary(RS);
        }

        /// <summary>
        /// Passes the ordering text and page values straight to the model's ALL query.
        /// </summary>
        static public async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary(string fldOrdercaluse, int Pg, int LPg)
        {
            SqlDataReader RS = await MyCode.Utils.V(Models.InsuranceSubscriptionBeneficiary.ALL(fldOrdercaluse, Pg, LPg));
            return DTO.InsuranceSubscriptionBeneficiary(RS);
        }

        static public async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary(string fldOrdercaluse, int Pg, int LPg, string WhereClause)
        {
            // The filter text is appended to the query unchanged, so it is rejected with an
            // exception unless IsFilterCondition accepts it.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader RS = await MyCode.Utils.V(Models.InsuranceSubscriptionBeneficiary.ALL(fldOrdercaluse, Pg, LPg) + WhereClause);
            return DTO.InsuranceSubscriptionBeneficiary(RS);
        }

        static public async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary(string fldOrdercaluse, string FieldName, int FieldValue, int Pg, int LPg)
        {
            // The column name is placed directly in the SQL, so only names that IsColumnName
            // accepts go through. The value is an int formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader RS = await MyCode.Utils.V(Models.InsuranceSubscriptionBeneficiary.ALL(fldOrdercaluse, Pg, LPg) + " Where " + FieldName + " =" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceSubscriptionBeneficiary(RS);
        }

        static public async Task<int> DELETE(InsuranceSubscriptionBeneficiary xEntry)
        {
            // The Delete action is passed, so the validation that runs is the delete variant.
            await BusinessLogic.ValidateBeforePost(xEntry, MyCode.Utils.CrudAction.Delete); //this is not full validation.... It is a backup in case if someone bypass the client validation

            string Upds = "";
            string XEntryID = "";
            // UPDATE loads the stored row and throws on a missing row, a changed SysRowVersion or
            // a refused owner check, so nothing is deleted in those cases.
            var Current_Rec = await UPDATE(xEntry);

            XEntryID = xEntry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(XEntryID)) XEntryID = "NULL"; //NULL will trigger The reconized exception
            Upds = Upds + " Where EntryID =" + XEntryID;
            //sending the SQL         
            int rslt = await MyCode.Utils.M("InsuranceSubscriptionBeneficiary", Upds.Substring(5).Replace("{0}", " "));
            return rslt;
        }

        static public async Task<List<InsuranceSubscriptionBeneficiary>> ADD(InsuranceSubscriptionBeneficiary xEntry)
        {
            // Validates as an Edit, because this method changes an existing row rather than
            // inserting one.
            await BusinessLogic.ValidateBeforePost(xEntry, MyCode.Utils.CrudAction.Edit);  //this is not full validation.... It is a backup in case if someone bypass the client validation

            string Upds = "";
            string Vals = "";
            string xVal = "";
            string OldVal = "";

            // The stored row returned here is what each field below is compared against.
            var Current_Rec = await UPDATE(xEntry);

            xVal = MyCode.Utils.valNull(xEntry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Vals = Vals + " Where EntryID =" + xVal;
            xVal = MyCode.Utils.valNull(xEntry.InsuranceSubscriptionFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = MyCode.Utils.valNull(Current_Rec.InsuranceSubscriptionFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when the formatted new and old values differ, and each
            // fragment begins with ", ".
            if (xVal != OldVal) Upds = Upds + ", InsuranceSubscriptionFK = {0}" + xVal;
            xVal = MyCode.Utils.valNull(xEntry.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = MyCode.Utils.valNull(Current_Rec.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true);
            if (xVal != OldVal) Upds = Upds + ", BeneficiaryFK = {0}" + xVal;
            xVal = MyCode.Utils.valNull(xEntry.UpdatedBy.ToString(), true);
            OldVal = MyCode.Utils.valNull(Current_Rec.UpdatedBy.ToString(), true);
            if (xVal != OldVal) Upds = Upds + ", UpdatedBy = {0}" + xVal;
            xVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(xEntry.UpdatedOn));
            OldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Current_Rec.UpdatedOn));
            if (xVal != OldVal) Upds = Upds + ", UpdatedOn = {0}" + xVal;
            xVal = MyCode.Utils.valNull(xEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = MyCode.Utils.valNull(Current_Rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (xVal != OldVal) Upds = Upds + ", IsDeleted = {0}" + xVal;
           
            // When no field differs, nothing is sent and null is returned, so callers must handle
            // null.
            if(Upds == "")return null;

            // Substring(2) drops the ", " in front of the first changed column.
            SqlDataReader RS = await MyCode.Utils.K("InsuranceSubscriptionBeneficiary", Upds.Substring(2), Vals.Substring(5).Replace("{0}", " "));
            return DTO.InsuranceSubscriptionBeneficiary( RS ); 
        }

        static public async Task<InsuranceSubscriptionBeneficiary> UPDATE(InsuranceSubscriptionBeneficiary xEntry)
        {
            // Runs the by-EntryID query overload, so the id is the only lookup key.
            var currentRec = await InsuranceSubscriptionBeneficiary(xEntry.EntryID);
            // Zero rows and duplicate rows both throw, so the method continues only when exactly
            // one row matches.
            if (currentRec == null || currentRec.Count != 1) throw new Exception("InvalidOpration"); //One here means that the record was not found... No update has been made.

            var CRR = currentRec[0];

            // Equal SysRowVersion values are required. A row changed since the client read it
            // makes the edit or delete fail here.
            if (!(CRR.SysRowVersion == xEntry.SysRowVersion)) throw new Exception("InvalidRowVersion"); // this is an exception code the WebApi will handel by idicating to the user that is Invalid SaveRowVersion combined with the message came from this exception

            // The ownership check runs only when both the updater and the creator are set and they
            // are different users.
            if (xEntry.UpdatedBy.HasValue && CRR.CreatedBy.HasValue)
                if (CRR.CreatedBy.Value != xEntry.UpdatedBy.Value)
                {
                    // When this lookup returns rows for the updater, the checks below are skipped
                    // and the change is allowed.
                    var User_USR = await DTO.Config($"Select UserPSN from Users Where EntryID = {xEntry.UpdatedBy.Value}");
                    if (User_USR == null || User_USR.Count == 0)
                    {
                        //Checking now the validation of the user
                        var User_RLU = await DTO.UserData("RLU.UserFk = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and RLU.SpID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " and User_USR.EntryID = " + CRR.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                        // If the creator is not found, is inactive or is deleted, the permission
                        // query is skipped and the change is allowed.
                        if ((User_RLU != null) && (User_RLU.Count > 0) && (User_RLU[0].IsActive) && !User_RLU[0].IsDeleted)// means the user still available and still active
                        {
                            var q = await MyCode.Utils.GetDTAsync("Select PermissionViewFK from PermissionView Join Role ON Role.EntryID = PermissionView.RoleID Where MenuID = 119 and Role.UserID IN (" + xEntry.UpdatedBy.Value.ToString() + ", " + CRR.CreatedBy.Value.ToString() + ") and PermissionView.Value = 'All' and PermissionView.PermissionViewTypeFK = 1", false);
                            // A permission query that returns no rows, or whose first cell is
                            // "NA", refuses the change.
                            if ((q == null) || (q.Rows.Count == 0) || (q.Rows[0][0].ToString() == "NA"))
                            {
                                throw new Exception("UpdateThisRecordIsNotAllowed");
                            }
                            q = null;
                        }
                    }
                    User_USR = null;
                }

            return CRR;
        }
    }
}
