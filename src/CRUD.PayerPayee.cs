/*
 * Reads payer/payee rows, checks whether one may be edited, and builds insert and update calls for
 * payer/payee transactions. The readers assemble query text, await Utils.V and map the result with
 * DTO.PayerPayee. The single-row reader binds EntryID as a SqlParameter and is the lookup
 * Update(PayerPayee) relies on. Update(PayerPayee) checks in this order: exactly one stored row, a
 * matching SysRowVersion, then the rule for editing another user's record, and it returns the
 * stored row without writing. The PayerPayeeTrans methods validate through
 * BusinessLogic.ValidateBeforePost, build four parallel text lists field by field, and pass them,
 * trimmed, to Utils.I, mapping the result with DTO.PayerPayeeTrans.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<PayerPayee> Update(PayerPayee R)
        {
            try
            {
                // The row comes from PayerPayee(int). A null list, or any count other than one,
                // throws before anything else is checked.
                List<PayerPayee> L1 = await PayerPayee(R.EntryID);
                if (L1 == null || L1.Count != 1)
                    throw new Exception(global::A.OTWB.B(1492669));

                PayerPayee RecordBeforePost = L1[0];
                // A SysRowVersion that differs from the stored one means the row changed after the
                // caller read it, and the check stops here.
                if (RecordBeforePost.SysRowVersion != R.SysRowVersion)
                    throw new Exception(global::A.OTWB.B(1492740));

                // The cross-user rule applies only when R.UpdatedBy and the stored CreatedBy both
                // have values and differ. A creator editing their own row passes straight through.
                if (R.UpdatedBy != null && RecordBeforePost.CreatedBy != null && RecordBeforePost.CreatedBy.Value != R.UpdatedBy.Value)
                {
                    // The config key is the editor's id placed between two fixed pieces. Any
                    // returned row allows the change without the user and rights queries.
                    List<Config> L2 = await DTO.Config(global::A.OTWB.B(14533) + R.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    if (L2 == null || L2.Count == 0)
                    {
                        // The session user id and session id are read with the same fallback text
                        // used when the session lacks them. The creator's id is then appended,
                        // followed by two literal 1 values.
                        List<UserData> u = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + RecordBeforePost.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                        // Only an active, non-deleted creator triggers the rights query. If the
                        // creator is not returned, or is inactive or deleted, the change is
                        // allowed.
                        if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                        {
                            var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + R.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + RecordBeforePost.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                            // A null table, no rows, or a first cell equal to the text from
                            // B(1534) all count as a refusal and throw.
                            if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0]).ToString() == global::A.OTWB.B(1534))
                            {
                                throw new Exception(global::A.OTWB.B(1492988));
                            }
                        }
                    }
                }

                // Returns the stored row rather than R; this method checks only and writes
                // nothing.
                return RecordBeforePost;
            }
            catch (Exception)
            {
                throw;
            }
        }




        public static async Task<List<PayerPayee>> PayerPayee()
        {
            // Uses an empty condition with Utils.PageNumberDefault and Utils.PageSizeDefault.
            SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayerPayee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PayerPayee(drTable);
        }

        public static async Task<List<PayerPayee>> PagedWhereUD_FK_Levels(int CreatedBy)
        {
            // CreatedBy is formatted with the invariant culture, so only digits and an optional
            // minus sign are appended to the fixed text.
            SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1959296) + CreatedBy.ToString(CultureInfo.InvariantCulture));

            return DTO.PayerPayee(drTable);
        }

        public static async Task<List<PayerPayee>> All_Datatable(string UserIDFK, string LevelCodes)
        {
            // Each argument is accepted when its lowercased text equals the text from B(1525), or
            // when it parses as an int; otherwise a message specific to that argument is thrown. A
            // null argument throws at ToLower. The same out variable i serves both parses.
            if (UserIDFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(UserIDFK, out int i)) { throw new Exception(global::A.OTWB.B(1959357)); }
            if (LevelCodes.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(LevelCodes, out i)) { throw new Exception(global::A.OTWB.B(1959428));}

            // Both checked arguments are spliced in unquoted, between fixed pieces, exactly as the
            // caller gave them.
            SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1959499) + UserIDFK + global::A.OTWB.B(1959000) + LevelCodes);

            return DTO.PayerPayee(drTable);
        }

        

        public static async Task<List<PayerPayee>> PagedWhere(string Condition, int startIndex, int numberPerPage)
        {
            SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayerPayee.ALL(Condition, startIndex, numberPerPage));

            return DTO.PayerPayee(drTable);
        }
        public static async Task<List<PayerPayee>> PagedWhere(string Condition, int startIndex, int numberPerPage, string orderBy)
        {
            // orderBy is appended directly after ALL's text, so IsFilterCondition has to accept it
            // first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayerPayee.ALL(Condition, startIndex, numberPerPage) + orderBy);

            return DTO.PayerPayee(drTable);
        }
        public static async Task<List<PayerPayee>> PagedWhere(string Condition, string orderBy, int levelsTop, int startIndex, int numberPerPage)
        {
            // orderBy is used between two fixed pieces, so IsColumnName must accept it. levelsTop
            // is an int formatted with the invariant culture and appended last.
            if (!IsColumnName(orderBy)) throw new ArgumentException("Invalid field name.", nameof(orderBy));
            SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayerPayee.ALL(Condition, startIndex, numberPerPage) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + levelsTop.ToString(CultureInfo.InvariantCulture));

            return DTO.PayerPayee(drTable);
        }







        public static async Task<List<PayerPayeeTrans>> Create(PayerPayeeTrans R)
        {
            try
            {
                // If validation throws, no text is built and Utils.I is never reached.
                await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);

                // For each field, the value x goes into logFields after the B(2226) separator and
                // into logValues after a field-specific piece, and sqlFields gets a field-specific
                // piece. Only DebitAccount, CreditAccount, PaymentReference and PaymentGatewayFK
                // also add a piece plus x to sqlValues.
                string sqlFields = "";
                string sqlValues = "";
                string x = "";
                string logFields = "";
                string logValues = "";

                // Numeric fields pass true as valNull's second argument. The account amounts are
                // formatted with the invariant culture, so decimal separators do not depend on the
                // thread culture.
                x = Utils.valNull(R.DebitAccount.ToString(CultureInfo.InvariantCulture), true);
                sqlValues = sqlValues + global::A.OTWB.B(1959602) + x;
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1959643);
                logValues = logValues + global::A.OTWB.B(1959672) + x;

                x = Utils.valNull(R.CreditAccount.ToString(CultureInfo.InvariantCulture), true);
                sqlValues = sqlValues + global::A.OTWB.B(1959707) + x;
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1959750);
                logValues = logValues + global::A.OTWB.B(1959781) + x;

                // Amount reaches sqlFields and both log lists but, unlike the two account fields
                // before it, adds nothing to sqlValues.
                x = Utils.valNull(R.Amount.ToString(CultureInfo.InvariantCulture), true);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1501457);
                logValues = logValues + global::A.OTWB.B(1501474) + x;

                // Text fields such as PaymentReference, Narration and VerificationCode go to
                // Utils.valNull without the second argument.
                x = Utils.valNull(R.PaymentReference);
                sqlValues = sqlValues + global::A.OTWB.B(1546604) + x;
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1546653);
                logValues = logValues + global::A.OTWB.B(1546690) + x;

                x = Utils.valNull(R.Narration);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1545891);
                logValues = logValues + global::A.OTWB.B(1545914) + x;

                x = Utils.valNull(R.VerificationCode);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1629049);
                logValues = logValues + global::A.OTWB.B(1629086) + x;

                // Date fields go through Utils.ToDateString before Utils.valNull, so the text sent
                // follows that helper's format rather than the current culture.
                x = Utils.valNull(Utils.ToDateString(R.DateVerificationCodeSent));
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1629129);
                logValues = logValues + global::A.OTWB.B(1629182) + x;

                x = Utils.valNull(Utils.ToDateString(R.DateCodeVerified));
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1629241);
                logValues = logValues + global::A.OTWB.B(1629278) + x;

                x = Utils.valNull(R.CodeVerifiedBy.ToString(), true);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1629321);
                logValues = logValues + global::A.OTWB.B(1629354) + x;

                x = Utils.valNull(R.VerificationCount.ToString(), true);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1630338);
                logValues = logValues + global::A.OTWB.B(1630377) + x;

                // PaymentGatewayFK is the last field that reaches sqlValues; every field after it
                // goes only to sqlFields and the two log lists.
                x = Utils.valNull(R.PaymentGatewayFK.ToString(), true);
                sqlValues = sqlValues + global::A.OTWB.B(1959818) + x;
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1868803);
                logValues = logValues + global::A.OTWB.B(1868840) + x;

                x = Utils.valNull(R.GatewayReference);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1959867);
                logValues = logValues + global::A.OTWB.B(1959904) + x;

                x = Utils.valNull(Utils.ToDateString(R.DateRequested));
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1639467);
                logValues = logValues + global::A.OTWB.B(1639498) + x;

                x = Utils.valNull(Utils.ToDateString(R.DateCompleted));
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1508966);
                logValues = logValues + global::A.OTWB.B(1508997) + x;

                x = Utils.valNull(R.CompletedOk.ToString(CultureInfo.InvariantCulture), true);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1959947);
                logValues = logValues + global::A.OTWB.B(1959974) + x;

                x = Utils.valNull(R.CreatedBy.ToString(), true);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1492285);
                logValues = logValues + global::A.OTWB.B(1492308) + x;

                x = Utils.valNull(Utils.ToDateString(R.CreatedOn));
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1492337);
                logValues = logValues + global::A.OTWB.B(1492360) + x;

                // These three entries take fixed values rather than anything from R. The first two
                // share the text from B(1525), and the third uses the text from B(1534).
                x = global::A.OTWB.B(1525);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1492389);
                logValues = logValues + global::A.OTWB.B(1492412) + x;

                x = global::A.OTWB.B(1525);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1492441);
                logValues = logValues + global::A.OTWB.B(1492464) + x;

                x = global::A.OTWB.B(1534);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1492493);
                logValues = logValues + global::A.OTWB.B(1492516) + x;

                // IcePaymentFK, Clientname and IppFundingAccountFK follow the fixed entries. The
                // position of every piece in the four lists follows the order of these blocks.
                x = Utils.valNull(R.IcePaymentFK.ToString(), true);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1532761);
                logValues = logValues + global::A.OTWB.B(1532790) + x;

                x = Utils.valNull(R.Clientname);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1960007);
                logValues = logValues + global::A.OTWB.B(1960032) + x;

                x = Utils.valNull(R.IppFundingAccountFK.ToString(), true);
                logFields = logFields + global::A.OTWB.B(2226) + x;
                sqlFields += global::A.OTWB.B(1547865);
                logValues = logValues + global::A.OTWB.B(1547908) + x;

                // sqlFields, logFields and logValues each lose their first two characters, and
                // sqlValues loses its first five. In sqlValues, one fixed text is then replaced by
                // another, and all four go to Utils.I after the name from B(1960063).
                SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1960063),sqlFields.Substring(2), logFields.Substring(2), logValues.Substring(2), sqlValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.PayerPayeeTrans(drTable);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static async Task<List<PayerPayeeTrans>> Update(PayerPayeeTrans R)
        {
            // The stored row is read through Read before either try block. A SysRowVersion
            // mismatch throws a message fetched through SharedMethods.GetLang under
            // LangCat.Validation.
            PayerPayeeTrans ExistingRecord = await Read(R.EntryID);

            if (R.SysRowVersion != ExistingRecord.SysRowVersion) { throw new Exception(SharedMethods.GetLang(LangCat.Validation, global::A.OTWB.B(A.V.OTWB.A("AFB44143")))); }

            try
            {
                /***---------*** Concurrency: check before updating ***---------***/
                PayerPayeeTrans RecordBeforePost = await CRUD.ReadWhere(global::A.OTWB.B(A.V.OTWB.A("DB40818D")) + R.EntryID.ToString());
                // A second read through ReadWhere, with a condition that ends in EntryID, is
                // compared again. A mismatch here throws a LangCat.Error message instead of the
                // validation one.
                if (RecordBeforePost.SysRowVersion != R.SysRowVersion)
                    throw new Exception(SharedMethods.GetLang(LangCat.Error, global::A.OTWB.B(A.V.OTWB.A("C11296CA"))));
            }
            catch (Exception)
            {
                throw;
            }


            /***---------*** update ***---------***/
            try
            {
                // Validation runs only after both row-version comparisons have passed.
                await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Update);

                string sqlFields = "";
                string sqlValues = "";
                string logFields = "";
                string logValues = "";
                string x = "";

                // EntryID goes into both log lists but never into sqlFields or sqlValues; it
                // reaches the final call only through the condition text built at the end.
                x = Utils.valNull(R.EntryID.ToString(), true);
                logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("D222D975")) + x;
                logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("B713C94B")) + x;


                // Unlike Create, a field is added only when its converted value x differs from the
                // text of the fixed comparison value; a field that converts to that text is left
                // out of all four lists. Here sqlFields takes a piece plus x, while sqlValues
                // takes only a fixed piece for each included field.
                x = Utils.valNull(R.DebitAccount.ToString(CultureInfo.InvariantCulture),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    sqlFields = sqlFields + global::A.OTWB.B(A.V.OTWB.A("6A86")) + x;
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("F0F8")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("D99E68A4"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("B68E52F6")) + x;
                }

                x = Utils.valNull(R.CreditAccount.ToString(CultureInfo.InvariantCulture),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    sqlFields = sqlFields + global::A.OTWB.B(A.V.OTWB.A("33CC")) + x;
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("FAE6")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("3FF8ABD1"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("156DA4AC")) + x;
                }

                // Amount goes to logFields, sqlValues and logValues but not to sqlFields. Only
                // DebitAccount, CreditAccount, PaymentReference, PaymentGatewayFK, Clientname and
                // IppFundingAccountFK reach sqlFields.
                x = Utils.valNull(R.Amount.ToString(CultureInfo.InvariantCulture),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("882C")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("1DA77EC0"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("0E29B704")) + x;
                }

                x = Utils.valNull(R.PaymentReference);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    sqlFields = sqlFields + global::A.OTWB.B(A.V.OTWB.A("817F12FC")) + x;
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("DA56B52F")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("EB96023F"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("AADE3A66")) + x;
                }

                x = Utils.valNull(R.Narration);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("DF1C")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("1FD5"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("524B185E")) + x;
                }

                x = Utils.valNull(R.VerificationCode);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("159D2E4A")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("9E8D4A91"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("57334DC2")) + x;
                }

                x = Utils.valNull(Utils.ToDateString(R.DateVerificationCodeSent));
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("8FE9CC95")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("BA32B6A5"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("E57FDC44")) + x;
                }

                x = Utils.valNull(Utils.ToDateString(R.DateCodeVerified));
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("517DF2E1")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("B9A15E54"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("7A023746")) + x;
                }

                x = Utils.valNull(R.CodeVerifiedBy.ToString(),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("457A2CE2")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("CC2BBF5E"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("CD9C68C6")) + x;
                }

                x = Utils.valNull(R.VerificationCount.ToString(),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("F034108B")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("BB3762AA"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("69422135")) + x;
                }

                x = Utils.valNull(R.PaymentGatewayFK.ToString(),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    sqlFields = sqlFields + global::A.OTWB.B(A.V.OTWB.A("AF776E2F")) + x;
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("65D8C749")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("C2A0BED0"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("751CFDAA")) + x;
                }

                x = Utils.valNull(R.GatewayReference);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("794B1609")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("D19A5778"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("7CD82FF4")) + x;
                }

                x = Utils.valNull(Utils.ToDateString(R.DateRequested));
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("2C4365C5")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("F47728AB"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("73FE2E74")) + x;
                }

                x = Utils.valNull(Utils.ToDateString(R.DateCompleted));
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("80CE")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("2BBF"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("B3DAD3A6")) + x;
                }

                x = Utils.valNull(R.CompletedOk.ToString(CultureInfo.InvariantCulture),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("19A4B5FC")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("287ED35B"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("0B1EBE07")) + x;
                }

                // UpdatedBy and UpdatedOn come from R and go through the same comparison.
                // CreatedBy and CreatedOn are never added by this method.
                x = Utils.valNull(R.UpdatedBy.ToString(),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("6125")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("5958"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("27CAB543")) + x;
                }

                x = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("F1695C80")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("6F5F952D"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("403EC42A")) + x;
                }

                // These two entries are always added with fixed values, whatever R holds, and they
                // skip the comparison the other fields go through.
                x = global::A.OTWB.B(A.V.OTWB.A("C1C9"));
                logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("CE6D")) + x;
                sqlValues += global::A.OTWB.B(A.V.OTWB.A("C8C8"));
                logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("1BC6DE01")) + x;

                x = global::A.OTWB.B(A.V.OTWB.A("6E55"));
                logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("2F3C")) + x;
                sqlValues += global::A.OTWB.B(A.V.OTWB.A("2E2F"));
                logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("E2791D55")) + x;

                x = Utils.valNull(R.IcePaymentFK.ToString(),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("B9BA899F")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("B29A1D2D"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("D64BE0FD")) + x;
                }

                x = Utils.valNull(R.Clientname);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    sqlFields = sqlFields + global::A.OTWB.B(A.V.OTWB.A("6D705D81")) + x;
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("E4D3FBA4")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("26FB7D38"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("44FEF476")) + x;
                }

                x = Utils.valNull(R.IppFundingAccountFK.ToString(),true);
                if(x != global::A.OTWB.B(A.V.OTWB.A("68BA6B95")))
                {
                    sqlFields = sqlFields + global::A.OTWB.B(A.V.OTWB.A("26DEE17A")) + x;
                    logFields = logFields + global::A.OTWB.B(A.V.OTWB.A("C3EC99A1")) + x;
                    sqlValues += global::A.OTWB.B(A.V.OTWB.A("84A296D5"));
                    logValues = logValues + global::A.OTWB.B(A.V.OTWB.A("5E143E71")) + x;
                }
                

                // The field lists are trimmed by two characters as in Create. The last argument
                // joins fixed text, R.EntryID and sqlValues without its first character, with one
                // fixed text replaced by another throughout sqlValues. R.EntryID is concatenated
                // with its default ToString, not the invariant culture.
                SqlDataReader drTable = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(A.V.OTWB.A("C8DB7902")),sqlFields.Substring(2), logFields.Substring(2), logValues.Substring(2), global::A.OTWB.B(A.V.OTWB.A("14A3A447")) + R.EntryID + global::A.OTWB.B(A.V.OTWB.A("60CB09E4")) + sqlValues.Substring(1).Replace(global::A.OTWB.B(A.V.OTWB.A("C44B6538")), global::A.OTWB.B(A.V.OTWB.A("8AAF020A"))));
                return DTO.PayerPayeeTrans(drTable);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PayerPayee>> PayerPayee(int EntryID)
        {
            // EntryID is bound as the @EntryID SqlParameter instead of being concatenated into the
            // query text.
            return DTO.PayerPayee(await Utils.V("SELECT * FROM [dbo].[tbPayerPayee] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
