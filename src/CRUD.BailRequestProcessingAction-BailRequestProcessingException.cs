/*
 * Reads BailRequestProcessingAction lists and creates, edits and deletes
 * BailRequestProcessingException rows, building SQL from entity values and text fragments returned
 * by A.OTWB.B. The RE* readers send query text to Utils.V, map the reader with
 * DTO.BailRequestProcessingAction and rethrow any exception from their try block. CEA builds the
 * same four lists as the other creates in this class and passes them to Utils.I. CED and CEE first
 * call SELECTONE, which loads the stored row and enforces the version and cross-user rules, so a
 * stale or refused row throws before any write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{    
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first default page of actions with no filter.
        /// </summary>
        public static async Task<List<BailRequestProcessingAction>> REA()
        {
            try
            {
                SqlDataReader dr = await Utils.V(BailRequestProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

                return DTO.BailRequestProcessingAction(dr);
            }
            catch (Exception ex)
            {
                // The catch only rethrows, so callers receive the same exception object that was
                // raised inside the try.
                throw ex;
            }
        }

        public static async Task<List<BailRequestProcessingAction>> REB(int F1)
        {
            try
            {
                // The query is a B fragment followed by F1's invariant-culture digits, so F1 is
                // the only part that varies.
                SqlDataReader dr =
                    await Utils.V(global::A.OTWB.B(1744609) + F1.ToString(CultureInfo.InvariantCulture));

                return DTO.BailRequestProcessingAction(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static async Task<List<BailRequestProcessingAction>> REC(string F1, string F2, string F3)
        {
            try
            {
                // Each argument must either equal the B(1525) text after lowercasing or parse as
                // an int; otherwise it throws with its own B message. The out variable i is only a
                // parse target and is reused by the next two tests.
                if (F1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(F1, out int i))
                { throw new Exception(global::A.OTWB.B(1589804)); }
                if (F2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(F2, out i))
                { throw new Exception(global::A.OTWB.B(1516294)); }
                if (F3.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(F3, out i))
                { throw new Exception(global::A.OTWB.B(1588935)); }

                // The three checked arguments are placed between fixed fragments in the order F1,
                // F2, F3, so only values that passed the tests above reach the query.
                SqlDataReader dr =
                    await Utils.V(
                        global::A.OTWB.B(1744751) + F1 + 
                        global::A.OTWB.B(1516751) + F2 +
                        global::A.OTWB.B(1590073) + F3
                    );

                return DTO.BailRequestProcessingAction(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static async Task<List<BailRequestProcessingAction>> RED(
            string SQLWHERE, int PAGE, int PAGE_SIZE)
        {
            try
            {
                // SQLWHERE, PAGE and PAGE_SIZE go straight into BailRequestProcessingAction.ALL;
                // nothing here checks them.
                SqlDataReader dr = 
                    await Utils.V( BailRequestProcessingAction.ALL(SQLWHERE, PAGE, PAGE_SIZE));

                return DTO.BailRequestProcessingAction(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static async Task<List<BailRequestProcessingAction>> RET(
            string SQLWHERE, string SQLORDER, int TOP, int PAGE, int PAGE_SIZE)
        {
            try
            {
                // SQLORDER and the TOP digits are appended after the paged query, each behind its
                // own B fragment.
                SqlDataReader dr = 
                    await Utils.V(
                        BailRequestProcessingAction.ALL(SQLWHERE, PAGE, PAGE_SIZE) +
                        global::A.OTWB.B(1493668) + SQLORDER +
                        global::A.OTWB.B(1493675) + TOP.ToString(CultureInfo.InvariantCulture)
                    );

                return DTO.BailRequestProcessingAction(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static async Task<List<BailRequestProcessingAction>> REF(
            string SQLWHERE, int PAGE, int PAGE_SIZE, string SQLORDER)
        {
            try
            {
                // SQLORDER is appended with no separator, so it must carry its own leading text.
                SqlDataReader dr = 
                    await Utils.V(
                        BailRequestProcessingAction.ALL(SQLWHERE, PAGE, PAGE_SIZE) + SQLORDER
                    );

                return DTO.BailRequestProcessingAction(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static async Task<List<BailRequestProcessingException>> CEA(
            BailRequestProcessingException P)
        {
            // COLUMN_LIST collects column names, ACTUAL_COLUMN_VALUE_LIST the values,
            // FAKE_COLUMN_VALUE_LIST the column-value pairs and FAKE_WHERE the match condition.
            // The lists must stay aligned entry for entry.
            string COLUMN_LIST;
            string ACTUAL_COLUMN_VALUE_LIST;
            string FAKE_COLUMN_VALUE_LIST;
            string FAKE_WHERE;
            string s;

            try
            {
                await BusinessLogic.ValidateBeforePost(P, 
                    Utils.CrudAction.Create);


                COLUMN_LIST = "";
                FAKE_WHERE = "";
                s = "";
                FAKE_COLUMN_VALUE_LIST = ""; 
                ACTUAL_COLUMN_VALUE_LIST = "";


                // Each block takes s from valNull and appends it to the lists. Only BailRequestFK,
                // ExceptionTypeFK and DateRaised also go into FAKE_WHERE, so those three form the
                // match condition.
                s = Utils.valNull(P.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
                FAKE_WHERE = FAKE_WHERE + global::A.OTWB.B(1741643) + s;
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1741686);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1741717) + s;

                s = Utils.valNull(P.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
                FAKE_WHERE = FAKE_WHERE + global::A.OTWB.B(1590279) + s;
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1590326);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1590361) + s;

                s = Utils.valNull(Utils.ToDateString(P.DateRaised));
                FAKE_WHERE = FAKE_WHERE + global::A.OTWB.B(1590402) + s;
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1590439);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1590464) + s;

                // From DateResolved on, fields go into the column and value lists but not into
                // FAKE_WHERE.
                s = Utils.valNull(Utils.ToDateString(P.DateResolved));
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1590495);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1590524) + s;

                s = Utils.valNull(P.ExceptionNotes);
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1590559);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1590592) + s;

                s = Utils.valNull(P.ResolutionNotes);
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1590631);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1590666) + s;

                s = Utils.valNull(P.CreatedBy.ToString(), true);
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1492285);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1492308) + s;

                s = Utils.valNull(Utils.ToDateString(P.CreatedOn));
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1492337);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1492360) + s;

                // The last three entries use fixed B fragments instead of any property of P, so
                // caller values for those columns are not written on create.
                s = global::A.OTWB.B(1525);
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1492389);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1492412) + s;

                s = global::A.OTWB.B(1525);
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1492441);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1492464) + s;

                s = global::A.OTWB.B(1534);
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST + global::A.OTWB.B(2226) + s;
                COLUMN_LIST += global::A.OTWB.B(1492493);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST + global::A.OTWB.B(1492516) + s;


                // Substring drops the first 2 characters of each list and the first 5 of
                // FAKE_WHERE, so the first fragment appended to each must begin with a prefix of
                // that length. The Replace then swaps one B fragment for another throughout the
                // condition.
                COLUMN_LIST = COLUMN_LIST.Substring(2);
                FAKE_COLUMN_VALUE_LIST = FAKE_COLUMN_VALUE_LIST.Substring(2);
                ACTUAL_COLUMN_VALUE_LIST = ACTUAL_COLUMN_VALUE_LIST.Substring(2);
                FAKE_WHERE = FAKE_WHERE.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621));

                // The table name, column list, value list, assignment list and condition go to
                // Utils.I in that order, and its reader is mapped to the returned list.
                SqlDataReader dr = 
                    await Utils.I(global::A.OTWB.B(1744915), COLUMN_LIST, ACTUAL_COLUMN_VALUE_LIST, 
                        FAKE_COLUMN_VALUE_LIST, FAKE_WHERE);

                return DTO.BailRequestProcessingException(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // These assignments run after the return value is computed and do not change the
                // result.
                COLUMN_LIST = null; 
                FAKE_COLUMN_VALUE_LIST = null; 
                ACTUAL_COLUMN_VALUE_LIST = null; 
                FAKE_WHERE = null; 
                s = null;
            }
        }

        public static async Task<List<BailRequestProcessingException>> CED(
            BailRequestProcessingException P3)
        {
            string COLUMN_LIST, ID, oldFKStr, newFKStr;

            try
            {
                await BusinessLogic.ValidateBeforePost(P3, 
                    Utils.CrudAction.Edit);

                COLUMN_LIST = "";
                ID = "";
                oldFKStr = "";
                newFKStr = "";

                // oldFK is the stored row; SELECTONE throws first if the row is missing, stale or
                // refused for this updater.
                BailRequestProcessingException oldFK = await SELECTONE(P3);

                // ID becomes the key condition built from EntryID alone; its first five characters
                // are dropped before the call to K.
                oldFKStr = Utils.valNull(P3.EntryID.ToString(CultureInfo.InvariantCulture), true);
                ID = ID + global::A.OTWB.B(1492638) + oldFKStr;

                // oldFKStr holds P3's literal and newFKStr the stored one. When they differ, P3's
                // value is appended using the same B fragment CEA uses for that column's pair.
                oldFKStr = Utils.valNull(P3.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
                newFKStr = Utils.valNull(oldFK.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1741717) + oldFKStr;

                oldFKStr = Utils.valNull(P3.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
                newFKStr = Utils.valNull(oldFK.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1590361) + oldFKStr;

                oldFKStr = Utils.valNull(Utils.ToDateString(P3.DateRaised));
                newFKStr = Utils.valNull(Utils.ToDateString(oldFK.DateRaised));
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1590464) + oldFKStr;

                oldFKStr = Utils.valNull(Utils.ToDateString(P3.DateResolved));
                newFKStr = Utils.valNull(Utils.ToDateString(oldFK.DateResolved));
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1590524) + oldFKStr;

                oldFKStr = Utils.valNull(P3.ExceptionNotes);
                newFKStr = Utils.valNull(oldFK.ExceptionNotes);
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1590592) + oldFKStr;

                oldFKStr = Utils.valNull(P3.ResolutionNotes);
                newFKStr = Utils.valNull(oldFK.ResolutionNotes);
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1590666) + oldFKStr;

                // CreatedBy and CreatedOn are not compared here, so CED does not change them.
                oldFKStr = Utils.valNull(P3.UpdatedBy.ToString(), true);
                newFKStr = Utils.valNull(oldFK.UpdatedBy.ToString(), true);
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1492412) + oldFKStr;

                oldFKStr = Utils.valNull(Utils.ToDateString(P3.UpdatedOn));
                newFKStr = Utils.valNull(Utils.ToDateString(oldFK.UpdatedOn));
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1492464) + oldFKStr;

                oldFKStr = Utils.valNull(P3.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                newFKStr = Utils.valNull(oldFK.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (oldFKStr != newFKStr)
                    COLUMN_LIST = COLUMN_LIST + global::A.OTWB.B(1492516) + oldFKStr;

                // When no field differs, no statement runs and the result is null.
                if (COLUMN_LIST == "")
                {
                    return null;
                }
                else
                {
                    // K receives the table fragment shared with CEA, the changed pairs without
                    // their first two characters, and the EntryID condition with the same Replace
                    // as CEA.
                    SqlDataReader dr =
                        await Utils.K(global::A.OTWB.B(1744915), COLUMN_LIST.Substring(2), ID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

                    return DTO.BailRequestProcessingException(dr);
                }
            } 
            catch (Exception ex)
            {
                throw ex;
            } 
            finally 
            {
                COLUMN_LIST = null;
                ID = null;
                oldFKStr = null;
                newFKStr = null;
            }
        }

        public static async Task<int> CEE(BailRequestProcessingException P4)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(P4, 
                    Utils.CrudAction.Delete);

                // The stored row is loaded for its checks, which throw on a missing row, a changed
                // SysRowVersion or a refused cross-user delete.
                await SELECTONE(P4);


                // The delete statement is a B fragment followed by the EntryID digits, and the
                // count from GetExecAsync is returned as is.
                return await Utils.GetExecAsync(global::A.OTWB.B(1750789) + 
                    P4.EntryID.ToString(CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
