using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException(int EntryID)
        {
            return DTO.BiometricFingerProcessingException(
                await Utils.V(
                    "SELECT * FROM BiometricFingerProcessingException WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)
                    )
                );
        }

        public async static Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException(string RowsPerPage, string CurrentPage, string SearchText)
        {
            var iRowsPerPage = 0;
            var iCurrentPage = 0;
            var dtSearchText = DateTime.UtcNow;

            if ((RowsPerPage).ToLower() != "null" && !int.TryParse(RowsPerPage, out iRowsPerPage))
            {
                throw new Exception("RowsPerPage INVALID");
            }
            if ((CurrentPage).ToLower() != "null" && !int.TryParse(CurrentPage, out iCurrentPage))
            {
                throw new Exception("CurrentPage INVALID");
            }
            if ((SearchText).ToLower() != "null" && !DateTime.TryParse(SearchText, out dtSearchText))
            {
                throw new Exception("SearchText INVALID");
            }

            return DTO.BiometricFingerProcessingException(
                await Utils.V(
                    $"EXEC BiometricFingerProcessingException_Search {RowsPerPage}, {CurrentPage}, {Utils.SingleQuotesExceptNull(SearchText)}"
                    )
                );
        }

        public async static Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException(string RowsPerPage, int CurrentPage, int DisplayAll)
        {
            return DTO.BiometricFingerProcessingException(
                await Utils.V(
                    ErpWeb.Services.Models.BiometricFingerProcessingException.ALL(RowsPerPage, CurrentPage, DisplayAll)
                    )
                );
        }

        public async static Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException(string RowsPerPage, string FilterField, int FilterValue, int CurrentPage, int DisplayAll)
        {
            return DTO.BiometricFingerProcessingException(
                await Utils.V(
                    ErpWeb.Services.Models.BiometricFingerProcessingException.ALL(RowsPerPage, CurrentPage, DisplayAll) + $" WHERE {QuoteColumnName(FilterField)} = {FilterValue.ToString(CultureInfo.InvariantCulture)}"
                    )
                );
        }

        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string ColumnName)
        {
            var Name = (ColumnName ?? "").Trim();
            if (Name.Length > 1 && Name.StartsWith("[") && Name.EndsWith("]"))
            {
                Name = Name.Substring(1, Name.Length - 2).Replace("]]", "]");
            }
            return "[" + Name.Replace("]", "]]") + "]";
        }
        #endif

        private async static Task<BiometricFingerProcessingException> CheckRecordBeforePost(BiometricFingerProcessingException BiometricFingerProcessingException)
        {
            var DataBeforeUpdate = await CRUD.BiometricFingerProcessingException(BiometricFingerProcessingException.EntryID);
            if (DataBeforeUpdate == null || DataBeforeUpdate.Count != 1)
            {
                throw new Exception("RECORD DOES NOT EXIST");
            }

            var NewDataBeforeUpdate = DataBeforeUpdate[0];

            if (NewDataBeforeUpdate.SysRowVersion != BiometricFingerProcessingException.SysRowVersion)
            {
                throw new Exception("RECORD CHANGED BY ANOTHER USER RECENTLY. UNABLE TO SAVE");
            }

            if (BiometricFingerProcessingException.UpdatedBy.HasValue && NewDataBeforeUpdate.CreatedBy.HasValue && NewDataBeforeUpdate.CreatedBy.Value != BiometricFingerProcessingException.UpdatedBy.Value)
            {
                var uSPermissions = (await DTO.Config($"SELECT * FROM [Configuration] WHERE Description LIKE '%{BiometricFingerProcessingException.UpdatedBy.Value.ToString()}%'"));
                if (uSPermissions != null && uSPermissions.Count > 0)
                {
                    return NewDataBeforeUpdate;
                }
                else
                {
                    var MasterUser = await DTO.UserData($"SELECT UserData.* FROM UserData WHERE [EntryID]={Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND [SessionID]={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))} AND" +
                            $" [UserData].EntryID IN (SELECT BossType FROM AdminStructure WHERE BossUsers={NewDataBeforeUpdate.CreatedBy.Value.ToString()})" +
                            $" AND [recordcategory] = 1 AND [recordtype] = 1");

                    if (MasterUser != null && MasterUser.Count > 0 && MasterUser[0].IsActive && !MasterUser[0].IsDeleted)
                    {
                        var UserPermissions = await Utils.GetDTAsync($"SELECT [isapproved] FROM UserPermissions WHERE userfk = {BiometricFingerProcessingException.UpdatedBy.Value.ToString()} AND auserfk = {NewDataBeforeUpdate.CreatedBy.Value.ToString()} AND modulestepfk = 0 AND modulefk = 0", false, "", "");

                        if (UserPermissions == null || UserPermissions.Rows.Count == 0 || UserPermissions.Rows[0][0].ToString() != "True")
                        {
                            throw new Exception("YOU DON'T HAVE PERMISSIONS TO UPDATE THIS RECORD. UNABLE TO SAVE");
                        }
                        else
                        {
                            UserPermissions = null;
                        }
                    }
                    MasterUser = null;
                }
                uSPermissions = null;
            }

            return NewDataBeforeUpdate;
        }

        public async static Task<List<BiometricFingerProcessingException>> Update(BiometricFingerProcessingException BiometricFingerProcessingException)
        {
            var UpdateSet = "";
            var UpdateCondt = "";
            await BusinessLogic.ValidateBeforePost(BiometricFingerProcessingException, Utils.CrudAction.Edit);
            var NewDataBeforeUpdate = await CheckRecordBeforePost(BiometricFingerProcessingException);

            UpdateCondt = $"{UpdateCondt} AND [EntryID] = {Utils.valNull(BiometricFingerProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true)}";

            if (Utils.valNull(BiometricFingerProcessingException.BiometricFingerFK.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(NewDataBeforeUpdate.BiometricFingerFK.ToString(CultureInfo.InvariantCulture), true))
            {
                UpdateSet = $"{UpdateSet}, [BiometricFingerFK] = {Utils.valNull(BiometricFingerProcessingException.BiometricFingerFK.ToString(CultureInfo.InvariantCulture), true)}";
            }

            if (Utils.valNull(BiometricFingerProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(NewDataBeforeUpdate.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true))
            {
                UpdateSet = $"{UpdateSet}, [ExceptionTypeFK] = {Utils.valNull(BiometricFingerProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true)}";
            }

            if (Utils.valNull(Utils.ToDateString(BiometricFingerProcessingException.DateRaised)) != Utils.valNull(Utils.ToDateString(NewDataBeforeUpdate.DateRaised)))
            {
                UpdateSet = $"{UpdateSet}, [DateRaised] = {Utils.valNull(Utils.ToDateString(BiometricFingerProcessingException.DateRaised))}";
            }

            if (Utils.valNull(Utils.ToDateString(BiometricFingerProcessingException.DateResolved)) != Utils.valNull(Utils.ToDateString(NewDataBeforeUpdate.DateResolved)))
            {
                UpdateSet = $"{UpdateSet}, [DateResolved] = {Utils.valNull(Utils.ToDateString(BiometricFingerProcessingException.DateResolved))}";
            }

            if (Utils.valNull(BiometricFingerProcessingException.ExceptionNotes) != Utils.valNull(NewDataBeforeUpdate.ExceptionNotes))
            {
                UpdateSet = $"{UpdateSet}, [ExceptionNotes] = {Utils.valNull(BiometricFingerProcessingException.ExceptionNotes)}";
            }

            if (Utils.valNull(BiometricFingerProcessingException.ResolutionNotes) != Utils.valNull(NewDataBeforeUpdate.ResolutionNotes))
            {
                UpdateSet = $"{UpdateSet}, [ResolutionNotes] = {Utils.valNull(BiometricFingerProcessingException.ResolutionNotes)}";
            }

            if (Utils.valNull(BiometricFingerProcessingException.UpdatedBy.ToString(), true) != Utils.valNull(NewDataBeforeUpdate.UpdatedBy.ToString(), true))
            {
                UpdateSet = $"{UpdateSet}, [UpdatedBy] = {Utils.valNull(BiometricFingerProcessingException.UpdatedBy.ToString(), true)}";
            }

            if (Utils.valNull(Utils.ToDateString(BiometricFingerProcessingException.UpdatedOn)) != Utils.valNull(Utils.ToDateString(NewDataBeforeUpdate.UpdatedOn)))
            {
                UpdateSet = $"{UpdateSet}, [UpdatedOn] = {Utils.valNull(Utils.ToDateString(BiometricFingerProcessingException.UpdatedOn))}";
            }

            if (Utils.valNull(BiometricFingerProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(NewDataBeforeUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
            {
                UpdateSet = $"{UpdateSet}, [IsDeleted] = {Utils.valNull(BiometricFingerProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true)}";
            }

            if (UpdateSet == "")
            {
                return null;
            }

            return DTO.BiometricFingerProcessingException(
                await Utils.K("BiometricFingerProcessingException", UpdateSet.Substring(2), UpdateCondt.Substring(5).Replace("null", "null"))
                );
        }

        public async static Task<int> Delete(BiometricFingerProcessingException BiometricFingerProcessingException)
        {
            var DeleteCondt = "";
            await BusinessLogic.ValidateBeforePost(BiometricFingerProcessingException, Utils.CrudAction.Delete);
            await CheckRecordBeforePost(BiometricFingerProcessingException);

            var strEntryID = BiometricFingerProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);
            DeleteCondt = $"{DeleteCondt} AND [EntryID] = {((string.IsNullOrEmpty(strEntryID) ? "null" : strEntryID))}";

            var NumAffected = await Utils.M("BiometricFingerProcessingException", DeleteCondt.Substring(5).Replace("null", "null"));
            return NumAffected;
        }

        public async static Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException(int CurrentPage, int RowsPerPage)
        {
            return DTO.BiometricFingerProcessingException(
                await Utils.V(
                    $"SELECT * FROM BiometricFingerProcessingException WHERE [ExceptionTypeFK] = {CurrentPage.ToString(CultureInfo.InvariantCulture)}"
                    )
                );
        }
    }
}
