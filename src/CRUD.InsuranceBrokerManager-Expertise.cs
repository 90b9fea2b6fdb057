/*
 * Reads InsuranceBrokerManager rows and creates Expertise rows for the CRUD class. Each read
 * overload builds query text, awaits the Utils.V task and maps its Result through
 * DTO.InsuranceBrokerManager; because the await comes first, reading Result does not block.
 * InsuranceBrokerManagerCheck reloads a manager by EntryID and checks that it exists, that
 * SysRowVersion matches and that an on-behalf update is allowed, then returns the stored row.
 * Create validates an Expertise with BusinessLogic.ValidateBeforePost, builds column, value,
 * assignment and condition lists field by field, and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// The key is formatted with the invariant culture, and the reader task is awaited before
        /// Result is read.
        /// </summary>
        public async static Task<List<InsuranceBrokerManager>> InsuranceBrokerManager(int EntryID)
        {
            var Reader = ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2468934) + EntryID.ToString(CultureInfo.InvariantCulture));
            await Reader;
            return DTO.InsuranceBrokerManager(Reader.Result);
        }

        public async static Task<List<InsuranceBrokerManager>> InsuranceBrokerManager()
        {
            // Uses an empty filter and the default page number and size from Utils.
            var Reader = ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InsuranceBrokerManager.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            await Reader;
            return DTO.InsuranceBrokerManager(Reader.Result);
        }

        /// <summary>
        /// From and To are checked only when their lower-case form differs from B(1525); any other
        /// value must parse as an int, or the call throws with a message specific to From or To.
        /// The strings themselves, not the parsed numbers, go into the query, so " 5", which
        /// TryParse accepts, is inserted with its space.
        /// </summary>
        public async static Task<List<InsuranceBrokerManager>> InsuranceBrokerManager(string From, string To)
        {
            int k;
            if (From.ToLower() != global::A.OTWB.B(1525))
                if (!int.TryParse(From, out k))
                    throw new Exception(global::A.OTWB.B(2468638));

            if (To.ToLower() != global::A.OTWB.B(1525))
                if (!int.TryParse(To, out k))
                    throw new Exception(global::A.OTWB.B(1617408));

            // string.Concat joins B(2469066), From, B(1538540) and To without adding any quoting.
            var Reader = ErpWeb.Services.MyCode.Utils.V(string.Concat(global::A.OTWB.B(2469066), From, global::A.OTWB.B(1538540), To));
            await Reader;
            return DTO.InsuranceBrokerManager(Reader.Result);
        }

        /// <summary>
        /// Where is passed to ALL unchanged, with currentPage before pageSize, and no
        /// IsFilterCondition check applies here.
        /// </summary>
        public async static Task<List<InsuranceBrokerManager>> InsuranceBrokerManager(string Where, int currentPage , int pageSize)
        {
            var Reader = ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InsuranceBrokerManager.ALL(Where, currentPage, pageSize));
            await Reader;
            return DTO.InsuranceBrokerManager (Reader.Result);
        }

        /// <summary>
        /// OrderBy must pass IsFilterCondition. It is placed between the B(1493668) and B(1493675)
        /// fragments, and Number follows, formatted invariantly.
        /// </summary>
        public async static Task<List<InsuranceBrokerManager>> InsuranceBrokerManager(string Where, string OrderBy, int Number, int currentPage, int pageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var Reader = ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InsuranceBrokerManager.ALL(Where, currentPage, pageSize) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + Number.ToString(CultureInfo.InvariantCulture));
            await Reader;
            return DTO.InsuranceBrokerManager(Reader.Result);
        }

        /// <summary>
        /// Works like the overload above, except that OrderBy is appended right after the ALL text
        /// with no extra fragments and no row count.
        /// </summary>
        public async static Task<List<InsuranceBrokerManager>> InsuranceBrokerManager(string Where, int currentPage, int pageSize,string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var Reader = ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InsuranceBrokerManager.ALL(Where, currentPage, pageSize) + OrderBy);
            await Reader;
            return DTO.InsuranceBrokerManager(Reader.Result);
        }

        /// <summary>
        /// Throws when EntryID matches zero or several rows, or when SysRowVersion differs from the
        /// stored row. When UpdatedBy and the stored CreatedBy are both set and differ, the
        /// on-behalf checks below may still throw; otherwise the stored row is returned.
        /// </summary>
        private async static Task<InsuranceBrokerManager> InsuranceBrokerManagerCheck(InsuranceBrokerManager Item)
        {
            var Found = InsuranceBrokerManager(Item.EntryID);
            await Found;

            if (Found.Result == null || Found.Result.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            InsuranceBrokerManager Record = Found.Result[0];

            if (Record.SysRowVersion != Item.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Example: UpdatedBy 12 with CreatedBy 12 returns the row at once, while UpdatedBy 12
            // with CreatedBy 4 goes on to the Config lookup.
            if (Item.UpdatedBy.HasValue && Record.CreatedBy.HasValue)
            {
                if (Record.CreatedBy.Value != Item.UpdatedBy.Value)
                {
                    var ConfigTask = DTO.Config(global::A.OTWB.B(14533) + Item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    await ConfigTask;
                    List<Config> Configs = ConfigTask.Result;

                    // Any Config row for the updater ends the check and returns the stored row.
                    if (Configs == null || Configs.Count == 0)
                    {
                        // The creator lookup combines the session user and session ID (B(1525)
                        // when absent) with the stored CreatedBy.
                        var UserTask = DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Record.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                        await UserTask;
                        List<UserData> Users = UserTask.Result;

                        // A missing, inactive or deleted creator skips the table check, and the
                        // row is returned.
                        if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                        {

                            var TableTask = ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + Item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Record.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                            await TableTask;
                            DataTable Table = TableTask.Result;

                            // The null and empty tests come first, so Rows[0] is read only when a
                            // row exists; a first cell equal to B(1534) also throws.
                            if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            {

                                throw new Exception(global::A.OTWB.B(1492988));
                            }
                            Table = null;
                        }
                        Configs = null;
                        Users = null;
                    }
                }
            }

            return Record;
        }

        /// <summary>
        /// Each field adds its value to Values and an entry to Columns and Assignments. Only the
        /// first three fields, NoncorporateFK, ExpertiseAreaFK and ExpertiseType, also go into
        /// Conditions, which reaches Utils.I as its last argument.
        /// </summary>
        public async static Task<List<Expertise>> Create(Expertise Item)
        {
            var Validation = BusinessLogic.ValidateBeforePost(Item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            await Validation;

            string Columns = "";
            string Conditions = "";
            string Value = "";
            string Values = "";
            string Assignments = "";

            // Key fields pass true to valNull, while the text fields ExpertiseType and Notes call
            // it without that flag.
            Value = valNull(Item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            Conditions = Conditions + global::A.OTWB.B(1538540) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1538585);
            Assignments = Assignments + global::A.OTWB.B(1538618) + Value;

            Value = valNull(Item.ExpertiseAreaFK.ToString(CultureInfo.InvariantCulture), true);
            Conditions = Conditions + global::A.OTWB.B(2432122) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(2432169);
            Assignments = Assignments + global::A.OTWB.B(2432204) + Value;

            Value = valNull(Item.ExpertiseType);
            Conditions = Conditions + global::A.OTWB.B(2432245) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(2432288);
            Assignments = Assignments + global::A.OTWB.B(2432319) + Value;

            Value = valNull(Item.ExpertiseLevelFK.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(2430412);
            Assignments = Assignments + global::A.OTWB.B(2430449) + Value;

            // EquivalentYears and Certification are formatted with ToString without a culture
            // argument.
            Value = valNull(Item.EquivalentYears.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(2469218);
            Assignments = Assignments + global::A.OTWB.B(2469253) + Value;

            Value = valNull(Item.Certification.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(2469294);
            Assignments = Assignments + global::A.OTWB.B(2469325) + Value;

            Value = valNull(Item.Notes);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1493949);
            Assignments = Assignments + global::A.OTWB.B(1493964) + Value;

            Value = valNull(Item.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492285);
            Assignments = Assignments + global::A.OTWB.B(1492308) + Value;

            Value = valNull(ToDateString(Item.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492337);
            Assignments = Assignments + global::A.OTWB.B(1492360) + Value;

            // The last three entries ignore Item and use fixed text: B(1525) twice, then B(1534).
            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492389);
            Assignments = Assignments + global::A.OTWB.B(1492412) + Value;

            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492441);
            Assignments = Assignments + global::A.OTWB.B(1492464) + Value;

            Value = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492493);
            Assignments = Assignments + global::A.OTWB.B(1492516) + Value;

            // Columns, Values and Assignments lose their first two characters and Conditions its
            // first five before the replacement, so these cuts depend on the first fragment added
            // to each list.
            var Reader = ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2469362), Columns.Substring(2), Values.Substring(2), Assignments.Substring(2), Conditions.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            await Reader;
            // The reader from Utils.I is mapped by DTO.Expertise into the returned list.
            return DTO.Expertise(Reader.Result);
        }

    }
}
