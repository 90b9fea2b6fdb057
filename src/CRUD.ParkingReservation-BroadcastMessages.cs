/*
 * Reads ParkingReservation rows through several overloads, checks whether a ParkingReservation
 * update may go ahead, and builds the insert strings for a new BroadcastMessages row. Each read
 * overload forms query text, either from ParkingReservation.ALL plus appended clauses or from a
 * literal SELECT. It awaits Utils.V with that text and converts the reader with
 * DTO.ParkingReservation. ParkingReservationPOST reuses the EntryID overload to load the stored
 * row before it compares versions and permissions. BroadcastMessages awaits
 * BusinessLogic.ValidateBeforePost first, then builds parallel strings one field at a time for
 * Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {

        #region ParkingReservation

        /// <summary>
        /// Gives ParkingReservation.ALL an empty filter with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault, so the rows returned are those of that default page.
        /// </summary>
        public static async Task<List<ParkingReservation>> ParkingReservation() {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ParkingReservation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ParkingReservation(dr);
        }

        /// <summary>
        /// The id is written in invariant-culture digits, so the thread culture cannot change its
        /// text. ParkingReservationPOST depends on this overload returning exactly one row.
        /// </summary>
        public static async Task<List<ParkingReservation>> ParkingReservation(int ParkingReservationEntryID) {
            SqlDataReader dr;
            dr = await Utils.V("SELECT * FROM [dbo].[ParkingReservation] WHERE [EntryID] = " + ParkingReservationEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ParkingReservation(dr);
        }

        /// <summary>
        /// Filter GetAll
        /// </summary>
        public static async Task<List<ParkingReservation>> ParkingReservation(string LoadOptions, int page, int take) {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ParkingReservation.ALL(LoadOptions, page, take));
            return DTO.ParkingReservation(dr);
        }

        /// <summary>
        /// Filter GetAll
        /// </summary>
        public static async Task<List<ParkingReservation>> ParkingReservation(string Code, string Name, string LoadOptions) {
            // Each input passes if it is the text "undefined" in any letter case, or if it parses:
            // Code and Name as int, LoadOptions as DateTime in the current culture. For example
            // "UNDEFINED" passes and "12a" throws. A null argument throws at ToLower.
            if (Code.ToLower() != "undefined" && !int.TryParse(Code, out int f)) throw new Exception("يتم السماح فقط بالتعليمات البرمجية الصحيحة");
            if (Name.ToLower() != "undefined" && !int.TryParse(Name, out f)) throw new Exception("يُسمح فقط بإدخال الأرقام في حقل الاسم");
            if (LoadOptions.ToLower() != "undefined" && !DateTime.TryParse(LoadOptions, out DateTime x)) throw new Exception("يتم السماح فقط بإدخال التواريخ في حقل التاريخ");
            // The checked strings go between quotes unchanged. An input left as "undefined"
            // becomes the literal value 'undefined' in its comparison.
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[ParkingReservation] WHERE Code = '" + Code + "' AND Name = '" + Name + "' AND LoadOptions>='" + LoadOptions + "'");
            return DTO.ParkingReservation(dr);
        }

        /// <summary>
        /// Filter LastDataEntryID
        /// </summary>
        public static async Task<List<ParkingReservation>> ParkingReservation(string LoadOptions, string Code, int LastDataEntryID, int Skip, int Take) {
            // Doubling single quotes keeps a quote in Code from ending the SQL literal. A null
            // Code becomes an empty string, which gives [Code] = ''. Skip and Take fill ALL's page
            // and size arguments.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ParkingReservation.ALL(LoadOptions, Skip, Take) + " AND [Code] = '" + Code?.Replace("'", "''") + "' AND [PK] > " + LastDataEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ParkingReservation(dr);
        }

        /// <summary>
        /// Filter LoadData
        /// </summary>
        public static async Task<List<ParkingReservation>> ParkingReservation(string LoadOptions, int Skip, int Take, string Ordering) {
            // Ordering is appended only after IsFilterCondition accepts it. A rejected value
            // throws before any query is sent.
            if (!IsFilterCondition(Ordering)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ParkingReservation.ALL(LoadOptions, Skip, Take) + Ordering);
            return DTO.ParkingReservation(dr);
        }


        /// <summary>
        /// Writes nothing. It returns the stored row only if every check passes, and a failing
        /// check throws. The checks run in order: one stored row, then an equal SysRowVersion, then
        /// permission lookups when the updater differs from the creator.
        /// </summary>
        public static async Task<ParkingReservation> ParkingReservationPOST(ParkingReservation Model) {
            List<ParkingReservation> qo = await ParkingReservation(Model.EntryID);
            // Zero rows, for an unknown EntryID, and duplicate rows both throw
            // MsgUpdateCheckError.
            if (qo == null || qo.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            ParkingReservation ItemOld = qo[0];

            // If the caller's SysRowVersion differs from the stored one, the update is refused
            // with MsgDBVersionConflict.
            if (ItemOld.SysRowVersion != Model.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);

            // The lookups run only when UpdatedBy and CreatedBy both have values and differ. A
            // creator editing their own row, or a missing id on either side, goes straight to the
            // return.
            if (Model.UpdatedBy != null && ItemOld.CreatedBy != null && ItemOld.CreatedBy.Value != Model.UpdatedBy.Value) {
                List<Config> Configs = await DTO.Config("SELECT * FROM [dbo].[Config] WHERE [EntryID] = " + Model.UpdatedBy.Value.ToString() + " AND [Code] IN ('Month')");
                // If a 'Month' Config row exists for the updater, the update is allowed without
                // further checks.
                if (Configs == null || Configs.Count == 0) {
                    List<UserData> qwo = await DTO.UserData("SELECT [UserData].* FROM [dbo].[UserData] Inner join dbo.GroupMembership on UserData.EntryID = GroupMembership.UserFK WHERE GroupMembership.UserRoleFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + " AND  UserData.[ActiveSessionID] = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " AND UserData.[EntryID] = " + ItemOld.CreatedBy.Value.ToString() + " AND UserData.[IsActive] = " + 1.ToString() + " AND UserData.[IsDeleted] = " + 0.ToString());
                    // An empty UserData result, or a first row that is inactive or deleted, skips
                    // the 'Day' check and allows the update.
                    if (qwo != null && qwo.Count > 0 && qwo[0].IsActive && !qwo[0].IsDeleted) {
                        DataTable dt = await Utils.GetDTAsync("SELECT Security FROM dbo.Config WHERE [EntryID] = " + Model.UpdatedBy.Value.ToString() + " AND [CreatedBy] = " + ItemOld.CreatedBy.Value.ToString() + " AND [Code] IN ('Day')");
                        // Refuses the update when there is no 'Day' row or when its first Security
                        // value equals Models.Tr.True as text.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Models.Tr.True) throw new Exception("لا يتم السماح لك بتعديل هذا العنصر لان معرف هذية المجموعة في الاعدادات يخص المسجلة لديك مطابق لقيمة 'الشهر'");
                    }
                }
            }
            return ItemOld;
        }
        #endregion


        #region BroadcastMessages

        /// <summary>
        /// For each field, the value is formatted with valNull, which gets true for converted
        /// numbers and flags. The value is appended to ifField after Models.Tr.And, and the column
        /// and value go to Colss and Valss. The nth column must pair with the nth value, so keep
        /// additions in the same order in both strings.
        /// </summary>
        public static async Task<List<BroadcastMessages>> BroadcastMessages(BroadcastMessages Mod) {
            await BusinessLogic.ValidateBeforePost(Mod, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Colss and Valss entries each start with ", ", so Substring(2) later strips the first
            // one. For example ", [A], [B]" becomes "[A], [B]".
            string Colss = "";
            string Valss = "";
            string tabble = "";
            string ifField = "";
            string ifValue = "";

            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.NoncorporateGroupFK.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [NoncorporateGroupFK]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.CorporateGroupFK.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [CorporateGroupFK]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.CustomerGroupFK.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [CustomerGroupFK]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.EmployeeGroupFK.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [EmployeeGroupFK]";
            Valss = Valss + ", " + tabble;
            // MessageName is the only value also added to ifValue, after " OR ". That prefix is
            // the four characters Substring(4) removes.
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.MessageName);
            ifValue = ifValue + " OR " + tabble;
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [MessageName]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.EmailTemplateFile);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [EmailTemplateFile]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.SmsTemplateFile);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [SmsTemplateFile]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.EmailSql);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [EmailSql]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.SmsSql);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [SmsSql]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.AttachmentFormat);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [AttachmentFormat]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.FrequencyFK.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [FrequencyFK]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Mod.LastSentDate));
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [LastSentDate]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.IsColumnarFormat.ToString(CultureInfo.InvariantCulture), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [IsColumnarFormat]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.IsEnabled.ToString(CultureInfo.InvariantCulture), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [IsEnabled]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.Notes);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [Notes]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.CreatedBy.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [CreatedBy]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Mod.CreatedOn));
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [CreatedOn]";
            Valss = Valss + ", " + tabble;
            // IsPosted, IsDeleted and IsActive get the fixed Models.Tr values, not values from
            // Mod.
            tabble = Models.Tr.False;
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [IsPosted]";
            Valss = Valss + ", " + tabble;
            tabble = Models.Tr.False;
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [IsDeleted]";
            Valss = Valss + ", " + tabble;
            tabble = Models.Tr.True;
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [IsActive]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.UserGroupFK.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [UserGroupFK]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(Mod.CustomerFK.ToString(), true);
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [CustomerFK]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Mod.StartDate));
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [StartDate]";
            Valss = Valss + ", " + tabble;
            tabble = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Mod.StopDate));
            ifField = ifField + Models.Tr.And + tabble;
            Colss += ", [StopDate]";
            Valss = Valss + ", " + tabble;
            // Passes the table, Colss, ifField, Valss and ifValue in that order. ifValue holds one
            // entry because of MessageName, so Substring(4) has text to cut. The Replace then
            // removes any "[PK], ".
            SqlDataReader dr = await Utils.I("[dbo].[BroadcastMessages]", Colss.Substring(2), ifField.Substring(2), Valss.Substring(2), ifValue.Substring(4).Replace("[PK], ", ""));
            return DTO.BroadcastMessages(dr);
        }
        #endregion

    }
}
