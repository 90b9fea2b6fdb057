/*
 * Edits, deletes and looks up JobEquipmentMtce records. Edit and Delete both run
 * BusinessLogic.ValidateBeforePost first and then GetExistingRecord. GetExistingRecord reloads the
 * row by EntryID, refuses it when its SysRowVersion no longer matches the caller's copy, and
 * applies the cross-user access rule. Only after both pass is the change text built and handed on,
 * and Edit sends only the fields whose values differ from the stored row. Every lookup overload
 * passes query text to Utils.V and maps the reader into a list with DTO.JobEquipmentMtce.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Returns null without calling Utils.K when no compared field differs, so callers must
        /// read null as nothing changed. The row version and access checks run inside
        /// GetExistingRecord and throw before any change text is built.
        /// </summary>
        public static async Task<List<JobEquipmentMtce>> Edit(JobEquipmentMtce _Record) {
            await BusinessLogic.ValidateBeforePost(_Record, Utils.CrudAction.Edit);
            // Despite the names, _OldFieldValue holds the incoming value from _Record and
            // _NewFieldValue holds the stored value from _ExistingRecord. The text recorded in
            // _Description is always the incoming one.
            string _Description = "", _FieldList = "", _OldFieldValue = "", _NewFieldValue = "";
            JobEquipmentMtce _ExistingRecord = await GetExistingRecord(_Record);
            // EntryID is the key, not a compared field, so it goes only into _FieldList; the value
            // put in _OldFieldValue here is overwritten on the next line. _FieldList therefore
            // always has this one entry, which keeps its Substring below valid.
            _FieldList += _Delim + "EntryID" + _EqualDelim + (_OldFieldValue = Utils.valNull(_Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true));
            // Each pair formats the incoming and the stored value through the same Utils.valNull
            // call, so equal values give equal strings. A pair that differs appends _Delim, the
            // field name, a colon and the incoming value to _Description.
            _OldFieldValue = Utils.valNull(_Record.JobFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.JobFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "JobFK" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.EquipmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.EquipmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "EquipmentFK" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "AddressLocationFK" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.MaintenanceTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.MaintenanceTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "MaintenanceTypeFK" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.ServiceProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.ServiceProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "ServiceProviderFK" + ":" + _OldFieldValue;
            // InvariantCulture fixes the decimal separator, so an Amount of 12.5 is written as
            // 12.5 whatever the server culture, and both sides compare and record alike.
            _OldFieldValue = Utils.valNull(_Record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "Amount" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.CurrencyFK.ToString(), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.CurrencyFK.ToString(), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "CurrencyFK" + ":" + _OldFieldValue;
            // Dates are compared as the text Utils.ToDateString returns, so two values that give
            // the same text count as unchanged.
            _OldFieldValue = Utils.valNull(Utils.ToDateString(_Record.TransDate));
            _NewFieldValue = Utils.valNull(Utils.ToDateString(_ExistingRecord.TransDate));
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "TransDate" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.Reference);
            _NewFieldValue = Utils.valNull(_ExistingRecord.Reference);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "Reference" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.Notes);
            _NewFieldValue = Utils.valNull(_ExistingRecord.Notes);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "Notes" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.UpdatedBy.ToString(), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.UpdatedBy.ToString(), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "UpdatedBy" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(Utils.ToDateString(_Record.UpdatedOn));
            _NewFieldValue = Utils.valNull(Utils.ToDateString(_ExistingRecord.UpdatedOn));
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "UpdatedOn" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "IsDeleted" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.CostAllocation.ToString(), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.CostAllocation.ToString(), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "CostAllocation" + ":" + _OldFieldValue;
            _OldFieldValue = Utils.valNull(_Record.ItemCount.ToString(), true);
            _NewFieldValue = Utils.valNull(_ExistingRecord.ItemCount.ToString(), true);
            if (_OldFieldValue != _NewFieldValue) _Description += _Delim + "ItemCount" + ":" + _OldFieldValue;
            // Every appended part starts with _Delim, so cutting _Delim.Length characters removes
            // only the leading separator. For example, with only Amount changed to 12.5 and Notes
            // changed to Done, the result is Amount:12.5, then _Delim, then Notes:Done.
            if (_Description == "") return null; else _Description = _Description.Substring(_Delim.Length);
            _FieldList = _FieldList.Substring(_Delim.Length);
            // The key list goes out with each _EqualDelim swapped for _ValueDelim, so EntryID 42
            // becomes EntryID, _ValueDelim, 42. The reader that comes back is mapped to the result
            // list.
            SqlDataReader _Reader = await Utils.K("JobEquipmentMtce", _Description, _FieldList.Replace(_EqualDelim, _ValueDelim));
            return DTO.JobEquipmentMtce(_Reader);
        }
        public static async Task<int> Delete(JobEquipmentMtce _Record) {
            await BusinessLogic.ValidateBeforePost(_Record, Utils.CrudAction.Delete);
            string _Description = "", _EntryID = "";
            // Awaited for its checks: it throws when the row is missing, when its SysRowVersion
            // differs or when the access rule denies the caller, so Utils.M is never reached in
            // those cases.
            JobEquipmentMtce _ExistingRecord = await GetExistingRecord(_Record);
            _EntryID = _Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID)) _EntryID = "null";
            // For EntryID 42 this builds a leading _Delim, then EntryID, _EqualDelim and 42. The
            // leading _Delim is stripped below before _EqualDelim is swapped for _ValueDelim.
            _Description += _Delim + "EntryID" + _EqualDelim + _EntryID;
            return await Utils.M("JobEquipmentMtce", _Description.Substring(_Delim.Length).Replace(_EqualDelim, _ValueDelim));
        }
        /// <summary>
        /// Returns the stored row only when exactly one row matches EntryID and its SysRowVersion
        /// equals the caller's. This keeps a save from overwriting a change made after the caller
        /// read the row. Any other row count, including none, throws.
        /// </summary>
        private static async Task<JobEquipmentMtce> GetExistingRecord(JobEquipmentMtce _Record) {
            List<JobEquipmentMtce> _Records = await JobEquipmentMtce(_Record.EntryID);
            if (_Records == null || _Records.Count != 1) throw new Exception("Unable to find the existing record");
            JobEquipmentMtce _ExistingRecord = _Records[0];
            if (!(_ExistingRecord.SysRowVersion == _Record.SysRowVersion)) throw new Exception("Record has changed outside of this program and cannot be updated. Please exit this page and make your changes again");
            // The access check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A user saving their own record, or a record with no creator, skips it.
            if (_Record.UpdatedBy.HasValue && _ExistingRecord.CreatedBy.HasValue && _ExistingRecord.CreatedBy.Value != _Record.UpdatedBy.Value) {
                // Any Config row under this key grants access outright. For example, UpdatedBy 7
                // gives the key RecordAccess7ReadRecordCreatedBy.
                List<Config> _Configs = await DTO.Config("RecordAccess" + _Record.UpdatedBy.Value.ToString() + "ReadRecordCreatedBy");
                if (_Configs == null || _Configs.Count == 0) {
                    // Looks for an active, undeleted UserData row that links the session user to
                    // the record's creator. Missing session values fall back to the text null, and
                    // page size and page number 1 ask for a single row.
                    List<UserData> _UserData = await DTO.UserData("UD.IsActive=1 AND UD.IsDeleted=0 AND UD.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UD.SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UD.LinkID=" + _ExistingRecord.CreatedBy.Value.ToString() + " AND UD.PageSizeInRows=" + 1.ToString() + " AND UD.PageNumber=" + 1.ToString());
                    // If no such link row exists, access is allowed with no further check; if one
                    // exists, the UserEntry01 lookup below decides.
                    if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted) {
                        DataTable _DT = await Utils.GetDTAsync("SELECT TOP 1 RecordEntryID FROM UserEntry01 WITH (nolock) WHERE RecordEntryID=" + _Record.UpdatedBy.Value.ToString() + " AND CreatedBy=" + _ExistingRecord.CreatedBy.Value.ToString(), false, "", "");
                        // Access is refused when no UserEntry01 row pairs the updater with the
                        // creator, or when that row's first column reads 0.
                        if (_DT == null || _DT.Rows.Count == 0 || _DT.Rows[0][0].ToString() == "0") throw new Exception("You do not have access to this record. Reason: The record you are trying to save is created by a user who is listed against you in user setup");
                    }
                }
            }
            return _ExistingRecord;
        }
        /// <summary>
        /// Returns the first page, using Utils.PageNumberDefault, Utils.PageSizeDefault and an
        /// empty filter.
        /// </summary>
        public static async Task<List<JobEquipmentMtce>> JobEquipmentMtce() {
            SqlDataReader _Reader = await Utils.V(ErpWeb.Services.Models.JobEquipmentMtce.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobEquipmentMtce(_Reader);
        }
        public static async Task<List<JobEquipmentMtce>> JobEquipmentMtce(int EntryID) {
            SqlDataReader _Reader = await Utils.V("EXEC JobEquipmentMtceGet @EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.JobEquipmentMtce(_Reader);
        }
        public static async Task<List<JobEquipmentMtce>> JobEquipmentMtce(string EntryID, string JobFK, string EquipmentFK, string AddressLocationFK, string TransDate, string MaintenanceTypeFK, string ServiceProviderFK) {
            int X;
            if (EntryID.ToLower() != "null") {
                if (!(int.TryParse(EntryID, out X))) {
                    throw new Exception("Invalid input. Value for field: EntryID");
                }
            }
            if (JobFK.ToLower() != "null") {
                if (!(int.TryParse(JobFK, out X))) {
                    throw new Exception("Invalid input. Value for field: JobFK");
                }
            }
            if (EquipmentFK.ToLower() != "null") {
                if (!(int.TryParse(EquipmentFK, out X))) {
                    throw new Exception("Invalid input. Value for field: EquipmentFK");
                }
            }
            if (AddressLocationFK.ToLower() != "null") {
                if (!(int.TryParse(AddressLocationFK, out X))) {
                    throw new Exception("Invalid input. Value for field: AddressLocationFK");
                }
            }
            DateTime Y;
            if (TransDate.ToLower() != "null") {
                if (!(DateTime.TryParse(TransDate, out Y))) {
                    throw new Exception("Invalid input. Value for field: TransDate");
                }
            }
            if (MaintenanceTypeFK.ToLower() != "null") {
                if (!(int.TryParse(MaintenanceTypeFK, out X))) {
                    throw new Exception("Invalid input. Value for field: MaintenanceTypeFK");
                }
            }
            if (ServiceProviderFK.ToLower() != "null") {
                if (!(int.TryParse(ServiceProviderFK, out X))) {
                    throw new Exception("Invalid input. Value for field: ServiceProviderFK");
                }
            }
            // Only TransDate goes through Utils.SingleQuotesExceptNull; the integer arguments are
            // placed exactly as given.
            SqlDataReader _Reader = await Utils.V("EXEC JobEquipmentMtceFind @EntryID=" + EntryID + ", @JobFK=" + JobFK + ", @EquipmentFK=" + EquipmentFK + ", @AddressLocationFK=" + AddressLocationFK + ", @TransDate=" + Utils.SingleQuotesExceptNull(TransDate) + ", @MaintenanceTypeFK=" + MaintenanceTypeFK + ", @ServiceProviderFK=" + ServiceProviderFK);
            return DTO.JobEquipmentMtce(_Reader);
        }
        public static async Task<List<JobEquipmentMtce>> JobEquipmentMtce(string Filter, int PageNumber, int PageSize) {
            SqlDataReader _Reader = await Utils.V(ErpWeb.Services.Models.JobEquipmentMtce.ALL(Filter, PageNumber, PageSize));
            return DTO.JobEquipmentMtce(_Reader);
        }
    }
}
