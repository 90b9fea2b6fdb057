/*
 * Verifies and reads marital profiles, and creates or edits marital statuses. Almost every query
 * text, message and column fragment here is a concatenation of A.OTWB.B calls with parameter
 * values. VerifyForUpdate keeps the same order as the other update checks: reload through
 * MaritalProfile(int), require one row, match SysRowVersion, then run Config and UserData lookups
 * only when another user is updating. The readers pass their built text to Utils.V and map it with
 * DTO.MaritalProfile. EditMaritalStatus sends only changed columns and returns null when none
 * changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Routing;

namespace ErpWeb.Services.Models {
	public partial class CRUD {
        /// <summary>
        /// Returns the stored profile after the checks pass. Only EntryID, SysRowVersion and
        /// UpdatedBy are read from Data, and each failure throws an Exception built from an
        /// A.OTWB.B call.
        /// </summary>
        static async Task<MaritalProfile> VerifyForUpdate(MaritalProfile Data) {
            List<MaritalProfile> Existing;
            Existing = await CRUD.MaritalProfile(Data.EntryID);
            // Null or a count other than one throws, so duplicate rows are refused as well as
            // missing ones.
            if ( Existing == null || Existing.Count != 1 ) throw new Exception(A.OTWB.B(1492669));
            var Current = Existing[0];
            if ( Current.SysRowVersion != Data.SysRowVersion ) throw new Exception(A.OTWB.B(1492740));
            // The rights checks run only when both IDs are present and differ. A creator editing
            // their own row skips them.
            if ( Data.UpdatedBy != null && Current.CreatedBy != null && Current.CreatedBy.Value != Data.UpdatedBy.Value ) {
                List<Config> Config = await DTO.Config(A.OTWB.B(14533) + Data.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // Any Config row returns the stored profile. Only a null or empty result leads on
                // to the user lookup.
                if ( Config == null || Config.Count == 0 ) {
                    // The UserData task starts here and is awaited on the next line. Its argument
                    // joins the session user, the session and the creator's ID with two literal 1
                    // values.
                    var Usr = DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + Current.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);
                    List<UserData> U = await Usr;
                    
                    // Only an active, non-deleted first user row leads to the table check below.
                    if ( U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted ) {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + Data.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + Current.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        // An empty result throws, as does a first cell equal to the A.OTWB.B(1534)
                        // string, which is also the value CreateMaritalStatus writes to its last
                        // column.
                        if ( dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534) ) {
                            throw new Exception(A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return Current;
        }

        static public async Task<List<MaritalProfile>> MaritalProfile() {
            // Uses the model's ALL text with Utils' default page number and page size.
            var Read = await ErpWeb.Services.MyCode.Utils.V(Models.MaritalProfile.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MaritalProfile(Read);
        }

        static public async Task<List<MaritalProfile>> MaritalProfile(int EntryID) {
            // EntryID is appended in invariant format. VerifyForUpdate expects exactly one row
            // back for an existing entry.
            var Read = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2744888) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MaritalProfile(Read);
        }

        static public async Task<List<MaritalProfile>> MaritalProfile(string EntryID, string SysRowVersion, string LuDate) {
            int EID; DateTime LUD;
            // Each argument must equal the A.OTWB.B(1525) string after lower-casing, or parse as
            // int, int and DateTime in turn. Otherwise it throws before the text is built. EID
            // also takes the second parse result.
            if ( EntryID.ToLower() != A.OTWB.B(1525) && !int.TryParse(EntryID, out EID) ) throw new Exception(A.OTWB.B(1521893));
            if ( SysRowVersion.ToLower() != A.OTWB.B(1525) && !int.TryParse(SysRowVersion, out EID) ) throw new Exception(A.OTWB.B(2745003));
            if ( LuDate.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(LuDate, out LUD) ) throw new Exception(A.OTWB.B(2522191));
            var Read = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2745094) + EntryID + A.OTWB.B(2744724) + SysRowVersion + A.OTWB.B(1577887) + LuDate);
            return DTO.MaritalProfile(Read);
        }

        static public async Task<List<MaritalProfile>> MaritalProfile(string WhereStringSansWhere, int LuID, int CompareFT) {
            // LuID and CompareFT fill the ALL positions where the first reader passes the default
            // page number and page size.
            var Read = await ErpWeb.Services.MyCode.Utils.V(Models.MaritalProfile.ALL(WhereStringSansWhere, LuID, CompareFT));
            return DTO.MaritalProfile(Read);
        }

        static public async Task<List<MaritalProfile>> MaritalProfile(string WhereStringSansWhere, string OrderBy, int Limit, int LuID, int CompareFT) {
            // OrderBy must pass IsFilterCondition before use. Limit is appended in invariant
            // format after further A.OTWB.B fragments.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var Read = await ErpWeb.Services.MyCode.Utils.V(Models.MaritalProfile.ALL(WhereStringSansWhere, LuID, CompareFT) + A.OTWB.B(1493668) + OrderBy + A.OTWB.B(1493675) + Limit.ToString(CultureInfo.InvariantCulture));
            return DTO.MaritalProfile(Read);
        }

        static public async Task<List<MaritalProfile>> MaritalProfile(string WhereStringSansWhere, int LuID, int CompareFT, string OrderBy) {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Uses the same check, but OrderBy is appended directly after the ALL text with
            // nothing in between.
            var Read = await ErpWeb.Services.MyCode.Utils.V(Models.MaritalProfile.ALL(WhereStringSansWhere, LuID, CompareFT) + OrderBy);
            return DTO.MaritalProfile(Read);
        }

        /// <summary>
        /// Validates for Create, then builds Columns, Values, Sets and Where in step. Only
        /// StatusName goes into Where, so it is the one key field passed along.
        /// </summary>
        static public async Task<List<MaritalStatus>> CreateMaritalStatus ( MaritalStatus Data ) {
            await BusinessLogic.ValidateBeforePost(Data, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            var Columns = "";
            var Where = "";
            var Value = "";
            var Values = "";
            var Sets = "";
            Value = ErpWeb.Services.MyCode.Utils.valNull(Data.StatusName);
            Where = Where + A.OTWB.B(2745215) + Value; Values = Values + A.OTWB.B(2226) + Value; Columns = Columns + A.OTWB.B(2745252); Sets = Sets + A.OTWB.B(2745277) + Value;
            Value = ErpWeb.Services.MyCode.Utils.valNull(Data.CreatedBy.ToString(), isNumeric: true);
            Values = Values + A.OTWB.B(2226) + Value; Columns = Columns + A.OTWB.B(1492285); Sets = Sets + A.OTWB.B(1492308) + Value;
            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Data.CreatedOn));
            Values = Values + A.OTWB.B(2226) + Value; Columns = Columns + A.OTWB.B(1492337); Sets = Sets + A.OTWB.B(1492360) + Value;
            // The last three columns get fixed A.OTWB.B values instead of fields of Data.
            Value = A.OTWB.B(1525);
            Values = Values + A.OTWB.B(2226) + Value; Columns = Columns + A.OTWB.B(1492389); Sets = Sets + A.OTWB.B(1492412) + Value;
            Value = A.OTWB.B(1525);
            Values = Values + A.OTWB.B(2226) + Value; Columns = Columns + A.OTWB.B(1492441); Sets = Sets + A.OTWB.B(1492464) + Value;
            Value = A.OTWB.B(1534);
            Values = Values + A.OTWB.B(2226) + Value; Columns = Columns + A.OTWB.B(1492493); Sets = Sets + A.OTWB.B(1492516) + Value;
            // The first two characters are cut from Columns, Values and Sets and the first five
            // from Where. In Where, one A.OTWB.B string is then replaced with another.
            return DTO.MaritalStatus(await ErpWeb.Services.MyCode.Utils.I(A.OTWB.B(2745308), Columns.Substring(2), Values.Substring(2), Sets.Substring(2), Where.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        static public async Task<List<MaritalStatus>> EditMaritalStatus (MaritalStatus Data ) {
            await BusinessLogic.ValidateBeforePost(Data, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            var Changes = "";
            var Where = "";
            var NewValue = "";
            var OldValue = "";
            // GetForEdit supplies the stored row to compare against. The new EntryID goes only
            // into Where.
            var Current = await GetForEdit(Data);
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            Where = Where + A.OTWB.B(1492638) + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(Data.StatusName);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(Current.StatusName);
            // A column is added to Changes only when its formatted new value differs from the
            // stored one, so unchanged fields are left out.
            if (NewValue != OldValue) Changes = Changes + A.OTWB.B(2745277) + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(Data.UpdatedBy.ToString(), isNumeric: true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(Current.UpdatedBy.ToString(), isNumeric: true);
            if (NewValue != OldValue) Changes = Changes + A.OTWB.B(1492412) + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Data.UpdatedOn));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Current.UpdatedOn));
            if (NewValue != OldValue) Changes = Changes + A.OTWB.B(1492464) + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(Current.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (NewValue != OldValue) Changes = Changes + A.OTWB.B(1492516) + NewValue;
            // With no differences, nothing is sent and null is returned rather than a list.
            if (Changes == "") return null;
            return DTO.MaritalStatus(await ErpWeb.Services.MyCode.Utils.K(A.OTWB.B(2745308), Changes.Substring(2), Where.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

    }
}
