/*
 * Guards pensioner verification updates, creates verification attachments and reads verification
 * rows, mapping each result with the matching DTO method. Much of the SQL and message text comes
 * from OTWB.B calls with numeric arguments. The code shown fixes the order in which these pieces
 * are joined, not their content. U loads the stored row by EntryID through
 * PensionerVerification(int) and throws on a missing row, a changed SysRowVersion or a refused
 * creator check. Otherwise it returns the stored row. The readers check the caller text they
 * splice in: a pattern for the sort column, IsFilterCondition for suffixes, and number or date
 * parsing in QPensionerVerification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Text.RegularExpressions;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<PensionerVerification> U(PensionerVerification O)
        {
            List<PensionerVerification> VR = await CRUD.PensionerVerification(O.EntryID);
            // Anything but exactly one stored row throws, so the checks below always work on a
            // single record.
            if (VR is null || VR.Count != 1) { throw new Exception(OTWB.B(1492669)); } else { var Ov = VR[0];
                // A posted SysRowVersion that differs from the stored one is refused before any
                // rights check.
                if (Ov.SysRowVersion != O.SysRowVersion) throw new Exception(OTWB.B(1492740));
                else if (O.UpdatedBy != null && Ov.CreatedBy != null && Ov.CreatedBy.Value != O.UpdatedBy.Value) {
                    // This branch runs only when updater and creator are both set and differ. A
                    // non-empty config result for the updater ends the checks, and only a null or
                    // empty one leads on to the creator lookup.
                    List<Config> ConfigRecord = await DTO.Config($"{OTWB.B(14533)}{O.UpdatedBy.Value.ToString()}{OTWB.B(14705)}");
                    if (ConfigRecord == null || ConfigRecord.Count == 0) {
                        // The session user and session ids fall back to OTWB.B(1525) when absent.
                        // They are joined with the creator's id and two 1 values into the lookup
                        // text.
                        List<UserData> CurrentUser = await DTO.UserData($"{OTWB.B(393123)}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))}{OTWB.B(16392)}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))}{OTWB.B(393186)}{Ov.CreatedBy.Value.ToString()}{OTWB.B(16452)}{1.ToString()}{OTWB.B(16477)}{1.ToString()}");
                        // Only an active, non-deleted creator leads to the final query on the
                        // updater and creator ids. A null table, no row, or a first cell equal to
                        // OTWB.B(1534) then throws.
                        if (CurrentUser != null && CurrentUser.Count > 0 && CurrentUser[0].IsActive && !CurrentUser[0].IsDeleted){
                            string Q = $"{OTWB.B(1492892)}{O.UpdatedBy.Value.ToString()}{OTWB.B(2226)}{Ov.CreatedBy.Value.ToString()}{OTWB.B(1492969)}";
                            DataTable Result = await ErpWeb.Services.MyCode.Utils.GetDTAsync(Q, false, "", ""); if (Result is null || (Result.Rows.Count == 0) || (Result.Rows[0][0] ).ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
                // Every passing path returns the stored row, not the posted object.
                return Ov;
            }
        }

        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachmentCreate(PensionerVerificationAttachment O)
        {
            // Validation runs first, so a rejected attachment builds no SQL.
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);

            string UpdateValues = "", ItemValue = "", Columns = "", Values = "", CommonData = ""; 
            // Each field is rendered once into ItemValue and joined, behind OTWB.B pieces, into
            // Columns and CommonData, while UpdateValues gets a fixed piece. Only
            // PensionerVerificationFK and Filename also go into Values.
            ItemValue = (O.PensionerVerificationFK).ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); Values += OTWB.B(2796193) + ItemValue; Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(2796256)}";
            CommonData += $"{OTWB.B(2796307)}{ItemValue}";
            ItemValue = O.Filename.valNull(); Values += OTWB.B(1510186) + ItemValue; Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1510219)}";
            CommonData += $"{OTWB.B(1510240)}{ItemValue}";
            ItemValue = O.FileSize.ToString().valNull(true); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1510267)}";
            CommonData += $"{OTWB.B(1510288)}{ItemValue}";
            ItemValue = O.MimeType.valNull(); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1510315)}";
            CommonData += $"{OTWB.B(1510336)}{ItemValue}";
            ItemValue = O.Notes.valNull(); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1493949)}";
            CommonData += $"{OTWB.B(1493964)}{ItemValue}";
            ItemValue = O.AttachmentType.ToString().valNull(true); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1510363)}";
            CommonData += $"{OTWB.B(1510396)}{ItemValue}";
            ItemValue = O.CreatedBy.ToString().valNull(true); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1492285)}";
            CommonData += $"{OTWB.B(1492308)}{ItemValue}";
            ItemValue = O.CreatedOn.ToDateString().valNull(); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1492337)}";
            CommonData += $"{OTWB.B(1492360)}{ItemValue}";
            // The last three fields take fixed OTWB.B values instead of anything posted.
            ItemValue = OTWB.B(1525); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1492389)}";
            CommonData += $"{OTWB.B(1492412)}{ItemValue}";
            ItemValue = OTWB.B(1525); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1492441)}";
            CommonData += $"{OTWB.B(1492464)}{ItemValue}";
            ItemValue = OTWB.B(1534); Columns += OTWB.B(2226) + ItemValue; UpdateValues += $"{OTWB.B(1492493)}";
            CommonData += $"{OTWB.B(1492516)}{ItemValue}";

            // The leading separator is cut from each string: two characters from three of them and
            // five from Values. Values then has one OTWB.B value replaced by another before
            // Utils.I is called.
            var reader = await Utils.I(OTWB.B(2796364),UpdateValues.Substring(2),Columns.Substring(2),CommonData.Substring(2), Values.Substring(5).Replace(OTWB.B(1492606),OTWB.B(1492621)));
            return DTO.PensionerVerificationAttachment(reader);
        }

        public static async Task<List<PensionerVerification>> PensionerVerification() => DTO.PensionerVerification(await Utils.V(ErpWeb.Services.Models.PensionerVerification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        public static async Task<List<PensionerVerification>> PensionerVerification(int PensionerEntryID) => DTO.PensionerVerification(await Utils.V(OTWB.B(2795925)+PensionerEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        public static async Task<List<PensionerVerification>> PensionerVerification(string Filter, int PageNumber, int PageSize) => DTO.PensionerVerification(await Utils.V(ErpWeb.Services.Models.PensionerVerification.ALL(Filter, PageNumber, PageSize)));
        public async static Task<List<PensionerVerification>> PensionerVerification(string Filter, string SortColumn, int SortDir, int PageNumber, int PageSize)
        {
            // SortColumn is spliced into the query, so a non-empty value may hold only letters,
            // digits, underscores, square brackets and dots. "dbo.[Name]" passes, while "Name
            // desc" fails on the space.
            if (!string.IsNullOrEmpty(SortColumn) && !Regex.IsMatch(SortColumn, @"^[A-Za-z0-9_\[\]\.]+$")) { throw new ArgumentException(nameof(SortColumn)); }
            return DTO.PensionerVerification(await Utils.V($"{ErpWeb.Services.Models.PensionerVerification.ALL(Filter, PageNumber, PageSize)}{OTWB.B(1493668)}{SortColumn}{OTWB.B(1493675)}{SortDir.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));
        }
        /// <summary>
        /// When IsFilterCondition returns false, the throw expression rejects the suffix before
        /// Utils.V runs.
        /// </summary>
        public static async Task<List<PensionerVerification>> PensionerVerification(string Filter, int PageNumber, int PageSize, string Suffix) => DTO.PensionerVerification(await Utils.V(ErpWeb.Services.Models.PensionerVerification.ALL(Filter, PageNumber, PageSize) + (IsFilterCondition(Suffix) ? Suffix : throw new Exception("Invalid filter"))));
                
        public async static Task<List<PensionerVerification>> QPensionerVerification(string Column, string Operator, string SearchValue) {
        // Column and Operator must each parse as an int, and SearchValue as a DateTime under the
        // current culture, unless the lower-cased text equals OTWB.B(1525). The checked text is
        // then joined into the query as given.
        if(Column.ToLower() != OTWB.B(1525)) {int _Test; if(!int.TryParse(Column, out _Test)) { throw new Exception(OTWB.B(2794274)); } }
        if(Operator.ToLower() != OTWB.B(1525))  { int _Test; if(!int.TryParse(Operator, out _Test)) { throw new Exception(OTWB.B(2040966)); } } 
        if(SearchValue.ToLower() != OTWB.B(1525))  { DateTime _Test; if(!DateTime.TryParse(SearchValue, out _Test)) { throw new Exception(OTWB.B(2041051)); };  }
        return DTO.PensionerVerification(await Utils.V($"{OTWB.B(2796055)}{Column}{OTWB.B(2040348)}{Operator}{OTWB.B(2040453)}{SearchValue}"));
        }
       
    }
}
