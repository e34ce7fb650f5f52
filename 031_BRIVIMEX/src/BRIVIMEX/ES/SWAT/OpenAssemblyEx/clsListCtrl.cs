/*
 * Fills a grid with the files an assembly references, walking sub-assemblies recursively and
 * tagging each row with bit flags for in-memory, current, optional, open-failure and missing-link
 * states. AddInnerAsmRefFiles adds the rows, AddListRow computes each row's flags, and
 * CheckSubAsmLink opens nested assemblies to collect their link flags. UpdateInfoColumn must run
 * after rows are added; it turns the numeric flags into the visible marker text and tooltip.
 * PathCtl and GetRecursiveSerchPaths build candidate folders for searching for a referenced file
 * under another folder tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.OpenAssemblyEx.Properties;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    class clsListCtrl
    {
        /// <summary>
        /// Repeated once per depth level in front of a child row's file name.
        /// </summary>
        public const string STR_INDENT = @"    ";

        SldWorks swApp;
        DataGridView dgvList;
        string AsmPath;
        int MaxDepth;

        /// <summary>
        /// Grid column positions. The methods below address the same columns by number, so the two
        /// must stay aligned.
        /// </summary>
        public const int CLM_txtFNAMEVIEW = 0;
        public const int CLM_txtFNAMEORG = 1;
        public const int CLM_btnFIND = 2;
        public const int CLM_cbNEWPATH = 3;
        public const int CLM_txtFILEPATH = 4;
        public const int CLM_txtINFO = 5;
        public const int CLM_txtINFOVAL = 6;
        public const int CLM_txtFNAME = 7;

        /// <summary>
        /// Bit flags stored as a decimal string in column 6. INF_LNK_MEM is INF_MEM | INF_LNK, the
        /// point where CheckSubAsmLink can stop scanning.
        /// </summary>
        public const int INF_MEM = 0x1;
        public const int INF_CUR = 0x2;
        public const int INF_OPN = 0x4;
        public const int INF_LNK = 0x8;
        public const int INF_OPT = 0x10;
        const int INF_LNK_MEM = 0x9;

        public clsFileCtl cFc; 

        Form Frm;

        public clsListCtrl(SldWorks _swApp, string asmPath, DataGridView dgv, int maxDepth, Form frm)
        {
            swApp = _swApp;
            dgvList = dgv;
            AsmPath = asmPath;
            MaxDepth = maxDepth;
            Frm = frm;

            cFc = new clsFileCtl(OpenAssemblyEx.cEf, frm);
        }

        /// <summary>
        /// Returns false when the assembly is missing or cannot be opened. Each document is closed
        /// before its children are walked. A negative MaxDepth means unlimited. With MaxDepth 2 and
        /// a start depth of 0, rows at depths 0 and 1 are expanded, while rows at depth 2 are
        /// listed but not expanded.
        /// </summary>
        public bool AddInnerAsmRefFiles(SldWorks swApp, string innerAsmPath, int depth)
        {
            var rc = false;

            // ExistFile updates the vault finder's last-lookup flag, so the IsInVaultLast check
            // after it refers to this path.
            if (cFc.ExistFile(innerAsmPath))
            {
                if (cFc.cEf.IsInVaultLast)
                {
                    cFc.cEf.GetLastest(innerAsmPath, Frm);
                }

                var clsRfm = new clsRefFilesMgr(swApp, innerAsmPath);
                rc = clsRfm.OpenDoc();
                if (rc)
                {
                    var assFiles = clsRfm.GetRefFiles();
                    clsRfm.CloseDoc();

                    foreach (var assFile in assFiles)
                    {
                        var isExist = cFc.ExistFile(assFile.fpath);
                        AddListRow(clsFindResult.Find_Type_e.ORG, assFile, assFile.fld, depth, false, isExist);
                        if (isExist)
                        {
                            if (MaxDepth < 0 || depth < MaxDepth)
                            {
                                if (IsAsm(assFile.ext) && !AddInnerAsmRefFiles(swApp, assFile.fpath, depth + 1))
                                {
                                    // A child that failed to open added no rows, so the last row
                                    // is the child's own, and it gets the open-error flag.
                                    SetOpenErrLastRow(dgvList);
                                }
                            }
                        }
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Expects the extension with its leading dot and compares ignoring case.
        /// </summary>
        public static bool IsAsm(string ext)
        {
            var rc = false;
            var ee = ext.ToUpper();
            if(ee==".ASM"||ee==".SLDASM")
            {
                rc = true;
            }

            return rc;
        }
        /// <summary>
        /// Reads the flags string in column 6, sets INF_OPN and writes it back; for example, "1"
        /// becomes "5".
        /// </summary>
        public static void SetOpenErrLastRow(DataGridView dgvList)
        {
            DataGridViewCell cell = dgvList.Rows[dgvList.Rows.Count - 1].Cells[6];
            int val = int.Parse(cell.Value.ToString()); ;
            val |= INF_OPN;
            cell.Value = val.ToString();
        }


        /// <summary>
        /// For an ORG row, the name is indented by depth; depth 2 gives eight spaces. PRI and OPT
        /// rows leave the name columns empty. The name is editable only on top-level ORG rows, the
        /// checkbox only at depth 0, and column 7 always keeps the bare file name.
        /// </summary>
        public DataGridViewRow AddListRow(clsFindResult.Find_Type_e typ, clsRefFile rf, string fld, int depth, bool bSelect, bool bExist)
        {
            string fname = rf.fname;
            int inf = 0;

            var row = new DataGridViewRow();
            row.CreateCells(dgvList);

            switch (typ)
            {
                case clsFindResult.Find_Type_e.ORG:
                    inf = rf.info;
                    if (rf.IsInMem) { inf |= INF_MEM; }

                    fname = "";
                    for(int i=0;i < depth; i++) { fname += STR_INDENT; }
                    fname += rf.fname;
                    break;
                case clsFindResult.Find_Type_e.PRI:
                    inf |= INF_CUR;
                    break;
                case clsFindResult.Find_Type_e.OPT:
                    inf |= INF_OPT;
                    break;

            }

            // Only existing assemblies are opened to inspect their nested links. bOpenErr turns
            // into the INF_OPN flag for this row.
            if (bExist && IsAsm(rf.ext))
            {
                var bOpenErr = false;
                var errDepth = depth;

                var asmPath = Path.Combine(fld, rf.fname);
                inf |= CheckSubAsmLink(asmPath, Frm, ref bOpenErr, ref errDepth);
                inf |= (bOpenErr) ? INF_OPN : 0;
            }

            row.Cells[0].Value = (typ == clsFindResult.Find_Type_e.ORG) ? fname : null;
            row.Cells[0].ReadOnly = (typ != clsFindResult.Find_Type_e.ORG || depth>0);
            // Red text marks a renamed file in the name column and a missing file in the folder
            // column.
            row.Cells[0].Style.ForeColor = rf.IsRename() ? Color.Red : Color.Black;

            row.Cells[1].Value = (typ == clsFindResult.Find_Type_e.ORG) ? rf.fname_org : null;
            
            row.Cells[3].Value = bSelect;
            row.Cells[3].ReadOnly = (depth > 0);

            row.Cells[4].Value = fld;
            row.Cells[4].Style.ForeColor = bExist ? Color.Black : Color.Red;

            row.Cells[6].Value = inf.ToString();

            row.Cells[7].Value = rf.fname;

            dgvList.Rows.Add(row);

            return row;
        }

        /// <summary>
        /// Builds the marker text in the order M, S, C, O, L, with a tooltip of one message per
        /// line; for example, flags 9 give "【M】【L】".
        /// </summary>
        public void UpdateInfoColumn()
        {
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                int inf = int.Parse(row.Cells[6].Value.ToString());
                string newInfCell = "";

                string newTips = "";

                if ((inf & INF_MEM) == INF_MEM)
                {
                    newInfCell += @"【M】";
                    // The first message needs no separator; later ones go through AddTipsMsg,
                    // which adds a line break only when text already exists.
                    newTips += Resources.INF_MEM;
                }
                if ((inf & INF_OPT) == INF_OPT)
                {
                    newInfCell += @"【S】";
                    newTips = AddTipsMsg(newTips, Resources.INF_OPT);
                }
                if ((inf & INF_CUR) == INF_CUR)
                {
                    newInfCell += @"【C】";
                    newTips = AddTipsMsg(newTips, Resources.INF_CUR);
                }
                if ((inf & INF_OPN) == INF_OPN)
                {
                    newInfCell += @"【O】";
                    newTips = AddTipsMsg(newTips, Resources.INF_OPN);
                }
                if ((inf & INF_LNK) == INF_LNK)
                {
                    newInfCell += @"【L】";
                    newTips = AddTipsMsg(newTips, Resources.INF_LNK);
                }

                row.Cells[5].Value = newInfCell;
                row.Cells[5].ToolTipText = newTips;
            }

        }
        private string AddTipsMsg(string msg_a, string msg_b)
        {
            msg_a += msg_a.Length>0 ? "\r\n" : "";
            msg_a += msg_b;
            return msg_a;
        }

        /// <summary>
        /// Returns INF_LNK when any reference in the tree is missing and INF_MEM when any is in
        /// memory. It sets bOpenErr when an assembly fails to open. errDepth grows by one per
        /// opened level and is restored after each child unless an error occurred, so it keeps the
        /// depth reached on failure.
        /// </summary>
        public int CheckSubAsmLink(string asmPath, Form frm, ref bool bOpenErr, ref int errDepth)
        {
            var val = 0;
            if (cFc.ExistFile(asmPath))
            {
                if (cFc.cEf.IsInVaultLast)
                {
                    cFc.cEf.GetLastest(asmPath, frm);
                }

                var clsRfm = new clsRefFilesMgr(swApp, asmPath);
                if (clsRfm.OpenDoc())
                {
                    if (!bOpenErr) { errDepth += 1; }
                    var assFiles = clsRfm.GetRefFiles();
                    clsRfm.CloseDoc();
                    foreach (var assFile in assFiles)
                    {
                        var fpath = assFile.fpath;

                        if (cFc.ExistFile(fpath))
                        {
                            if (IsAsm(assFile.ext))
                            {
                                int tmp = errDepth;
                                val |= CheckSubAsmLink(fpath, frm ,ref bOpenErr, ref errDepth);
                                if (!bOpenErr) { errDepth = tmp; }
                            }
                        }
                        else
                        {
                            val |= 0x8;
                        }

                        if (assFile.IsInMem) { val |= INF_MEM; }

                        // Once both bits are set, no other reference can add anything to val, so
                        // the scan stops.
                        if ((val & 0x9) == 0x9) { break; }

                    }


                }
                else
                {
                    bOpenErr = true;
                }
            }
            else
            {
                val |= 0x8;
            }
            return val;
        }

        /// <summary>
        /// First looks for an open document with the same file name, then tries an exclusive open.
        /// Any exception from that open counts as opened.
        /// </summary>
        public bool IsOpened(SldWorks swApp, string path)
        {
            bool rc = IsInApp(swApp, Path.GetFileName(path));
            if (!rc)
            {
                try
                {
                    new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                }
                catch
                {
                    rc = true;
                }
            }
            return rc;
        }

        private bool IsInApp(SldWorks swApp, string fname)
        {
            var rc = false;

            var modDocs = (object[])swApp.GetDocuments();
            if (modDocs != null)
            {
                foreach (ModelDoc2 modDoc in modDocs)
                {
                    // Only file names are compared, ignoring case, so same-named documents in
                    // different folders match.
                    if (Path.GetFileName(modDoc.GetPathName()).ToUpper().Equals(fname.ToUpper()))
                    {
                        rc = true;
                        break;
                    }
                }
            }

            return rc;
        }


        /// <summary>
        /// Example: opt "C:\A\B", ref "D:\X\Y\f.sldprt" gives C:\A\B\f.sldprt, C:\A\B\Y\f.sldprt,
        /// C:\A\B\X\Y\f.sldprt, then C:\A\Y\f.sldprt, C:\A\X\Y\f.sldprt, then C:\Y\f.sldprt,
        /// C:\X\Y\f.sldprt.
        /// </summary>
        public List<string> GetRecursiveSerchPaths(string optPath, string refPath)
        {
            List<string> fldlst = new List<string>();

            var o = new PathCtl(optPath, true);
            var r = new PathCtl(refPath, false);

            var oLvl = 0;
            while(o.GetPartFldFront(oLvl++))
            {
                // oLvl has already been incremented, so only the full optPath pairs with the bare
                // file name (rLvl 0); shorter ancestors start with one trailing folder.
                var rLvl = oLvl>1 ? 1 : 0;
                while(r.GetPartFldBack(rLvl++))
                {
                    var path = Path.Combine(o.Result, r.Result, r.Fname);
                    fldlst.Add(path);
                }
            }

            return fldlst;
        }

    }

    /// <summary>
    /// Splits a path into its root and folder names; for a file path, it keeps the file name
    /// separately and splits its folder.
    /// </summary>
    class PathCtl
    {
        string OrgPath;
        string Fld;
        public string Fname;
        string[] Elms;
        string Drive;
        public string Result;

        public PathCtl(string path, bool bFld)
        {
            OrgPath = path.TrimEnd(Path.DirectorySeparatorChar);
            Fld = OrgPath;

            Fname = bFld ? "" : Path.GetFileName(Fld);

            if (!bFld)
            {
                Fld = Path.GetDirectoryName(Fld);
            }

            Drive = Path.GetPathRoot(Fld);

            Fld = Fld.Substring(Drive.Length);
            Elms = Fld.Split(Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Joins the last lvl folder names as a relative path (lvl 0 gives ""). Returns false when
        /// lvl exceeds the folder count, which ends the caller's loop.
        /// </summary>
        public bool GetPartFldBack(int lvl)
        {
            var rc = false;
            Result = "";
            if (Elms.Count() >= lvl)
            {
                string[] part = new string[lvl];
                Array.Copy(Elms,  Elms.Count() - lvl, part, 0, lvl);

                Result += Path.Combine(part);

                rc = true;
            }
            return rc;
        }

        /// <summary>
        /// Drops the last lvl folder names and roots the rest at the drive; lvl equal to the count
        /// gives the bare root.
        /// </summary>
        public bool GetPartFldFront(int lvl)
        {
            var rc = false;
            Result = "";
            if (Elms.Count() >= lvl)
            {
                string[] part = new string[Elms.Count()-lvl];
                Array.Copy(Elms, part, Elms.Count() - lvl);

                Result += Path.Combine(Drive, Path.Combine(part));

                rc = true;
            }
            return rc;
        }
    }
}
