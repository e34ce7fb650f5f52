/*
 * Runs the dialog's export action inside an open drawing. The constructor binds the active
 * document and creates the shared lists, and Load saves the linear unit and sets the defaults.
 * btnChange_Click exports the drawing to a temporary DXF in millimetres, collects view geometry,
 * adds what the export lacks and writes a second DXF beside the drawing. Two export preferences,
 * the view focus locks and the unit are put back afterwards, and FormClosed restores the unit
 * whenever the dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.SuitableDXF
{
    public partial class SuitableDXFDialog : PropertyPageForm
    {
        
        /// <summary>
        /// The application and the active document, held both as ModelDoc2 and as DrawingDoc; all
        /// three are bound once in the constructor and used by every part of the dialog.
        /// </summary>
        SldWorks swApp;
        ModelDoc2 swModel;
        DrawingDoc swDraw;

        public SuitableDXFDialog(SldWorks _swApp)
        {
            RoundVal = 8;
            dxfFiles = new ArrayList();

            swApp = _swApp;
            swModel = swApp.ActiveDoc;
            // The cast requires the active document to be a drawing. RoundVal 8 here matches the
            // last combo entry, which Load selects.
            swDraw = (DrawingDoc)swModel;
            ListLineInfo = new List<StructLineInfo>();
            ListArcInfo = new List<StructArcInfo>();
            ListCircleInfo = new List<StructCircleInfo>();
            ListViewInfo = new List<StructViewInfo>();
            ListRemoveRowInfo = new List<StructRemoveRowInfo>();
            ListOrgLineInfo = new List<StructOrgLineInfo>();
            ListOrgArcInfo = new List<StructOrgArcInfo>();
            ListOrgCircleInfo = new List<StructOrgCircleInfo>();
            sOrgDxfSetting = new StructOrgDxfSetting();

            InitializeComponent();
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            string fileName = "";
            string fileDir = "";
            // A drawing that was never saved has no folder and is refused with MSG_001, and a
            // drawing with unsaved changes (GetSaveFlag true) gets the same message below.
            if (getFileSaveFolder(ref fileName, ref fileDir) == false)
            {
                Message.ShowWarningMessage(SuitableDXF.APP_NAME, Properties.Resources.MSG_001);
                return;
            }

            if (swModel.GetSaveFlag() == true)
            {
                Message.ShowWarningMessage(SuitableDXF.APP_NAME, Properties.Resources.MSG_001);
                return;
            }

            // The temporary export is named after the drawing plus _wire_ and a minute timestamp.
            // If that file exists, seconds and then milliseconds are added, and a third clash
            // aborts with MSG_002.
            string tempTime = DateTime.Now.ToString("yyyyMMddHHmm");
            string name = fileDir + "\\" + fileName + "_wire_" + tempTime + ".DXF";

            if (File.Exists(name) == true)
            {
                tempTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                name = fileDir + "\\" + fileName + "_wire_" + tempTime + ".DXF";
            }
            if (File.Exists(name) == true)
            {
                tempTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                name = fileDir + "\\" + fileName + "_wire_" + tempTime + ".DXF";
            }

            if (File.Exists(name) == true)
            {
                Message.ShowWarningMessage(SuitableDXF.APP_NAME, Properties.Resources.MSG_002);
                return;
            }

            // GetDxfOption must run before SetDxfOption so that the original values can be
            // restored. SetNumberPosition reads the combo selection at this point.
            GetDxfOption();

            SetNumberPosition();

            SetDxfOption();

            // The document's linear unit is switched to millimetres for the export. The lenUnit
            // value saved in Load puts it back after closing.
            swModel.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear, (int)swLengthUnit_e.swMM);
            int longstatus = 0, longwarnings = 0;
            // The .DXF extension of name makes SaveAs write a DXF, which ReadDxfFile reads back
            // below.
            swModel.Extension.SaveAs(name, (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                                    (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref longstatus, ref longwarnings);

            ArrayList al = new ArrayList();
            //ビューのエッジ取得
            Sheet swSheet = swDraw.GetCurrentSheet();
            foreach (SolidWorks.Interop.sldworks.View swDrawingView in swSheet.GetViews())
            {

                double[] swPosition = swDrawingView.Position;

                double viewX = swPosition[0];
                double viewY = swPosition[1];

                //原点千鳥位置ビューは処理しない
                if (viewX < 0 || viewY < 0)
                {
                    // Views placed at a negative sheet position are skipped, as in GetViewInfo.
                    continue;
                }

                try
                {
                    // A view whose count call returns 0 is not asked for its edges. An exception
                    // from one view drops only that view's edges.
                    int cnt = swDrawingView.GetVisibleEntityCount(null, 1);
                    if (cnt != 0)
                    {
                        object[] objTemp = (object[])swDrawingView.GetVisibleEntities(null, (int)swViewEntityType_e.swViewEntityType_Edge);
                        if (objTemp != null)
                        {
                            al.AddRange(objTemp);
                        }
                    }
                }
                catch
                {
                }

            }
            // When the saved SetScale preference is 0, scale stays 1; otherwise the ratio from
            // GetSheetScale multiplies every coordinate.
            double scale = (double)GetSheetScale(swSheet);
            if (sOrgDxfSetting.SetScale == 0)
            {
                scale = 1;
            }

            //位置情報取得
            GetViewInfo(swSheet, scale);
            if (ListViewInfo == null)
            {
                Message.ShowErrorMessage(SuitableDXF.APP_NAME, Properties.Resources.MSG_003);
                return;
            }

            //スケッチセグメント情報取得
            getSketchSegInfo(scale);
            //エッジ情報取得
            if (al != null)
            {
                getEntityInfo(al, swSheet, scale);
            }

            // Order matters from here on: the export is read and parsed, geometry it already holds
            // is dropped, the insertion row is found, new entities are inserted, and only then are
            // all numbers rounded.
            ReadDxfFile(name);

            GetOrgDxfInfo();

            CompareLineInfo();
            CompareArcInfo();
            CompareCircleInfo();

            isInViewEntity();
            WriteLineInfo();
            WriteArcInfo();
            WriteCircleInfo();

            AdjDecimal();
            tempTime = DateTime.Now.ToString("yyyyMMddHHmm");

            // The final file uses an underscore and a timestamp, with the same fallbacks and the
            // same abort as the temporary file.
            string tempFolder = fileDir + "\\" + fileName + "_" + tempTime + ".DXF";
            if (File.Exists(tempFolder) == true)
            {
                tempTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                tempFolder = fileDir + "\\" + fileName + "_" + tempTime + ".DXF";
            }
            if (File.Exists(tempFolder) == true)
            {
                tempTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                tempFolder = fileDir + "\\" + fileName + "_" + tempTime + ".DXF";
            }

            if (File.Exists(tempFolder) == true)
            {
                Message.ShowWarningMessage(SuitableDXF.APP_NAME, Properties.Resources.MSG_002);
                return;
            }

            WriteDxfFile(tempFolder);
            // Only preferences 0 and 253 are written back, the two that SetDxfOption changed.
            swApp.SetUserPreferenceIntegerValue(0, sOrgDxfSetting.version);
            swApp.SetUserPreferenceIntegerValue(253, sOrgDxfSetting.sheetOpt);
            for (int i = 0; i < ListViewInfo.Count; i++)
            {
                ListViewInfo[i].swView.FocusLocked = ListViewInfo[i].lockStatus;
            }
            // The temporary _wire_ export is deleted once the final file is written.
            File.Delete(name);

            // Close raises FormClosed, which already restores the linear unit; the next line sets
            // it to the same value again.
            this.Close();

            swModel.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear, lenUnit);

            Message.ShowOKMessage(SuitableDXF.APP_NAME, Message.END_PROCESS);
        }

        //ドローイング保存ファイルパスの取得
        private bool getFileSaveFolder(ref string fileName, ref string fileDir)
        {
            //ドローイングファイルパスの取得
            string drwPath = ((ModelDoc2)swDraw).GetPathName();
            // An unsaved drawing has an empty path, so its name is empty and false is returned,
            // leaving no folder to write into.
            fileName = Path.GetFileNameWithoutExtension(drwPath);
            //ファイルが保存されていない場合は終了

            if (fileName == "")
            {
                return false;
            }

            fileDir = Path.GetDirectoryName(drwPath);

            return true;


        }

        private void SuitableDXFDialog_Load(object sender, EventArgs e)
        {
            // handleNum starts the hexadecimal handles of inserted entities at 10000 (2710), and
            // index 7 selects eight decimals.
            handleNum = 10000;
            cmbNumPos.SelectedIndex = 7;

            lenUnit = swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear);
        }

        private void SuitableDXFDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Restores the unit saved in Load whenever the dialog closes, then closes the property
            // page if one is set.
            swModel.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear, lenUnit);
            if (PropertyPage != null)
            {
                PropertyPage.Close(true);
            }
        }
    }
}
