/*
 * Reads the active worksheet of an Excel file in which each column is a group: row 1 holds the
 * group name and the cells below it hold user names. The names go into groupNameList, and each
 * group's users go into groupUserList as one comma-joined string at the same index.
 * GetGroupNameFromUserName searches these two lists, so it only finds groups after
 * ReadUserGroupFile has returned true. Excel is started in its own try, so a startup failure
 * returns at once with a message. A later read failure returns false with both group lists
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using excel = Microsoft.Office.Interop.Excel;

namespace BRIVIMEX.ES.SWAT.LicenseCounterCommon
{
    public class Cls_UserGroupFileHelper
    {
        /// <summary>
        /// GetGroupNameFromUserName reads groupNameList[i] and groupUserList[i] as one pair.
        /// </summary>
        public List<string> groupNameList = new List<string>();
        public List<string> groupUserList = new List<string>();
        /// <summary>
        /// Holds user names repeated within a single column. It is not cleared when the read fails,
        /// so it can still be shown after a false return.
        /// </summary>
        public List<string> duplicateUserList = new List<string>();

        public bool ReadUserGroupFile(string excelFilePath, ref string errMsg)
        {
            excel.Application oXL = null;
            excel.Workbooks oWBs = null;
            excel.Workbook oWB = null;
            excel.Sheets oSheets = null;
            excel.Worksheet oSheet = null;
            excel.Range oRng = null;
            bool blnIsOk = true;

            // Each call starts from empty lists, so results never mix with an earlier file.
            groupNameList.Clear();
            groupUserList.Clear();
            duplicateUserList.Clear();
            errMsg = "";

            try
            {
                // Create Application object by using late binding.
                Type tApp = Type.GetTypeFromCLSID(new Guid("{00024500-0000-0000-C000-000000000046}"));
                object oApp = Activator.CreateInstance(tApp);
                
                // Set oApp to oXL
                oXL = (excel.Application)oApp;
                oXL.DisplayAlerts = false;
            }
            catch (Exception ex)
            {
                // Only a startup failure sets errMsg. Read failures further down return false with
                // errMsg left empty.
                errMsg = ex.Message;
                if (oXL != null)
                    Marshal.ReleaseComObject(oXL);
                oXL = null;

                return false;
            }

            try
            {
                if(oXL != null)
                {
                    oWBs = oXL.Workbooks;
                    //will use only first sheet
                    oWB = oWBs.Open(excelFilePath);
                    oSheets = oWB.Worksheets;

                    // With no worksheets there is nothing to read, and the call fails.
                    if (oSheets.Count > 0)
                    {
                        oSheet = (excel.Worksheet)oWB.ActiveSheet;

                        List<string> lstUserName = new List<string>();
                        // Steps across row 1 one column at a time, using Cells[1, cl_cnt]. The
                        // first blank header cell ends the scan.
                        for (long cl_cnt = 1; cl_cnt < oSheet.Rows.Count; cl_cnt++)
                        {
                            //Group Name
                            oRng = (excel.Range)oSheet.Cells[1, cl_cnt];
                            // Text is the cell's displayed text, so a formatted number is compared
                            // as it is shown.
                            string grpName = oRng.Text.ToString();
                            if (grpName == string.Empty)
                                break;

                            // A group name that appears twice stops the read and fails the whole
                            // file.
                            if (groupNameList.Contains(grpName))
                            {
                                blnIsOk = false;
                                break;
                            }

                            groupNameList.Add(grpName);

                            //Group Users....
                            string strUsers = string.Empty;
                            lstUserName.Clear();

                            // Walks down the current column from row 2.
                            for (long rl_cnt = 2; rl_cnt < oSheet.Columns.Count; rl_cnt++)
                            {
                                oRng = (excel.Range)oSheet.Cells[rl_cnt, cl_cnt];
                                string un = oRng.Text.ToString();
                                // The first blank cell ends the column, and only then is its user
                                // string stored. For cells "a", "b" and then a blank, the string
                                // "a,b" is stored.
                                if (un == string.Empty)
                                {
                                    groupUserList.Add(strUsers);
                                    break;
                                }

                                // A repeated user is recorded once and marks the read as failed.
                                // Reading continues, so every duplicate in the file is collected.
                                if (lstUserName.Contains(un))
                                {
                                    if (!duplicateUserList.Contains(un))
                                    {
                                        duplicateUserList.Add(un);
                                    }

                                    blnIsOk = false;
                                }
                                else
                                {
                                    lstUserName.Add(un);

                                    // Row 2 can never be a duplicate, so the string always starts
                                    // with that user and later names are added after a comma.
                                    if (rl_cnt == 2)
                                    {
                                        strUsers = un;
                                    }
                                    else
                                    {
                                        strUsers = strUsers + "," + un;
                                    }
                                }
                            }
                        }

                        // A blank first header cell gives zero groups, which counts as a failure.
                        if (groupNameList.Count == 0)
                        {
                            blnIsOk = false;
                        }
                    }
                    else
                    {
                        blnIsOk = false;
                    }

                    // On failure both lists are emptied, so lookups see no groups at all.
                    if (!blnIsOk)
                    {
                        groupNameList.Clear();
                        groupUserList.Clear();
                    }
                }
            }
            catch (Exception)
            {
                // The exception is swallowed and errMsg stays empty; callers only see false.
                blnIsOk = false;

                groupNameList.Clear();
                groupUserList.Clear();
            }
            finally
            {
                if (oXL != null)
                    oXL.Quit();

                if (oRng != null)
                    Marshal.ReleaseComObject(oRng);

                if (oSheet != null)
                    Marshal.ReleaseComObject(oSheet);

                if (oSheets != null)
                    Marshal.ReleaseComObject(oSheets);

                if (oWB != null)
                    Marshal.ReleaseComObject(oWB);

                if (oWBs != null)
                    Marshal.ReleaseComObject(oWBs);

                if (oXL != null)
                    Marshal.ReleaseComObject(oXL);
            }

            return blnIsOk;
        }

        /// <summary>
        /// Splits each stored user string on commas and compares each part with uName using a
        /// case-sensitive exact match. It returns every group that contains the user in list order.
        /// For example, a user listed under groups A and C gives [A, C]. If no group matches, the
        /// list holds only unKnownGrp.
        /// </summary>
        public List<string> GetGroupNameFromUserName(string uName, string unKnownGrp)
        {
            List<string> lstGrpNames = new List<string>();

            for (int i = 0; i < groupUserList.Count; i++)
            {
                string[] userNames = groupUserList[i].Split(',');
                for (int j = 0; j < userNames.Length; j++)
                {
                    if (uName.Equals(userNames[j]))
                    {
                        lstGrpNames.Add(groupNameList[i]);
                        // Stops at the first match, so a group is added at most once for the user.
                        break;
                    }
                }
            }

            if (lstGrpNames.Count == 0)
            {
                lstGrpNames.Add(unKnownGrp);
            }

            return lstGrpNames;
        }
    }
}
