/*
 * Reads OnlineJobReportAttachment rows and creates, updates and deletes
 * OnlineJobReportAttachmentType rows, taking every fixed piece of SQL text from A.OTWB.B by
 * number. DTO maps the readers from Utils.V, Utils.I and Utils.K to lists. Create, update and
 * delete all start with BusinessLogic.ValidateBeforePost for the matching CrudAction, and update
 * and delete then go through GetByIDForEdit before writing. Update sends only the columns whose
 * normalized text differs from the stored row and returns null when nothing changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// DC must equal the text from B(1525), compared lower-cased, or parse as an int. EID must
        /// equal that same text or be at most 250 characters. A failed check throws before the
        /// query runs, and a null argument throws at ToLower.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachment>> OnlineJobReportAttachment(string DC, string EID)
        {
            SqlDataReader E;

            if (DC.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(DC, out int _))
                throw new Exception(global::A.OTWB.B(2328992));
            if (EID.ToLower() != global::A.OTWB.B(1525) && EID.Length > 250)
                throw new Exception(global::A.OTWB.B(1510688));

            // EID goes through SingleQuotesExceptNull, while DC, already limited to a number or
            // the exempt text, is spliced in as it is.
            E = await Utils.V(global::A.OTWB.B(2329087) + DC + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(EID));
            return DTO.OnlineJobReportAttachment(E);
        }

        /// <summary>
        /// Forwards the three arguments unchanged to OnlineJobReportAttachment.ALL and maps the
        /// reader.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachment>> P(string RS, int PID, int PRC)
        {
            SqlDataReader E = await Utils.V(Models.OnlineJobReportAttachment.ALL(RS, PID, PRC));
            return DTO.OnlineJobReportAttachment(E);
        }
        /// <summary>
        /// WC must pass IsFilterCondition because it is spliced between two fixed pieces after
        /// ALL's text. SC follows it in invariant digits.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachment>> Q(string RS, string WC, int SC, int PG, int RC)
        {
            if (!IsFilterCondition(WC)) throw new Exception("Invalid filter");
            SqlDataReader E = await Utils.V(Models.OnlineJobReportAttachment.ALL(RS, PG, RC) + global::A.OTWB.B(1493668) + WC + global::A.OTWB.B(1493675) + SC.ToString(CultureInfo.InvariantCulture));
            return DTO.OnlineJobReportAttachment(E);
        }
        public async static Task<List<OnlineJobReportAttachment>> OnlineJobReportAttachment(string RS, int PG, int RC, string WC)
        {
            if (!IsFilterCondition(WC)) throw new Exception("Invalid filter");
            SqlDataReader E = await Utils.V(Models.OnlineJobReportAttachment.ALL(RS, PG, RC) + WC);
            return DTO.OnlineJobReportAttachment(E);
        }
        /// <summary>
        /// Uses the same four-list shape as the report insert: DATA holds columns, DATA_VALUES
        /// values, DATA_NAME assignments and DATA_KEY the key. Utils.I receives them in that order.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentTypeCreate(OnlineJobReportAttachmentType D)
        {
            string DATA = "";
            string DATA_KEY = "";
            string S_AS = "";
            string DATA_VALUES = "";
            string DATA_NAME = "";

            SqlDataReader E;

            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Create);

            S_AS = Utils.valNull(D.OnlineJobReportAttachmentTypeName);
            // The type name is the only field that enters DATA_KEY, so it alone makes up the key
            // list.
            DATA_KEY += global::A.OTWB.B(2329245) + S_AS;
            DATA_VALUES += global::A.OTWB.B(2226) + S_AS;
            DATA += global::A.OTWB.B(2329328);
            DATA_NAME += global::A.OTWB.B(2329399) + S_AS;
            // IsRequired is formatted with the invariant culture and marked numeric for valNull.
            S_AS = Utils.valNull((D.IsRequired).ToString(CultureInfo.InvariantCulture), true);
            DATA_VALUES += global::A.OTWB.B(2226) + S_AS;
            DATA += global::A.OTWB.B(1511118);
            DATA_NAME += global::A.OTWB.B(1511143) + S_AS;
            S_AS = Utils.valNull((D.CreatedBy).ToString(), true);
            DATA_VALUES += global::A.OTWB.B(2226) + S_AS;
            DATA += global::A.OTWB.B(1492285);
            DATA_NAME += global::A.OTWB.B(1492308) + S_AS;
            S_AS = Utils.valNull(Utils.ToDateString(D.CreatedOn));
            DATA_VALUES += global::A.OTWB.B(2226) + S_AS;
            DATA += global::A.OTWB.B(1492337);
            DATA_NAME += global::A.OTWB.B(1492360) + S_AS;
            // The last three columns take fixed values from A.OTWB.B rather than from D, so
            // whatever D holds for them is not inserted.
            S_AS = global::A.OTWB.B(1525);
            DATA_VALUES += global::A.OTWB.B(2226) + S_AS;
            DATA += global::A.OTWB.B(1492389);
            DATA_NAME += global::A.OTWB.B(1492412) + S_AS;
            S_AS = global::A.OTWB.B(1525);
            DATA_VALUES += global::A.OTWB.B(2226) + S_AS;
            DATA += global::A.OTWB.B(1492441);
            DATA_NAME += global::A.OTWB.B(1492464) + S_AS;
            S_AS = global::A.OTWB.B(1534);
            DATA_VALUES += global::A.OTWB.B(2226) + S_AS;
            DATA += global::A.OTWB.B(1492493);
            DATA_NAME += global::A.OTWB.B(1492516) + S_AS;

            // Substring trims the leading separator from each list before the call, and only the
            // key list gets the Replace.
            E = await Utils.I(global::A.OTWB.B(2329476), DATA.Substring(2), DATA_VALUES.Substring(2), DATA_NAME.Substring(2), DATA_KEY.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.OnlineJobReportAttachmentType(E);
        }
        /// <summary>
        /// Starts the key text from EntryID, then compares five fields of D with the stored row.
        /// Both sides pass through valNull first, so they are formatted the same way and only real
        /// changes are written.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentTypeUpdate(OnlineJobReportAttachmentType D)
        {
            string DATA;
            string DATA_NAME;
            string D_STRING;
            string S_AS;
            OnlineJobReportAttachmentType D_OLD;
            SqlDataReader E;

            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Edit);

            DATA = "";
            DATA_NAME = "";
            D_STRING = "";
            S_AS = "";
            // Must run before the comparisons, since D_OLD supplies every stored value they read.
            D_OLD = await GetByIDForEdit(D);

            D_STRING = Utils.valNull(D.EntryID.ToString(CultureInfo.InvariantCulture), true);
            DATA_NAME += global::A.OTWB.B(1492638) + D_STRING;

            D_STRING = Utils.valNull(D.OnlineJobReportAttachmentTypeName);
            S_AS = Utils.valNull(D_OLD.OnlineJobReportAttachmentTypeName);
            // An unchanged name adds nothing. For example, the same name with a new IsRequired
            // sends only the IsRequired assignment.
            if (D_STRING != S_AS) DATA += global::A.OTWB.B(2329399) + D_STRING;

            D_STRING = Utils.valNull((D.IsRequired).ToString(CultureInfo.InvariantCulture), true);
            S_AS = Utils.valNull((D_OLD.IsRequired).ToString(CultureInfo.InvariantCulture), true);
            if (D_STRING != S_AS) DATA += global::A.OTWB.B(1511143) + D_STRING;

            D_STRING = Utils.valNull((D.UpdatedBy).ToString(), true);
            S_AS = Utils.valNull((D_OLD.UpdatedBy).ToString(), true);
            if (D_STRING != S_AS) DATA += global::A.OTWB.B(1492412) + D_STRING;

            D_STRING = Utils.valNull(Utils.ToDateString(D.UpdatedOn));
            S_AS = Utils.valNull(Utils.ToDateString(D_OLD.UpdatedOn));
            if (D_STRING != S_AS) DATA += global::A.OTWB.B(1492464) + D_STRING;

            D_STRING = Utils.valNull((D.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            S_AS = Utils.valNull((D_OLD.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (D_STRING != S_AS) DATA += global::A.OTWB.B(1492516) + D_STRING;

            // No differing field means no write and a null result, which callers must handle.
            if (DATA == "") return null;

            E = await Utils.K(global::A.OTWB.B(2329476), DATA.Substring(2), DATA_NAME.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.OnlineJobReportAttachmentType(E);
        }


        /// <summary>
        /// Returns the first element of R's list, or null when that list is null. A non-null empty
        /// list throws at the index instead.
        /// </summary>
        private async static Task<OnlineJobReportAttachmentType> GetByIDForEdit(OnlineJobReportAttachmentType D)
        {
            List<OnlineJobReportAttachmentType> object_item = await R(D);
            List<Config> lists_item = await Models.Config.L(Models.Config.types._);
            List<UserData> List_users_item = await Models.UserData.L(Models.UserData.types.user);
            DataTable dataTable = await Utils.V(global::A.OTWB.B(1525));

            if (object_item == null)
            {
                return null;
            }
            OnlineJobReportAttachmentType D_item = object_item[0];

            return D_item;
        }

        /// <summary>
        /// Validates as a delete and runs GetByIDForEdit, so its exceptions stop the delete. It
        /// then sends a key built from EntryID to Utils.M and returns the integer result.
        /// </summary>
        public async static Task<int> mQ(OnlineJobReportAttachmentType D)
        {
            string DATA;
            string EID;
            int s;

            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Delete);

            DATA = "";
            EID = "";
            await GetByIDForEdit(D);

            EID = D.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EID))
                EID = global::A.OTWB.B(1525);
            DATA += global::A.OTWB.B(1492638) + EID;
            s = await Utils.M(global::A.OTWB.B(2329476), DATA.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return s;
        }
    }
}
