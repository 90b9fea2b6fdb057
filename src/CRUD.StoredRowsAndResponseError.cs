// Reads that brought-in CRUD files call in forms no file wrote. Each names its caller.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of the purpose being edited (CRUD.TalviniaItems-TalviniaPurpose.cs: TalviniaPurpose_UPDATE), refused where another user changed it since it was read (as Talvinia_UPDATE there).</summary>
        public static async Task<TalviniaPurpose> TalviniaPurpose_GetRecord(TalviniaPurpose purpose)
        {
            List<TalviniaPurpose> rows = DTO.TalviniaPurpose(await Utils.V("SELECT * FROM [dbo].[TalviniaPurpose] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", purpose.EntryID)));
            if (rows != null && rows.Count == 1 && rows[0].SysRowVersion != purpose.SysRowVersion) throw new Exception(@"رکورد جاری پس از بازکردن فرم توسط سایر کاربران به هنگام شده است");
            return rows == null ? null : rows.FirstOrDefault();
        }

        /// <summary>The items that WHEREClause finds (CRUD.TalviniaItems-TalviniaPurpose.cs: TalviniaPurpose_DELETE); hands on to Talvinia_SELECT.</summary>
        public static Task<List<TalviniaItems>> TalviniaItems_SELECT(string WHEREClause)
        {
            return Talvinia_SELECT(WHEREClause, 1, int.MaxValue);
        }

        /// <summary>The stored row of the record being deleted, read as POST_UPDATE reads it (CRUD.NoncorporateDuplicateAllowed.cs: POST_DELETE).</summary>
        public static async Task<NoncorporateDuplicateAllowed> GetStoredRecord(NoncorporateDuplicateAllowed record)
        {
            List<NoncorporateDuplicateAllowed> rows = await NoncorporateDuplicateAllowed(record.EntryID);
            return rows == null || rows.Count != 1 ? null : rows[0];
        }

        /// <summary>The stored row of the rate being updated (CRUD.TaxFilingPaymentsDetails-TaxableItemRate.cs: KSV); hands on to TaxableItemRate(id).</summary>
        public static async Task<TaxableItemRate> US(TaxableItemRate rate)
        {
            List<TaxableItemRate> rows = await TaxableItemRate(rate.EntryID);
            return rows == null ? null : rows.FirstOrDefault();
        }

        /// <summary>
        /// The tax classifications of a customer and classification on a date (none: all dates), through the
        /// procedure that List(organization, organizationUnit, date) runs; pageSize 0 gives all rows (CRUD.NoncorporateTaxClassification-NoncorporateTag.cs:
        /// GetCurrentRecord).
        /// </summary>
        public static async Task<List<NoncorporateTaxClassification>> List(int NoncorporateFK, int TaxClassificationFK, DateTime? date, int pageNo, int pageSize)
        {
            SqlDataReader reader = await Utils.V("Exec USP_NoncorporateTaxClassification_SelectByPK @NoncorporateFK, @TaxClassificationFK, @Date",
                new SqlParameter("@NoncorporateFK", NoncorporateFK), new SqlParameter("@TaxClassificationFK", TaxClassificationFK),
                new SqlParameter("@Date", (object)date ?? DBNull.Value));
            List<NoncorporateTaxClassification> rows = DTO.NoncorporateTaxClassification(reader);
            return pageSize > 0 ? rows.Skip((Math.Max(pageNo, 1) - 1) * pageSize).Take(pageSize).ToList() : rows;
        }

        /// <summary>The stored row of the team (CRUD.JobBankCharges-ProjectTeam.cs: UpdateProjectTeam, DeleteProjectTeam).</summary>
        public static async Task<ProjectTeam> ReadSingle(ProjectTeam team)
        {
            List<ProjectTeam> rows = await ProjectTeam(team.EntryID);
            return rows == null ? null : rows.FirstOrDefault();
        }

        /// <summary>The rows of the teams (CRUD.JobBankCharges-ProjectTeam.cs: LoadProjectTeam).</summary>
        public static async Task<List<ProjectTeam>> ReadAll(ProjectTeam team)
        {
            return DTO.ProjectTeam(await Utils.V(Models.ProjectTeam.ALL()));
        }
    }

    public partial class BusinessLogic
    {
        /// <summary>The stored row of the team (CRUD.JobBankCharges-ProjectTeam.cs: LoadProjectTeam); hands on to CRUD.ReadSingle.</summary>
        public static Task<ProjectTeam> ReadId(ProjectTeam team)
        {
            return CRUD.ReadSingle(team);
        }

        /// <summary>The settings rows the team form lists (CRUD.JobBankCharges-ProjectTeam.cs: LoadProjectTeam).</summary>
        public static Task<List<Config>> ReadTeam()
        {
            return DTO.Config("SELECT * FROM [dbo].[Config]");
        }

        /// <summary>The users the team form lists as members (CRUD.JobBankCharges-ProjectTeam.cs: LoadProjectTeam).</summary>
        public static Task<List<UserData>> ReadTeamMember()
        {
            return DTO.UserData(Models.UserData.ALL());
        }
    }

    public static partial class DTO
    {
        /// <summary>The row of that EntryID, or null (CRUD.ChangeOfNameAttachmentType-ChangeOfNameCorporate.cs: UpdateComplete); hands on to CRUD.ChangeOfNameCorporate(id).</summary>
        public static async Task<ChangeOfNameCorporate> ChangeOfNameCorporateBy_EFK(int EntryID)
        {
            List<ChangeOfNameCorporate> rows = await CRUD.ChangeOfNameCorporate(EntryID);
            return rows == null ? null : rows.FirstOrDefault();
        }

        /// <summary>
        /// Updates the row of table with that EntryID with sets and returns it (CRUD.BiometricFingerProcessingAction-BiometricFingerProcessingException.cs:
        /// DTO.I("rowguid", id, columns)); hands on to Utils.K.
        /// </summary>
        public static Task<SqlDataReader> I(string table, string EntryID, string sets)
        {
            return Utils.K(table, sets, "EntryID = " + EntryID);
        }
    }

    // CRUD.BiometricFingerProcessingAction-BiometricFingerProcessingException.cs: the stored rows of an exception before its update
    public partial class BiometricFingerProcessingException
    {
        public static async Task<List<BiometricFingerProcessingException>> FETCH(int EntryID)
        {
            return DTO.BiometricFingerProcessingException(await Utils.V("SELECT * FROM [dbo].[BiometricFingerProcessingException] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

    // CRUD.NoncorporateTaxClassification-NoncorporateTag.cs: another user's save shows as a newer row version of the stored row
    public partial class NoncorporateTaxClassification
    {
        public bool CompareTo(NoncorporateTaxClassification stored, out string differences)
        {
            differences = SysRowVersion == stored.SysRowVersion ? "" : "SysRowVersion: " + SysRowVersion + " <> " + stored.SysRowVersion + ";";
            return differences != "";
        }
    }

    // CRUD.NoncorporateTaxClassification-NoncorporateTag.cs: date.ToDateTime(), where an empty or unreadable text is no date
    public static class StringDateTimeExtensions
    {
        public static DateTime? ToDateTime(this string text)
        {
            DateTime value;
            return DateTime.TryParse(text, out value) ? value : null;
        }
    }

    // CRUD.Shipment.cs: the error a write procedure answers with instead of its row
    public class ResponseError
    {
        public int ErrorNumber { get; set; }
        public int ErrrorState { get; set; }
        public int ErrorSeverity { get; set; }
        public string ErrorProcedure { get; set; }
        public int ErrorLine { get; set; }
        public string ErrorMessage { get; set; }
    }

    public static partial class DTO
    {
        /// <summary>The error rows of rdr, by their column names (CRUD.Shipment.cs: Delete).</summary>
        public static List<ResponseError> ResponseError(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ResponseError> lst = new List<ResponseError>();
                while (rdr.Read())
                    lst.Add(new ResponseError
                    {
                        ErrorNumber = Utils.GetDBInt32(rdr["ErrorNumber"], 0),
                        ErrrorState = Utils.GetDBInt32(rdr["ErrrorState"], 0),
                        ErrorSeverity = Utils.GetDBInt32(rdr["ErrorSeverity"], 0),
                        ErrorProcedure = Utils.GetDBString(rdr["ErrorProcedure"], ""),
                        ErrorLine = Utils.GetDBInt32(rdr["ErrorLine"], 0),
                        ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"], "")
                    });
                return lst;
            }
        }

        /// <summary>1 where rdr has a column of that name (case ignored), else 0 (CRUD.Shipment.cs: Delete).</summary>
        public static int hasCol(SqlDataReader rdr, string name)
        {
            for (int i = 0; i < rdr.FieldCount; i++)
                if (string.Equals(rdr.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return 1;
            return 0;
        }
    }

    // CRUD.Shipment.cs: the condition that finds the attachment a delete works on
    public partial class Shipment
    {
        public static string ENTRYIDCond(ShipmentAttachment attachment, Utils.CrudAction action, string sourceCode)
        {
            return "EntryID = " + attachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    // CRUD.WsZbGetStatementTrans-RestrictedIp.cs: Bi.AuditTrail.ChangeType.Create, the kind of change an audit entry records
    namespace Bi
    {
        public static class AuditTrail
        {
            public enum ChangeType { Create, Update, Delete }
        }
    }
}
