/*
 * Loads BiometricFingerAttachment rows through the SP_BiometricFingerAttachment procedure or the
 * ALL query text, maps them with DTO.BiometricFingerAttachment, and inserts
 * BiometricFingerAttachmentType rows. BiometricFingerAttachmentCheck is the pre-write guard. It
 * reloads the stored row by EntryID and enforces SysRowVersion; for a different updater it runs
 * config, user and csp_CheckUniverse lookups. Each method's catch rethrows unchanged, so failures
 * reach the caller with their original stack. Caller text spliced into SQL is first checked by
 * length, integer parsing or an ORDER BY pattern.
 */
namespace ErpWeb.Services.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Dynamic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;

    public partial class CRUD
    {
        public static async Task<BiometricFingerAttachment> BiometricFingerAttachmentCheck(BiometricFingerAttachment C)
        {
            try
            {
                BiometricFingerAttachment bq1;
                try
                {
                    // Loads through the 'Q' branch of SP_BiometricFingerAttachment; anything other
                    // than exactly one row is rejected.
                    var items = await BiometricFingerAttachment(C.EntryID);
                    if (items == null || items.Count != 1) throw new Exception("Invalid BiometD Finger Attachment Entry ID ");
                    bq1 = items[0];
                    // A differing SysRowVersion means the row changed after the caller read it.
                    if (bq1.SysRowVersion != C.SysRowVersion)
                        throw new Exception("Transaction already In Use!, refresh for new");
                    // Ownership checks apply only when both ids are set and differ.
                    if (C.UpdatedBy != null && bq1.CreatedBy != null && (bq1.CreatedBy != C.UpdatedBy))
                    {
                        var resultConfigItems = await DTO.Config("CHK~LNG~RSN~PKG~MNU~CFG~BRN~USR~RPT~TPL~EMP~CNT~MIS~DEL~AGT~TXN~GOV~FIN~GEO~KPI~ACT~DSG~NTFY~SRV~LBR~GDSN~TMR~ND~LND~NL~CMP~WF~HELP~EXP~IOT~IVT~POS~TME~MNFI~RNR~LNDI~PCR~GOVB~QRY~TICK~FMS~HRM~TRNP~AI~MDRN~PROJ~AST~DBO~DIST~INV~LOGS~LYT~MYS~MED~MNP~APIS~PRS~SRSS~SSC~SYSTM~SCD~TPS~TRPT~UTIL~WEB~TLRA~USER~LNDS~SUBSCRIPTION9~~" + C.UpdatedBy.Value + "~");
                        // A non-empty config result returns the stored row at once, skipping the
                        // user and universe checks.
                        if (resultConfigItems != null && resultConfigItems.Count > 0)
                        {
                            return bq1;
                        }
                        //Check Same Universe
                        var wdss = await DTO.UserData(@"select * from USERS Where OrganisationID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                            + " and sessionid ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "'"
                            + " and EntryID=" + bq1.CreatedBy.Value + " and IsActive=" + 1 + " and IsDeleted != " + 1);
                        // The user lookup binds the session's UserEntryID and SessionID, falling
                        // back to the literal null when they are absent. It asks for the creator
                        // as an active, non-deleted row; if none matches, the universe check is
                        // skipped and the row is returned.
                        if (wdss != null && wdss.Count > 0 && wdss[0].IsActive && !wdss[0].IsDeleted)
                        {
                            // csp_CheckUniverse gets the updater, then the creator; an empty
                            // result or a first cell of "0" blocks the write with "Different CMS
                            // Users!".
                            var dt = await MyCode.Utils.GetDTAsync("exec csp_CheckUniverse " + C.UpdatedBy.Value + ", " + bq1.CreatedBy.Value + "");
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("Different CMS Users!");
                            }
                            dt = null;
                        }
                        resultConfigItems = null;
                        wdss = null;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                return bq1;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment()
        {
            try
            {
                // Returns the default page: an empty filter with PageNumberDefault and
                // PageSizeDefault.
                var result = DTO.BiometricFingerAttachment(await MyCode.Utils.V(Models.BiometricFingerAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment(int EntryID)
        {
            try
            {
                var result = DTO.BiometricFingerAttachment(await MyCode.Utils.V("exec SP_BiometricFingerAttachment 'Q'," + EntryID.ToString(CultureInfo.InvariantCulture)));
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment(string CMD, string B)
        {
            try
            {
                // CMD must be the word null in any case, or an integer; B must be that word or at
                // most 250 characters. CMD is always placed inside quotes, while B goes through
                // MyCode.Utils.SingleQuotesExceptNull. Example: CMD "3" and B "abc" give exec
                // SP_BiometricFingerAttachment 'K','3', followed by the converted B.
                if (CMD.ToLower() != "null" && !int.TryParse(CMD, out _)) throw new Exception("Invalid Command");
                if (B.ToLower() != "null" && B.Length > 250) throw new Exception("Invalid " + nameof(B));
                var result = DTO.BiometricFingerAttachment(await MyCode.Utils.V("exec SP_BiometricFingerAttachment 'K','" + CMD + "'," + MyCode.Utils.SingleQuotesExceptNull(B)));
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment(string CMD, int LMTS, int FR)
        {
            try
            {
                var result = DTO.BiometricFingerAttachment(await MyCode.Utils.V(Models.BiometricFingerAttachment.ALL(CMD, LMTS, FR)));
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment(string CMD, int LMTS, int FR, string O)
        {
            try
            {
                // O may be empty or a sort list: an optional "order by", then comma-separated
                // names of word characters, dots and brackets, each optionally asc or desc. "order
                // by Name desc, t.[EntryID]" passes; text with a semicolon, quote or parenthesis
                // fails. A passing O is appended straight after the ALL text.
                if (!string.IsNullOrEmpty(O) && !Regex.IsMatch(O, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new Exception("Invalid " + nameof(O));
                var result = DTO.BiometricFingerAttachment(await MyCode.Utils.V(Models.BiometricFingerAttachment.ALL(CMD, LMTS, FR) + O));
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment(string CMD, string O, int OFS, int LMTS, int FR)
        {
            try
            {
                if (!string.IsNullOrEmpty(O) && !Regex.IsMatch(O, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new Exception("Invalid " + nameof(O));
                // Wraps O in its own ORDER BY with ASC and skips OFS rows. Example: O "Name" and
                // OFS 20 append " order by Name ASC Offset 20 Rows".
                var result = DTO.BiometricFingerAttachment(await MyCode.Utils.V(Models.BiometricFingerAttachment.ALL(CMD, LMTS, FR) + " order by " + O + " ASC Offset " + OFS.ToString(CultureInfo.InvariantCulture) + " Rows"));
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<BiometricFingerAttachmentType>> CreateBiometricFingerAttachmentType(BiometricFingerAttachmentType C)
        {
            try
            {
                // Validation runs before any SQL text is built, so a rejected entity never reaches
                // Utils.I.
                await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);

                // Four strings grow in step, each piece with a leading separator that is trimmed
                // at the end. condition holds only the name as " and col=val", fieldNamesParam
                // holds "col=val" pairs, fieldNames holds the columns and values holds the
                // matching values.
                string values = "", condition = "", fieldNames = "", fieldNamesParam = "";
                string CBiometricFingerAttachmentTypeName = MyCode.Utils.valNull(C.BiometricFingerAttachmentTypeName);
                condition = condition + " and BiometricFingerAttachmentTypeName=" + CBiometricFingerAttachmentTypeName;
                fieldNamesParam += ", BiometricFingerAttachmentTypeName=" + CBiometricFingerAttachmentTypeName;
                fieldNames += ", BiometricFingerAttachmentTypeName";
                values = values + ", " + CBiometricFingerAttachmentTypeName;
                var CIsRequired = MyCode.Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                fieldNamesParam += ", IsRequired=" + CIsRequired;
                fieldNames += ", IsRequired";
                values = values + ", " + CIsRequired;
                var CCreatedBy = MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
                fieldNamesParam += ", CreatedBy=" + CCreatedBy;
                fieldNames += ", CreatedBy";
                values = values + ", " + CCreatedBy;
                var CCreatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.CreatedOn));
                fieldNamesParam += ", CreatedOn=" + CCreatedOn;
                fieldNames += ", CreatedOn";
                values = values + ", " + CCreatedOn;
                // A new row always starts with no update stamp and IsDeleted 0, whatever the
                // caller sent.
                var CUpdatedBy = "null";
                fieldNamesParam += ", UpdatedBy=" + CUpdatedBy;
                fieldNames += ", UpdatedBy";
                values = values + ", " + CUpdatedBy;
                var CUpdatedOn = "null";
                fieldNamesParam += ", UpdatedOn=" + CUpdatedOn;
                fieldNames += ", UpdatedOn";
                values = values + ", " + CUpdatedOn;
                var CIsDeleted = "0";
                fieldNamesParam += ", IsDeleted=" + CIsDeleted;
                fieldNames += ", IsDeleted";
                values = values + ", " + CIsDeleted;

                // Substring(2) removes the leading ", " and Substring(5) the leading " and ".
                // Replacing "=null" with " is null" lets a null name be matched. Example: " and
                // BiometricFingerAttachmentTypeName=null" reaches Utils.I as
                // "BiometricFingerAttachmentTypeName is null".
                var dt = await MyCode.Utils.I("BiometricFingerAttachmentType", fieldNames.Substring(2), values.Substring(2), fieldNamesParam.Substring(2), condition.Substring(5).Replace("=null", " is null"));
                var items = DTO.BiometricFingerAttachmentType(dt);
                return items;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
