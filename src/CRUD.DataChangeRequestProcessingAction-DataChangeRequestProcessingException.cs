/*
 * Reads processing action and processing exception rows, and creates, edits and deletes exception
 * rows. SQL text is assembled from fragments returned by A.OTWB.B for given numbers, joined with
 * model values formatted by the valNull and ToDateString extensions. It then runs through Utils.I
 * for create, Utils.K for edit or Utils.M for delete, with rows mapped by the DTO methods. Every
 * write first awaits BusinessLogic.ValidateBeforePost with its CrudAction. Edit and Delete also
 * call GetCurrentForUpdate, which reloads the row with a parameterized query, rejects a changed
 * SysRowVersion and checks the editor's rights.
 */
using A;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DataChangeRequestProcessingAction>> DataChangeRequestProcessingAction(string Where, int PageNo, int PageSize, string OrderBy)
        {
            // OrderBy is appended directly after the ALL text built from Where, PageNo and
            // PageSize, so it must pass IsFilterCondition or "Invalid filter" is thrown.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequestProcessingAction.ALL(Where, PageNo, PageSize) + OrderBy);

            var dcrpaRecords = DTO.DataChangeRequestProcessingAction(reader);
            return dcrpaRecords;
        }

        /// <summary>
        /// Returns the first page using the default page number and size and an empty first
        /// argument to ALL.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingException>> DataChangeRequestProcessingException()
        {
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequestProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var dcrpeRecords = DTO.DataChangeRequestProcessingException(reader);
            return dcrpeRecords;
        }

        /// <summary>
        /// Follows the same lockstep fragment building as the processing action Create. strSQL
        /// collects the column list, Values the literals and Updates the assignments. Only
        /// DataChangeRequestFK, ExceptionTypeFK and DateRaised add to Fields. The last three blocks
        /// use fixed fragments as values instead of model values, and they reuse the assignment
        /// fragments that Edit uses for UpdatedBy, UpdatedOn and IsDeleted.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingException>> Create(DataChangeRequestProcessingException c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            string strSQL = "";
            string Fields = "";
            string Values = "";
            string Updates = "";
            string _t0 = "";

            // Key columns call valNull(true), while the dates and notes below call valNull with no
            // argument.
            _t0 = c.DataChangeRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            Fields = Fields + A.OTWB.B(1983350) + _t0;
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1983405);
            Updates = Updates + A.OTWB.B(1983448) + _t0;

            _t0 = c.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            Fields = Fields + A.OTWB.B(1590279) + _t0;
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1590326);
            Updates = Updates + A.OTWB.B(1590361) + _t0;

            _t0 = c.DateRaised.ToDateString().valNull();
            Fields = Fields + A.OTWB.B(1590402) + _t0;
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1590439);
            Updates = Updates + A.OTWB.B(1590464) + _t0;

            _t0 = c.DateResolved.ToDateString().valNull();
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1590495);
            Updates = Updates + A.OTWB.B(1590524) + _t0;

            _t0 = c.ExceptionNotes.valNull();
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1590559);
            Updates = Updates + A.OTWB.B(1590592) + _t0;

            _t0 = c.ResolutionNotes.valNull();
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1590631);
            Updates = Updates + A.OTWB.B(1590666) + _t0;

            _t0 = c.CreatedBy.ToString().valNull(true);
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1492285);
            Updates = Updates + A.OTWB.B(1492308) + _t0;

            _t0 = c.CreatedOn.ToDateString().valNull();
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1492337);
            Updates = Updates + A.OTWB.B(1492360) + _t0;

            _t0 = A.OTWB.B(1525);
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1492389);
            Updates = Updates + A.OTWB.B(1492412) + _t0;

            _t0 = A.OTWB.B(1525);
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1492441);
            Updates = Updates + A.OTWB.B(1492464) + _t0;

            _t0 = A.OTWB.B(1534);
            Values = Values + A.OTWB.B(2226) + _t0;
            strSQL = strSQL + A.OTWB.B(1492493);
            Updates = Updates + A.OTWB.B(1492516) + _t0;

            // strSQL fills the column-list position of Utils.I. Substring(2) and Substring(5) cut
            // each fragment's leading separator before the call.
            var rdr = await Utils.I(A.OTWB.B(1985923), strSQL.Substring(2), Values.Substring(2), Updates.Substring(2), Fields.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            var dcrpa = DTO.DataChangeRequestProcessingException(rdr);

            return dcrpa;
        }

        /// <summary>
        /// Sends only the columns whose formatted text differs between the incoming model and the
        /// current row. For example, if only ResolutionNotes changed, strSQL holds a single
        /// assignment. When nothing differs the method returns null without touching the database,
        /// and EntryID forms the row condition in Fields.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingException>> Edit(DataChangeRequestProcessingException c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            string strSQL = "";
            string Fields = "";
            string _t0;
            string _t1;

            // GetCurrentForUpdate throws on a missing row, stale SysRowVersion or failed
            // permission check, so Edit stops before building any SQL.
            DataChangeRequestProcessingException c2 = (await CRUD.GetCurrentForUpdate(c));

            _t0 = c.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            Fields = Fields + A.OTWB.B(1492638) + _t0;

            _t0 = c.DataChangeRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            _t1 = c2.DataChangeRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1983448) + _t0;

            _t0 = c.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            _t1 = c2.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1590361) + _t0;

            _t0 = c.DateRaised.ToDateString().valNull();
            _t1 = c2.DateRaised.ToDateString().valNull();
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1590464) + _t0;

            _t0 = c.DateResolved.ToDateString().valNull();
            _t1 = c2.DateResolved.ToDateString().valNull();
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1590524) + _t0;

            _t0 = c.ExceptionNotes.valNull();
            _t1 = c2.ExceptionNotes.valNull();
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1590592) + _t0;

            _t0 = c.ResolutionNotes.valNull();
            _t1 = c2.ResolutionNotes.valNull();
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1590666) + _t0;

            _t0 = c.UpdatedBy.ToString().valNull(true);
            _t1 = c2.UpdatedBy.ToString().valNull(true);
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1492412) + _t0;

            _t0 = c.UpdatedOn.ToDateString().valNull();
            _t1 = c2.UpdatedOn.ToDateString().valNull();
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1492464) + _t0;

            // IsDeleted is compared as well, so a change to that flag through Edit is written like
            // any other column.
            _t0 = c.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            _t1 = c2.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_t0 != _t1) strSQL = strSQL + A.OTWB.B(1492516) + _t0;

            if (strSQL == "") return null;

            var rdr = await Utils.K(A.OTWB.B(1985923), strSQL.Substring(2), Fields.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            var dcrpe = DTO.DataChangeRequestProcessingException(rdr);

            return dcrpe;
        }

        /// <summary>
        /// GetCurrentForUpdate is awaited so that a missing row, stale version or failed permission
        /// check throws before the delete runs. The condition is built from EntryID alone, and the
        /// integer from Utils.M is returned.
        /// </summary>
        public static async Task<int> Delete(DataChangeRequestProcessingException dcrpe)
        {
            await BusinessLogic.ValidateBeforePost(dcrpe, Utils.CrudAction.Delete);

            string strSQL = "";
            string _t1 = "";

            DataChangeRequestProcessingException dcrpe2 = await CRUD.GetCurrentForUpdate(dcrpe);

            _t1 = dcrpe.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_t1)) _t1 = A.OTWB.B(1525);

            strSQL = strSQL + A.OTWB.B(1492638) + _t1;
            return await Utils.M(A.OTWB.B(1985923), strSQL.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Parallels ValidateBeforeUpdate. It requires exactly one stored row and an equal
        /// SysRowVersion. When the updater is not the creator and the admin lookup is empty, it
        /// checks for an active, undeleted creator in the current session. If one is found, the
        /// relation query's first cell must equal the fragment for 1534, otherwise it throws.
        /// </summary>
        public static async Task<DataChangeRequestProcessingException> GetCurrentForUpdate(DataChangeRequestProcessingException c)
        {
            var l = await DataChangeRequestProcessingException(c.EntryID);

            DataChangeRequestProcessingException c2 = l != null && l.Count == 1 ? l[0] : throw new Exception(A.OTWB.B(1492669)); ;


            if (c2.SysRowVersion != c.SysRowVersion)
                throw new Exception(A.OTWB.B(1492740));




            // An update without UpdatedBy, a row without CreatedBy, or an editor who is the
            // creator skips every permission check below.
            if (c.UpdatedBy.HasValue && c2.CreatedBy.HasValue && c2.CreatedBy.Value != c.UpdatedBy.Value)
            {
                var users = await DTO.Config(A.OTWB.B(14533) + c.UpdatedBy.Value + A.OTWB.B(14705));
                if (users == null || users.Count == 0)
                {
                    var users2 = await DTO.UserData(A.OTWB.B(393123) + Sessions.UserEntryID.GetSessionValue(A.OTWB.B(1525)) + A.OTWB.B(16392) + Sessions.SessionID.GetSessionValue(A.OTWB.B(1525)) + A.OTWB.B(393186) + c2.CreatedBy.Value + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);

                    if (users2 != null && users2.Count > 0 && users2[0].IsActive && !users2[0].IsDeleted)
                    {

                        var IsEnabled = await Utils.GetDTAsync(A.OTWB.B(1492892) + c.UpdatedBy.Value + A.OTWB.B(2226) + c2.CreatedBy.Value + A.OTWB.B(1492969), false, "", "");

                        if (IsEnabled == null || IsEnabled.Rows.Count == 0 || IsEnabled.Rows[0][0].ToString() != A.OTWB.B(1534))
                        { throw new Exception(A.OTWB.B(1492988)); }
                        IsEnabled = null;
                    }
                    users2 = null;

                }
                users = null;
            }
            return c2;
        }



        /// <summary>
        /// Binds EntryID as a SqlParameter instead of concatenating it; GetCurrentForUpdate treats
        /// any count other than one row as an error.
        /// </summary>
        public static async Task<List<DataChangeRequestProcessingException>> DataChangeRequestProcessingException(int EntryID)
        {
            return DTO.DataChangeRequestProcessingException(await Utils.V("SELECT * FROM [dbo].[tbDataChangeRequestProcessingException] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
