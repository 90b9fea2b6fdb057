/*
 * Reads ChangeOfNameAttachmentType lists and creates or updates ChangeOfNameCorporate rows for the
 * CRUD class. Each read method builds one query string, either from ChangeOfNameAttachmentType.ALL
 * with an optional appended condition or field test, or from a fixed prefix plus a key or quoted
 * text. It awaits Utils.V on that string and maps the result with DTO.ChangeOfNameAttachmentType.
 * Add and UpdateComplete first run BusinessLogic.ValidateBeforePost, then build parallel strings
 * field by field and hand them to Utils.I, mapping the returned reader with
 * DTO.ChangeOfNameCorporate. Update reloads the stored row, rejects a SysRowVersion mismatch, and
 * runs extra checks when the updater is not the creator.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //For  preparing paging
        public static async Task<List<ChangeOfNameAttachmentType>> GetDSAsync()
        {
            // An empty filter and Utils.PageNumberDefault / Utils.PageSizeDefault as the row
            // range, so callers get the default page.
            List<ChangeOfNameAttachmentType> list = DTO.ChangeOfNameAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return list;
        }

        /// <summary>
        /// filter, fromRow and toRow go to ALL unchanged, so the range and filter rules are
        /// whatever ALL applies.
        /// </summary>
        public static async Task<List<ChangeOfNameAttachmentType>> GetDSAsync(string filter, int fromRow, int toRow)
        {
            List<ChangeOfNameAttachmentType> list = DTO.ChangeOfNameAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachmentType.ALL(filter, fromRow, toRow)));
            return list;
        }

        public static async Task<List<ChangeOfNameAttachmentType>> GetDSAsync(string filter, int fromRow, int toRow, string condition)
        {
            // condition is appended raw after the ALL text, so it must pass IsFilterCondition
            // first; otherwise a plain Exception is thrown and no query runs.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            List<ChangeOfNameAttachmentType> list = DTO.ChangeOfNameAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachmentType.ALL(filter, fromRow, toRow) + condition));
            return list;
        }

        public static async Task<List<ChangeOfNameAttachmentType>> GetDSByFieldAsync(string filter, string fieldName, int fieldValue, int fromRow, int toRow)
        {
            // fieldName is concatenated into the query text, so it must pass IsColumnName;
            // otherwise an ArgumentException naming fieldName is thrown.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // The query is ALL(...) + fragment + fieldName + fragment + fieldValue, with
            // fieldValue formatted by the invariant culture so the digits and sign do not depend
            // on the thread culture.
            List<ChangeOfNameAttachmentType> list = DTO.ChangeOfNameAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachmentType.ALL(filter, fromRow, toRow) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture)));
            return list;
        }


        //Read data


        //For editing a specific record with a key field (EntityFK)
        public static async Task<List<ChangeOfNameAttachmentType>> ChangeOfNameAttachmentType(int EntityFK)
        {
            // Returns a list even for a single key; Update below treats anything other than
            // exactly one element as not found.
            List<ChangeOfNameAttachmentType> list = DTO.ChangeOfNameAttachmentType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2583660) + EntityFK.ToString(CultureInfo.InvariantCulture)));
            return list;
        }

        public static async Task<List<ChangeOfNameAttachmentType>> GetDSByTextAsync(string text)
        {
            // A null text throws NullReferenceException at ToLower before any query. Text over 150
            // characters is rejected unless its lower-case form equals the string from B(1525).
            if (text.ToLower() != global::A.OTWB.B(1525) && text.Length > 150) throw new Exception(global::A.OTWB.B(2583753));
            // The text passes through Utils.SingleQuotesExceptNull before it is appended to the
            // fixed prefix.
            List<ChangeOfNameAttachmentType> list = DTO.ChangeOfNameAttachmentType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2583909) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(text)));
            return list;
        }

        //Create
        public static async Task<List<ChangeOfNameCorporate>> Add(ChangeOfNameCorporate c)
        {
            #region Execute BL
               // Validation runs before any string is built, so a failing rule stops the insert
               // with nothing sent.
               await BusinessLogic.ValidateBeforePost(c, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            #endregion

            #region Data access layer
            // Each field appends a separator fragment plus its piece to these accumulators.
            // columns gets the name, values the value, pairs the name with the value, and a few
            // fields also go to duplicateCheck. The leading separator is cut off later by
            // Substring.
            string columns = "";
            string duplicateCheck = "";
            string values = "";
            string pairs = "";

            // DateOfChange and OldCorporateFullName are the only two fields added to
            // duplicateCheck.
            string _DateOfChange = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.DateOfChange));
            duplicateCheck += global::A.OTWB.B(2582167) + (_DateOfChange);
            values += global::A.OTWB.B(2226) + (_DateOfChange);
            columns += global::A.OTWB.B(2582208);
            pairs += global::A.OTWB.B(2582237) + (_DateOfChange);

            string _Notes = ErpWeb.Services.MyCode.Utils.valNull(c.Notes);
            values += global::A.OTWB.B(2226) + (_Notes);
            columns += global::A.OTWB.B(1493949);
            pairs += global::A.OTWB.B(1493964) + (_Notes);

            // Numeric and flag fields call valNull with true as the second argument; text and date
            // fields call it with one argument.
            string _BillDetailsFK = ErpWeb.Services.MyCode.Utils.valNull(c.BillDetailsFK.ToString(), true);
            values += global::A.OTWB.B(2226) + (_BillDetailsFK);
            columns += global::A.OTWB.B(1547161);
            pairs += global::A.OTWB.B(1547192) + (_BillDetailsFK);

            string _Applicant = ErpWeb.Services.MyCode.Utils.valNull(c.Applicant.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + (_Applicant);
            columns += global::A.OTWB.B(1973148);
            pairs += global::A.OTWB.B(1973171) + (_Applicant);

            string _IsExpired = ErpWeb.Services.MyCode.Utils.valNull(c.IsExpired.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + (_IsExpired);
            columns += global::A.OTWB.B(2582272);
            pairs += global::A.OTWB.B(2582295) + (_IsExpired);

            string _NewCorporateFullName = ErpWeb.Services.MyCode.Utils.valNull(c.NewCorporateFullName);
            values += global::A.OTWB.B(2226) + (_NewCorporateFullName);
            columns += global::A.OTWB.B(2407016);
            pairs += global::A.OTWB.B(2407061) + (_NewCorporateFullName);

            string _OldCorporateFullName = ErpWeb.Services.MyCode.Utils.valNull(c.OldCorporateFullName);
            duplicateCheck += global::A.OTWB.B(2584095) + (_OldCorporateFullName);
            values += global::A.OTWB.B(2226) + (_OldCorporateFullName);
            columns += global::A.OTWB.B(2406920);
            pairs += global::A.OTWB.B(2406965) + (_OldCorporateFullName);

            string _CreatedBy = ErpWeb.Services.MyCode.Utils.valNull(c.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + (_CreatedBy);
            columns += global::A.OTWB.B(1492285);
            pairs += global::A.OTWB.B(1492308) + (_CreatedBy);

            string _CreatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.CreatedOn));
            values += global::A.OTWB.B(2226) + (_CreatedOn);
            columns += global::A.OTWB.B(1492337);
            pairs += global::A.OTWB.B(1492360) + (_CreatedOn);

            // CreatedFromIP and CreatedFromDevice take the fixed string from B(1525), not a value
            // from c; DeletedBy below takes the fixed string from B(1534).
            string _CreatedFromIP = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + (_CreatedFromIP);
            columns += global::A.OTWB.B(1492389);
            pairs += global::A.OTWB.B(1492412) + (_CreatedFromIP);

            string _CreatedFromDevice = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + (_CreatedFromDevice);
            columns += global::A.OTWB.B(1492441);
            pairs += global::A.OTWB.B(1492464) + (_CreatedFromDevice);

            string _DeletedBy = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + (_DeletedBy);
            columns += global::A.OTWB.B(1492493);
            pairs += global::A.OTWB.B(1492516) + (_DeletedBy);

            // Substring(2) drops the first two characters of columns, values and pairs, and
            // Substring(5) the first five of duplicateCheck, before a Replace. Each accumulator
            // must therefore be at least that long, or Substring throws
            // ArgumentOutOfRangeException. Moving fields changes which fragment each string starts
            // with.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2584152), columns.Substring(2), values.Substring(2), pairs.Substring(2), duplicateCheck.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

			// The reader from Utils.I is mapped to a ChangeOfNameCorporate list.
			return DTO.ChangeOfNameCorporate(dr);
            #endregion
        }

        //Validation before updating
public static async Task<ChangeOfNameAttachmentType> Update(
                    ChangeOfNameAttachmentType c
                    )
        {
            #region Execute BL
            // Reloads the stored row by c.EntryID through ChangeOfNameAttachmentType(int); a null
            // result or any count other than one throws.
            List<ChangeOfNameAttachmentType> old = await ChangeOfNameAttachmentType(c.EntryID);
            if (old == null || old.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            ChangeOfNameAttachmentType oldC = old[0];
			// Optimistic concurrency: the caller's SysRowVersion must equal the stored one, or the
			// update is refused.
			if (oldC.SysRowVersion != c.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            //Check if updated by another user than the creator
			if (c.UpdatedBy.HasValue && oldC.CreatedBy.HasValue &&
			oldC.CreatedBy.Value != c.UpdatedBy.Value)
			{
				// Reached only when UpdatedBy and CreatedBy are both set and differ. If the Config
				// query for the updater returns any row, all further checks are skipped.
				List<Config> AllowSelfUpdate_L = await DTO.Config(global::A.OTWB.B(14533) + c.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				if (AllowSelfUpdate_L == null || AllowSelfUpdate_L.Count == 0)
				{
					// With no Config rows, UserData is queried using the session UserEntryID and
					// SessionID, the creator's id and two literal 1 values. Missing session values
					// default to the string from B(1525).
					List<UserData> ud = await DTO.UserData(global::A.OTWB.B(393123) +
						ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
						global::A.OTWB.B(16392) +
						ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
						global::A.OTWB.B(393186) +
						oldC.CreatedBy.Value.ToString() +
						global::A.OTWB.B(16452) +
						1.ToString() +
						global::A.OTWB.B(16477) +
						1.ToString());
					// Only an active, non-deleted first UserData row leads to the scalar query;
					// otherwise the method returns normally.
					if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
					{
						// A one-cell query built from the updater id and the creator id.
						DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) +
							c.UpdatedBy.Value.ToString() +
							global::A.OTWB.B(2226) +
							oldC.CreatedBy.Value.ToString() +
							global::A.OTWB.B(1492969), false, "", "");
						// An empty result, or a first cell equal to the string from B(1534),
						// throws. Any other value lets the update proceed.
						if (dt == null || dt.Rows.Count == 0 ||
							dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						{
							throw new Exception(global::A.OTWB.B(1492988));
						}
					}
				}
			}
            // Returns the stored copy, not c, so callers see the values as read from the store.
            return oldC;
            #endregion
        }

        public static async Task<List<ChangeOfNameCorporate>> UpdateComplete(ChangeOfNameCorporate c)
        {
            #region Execute BL
            // Validation uses CrudAction.Update and runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(c, ErpWeb.Services.MyCode.Utils.CrudAction.Update);
            // Reloads by EntryID through DTO.ChangeOfNameCorporateBy_EFK; a null result throws
            // UserMessages.NothingToUpdate.
            ChangeOfNameCorporate old = await DTO.ChangeOfNameCorporateBy_EFK(c.EntryID);
            if (old == null) throw new Exception(UserMessages.NothingToUpdate);
            ChangeOfNameCorporate oldC = old;
			// The same row-version check as Update, with the message from
			// UserMessages.RecChangedWhileYouWereEditing.
			if (oldC.SysRowVersion != c.SysRowVersion) throw new Exception(UserMessages.RecChangedWhileYouWereEditing);
            #endregion

            #region Data access layer
            // For each field, set gets name=new value, set_Old gets an entry with the stored
            // value, and set_Audit gets the new value alone. wh holds the key test. comma is empty
            // for the first field and "," afterwards.
            string set = "";
            string set_Old = "";
            string set_Audit = "";
            string wh = "";
            string comma = "";

			string _DateOfChange = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.DateOfChange));
			set += comma + global::A.DTOR.Utils.AOT("cqk+ewwPBBoM") + "=" + _DateOfChange;
			// Every set_Old entry uses the same AOT argument and appends the stored value with its
			// default ToString, without valNull.
			set_Old += comma + global::A.DTOR.Utils.AOT("cqk+ewgSAgsA") + "=" + oldC.DateOfChange;
			set_Audit += comma  + _DateOfChange;
			comma = ",";
			string _Notes = ErpWeb.Services.MyCode.Utils.valNull(c.Notes);
			set += comma + global::A.DTOR.Utils.AOT("cqk+ewANEg==") + "=" + _Notes;
			set_Old += comma + global::A.DTOR.Utils.AOT("cqk+ewgSAgsA") + "=" + oldC.Notes;
			set_Audit += comma  + _Notes;
			comma = ",";
			string _BillDetailsFK = ErpWeb.Services.MyCode.Utils.valNull(c.BillDetailsFK.ToString(),true);
			set += comma + global::A.DTOR.Utils.AOT("cqk+ewgYDBMGxko=") + "=" + _BillDetailsFK;
			set_Old += comma + global::A.DTOR.Utils.AOT("cqk+ewgSAgsA") + "=" + oldC.BillDetailsFK;
			set_Audit += comma  + _BillDetailsFK;
			comma = ",";
			string _Applicant = ErpWeb.Services.MyCode.Utils.valNull(c.Applicant.ToString(CultureInfo.InvariantCulture),true);
			set += comma + global::A.DTOR.Utils.AOT("cqk+ewQbEgkEwlg=") + "=" + _Applicant;
			set_Old += comma + global::A.DTOR.Utils.AOT("cqk+ewgSAgsA") + "=" + oldC.Applicant;
			set_Audit += comma  + _Applicant;
			comma = ",";
			string _IsExpired = ErpWeb.Services.MyCode.Utils.valNull(c.IsExpired.ToString(CultureInfo.InvariantCulture),true);
			set += comma + global::A.DTOR.Utils.AOT("cqk+ewgPGgkzxko=") + "=" + _IsExpired;
			set_Old += comma + global::A.DTOR.Utils.AOT("cqk+ewgSAgsA") + "=" + oldC.IsExpired;
			set_Audit += comma  + _IsExpired;
			comma = ",";
			string _NewCorporateFullName = ErpWeb.Services.MyCode.Utils.valNull(c.NewCorporateFullName);
			set += comma + global::A.DTOR.Utils.AOT("cqk+ew0BFAsSFFk=") + "=" + _NewCorporateFullName;
			set_Old += comma + global::A.DTOR.Utils.AOT("cqk+ewgSAgsA") + "=" + oldC.NewCorporateFullName;
			set_Audit += comma  + _NewCorporateFullName;
			comma = ",";
			string _OldCorporateFullName = ErpWeb.Services.MyCode.Utils.valNull(c.OldCorporateFullName);
			set += comma + global::A.DTOR.Utils.AOT("cqk+ewgOFBMMG1k=") + "=" + _OldCorporateFullName;
			set_Old += comma + global::A.DTOR.Utils.AOT("cqk+ewgSAgsA") + "=" + oldC.OldCorporateFullName;
			set_Audit += comma  + _OldCorporateFullName;
			comma = ",";
			// EntryID goes only into wh, never into set, so the key column itself is not
			// rewritten.
			string _EntryID = ErpWeb.Services.MyCode.Utils.valNull(c.EntryID.ToString(),true);
			wh = wh + comma + global::A.DTOR.Utils.AOT("cqk+exQaEhI=") + _EntryID;
			comma = ",";
			// UpdatedBy and UpdatedOn come from c. The next three columns get fixed strings from
			// B(2225) and B(2581044). None of these five go into set_Old or set_Audit.
			set += comma  + global::A.DTOR.Utils.AOT("cqk+ewgcERIcwlg=") +"=" + ErpWeb.Services.MyCode.Utils.valNull(c.UpdatedBy.ToString(),true);
			set += comma  + global::A.DTOR.Utils.AOT("cqk+ewgcERIcxko=") +"=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.UpdatedOn));
			set += comma  +global::A.DTOR.Utils.AOT("cqk+ew0WDBkQwlg=")+"=" +global::A.OTWB.B(2225);
			set += comma  +global::A.DTOR.Utils.AOT("cqk+ew0WDBkQxko=") +"=" +global::A.OTWB.B(2225);
			set += comma  +global::A.DTOR.Utils.AOT("cqk+ex8EERITBQ==")+"=" +global::A.OTWB.B(2581044);

            // set and set_Audit lose their first character and set_Old and wh their first five;
            // set_Audit also has a Replace applied. The third argument is an empty string.
            SqlDataReader dr = await Utils.I(
                        global::A.OTWB.B(2581274),
                        set.Substring(1),
                        "",
 set_Old.Substring(5),
 wh.Substring(5),
 set_Audit.Substring(1).Replace(global::A.OTWB.B(2581345),"")
                        );
			// The reader returned by Utils.I is mapped to the result list.
			return DTO.ChangeOfNameCorporate(dr);
            #endregion
        }
    }//CRUD
}
