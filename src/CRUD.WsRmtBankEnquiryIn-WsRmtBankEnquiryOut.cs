/*
 * Provides the read paths for enquiry detail rows, the create and update paths for enquiry output
 * rows, and the shared Validate check used by the detail update and delete. Reads compose text
 * from WsRmtBankEnquiryIn.SELECT or ALL, guard any caller-supplied column or clause with
 * IsColumnName or IsFilterCondition, and map results with DTO.WsRmtBankEnquiryIn. Output writes
 * run BusinessLogic.ValidateBeforePost, then build parallel column, value and assignment strings
 * that are handed to Utils together. Update also loads the stored row through GetVerifiedOldValues
 * and emits a T-SQL batch that rechecks deletion and SysRowVersion before the UPDATE runs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads the first page with the default page number and size and no extra condition.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryIn>> WsRmtBankEnquiryIn()
        {
            return DTO.WsRmtBankEnquiryIn(await Utils.V(Models.WsRmtBankEnquiryIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Returns page 1 holding at most R rows.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryIn>> ReadAllR(Int32 R)
        {
            return DTO.WsRmtBankEnquiryIn(await Utils.V(Models.WsRmtBankEnquiryIn.ALL("", 1, R)));
        }
        /// <summary>
        /// C and D must be non-null. The text "null" turns into IS NULL for the id and a literal
        /// null for the date. Otherwise C must parse as an Int32 and D as a DateTime in the current
        /// culture. The date is matched on its day only: it is reformatted as yyyyMMdd and compared
        /// against convert(varchar(8), recordDate, 112), which yields the same eight digits, so the
        /// time of day is ignored.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryIn>> WsRmtBankEnquiryIn(String C, String D)
        {
            int ID;
            DateTime RD;

            if (C.ToLower() != "null" && !Int32.TryParse(C, out ID))
            {
                throw new Exception("Data Error: \"id\" is not a valid 32Integer");
            }
            if (D.ToLower() != "null" && !DateTime.TryParse(D, out RD))
            {
                throw new Exception("Data Error: \"recordDate\" is not a valid DateTime");
            }

            return DTO.WsRmtBankEnquiryIn(await Utils.V(Models.WsRmtBankEnquiryIn.SELECT()
                + " where entryID" + (C.ToLower() == "null" ? " IS NULL" : " = " + C) + " and convert(varchar(8), recordDate, 112) = "
                + (D.ToLower() == "null" ? D : "'" + DateTime.Parse(D).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + "'")
                + " " + Models.WsRmtBankEnquiryIn.OrderBy));
        }
        public async static Task<List<WsRmtBankEnquiryIn>> WsRmtBankEnquiryIn(String Where, Int32 Page, Int32 R)
        {
            return DTO.WsRmtBankEnquiryIn(await Utils.V(Models.WsRmtBankEnquiryIn.ALL(Where, Page, R)));
        }
        /// <summary>
        /// Field is checked with IsColumnName before being spliced unquoted into " and Field =
        /// Value". Value is formatted with the invariant culture, so 1200 stays 1200 with no group
        /// separator.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryIn>> WsRmtBankEnquiryIn(String Where, String Field, Int32 Value, Int32 Page, Int32 R)
        {
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            return DTO.WsRmtBankEnquiryIn(await Utils.V(Models.WsRmtBankEnquiryIn.ALL(Where, Page, R)
                + " and " + Field + " = " + Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// OrderBy is appended verbatim after the paged query, so it has to pass IsFilterCondition.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryIn>> ReadFromView(String Where, Int32 Page, Int32 R, String OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.WsRmtBankEnquiryIn(await Utils.V(Models.WsRmtBankEnquiryIn.ALL(Where, Page, R) + OrderBy));
        }
        /// <summary>
        /// Four strings grow in step, one entry per column: Field holds names, RHead values, ValueH
        /// assignments, and Param holds only WsRmtBankEnquiryHdrFK and bankCode. UpdatedBy and
        /// UpdatedOn are set to null and IsDeleted to '0' regardless of the input.
        /// </summary>
        public async static Task<List<WsRmtBankEnquiryOut>> Create(WsRmtBankEnquiryOut WsRmtBankEnquiryOut)
        {
            await BusinessLogic.ValidateBeforePost(WsRmtBankEnquiryOut, Utils.CrudAction.Create);

            String Field = "";
            String Param = "";
            String RHead = "";
            String Value, ValueH;

            Value = Utils.valNull(WsRmtBankEnquiryOut.WsRmtBankEnquiryHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Param += " - @WsRmtBankEnquiryHdrFK = " + Value;
            RHead += ", " + Value;
            Field += ", WsRmtBankEnquiryHdrFK";
            ValueH = ", WsRmtBankEnquiryHdrFK = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.bankCode);
            Param += " - @bankCode = " + Value;
            RHead += ", " + Value;
            Field += ", bankCode";
            ValueH += ", bankCode = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.bankName);
            RHead += ", " + Value;
            Field += ", bankName";
            ValueH += ", bankName = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.bankType);
            RHead += ", " + Value;
            Field += ", bankType";
            ValueH += ", bankType = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.responseId);
            RHead += ", " + Value;
            Field += ", responseId";
            ValueH += ", responseId = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.responseCode);
            RHead += ", " + Value;
            Field += ", responseCode";
            ValueH += ", responseCode = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.status);
            RHead += ", " + Value;
            Field += ", status";
            ValueH += ", status = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.responseDescription);
            RHead += ", " + Value;
            Field += ", responseDescription";
            ValueH += ", responseDescription = " + Value;

            Value = Utils.valNull(WsRmtBankEnquiryOut.CreatedBy.ToString(), true);
            RHead += ", " + Value;
            Field += ", CreatedBy";
            ValueH += ", CreatedBy = " + Value;

            Value = Utils.valNull(Utils.ToDateString(WsRmtBankEnquiryOut.CreatedOn));
            RHead += ", " + Value;
            Field += ", CreatedOn";
            ValueH += ", CreatedOn = " + Value;

            Value = "null";
            RHead += ", " + Value;
            Field += ", UpdatedBy";
            ValueH += ", UpdatedBy = " + Value;

            Value = "null";
            RHead += ", " + Value;
            Field += ", UpdatedOn";
            ValueH += ", UpdatedOn = " + Value;

            Value = "'0'";
            RHead += ", " + Value;
            Field += ", IsDeleted";
            ValueH += ", IsDeleted = " + Value;

            // Substring(2) drops the leading ", " of the three lists and Substring(3) the leading
            // " - " of Param. The Replace rewrites each "@name = value" into "@name out, value",
            // so " - @WsRmtBankEnquiryHdrFK = 5 - @bankCode = 'AB'" becomes
            // "@WsRmtBankEnquiryHdrFK out, 5 - @bankCode out, 'AB'".
            return DTO.WsRmtBankEnquiryOut(await Utils.I(@"-- WsRmtBankEnquiryOut",
                Field.Substring(2), RHead.Substring(2), ValueH.Substring(2), Param.Substring(3).Replace(" = ", " out, ")));
        }
        public async static Task<List<WsRmtBankEnquiryOut>> Update(WsRmtBankEnquiryOut WsRmtBankEnquiryOut)
        {
            await BusinessLogic.ValidateBeforePost(WsRmtBankEnquiryOut, Utils.CrudAction.Edit);

            WsRmtBankEnquiryOut r = await GetVerifiedOldValues(WsRmtBankEnquiryOut);

            bool MasterExist = false;
            String Field = "";
            String Field2 = "";
            String segment = "";
            String Value;

            {
                bool valIsInvalid;

                // The foreign key is compared directly as a value; valIsInvalid is true exactly
                // when the key changed.
                valIsInvalid = WsRmtBankEnquiryOut.WsRmtBankEnquiryHdrFK != r.WsRmtBankEnquiryHdrFK;
                if (valIsInvalid)
                {
                    Value = Utils.valNull(WsRmtBankEnquiryOut.WsRmtBankEnquiryHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                    MasterExist = true;
                    Field += ", WsRmtBankEnquiryHdrFK = " + Value;
                }
            }

            bool ValIsChanged;

            ValIsChanged = false;
            {
                // bankCode is compared after quoting. The new value gets quotes; the old one is
                // left-padded with spaces to the new length before quoting, or becomes NULL. With
                // new AB and old B the sides are 'AB' and ' B', so the column counts as changed;
                // with equal text they match. ValIsChanged holds true when the two sides match, so
                // the block below runs only on a difference.
                String del = WsRmtBankEnquiryOut.bankCode;
                String rvl = r.bankCode;
                del = "'" + del + "'";
                rvl = rvl == null ? "NULL" : "'" + rvl.PadLeft(del.Length - 2) + "'";
                ValIsChanged = del == rvl;
            }
            if (!ValIsChanged)
            {
                Value = Utils.valNull(WsRmtBankEnquiryOut.bankCode);
                MasterExist = true;
                Field += ", bankCode = " + Value;
                Field2 += ", @bankCode = " + Value;
            }

            ValIsChanged = false;
            {
                // The remaining strings use ordinal == comparison, so a case or trailing-space
                // difference, or null versus empty, counts as a change.
                String del = WsRmtBankEnquiryOut.bankName;
                String rvl = r.bankName;
                ValIsChanged = del == rvl;
            }
            if (!ValIsChanged)
            {
                Value = Utils.valNull(WsRmtBankEnquiryOut.bankName);
                MasterExist = true;
                Field += ", bankName = " + Value;
            }

            ValIsChanged = false;
            {
                String del = WsRmtBankEnquiryOut.bankType;
                String rvl = r.bankType;
                ValIsChanged = del == rvl;
            }
            if (!ValIsChanged)
            {
                Value = Utils.valNull(WsRmtBankEnquiryOut.bankType);
                MasterExist = true;
                Field += ", bankType = " + Value;
            }

            ValIsChanged = false;
            {
                String del = WsRmtBankEnquiryOut.responseId;
                String rvl = r.responseId;
                ValIsChanged = del == rvl;
            }
            if (!ValIsChanged)
            {
                Value = Utils.valNull(WsRmtBankEnquiryOut.responseId);
                MasterExist = true;
                Field += ", responseId = " + Value;
                Field2 += ", @responseId = " + Value;
            }

            ValIsChanged = false;
            {
                String del = WsRmtBankEnquiryOut.responseCode;
                String rvl = r.responseCode;
                ValIsChanged = del == rvl;
            }
            if (!ValIsChanged)
            {
                Value = Utils.valNull(WsRmtBankEnquiryOut.responseCode);
                MasterExist = true;
                Field += ", responseCode = " + Value;
                Field2 += ", @responseCode = " + Value;
            }

            ValIsChanged = false;
            {
                String del = WsRmtBankEnquiryOut.status;
                String rvl = r.status;
                ValIsChanged = del == rvl;
            }
            if (!ValIsChanged)
            {
                Value = Utils.valNull(WsRmtBankEnquiryOut.status);
                MasterExist = true;
                Field += ", status = " + Value;
                Field2 += ", @status = " + Value;
            }

            ValIsChanged = false;
            {
                String del = WsRmtBankEnquiryOut.responseDescription;
                String rvl = r.responseDescription;
                ValIsChanged = del == rvl;
            }
            if (!ValIsChanged)
            {
                Value = Utils.valNull(WsRmtBankEnquiryOut.responseDescription);
                MasterExist = true;
                Field += ", responseDescription = " + Value;
            }

            // UpdatedOn takes the server's DateTime.Now, not the input, while UpdatedBy comes from
            // the input. Both are added only when some tracked column changed.
            if (MasterExist)
            {
                Value = Utils.valNull(Utils.ToDateString(DateTime.Now));
                MasterExist = true;
                Field += ", UpdatedOn = " + Value;

                Value = Utils.valNull(WsRmtBankEnquiryOut.UpdatedBy.ToString(), true);
                MasterExist = true;
                Field += ", UpdatedBy = " + Value;

                // The batch is assembled in a fixed order: the deleted-record check, then the
                // Field2 variable assignments, then the SysRowVersion comparison, then the UPDATE
                // with Field's leading ", " removed. Both checks therefore raise their error
                // before the row is written.
                segment = @"-- Validate
declare @Msg nvarchar(max);
set @WsRmtBankEnquiryOutID = dbo.WsRmtBankEnquiryOut_FN(@WsRmtBankEnquiryOutFK);
if ((select isDeleted from dbo.WsRmtBankEnquiryOut where WsRmtBankEnquiryOutID = @WsRmtBankEnquiryOutID) = @Yes)
begin
    set @Msg = N'Record WsRmtBankEnquiryOut'  + (select quotename(WsRmtBankEnquiryOutID) from dbo.WsRmtBankEnquiryOut where WsRmtBankEnquiryOutID = @WsRmtBankEnquiryOutID) + N' Was Not Update';
    RAISERROR ('%s', 16, 1, 'Record IsDeleted on status is True');
end ";
                segment += Field2;
                segment += @"-- Check hasChangeRowVersion
if ((select SysRowVersion from dbo.WsRmtBankEnquiryOut where WsRmtBankEnquiryOutID = @WsRmtBankEnquiryOutID) <> @SysRowVersion)
begin
    RAISERROR ('%s', 16, 1, 'Record has been changing by other user');
end
-- Execute ";
                segment += @"Update dbo.WsRmtBankEnquiryOut set
    " + Field.Substring(2) + @"
    , SysRowVersion = ''
where WsRmtBankEnquiryOutID = @WsRmtBankEnquiryOutID";
                return DTO.WsRmtBankEnquiryOut(await Utils.U(@"WsRmtBankEnquiryOut",
                    Field.Substring(2), segment, Field2));
            }
            else
            {
                // An update with no differing column is an error here, unlike
                // UpdateWsRmtBankEnquiryIn, which returns null.
                throw new Exception("Nothing to modify");
            }
        }
        /// <summary>
        /// Reloads the row by EntryID and requires exactly one match and an equal SysRowVersion.
        /// When someone other than the creator edits and that editor has no Config row, the creator
        /// is looked up as an active, undeleted user of the session's company with the session's
        /// id. If found, the edit window below applies; otherwise no date limit is checked. The
        /// stored row is returned as the old value for comparison.
        /// </summary>
        public async static Task<WsRmtBankEnquiryIn> Validate(WsRmtBankEnquiryIn d)
        {
            List<WsRmtBankEnquiryIn> dd = await WsRmtBankEnquiryIn(d.EntryID);
            if (dd == null || dd.Count != 1)
                throw new Exception("Integrity Error: Failed to locate existing record");
            
            WsRmtBankEnquiryIn r = dd[0];
            if (r.SysRowVersion != d.SysRowVersion)
            {
                throw new Exception("Concurrency Error: Record has been changing by other user");
            }
            if (d.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != d.UpdatedBy.Value)
            {
                if (((await DTO.Config("Select * from Config where entryID = " + d.UpdatedBy.Value.ToString() + ""))?.Count ?? 0) == 0)
                {
                    List<UserData> data = await DTO.UserData(@"select * from _UserMgt_User a
inner join _UserMgt_CompanyAssignment b on b.userFK = a.entryID
where b.companyFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" and a.sessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "' and a.entryID = " + r.CreatedBy.Value.ToString() + " and a.isActive = " + 1.ToString() + " and a.isDeleted = " + 0.ToString());
                    if (data != null && data.Count > 0 && data[0].IsActive && !data[0].IsDeleted)
                    {
                        // Takes the creator's newest qualifying record and adds noOfChangeAllowed
                        // * noOfDays + 1 days to its recordDate, then compares day strings; with 2
                        // changes of 3 days the window closes 7 days later. Inside the window the
                        // query yields Utils.N. On or after the cutoff, or when no row qualifies
                        // and the subquery is NULL, it yields Utils.Y.
                        DataTable cmd = await Utils.GetDTAsync(@" select case when convert(varchar(8), GetDate(), 112) < convert(varchar(8), ( select top 1 (dateadd(d,((b.noOfChangeAllowed * b.noOfDays) + 1),a.recordDate)) from [dbo].[WsRmtBankEnquiryIn] a
inner join _UserMgt_Branch b on b.entryID = a.branchFK
where a.isDeleted = 0 and a.SysRowVersion = 0 and a.updatedBy is NULL and a.companyFK = " + d.UpdatedBy.Value + @" and a.CreatedBy = " + r.CreatedBy.Value + @"
order by a.recordDate desc), 112) then '" + Utils.N + "' else '" + Utils.Y + "' end", false, "", "");

                        // An empty result or Utils.Y both reject the edit.
                        if (cmd == null || cmd.Rows.Count <= 0 || cmd.Rows[0][0].ToString() == Utils.Y)
                        {
                            throw new Exception("Record has exceeded maximum user access definition day(s) to update");
                        }
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// EntryID is passed as a SqlParameter rather than spliced into the text.
        /// </summary>
        public static async Task<List<WsRmtBankEnquiryIn>> WsRmtBankEnquiryIn(int EntryID)
        {
            return DTO.WsRmtBankEnquiryIn(await Utils.V("SELECT * FROM [dbo].[tbWsRmtBankEnquiryIn] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
