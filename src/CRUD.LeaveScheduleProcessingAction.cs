/*
 * Reads and changes LeaveScheduleProcessingAction rows, building query text from A.OTWB.B texts
 * joined with values. The readers wrap Utils.V and convert results with
 * DTO.LeaveScheduleProcessingAction. The update and delete paths first await the private
 * LeaveScheduleProcessingActionCommit, which loads the row by EntryID, checks SysRowVersion and
 * the updater's rights over the creator, and returns the stored row. The update path then compares
 * each field against that stored row to build its SET list for Utils.K, while the delete path
 * hands only the EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingAction()
        {
            // Returns the default page of ALL with an empty filter.
            SqlDataReader DR = await Utils.V(global::ErpWeb.Services.Models.LeaveScheduleProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LeaveScheduleProcessingAction(DR);
        }

        public async static Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingAction(int EntryID)
        {
            // The id is formatted with Utils._InvC after the A.OTWB.B(2723727) text.
            SqlDataReader DR = await Utils.V(global::A.OTWB.B(2723727) + EntryID.ToString(Utils._InvC));
            return DTO.LeaveScheduleProcessingAction(DR);
        }

        public static async Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionSC(string SchCode, string PgNo, string PgSize)
        {
            // Each argument must equal the A.OTWB.B(1525) text (ignoring case) or parse as an int,
            // or a message from A.OTWB.B is thrown. For example, PgNo "3" passes and "three"
            // throws. A null argument throws on ToLower.
            if (SchCode.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SchCode, out int _)) {
                throw new Exception(global::A.OTWB.B(1589804));
            }

            if (PgNo.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PgNo, out int _)) {
                throw new Exception(global::A.OTWB.B(1516294));
            }

            if (PgSize.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PgSize, out int _)) {
                throw new Exception(global::A.OTWB.B(1588935));
            }

            // The strings are inserted as given, in the order SchCode, PgNo, PgSize, between fixed
            // texts.
            SqlDataReader DR = await
                Utils.V(global::A.OTWB.B(2723873) +
                SchCode +
                global::A.OTWB.B(1516751) +
                PgNo +
                global::A.OTWB.B(1590073) +
                PgSize);

            return DTO.LeaveScheduleProcessingAction(DR);
        }

        /// <summary>
        /// Search,SC,EID,PgNo,PgSz
        /// </summary>
        /// <param name="Search"></param>
        /// <param name="SC"></param>
        /// <param name="EID"></param>
        /// <param name="Pg"></param>
        /// <param name="PgSz"></param>
        /// <returns></returns>
        public async static Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingAction(string Search, string SC, int EID, int Pg, int PgSz)
        {
            // Only SC is checked. Search goes into ALL, and SC plus EID (formatted with
            // Utils._InvC) follow the same A.OTWB.B(1493668) and A.OTWB.B(1493675) texts used by
            // the column filter in the LeaveScheduleProcessing reader.
            if (SC.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SC, out int _)) {
                throw new Exception(global::A.OTWB.B(1589804));
            }
            SqlDataReader DR = await Utils.V(global::ErpWeb.Services.Models.LeaveScheduleProcessingAction.ALL(Search, Pg, PgSz) + global::A.OTWB.B(1493668) + SC + global::A.OTWB.B(1493675) + EID.ToString(Utils._InvC));
            return DTO.LeaveScheduleProcessingAction(DR);
        }

        /// <summary>
        /// For Lov
        /// </summary>
        /// <param name="Search"></param>
        /// <param name="Pg"></param>
        /// <param name="PgSz"></param>
        /// <returns></returns>
        public static async Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionLOV(string Search, int Pg, int PgSz)
        {
            // Returns the output of ALL alone, with no extra clause.
            string _Sql = global::ErpWeb.Services.Models.LeaveScheduleProcessingAction.ALL(Search, Pg, PgSz);
            SqlDataReader DR = await Utils.V(_Sql);
            return DTO.LeaveScheduleProcessingAction(DR);
        }

        public static async Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionPut(LeaveScheduleProcessingAction _LeaveScheduleProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(_LeaveScheduleProcessingAction, Utils.CrudAction.Edit);

            string Fields = "",
             Values = "", _Fld = "", _Val = "";

            // The row returned by Commit is the baseline for every comparison below. Commit throws
            // before any comparison on a missing row, stale version or denied rights.
            var _actual = await CRUD.LeaveScheduleProcessingActionCommit(_LeaveScheduleProcessingAction);

            // Values holds the condition on EntryID, not values; Substring(5) later cuts off the
            // first five characters of its A.OTWB.B(1492638) prefix.
            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.EntryID.ToString(Utils._InvC), true);
            Values = Values + global::A.OTWB.B(1492638) + _Fld;

            // Each differing field appends the same prefix text that
            // CreateLeaveScheduleProcessingAction uses for its update list. For example, if only
            // SortOrder differs, Fields holds the A.OTWB.B(1589550) text plus the value, and
            // Substring(2) trims its first two characters.
            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.ProcessingActionFK.ToString(Utils._InvC), true);
            _Val = Utils.valNull(_actual.ProcessingActionFK.ToString(Utils._InvC), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1589264) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.ParentFK.ToString(), true);
            _Val = Utils.valNull(_actual.ParentFK.ToString(), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1515456) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.ActionBy.ToString(Utils._InvC), true);
            _Val = Utils.valNull(_actual.ActionBy.ToString(Utils._InvC), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1529930) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.ActionRequired);
            _Val = Utils.valNull(_actual.ActionRequired);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1589344) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.ExpectedDuration.ToString(Utils._InvC), true);
            _Val = Utils.valNull(_actual.ExpectedDuration.ToString(Utils._InvC), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1589420) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.DurationUnit.ToString(Utils._InvC), true);
            _Val = Utils.valNull(_actual.DurationUnit.ToString(Utils._InvC), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1589492) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.SortOrder);
            _Val = Utils.valNull(_actual.SortOrder);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1589550) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.IsRequired.ToString(Utils._InvC), true);
            _Val = Utils.valNull(_actual.IsRequired.ToString(Utils._InvC), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1511143) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.UpdatedBy.ToString(), true);
            _Val = Utils.valNull(_actual.UpdatedBy.ToString(), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1492412) + _Fld;

            _Fld = Utils.valNull(Utils.ToDateString(_LeaveScheduleProcessingAction.UpdatedOn));
            _Val = Utils.valNull(Utils.ToDateString(_actual.UpdatedOn));
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1492464) + _Fld;

            _Fld = Utils.valNull(_LeaveScheduleProcessingAction.IsDeleted.ToString(Utils._InvC), true);
            _Val = Utils.valNull(_actual.IsDeleted.ToString(Utils._InvC), true);
            if (_Fld != _Val) Fields = Fields + global::A.OTWB.B(1492516) + _Fld;

            // When no field differs, null is returned and Utils.K is never called.
            if (Fields == "") return null;

            // The table text A.OTWB.B(2723656) is the same one the create path passes to Utils.I.
            SqlDataReader DR = await Utils.K(
                global::A.OTWB.B(2723656),
                Fields.Substring(2),
                Values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.LeaveScheduleProcessingAction(DR);
        }


        public static async Task<int> LeaveScheduleProcessingActionDelete(LeaveScheduleProcessingAction _LeaveScheduleProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(_LeaveScheduleProcessingAction, Utils.CrudAction.Delete);

            string Values = "", _Val = "";
            // Commit is awaited for its checks, so a failed check throws before Utils.M.
            var _actual = await CRUD.LeaveScheduleProcessingActionCommit(_LeaveScheduleProcessingAction);

            _Val = _LeaveScheduleProcessingAction.EntryID.ToString(Utils._InvC);
            if (string.IsNullOrEmpty(_Val)) _Val = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(1492638) + _Val;

            // Whatever int Utils.M produces is returned to the caller unchanged.
            int x = await Utils.M(
                    global::A.OTWB.B(2723656),
                    Values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
                );

            return x;
        }

        private static async Task<LeaveScheduleProcessingAction> LeaveScheduleProcessingActionCommit(LeaveScheduleProcessingAction _LeaveScheduleProcessingAction)
        {
            // Commit loads the row through the int overload above, using the A.OTWB.B(2723727)
            // query.
            var list1 = await CRUD.LeaveScheduleProcessingAction(_LeaveScheduleProcessingAction.EntryID);

            // A null list or any count other than one throws the A.OTWB.B(1492669) message.
            if (list1 == null || list1.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            LeaveScheduleProcessingAction _actual = list1[0];

            // A SysRowVersion that differs from the caller's throws, so an edit based on an older
            // read fails.
            if (_actual.SysRowVersion != _LeaveScheduleProcessingAction.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The rights test applies only when both ids are known and the updater is not the
            // creator.
            if (_LeaveScheduleProcessingAction.UpdatedBy.HasValue && _actual.CreatedBy.HasValue && _actual.CreatedBy.Value != _LeaveScheduleProcessingAction.UpdatedBy.Value)
            {
                var cfg = await DTO.Config(global::A.OTWB.B(14533) + _LeaveScheduleProcessingAction.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Only an empty or null Config result continues the test; any Config row lets the
                // stored row through.
                if (cfg == null || cfg.Count == 0)
                {
                    var ud = await DTO.UserData(global::A.OTWB.B(393123) +
                        Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                        global::A.OTWB.B(16392) +
                        Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                        global::A.OTWB.B(393186) + _actual.CreatedBy.Value.ToString() +
                        global::A.OTWB.B(16452) + 1.ToString() +
                        global::A.OTWB.B(16477) + 1.ToString());
                    // The table check runs only when the first user returned is active and not
                    // deleted.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive == true && ud[0].IsDeleted == false)
                    {
                        var d = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + _LeaveScheduleProcessingAction.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + _actual.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                        // Here the first cell is compared with the A.OTWB.B(1534) text, where the
                        // other copies of this test compare with the literal "0".
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }

                        d = null;
                    }
                }
            }

            // The stored row is returned so that LeaveScheduleProcessingActionPut can compare
            // fields against it.
            return _actual;
        }
    }
}
