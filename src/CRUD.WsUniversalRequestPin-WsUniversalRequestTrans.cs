/*
 * Reads, checks and writes universal request PIN records and their transaction rows. It builds SQL
 * text, runs it through Utils helpers and maps each returned reader into model lists with DTO. The
 * PIN selects differ only in how the query text is formed, and each runs through Utils.V.
 * WsUniversalRequestPin_Update reads the stored row through the EntryID select, then checks the
 * row version and the creator's permissions before returning that stored row. AddNewPin and
 * PinTrans_Update both call BusinessLogic.ValidateBeforePost first and then build column and value
 * strings field by field; the update reads the current transaction row and sends only the fields
 * that differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Select
        #region WsUniversalRequestpin
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin()//All are Selects
        {
            // Default listing: ALL gets an empty where condition with the shared default page
            // number and size, Utils.V runs the text, and DTO maps the reader to a list.
            return DTO.WsUniversalRequestPin(await Utils.V(ErpWeb.Services.Models.WsUniversalRequestPin.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin(int EntryID)//All are Selects
        {
            // Invariant culture keeps the id free of culture-specific formatting in the SQL text.
            // The result is still a list, and WsUniversalRequestPin_Update requires it to hold
            // exactly one element.
            return DTO.WsUniversalRequestPin(await Utils.V(E68.s + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin(string PIN)//All are Selects
        {
            // A PIN longer than 50 characters is rejected with E68.u unless it equals E68.v after
            // lower-casing. A null PIN fails on ToLower with NullReferenceException before any
            // query runs.
            if (PIN.ToLower() != E68.v && PIN.Length > 50)
                throw new Exception(E68.u);
            // SingleQuotesExceptNull formats the PIN before it is appended to the E68.t prefix.
            return DTO.WsUniversalRequestPin(await Utils.V(E68.t + Utils.SingleQuotesExceptNull(PIN)));
        }
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin(string WhereCondition, int pageNumber, int pageSize)//All are Selects
        {
            // Works like the parameterless select, but the caller chooses the where condition and
            // paging passed to ALL.
            return DTO.WsUniversalRequestPin(await Utils.V(ErpWeb.Services.Models.WsUniversalRequestPin.ALL(WhereCondition, pageNumber, pageSize)));
        }
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin(string WhereCondition, string WsUniversalRequestFK, int WsUniversalRequestPinReasonFK, int pageNumber, int pageSize)//All are Selects
        {
            // Both foreign keys are appended after the paged query from ALL, each behind its own
            // E68 fragment. The reason key is formatted with invariant culture, and the request
            // key is appended exactly as given.
            return DTO.WsUniversalRequestPin(await Utils.V(ErpWeb.Services.Models.WsUniversalRequestPin.ALL(WhereCondition, pageNumber, pageSize) + E68.n + WsUniversalRequestFK + E68.o + WsUniversalRequestPinReasonFK.ToString((CultureInfo.InvariantCulture))));
        }
        public static async Task<List<WsUniversalRequestPin>> WsUniversalRequestPin(string WhereCondition, int pageNumber, int pageSize, string AdditionalCondition)//All are Selects
        {
            // AdditionalCondition is appended as is after the paged query, so it has to pass
            // IsFilterCondition first; otherwise the call throws and nothing is queried.
            if (!IsFilterCondition(AdditionalCondition)) throw new Exception("Invalid filter");
            return DTO.WsUniversalRequestPin(await Utils.V(ErpWeb.Services.Models.WsUniversalRequestPin.ALL(WhereCondition, pageNumber, pageSize) + AdditionalCondition));
        }
        /// <summary>
        /// Nothing is written here. The method returns the stored row after the version and
        /// permission checks pass, or it throws.
        /// </summary>
        public static async Task<WsUniversalRequestPin> WsUniversalRequestPin_Update(WsUniversalRequestPin c)
        {
            // Reuses the EntryID select, so this lookup follows the same query path as the other
            // reads.
            List<WsUniversalRequestPin> ListofAdd = await CRUD.WsUniversalRequestPin(c.EntryID);//First Get the Second Version, the one we want to overwrite 
            // Zero rows (a wrong or removed id) and more than one row are both treated as errors
            // and throw E15.w.
            if (ListofAdd == null || ListofAdd.Count != 1)
                throw new Exception(E15.w);
            // The stored copy is compared against c below. A different SysRowVersion means c was
            // read before a later change, so the call throws E15.x instead of going on.
            WsUniversalRequestPin FirstPin = ListofAdd[0];

            //Confirm that is it the same version
            if (FirstPin.SysRowVersion != c.SysRowVersion)
                throw new Exception(E15.x);

            //If there is a UpdatedBy User and we are not the ones that Created it, make sure we are not the one Updating. For the avoidance of fraud
            if (c.UpdatedBy != null && FirstPin.CreatedBy != null && FirstPin.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // Finding a config row for the updater's id ends the checks early: the stored row
                // is returned with no creator or permission test. Example: with UpdatedBy 9,
                // CreatedBy 7 and one config row found, FirstPin is returned at once.
                List<Config> ListofConfigForMessaging = await DTO.Config(E68.y + c.UpdatedBy.Value.ToString() + E68.z);
                if (ListofConfigForMessaging != null && ListofConfigForMessaging.Count > 0)
                {
                    WsUniversalRequestPin OriginalPin = FirstPin;
                    return OriginalPin;
                }
                // Looks up the creator's user record, filtered by the current session's user id
                // and session id (E68.v when a session value is absent), the creator id and two
                // literal 1 values.
                List<UserData> ListofAllUserData = await DTO.UserData(E68.aa + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, E68.v) + E68.ab + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, E68.v) + E68.ac + FirstPin.CreatedBy.Value.ToString() + E68.ad + 1.ToString() + E68.ae + 1.ToString());
                // The permission query runs only when the creator is found, active and not
                // deleted. If the creator is missing or inactive, control falls through and
                // FirstPin is returned.
                if (ListofAllUserData != null && ListofAllUserData.Count > 0 && ListofAllUserData[0].IsActive && !ListofAllUserData[0].IsDeleted)
                {
                    // A scalar query over the updater and creator ids. A null table or an empty
                    // table counts as a refusal and throws E15.ai.
                    DataTable DtCheckUserPermission = await ErpWeb.Services.MyCode.Utils.GetDTAsync(E15.af + c.UpdatedBy.Value.ToString() + E15.ag + FirstPin.CreatedBy.Value.ToString() + E15.ah, false, "", "");
                    if (DtCheckUserPermission == null || DtCheckUserPermission.Rows.Count == 0)
                        throw new Exception(E15.ai);
                    // The first cell is converted to a string so it can be compared with E68.af; a
                    // match throws the same E15.ai error as an empty result.
                    string RefusedAuthorization = DtCheckUserPermission.Rows[0][0].ToString();
                    if (RefusedAuthorization == E68.af)
                        throw new Exception(E15.ai);
                }
            }
            // Reached when the ids match (for example UpdatedBy 7 and CreatedBy 7), when either id
            // is null, or after every check above passes.
            return FirstPin;

        }
        #endregion
        #region WsUniversalRequestTrans
        /// <summary>
        /// Inserts one transaction row and returns, mapped by DTO, the rows that the insert helper
        /// reports back.
        /// </summary>
        public static async Task<List<WsUniversalRequestTrans>> AddNewPin(WsUniversalRequestTrans c)
        {
            // Validation runs before any SQL text is built, so if it throws, nothing is inserted.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            // Four strings grow in parallel, one field at a time: column names, plain values,
            // values paired with parameter fragments, and extraValues. Each piece is added with a
            // leading fragment, and those leading fragments are trimmed off before the insert
            // call.
            string insertColumns = "";
            // extraValues collects only CustomerFK, VehicleFK and InsuranceStartDate. Its trimmed
            // text is passed as the last argument to Utils.I.
            string extraValues = "";
            string insertValues = "";
            string insertValuesSP = "";


            // Scratch value reused for each field, so the same formatted text goes into every
            // string for that field.
            string columnValue = "";

            /*==============start============*/
            columnValue = c.WsUniversalRequestPinFK.ToString((CultureInfo.InvariantCulture)).valNull(true);
            // Numeric keys are formatted with invariant culture and passed through valNull(true).
            // The text fields below call valNull() with no argument.
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.al;
            insertValuesSP = insertValuesSP + E15.am + columnValue;

            /*==============start============*/
            columnValue = c.CustomerFK.ToString((CultureInfo.InvariantCulture)).valNull(true);
            // CustomerFK is the first of the three fields also copied into extraValues, each
            // behind its own fragment.
            extraValues = extraValues + E15.an + columnValue;
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.ao;
            insertValuesSP = insertValuesSP + E15.ap + columnValue;

            /*==============start============*/
            columnValue = c.VehicleFK.ToString((CultureInfo.InvariantCulture)).valNull(true);
            extraValues = extraValues + E15.aq + columnValue;
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.ar;
            insertValuesSP = insertValuesSP + E15.@as + columnValue;

            /*==============start============*/
            columnValue = c.Status.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.au;
            insertValuesSP = insertValuesSP + E15.av + columnValue;

            /*==============start============*/
            columnValue = c.StatusCode.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.aw;
            insertValuesSP = insertValuesSP + E15.ay + columnValue;

            /*==============start============*/
            columnValue = c.Ref1.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.ba;
            insertValuesSP = insertValuesSP + E15.bb + columnValue;

            /*==============start============*/
            columnValue = c.Ref2.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.bd;
            insertValuesSP = insertValuesSP + E15.be + columnValue;

            /*==============start============*/
            columnValue = c.Message.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.bf;
            insertValuesSP = insertValuesSP + E15.bh + columnValue;

            /*==============start============*/
            columnValue = c.LastName.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.bi;
            insertValuesSP = insertValuesSP + E15.bk + columnValue;

            /*==============start============*/
            columnValue = c.FirstName.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.bl;
            insertValuesSP = insertValuesSP + E15.bn + columnValue;

            /*==============start============*/
            columnValue = c.OtherNames.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.bo;
            insertValuesSP = insertValuesSP + E15.bq + columnValue;

            /*==============start============*/
            columnValue = c.VehicleEngineNumber.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.br;
            insertValuesSP = insertValuesSP + E15.bt + columnValue;

            /*==============start============*/
            columnValue = c.OwnerAddress.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.bu;
            insertValuesSP = insertValuesSP + E15.bw + columnValue;

            /*==============start============*/
            columnValue = c.RegistrationState.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.bx;
            insertValuesSP = insertValuesSP + E15.bz + columnValue;

            /*==============start============*/
            columnValue = c.OwnerPhone.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.ca;
            insertValuesSP = insertValuesSP + E15.cc + columnValue;

            /*==============start============*/
            columnValue = c.VehicleMake.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cd;
            insertValuesSP = insertValuesSP + E15.cf + columnValue;

            /*==============start============*/
            columnValue = c.EngineCapacity.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cg;
            insertValuesSP = insertValuesSP + E15.ci + columnValue;

            /*==============start============*/
            columnValue = c.EmailAddress.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cj;
            insertValuesSP = insertValuesSP + E15.cl + columnValue;

            /*==============start============*/
            columnValue = c.OwnerOccupation.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cm;
            insertValuesSP = insertValuesSP + E15.co + columnValue;

            /*==============start============*/
            columnValue = c.VehicleRegistrationNumber.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cp;
            insertValuesSP = insertValuesSP + E15.cr + columnValue;

            /*==============start============*/
            columnValue = c.VehicleColor.valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cs;
            insertValuesSP = insertValuesSP + E15.cu + columnValue;

            /*==============start============*/
            columnValue = c.InsuranceStartDate.ToDateString().valNull();
            // InsuranceStartDate is the last field added to extraValues. Dates pass through
            // ToDateString before valNull.
            extraValues = extraValues + E15.cv + columnValue;
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cw;
            insertValuesSP = insertValuesSP + E15.cx + columnValue;

            /*==============start============*/
            columnValue = c.InsuranceEndDate.ToDateString().valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.cy;
            insertValuesSP = insertValuesSP + E15.da + columnValue;

            /*==============start============*/
            columnValue = c.CreatedBy.ToString().valNull(true);
            // CreatedBy is converted with plain ToString, unlike the keys above, and then passed
            // to valNull(true).
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.db;
            insertValuesSP = insertValuesSP + E15.dd + columnValue;

            /*==============start============*/
            columnValue = c.CreatedOn.ToDateString().valNull();
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.de;
            insertValuesSP = insertValuesSP + E15.dg + columnValue;

            /*==============start============*/
            columnValue = E68.v;
            // The last three columns take fixed E68 constants rather than fields of c, so callers
            // cannot set these columns through this method.
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.dh;
            insertValuesSP = insertValuesSP + E15.dj + columnValue;

            /*==============start============*/
            columnValue = E68.v;
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.dk;
            insertValuesSP = insertValuesSP + E15.dm + columnValue;

            /*==============start============*/
            columnValue = E68.af;
            insertValues = insertValues + E15.ag + columnValue;
            insertColumns += E15.dn;
            insertValuesSP = insertValuesSP + E15.dp + columnValue;

            /*==============start============*/
            SqlDataReader DataRD = await ErpWeb.Services.MyCode.Utils.I(E15.dq, insertColumns.Substring(2), insertValues.Substring(2), insertValuesSP.Substring(2), extraValues.Substring(5).Replace(l.PIC, l.QUOTES_DOT_COMMA_QUOTES));
            // DTO maps the reader returned by Utils.I into the result list.
            return DTO.WsUniversalRequestTrans(DataRD);
        }
        /// <summary>
        /// Updates one transaction row with only the fields that differ from the stored copy, and
        /// returns the rows the update reports.
        /// </summary>
        public static async Task<List<WsUniversalRequestTrans>> PinTrans_Update(WsUniversalRequestTrans c)
        {
            // Validation uses the Update action and runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Update);

            // Indexing with [0] throws ArgumentOutOfRangeException when no row matches EntryID.
            WsUniversalRequestTrans FirstPinTrans = (await CRUD.WsUniversalRequestTrans(c.EntryID))[0];//First Get the Second Version, the one we want to overwrite 
            // Only changed fields are appended, each behind its own E15 fragment; unchanged fields
            // are left out of the update text entirely.
            string insertValuesSP = "";
            string columnValue = "";
            if (FirstPinTrans.WsUniversalRequestPinFK != c.WsUniversalRequestPinFK)
            {
                // Keys here are formatted with invariant culture and passed to valNull() without
                // an argument.
                columnValue = c.WsUniversalRequestPinFK.ToString((CultureInfo.InvariantCulture)).valNull();
                insertValuesSP = insertValuesSP + E15.ds + columnValue;
            }
            if (FirstPinTrans.CustomerFK != c.CustomerFK)
            {
                columnValue = c.CustomerFK.ToString((CultureInfo.InvariantCulture)).valNull();
                insertValuesSP = insertValuesSP + E15.dt + columnValue;
            }
            if (FirstPinTrans.VehicleFK != c.VehicleFK)
            {
                columnValue = c.VehicleFK.ToString((CultureInfo.InvariantCulture)).valNull();
                insertValuesSP = insertValuesSP + E15.du + columnValue;
            }
            if (FirstPinTrans.Status != c.Status)
            {
                columnValue = c.Status.valNull();
                insertValuesSP = insertValuesSP + E15.dv + columnValue;
            }
            if (FirstPinTrans.StatusCode != c.StatusCode)
            {
                columnValue = c.StatusCode.valNull();
                insertValuesSP = insertValuesSP + E15.dw + columnValue;
            }
            if (FirstPinTrans.Ref1 != c.Ref1)
            {
                columnValue = c.Ref1.valNull();
                insertValuesSP = insertValuesSP + E15.dx + columnValue;
            }
            if (FirstPinTrans.Ref2 != c.Ref2)
            {
                columnValue = c.Ref2.valNull();
                insertValuesSP = insertValuesSP + E15.dy + columnValue;
            }
            if (FirstPinTrans.Message != c.Message)
            {
                columnValue = c.Message.valNull();
                insertValuesSP = insertValuesSP + E15.dz + columnValue;
            }
            if (FirstPinTrans.LastName != c.LastName)
            {
                columnValue = c.LastName.valNull();
                insertValuesSP = insertValuesSP + E15.ea + columnValue;
            }
            if (FirstPinTrans.FirstName != c.FirstName)
            {
                columnValue = c.FirstName.valNull();
                insertValuesSP = insertValuesSP + E15.eb + columnValue;
            }
            if (FirstPinTrans.OtherNames != c.OtherNames)
            {
                columnValue = c.OtherNames.valNull();
                insertValuesSP = insertValuesSP + E15.ec + columnValue;
            }
            if (FirstPinTrans.VehicleEngineNumber != c.VehicleEngineNumber)
            {
                columnValue = c.VehicleEngineNumber.valNull();
                insertValuesSP = insertValuesSP + E15.ed + columnValue;
            }
            if (FirstPinTrans.OwnerAddress != c.OwnerAddress)
            {
                columnValue = c.OwnerAddress.valNull();
                insertValuesSP = insertValuesSP + E15.ee + columnValue;
            }
            if (FirstPinTrans.RegistrationState != c.RegistrationState)
            {
                columnValue = c.RegistrationState.valNull();
                insertValuesSP = insertValuesSP + E15.ef + columnValue;
            }
            if (FirstPinTrans.OwnerPhone != c.OwnerPhone)
            {
                columnValue = c.OwnerPhone.valNull();
                insertValuesSP = insertValuesSP + E15.eg + columnValue;
            }
            if (FirstPinTrans.VehicleMake != c.VehicleMake)
            {
                columnValue = c.VehicleMake.valNull();
                insertValuesSP = insertValuesSP + E15.eh + columnValue;
            }
            if (FirstPinTrans.EngineCapacity != c.EngineCapacity)
            {
                columnValue = c.EngineCapacity.valNull();
                insertValuesSP = insertValuesSP + E15.ei + columnValue;
            }
            if (FirstPinTrans.EmailAddress != c.EmailAddress)
            {
                columnValue = c.EmailAddress.valNull();
                insertValuesSP = insertValuesSP + E15.ej + columnValue;
            }
            if (FirstPinTrans.OwnerOccupation != c.OwnerOccupation)
            {
                columnValue = c.OwnerOccupation.valNull();
                insertValuesSP = insertValuesSP + E15.ek + columnValue;
            }
            if (FirstPinTrans.VehicleRegistrationNumber != c.VehicleRegistrationNumber)
            {
                columnValue = c.VehicleRegistrationNumber.valNull();
                insertValuesSP = insertValuesSP + E15.el + columnValue;
            }
            if (FirstPinTrans.VehicleColor != c.VehicleColor)
            {
                columnValue = c.VehicleColor.valNull();
                insertValuesSP = insertValuesSP + E15.em + columnValue;
            }
            // Dates are compared as values and, when they differ, converted with ToDateString
            // before valNull.
            if (FirstPinTrans.InsuranceStartDate != c.InsuranceStartDate)
            {
                columnValue = c.InsuranceStartDate.ToDateString().valNull();
                insertValuesSP = insertValuesSP + E15.en + columnValue;
            }
            if (FirstPinTrans.InsuranceEndDate != c.InsuranceEndDate)
            {
                columnValue = c.InsuranceEndDate.ToDateString().valNull();
                insertValuesSP = insertValuesSP + E15.eo + columnValue;
            }
            // CreatedBy and CreatedOn are compared like any other field, so a differing value is
            // sent in the update text.
            if (FirstPinTrans.CreatedBy != c.CreatedBy)
            {
                columnValue = c.CreatedBy.ToString().valNull(true);
                insertValuesSP = insertValuesSP + E15.ep + columnValue;
            }
            if (FirstPinTrans.CreatedOn != c.CreatedOn)
            {
                columnValue = c.CreatedOn.ToDateString().valNull();
                insertValuesSP = insertValuesSP + E15.eq + columnValue;
            }

            // Substring(5) drops the first five characters of the built text. Example: if only
            // Status and Ref1 differ, the text is E15.dv+Status followed by E15.dx+Ref1, and its
            // first five characters are cut. If no field differs, the string is empty,
            // Substring(5) throws ArgumentOutOfRangeException, and no query runs.
            SqlDataReader DataRD = await ErpWeb.Services.MyCode.Utils.V(E15.er + insertValuesSP.Substring(5).Replace(l.PIC, l.QUOTES_DOT_COMMA_QUOTES));
            // DTO maps the reader returned by Utils.V into the result list.
            return DTO.WsUniversalRequestTrans(DataRD);
        }
        #endregion
    }
}
