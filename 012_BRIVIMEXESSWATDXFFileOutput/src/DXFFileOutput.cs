/*
 * Exports a SolidWorks drawing to DXF with its components, line types and annotations placed on
 * named layers. The two export methods, OutputDXF and OutputLineAnnoDXF, both start with
 * OpenNewFile, which opens the drawing at newFileName as swActCopyModel and writes sourceFileNoExt
 * into notes linked to the file-name property. They then walk the drawing's views, create and
 * assign layers, validate the target path, save with SaveAs4 and close the document. OutputDXF
 * picks each component's layer from the DataGridView by matching the component's path chain
 * against dxfFileOutputRowInfos, whose row order must follow the grid's. OutputLineAnnoDXF assigns
 * annotation layers through layerList, then rewrites the saved DXF text so that edges of each line
 * type move to their configured layer.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using SldWorks = SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.DXFFileOutput
{
    /// <summary>
    /// 図面DXFファイル出力の処理
    /// </summary>
    public partial class DXFFileOutput
    {
        ///<summary>アプリケーション名</summary>
        public static string APP_NAME = Properties.Resources.APP_NAME;

        /// <summary> メッセージ</summary>
        private string message = "";

        /// <summary> 図面DXFファイル出力設定情報リスト</summary>
        private List<DXFFileOutputRowInfo> dxfFileOutputRowInfos = new List<DXFFileOutputRowInfo>();

        /// <summary>ファイル名拡張子なし</summary>
        private string sourceFileNoExt = "";

        /// <summary>ファイル名指定</summary>
        public const string FILE_NAME = "$PRP:\"SW-File Name\"";

        /// <summary>図面ファイルの拡張子</summary>
        public const string DRW_EXT = "*.SLDDRW";

        /// <summary>DXFファイルの拡張子</summary>
        public const string DXF_EXT = "*.DXF";

        /// <summary>作成DXFファイル名</summary>
        private string newFileName = "";

        /// <summary> SWアプリケーション</summary>
        private SldWorks.SldWorks swApp;

        /// <summary> SWモデルコピー</summary>
        private SldWorks.ModelDoc2 swActCopyModel;

        /// <summary>開かれている図面のパス</summary>
        private string opendDrawDocFilePath = "";

        /// <summary>開かれている図面のパスを取得・設定</summary>
        public string OpendDrawDocFilePath
        {
            get { return opendDrawDocFilePath; }
            set { opendDrawDocFilePath = value; }
        }

        /// <summary>図面ビューの1コンポーネント名リスト</summary>
        private List<string> firstCompoName = new List<string>();

        /// <summary>テーブルタイプのリスト</summary>
        private List<LayerInfo> layerList = new List<LayerInfo>();

        /// <summary>図面ビュー座標リスト</summary>
        private List<ViewCoodInfo> viewCoodList = new List<ViewCoodInfo>();

        /// <summary>ReplaceStringリスト</summary>
        private List<string> replaceList = new List<string>();

        /// <summary>
        /// SWオブジェクト受取（WEB連携分は不要）
        /// </summary>
        /// <param name="_swApp"></param>
        public DXFFileOutput(SldWorks.SldWorks _swApp)
        {
            // The application object is kept for opening the drawing, getting the progress bar and
            // closing the document, so it must be set before either export method runs.
            swApp = _swApp;
        }

        /// <summary>
        /// レイヤの作成
        /// </summary>
        /// <param name="swDrawComp"></param>
        /// <param name="swDrawDoc"></param>
        /// <param name="NowPartCount"></param>
        /// <param name="swUPB"></param>
        /// <param name="AllPart_total"></param>
        private void CreateLayer(SldWorks.DrawingComponent swDrawComp, SldWorks.DrawingDoc swDrawDoc, ref int NowPartCount, SldWorks.UserProgressBar swUPB, ref int AllPart_total)
        {
            // Recursive walk of a drawing component tree: only leaves get a layer, and interior
            // nodes just recurse, so every non-assembly leaf under the given root ends up on a
            // layer of its own.
            int intChildrenCount = swDrawComp.GetChildrenCount();
            // The children are fetched even for a leaf; they are used only in the else branch,
            // where the count has already shown there is at least one.
            object[] vartChild = (object[])swDrawComp.GetChildren();
            if (intChildrenCount == 0)
            {
                // A leaf may still be an assembly that is shown without children; its extension is
                // tested case-insensitively so that ".sldasm" and ".SLDASM" are both skipped.
                FileInfo fileInfo = new FileInfo(swDrawComp.Component.GetPathName());
                if (fileInfo.Extension.ToUpper() != ".SLDASM" && fileInfo.Extension.ToUpper() != ".ASM")
                {
                    // NowPartCount is shared by reference across the whole recursion and every
                    // view, so the progress title keeps counting up, e.g. "3/12" after the third
                    // part of a twelve-leaf drawing.
                    NowPartCount++;
                    swUPB.UpdateProgress(NowPartCount);
                    swUPB.UpdateTitle(Properties.Resources.MSG_013 + NowPartCount.ToString() + "/" + AllPart_total.ToString());
                    // The layer name is the component's tree name with each '/' turned into '$',
                    // so a nested component named "A-1/B-1" gets the layer "A-1$B-1".
                    string LayerName = swDrawComp.Name.Replace('/', '$');
                    // The layer is created with an empty description, continuous line style and
                    // visible, and the same name for a repeated component simply gets the same
                    // layer again.
                    swDrawDoc.CreateLayer(LayerName, "", 0, (int)swLineStyles_e.swLineCONTINUOUS, 1, true);
                    // Assigning the layer to the drawing component moves that component's geometry
                    // in the view onto the new layer.
                    swDrawComp.Layer = LayerName;
                }
            }
            else
            {
                // Children are visited in the order GetChildren returns them, which is the order
                // the progress counter advances in.
                for (int i = 0; i < intChildrenCount; i++)
                {
                    CreateLayer((SldWorks.DrawingComponent)vartChild[i], swDrawDoc, ref NowPartCount, swUPB, ref AllPart_total);
                }
            }
        }

        /// <summary>
        /// コンポーネント数を返す。
        /// </summary>
        /// <param name="swPartCountDrawComp"></param>
        /// <param name="swDrawDoc"></param>
        /// <param name="AllParts_total"></param>
        private void GetComponents(SldWorks.DrawingComponent swPartCountDrawComp, SldWorks.DrawingDoc swDrawDoc, ref int AllParts_total)
        {
            // Counts leaf components under the given node, adding one per leaf to AllParts_total
            // by reference; assembly leaves are counted here too, and the total is used as the
            // maximum of the progress bar.
            int intChildrenCount = swPartCountDrawComp.GetChildrenCount();
            object[] vartChild = (object[])swPartCountDrawComp.GetChildren();
            if (intChildrenCount == 0)
            {
                // A node with no children counts as one part, whatever its file type.
                AllParts_total++;
            }
            else
            {
                // Recursing with the same ref counter accumulates the total over the whole subtree
                // and, across calls from OutputDXF, over every view.
                for (int i = 0; i < intChildrenCount; i++)
                {
                    GetComponents((SldWorks.DrawingComponent)vartChild[i], swDrawDoc, ref AllParts_total);
                }
            }
        }

        /// <summary>
        /// 作成する新規ファイルを生成する。
        /// </summary>
        /// <returns></returns>
        private bool OpenNewFile()
        {
            // Opens the drawing at newFileName silently and stores it in swActCopyModel, which the
            // export methods then modify and save; the error and warning codes filled by OpenDoc6
            // are not inspected.
            int documentError = 0;
            int documentWarning = 0;

            swActCopyModel = swApp.OpenDoc6(newFileName, (int)swDocumentTypes_e.swDocDRAWING, (int)(swOpenDocOptions_e.swOpenDocOptions_Silent), "", ref documentError, ref documentWarning);

            // The opened document is treated as a drawing, since it was requested with the drawing
            // document type.
            SldWorks.DrawingDoc swDrawDoc = (SldWorks.DrawingDoc)swActCopyModel;
            // GetFirstView on a drawing returns the sheet itself, so the annotations walked below
            // are those placed on the sheet rather than in a model view.
            SldWorks.View swView = (SldWorks.View)swDrawDoc.GetFirstView();

            // 図面のノートのプロパティリンクファイル名に形名（RAPSの品目）を転写する処理
            if (swView == null)
            {
                // Without a sheet view there is nothing to export, so the user is told and the
                // caller stops before any layer work.
                Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_014);
                return false;
            }

            // Annotations are visited as a linked list: GetFirstAnnotation2 gives the head and
            // GetNext3 the next one, until null.
            SldWorks.Annotation swAnnotation = (SldWorks.Annotation)swView.GetFirstAnnotation2();
            while (swAnnotation != null)
            {
                // Only note annotations are inspected; dimensions, symbols and other annotation
                // types are left alone.
                if (swAnnotation.GetType() == (int)(swAnnotationType_e.swNote))
                {
                    SldWorks.Note swNote = (SldWorks.Note)swAnnotation.GetSpecificAnnotation();
                    if (swNote != null)
                    {
                        string strText = swNote.GetText();
                        // Only notes whose property link is exactly FILE_NAME are rewritten; notes
                        // with other text or other links keep their content.
                        if (swNote.PropertyLinkedText == FILE_NAME)
                        {
                            // Using the whole text as the search string replaces the note's entire
                            // text with sourceFileNoExt, so a note showing "DRW001" becomes just
                            // the value of sourceFileNoExt.
                            strText = strText.Replace(strText, sourceFileNoExt);
                            swNote.SetText(strText);
                        }
                    }
                }
                swAnnotation = swAnnotation.GetNext3();
            }
            SldWorks.UserProgressBar swUPB;
            swApp.GetUserProgressBar(out swUPB);

            message = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            SldWorks.View swDrawViewTarget = (SldWorks.View)swDrawDoc.GetFirstView();
            if (swDrawViewTarget == null)
            {
                return false;
            }
            swDrawViewTarget = (SldWorks.View)swDrawViewTarget.GetNextView();

            // Returning true tells the caller that swActCopyModel now holds the open drawing and
            // can be edited and saved.
            return true;
        }

        /// <summary>
        /// 図面のビュー内モデルからモデルのパスを取得し、図面DXFファイル出力設定情報リストに登録する。
        /// </summary>
        /// <param name="swActCopyModel">編集対象ファイル</param>
        /// <returns></returns>
        private bool SetDXFFileOutputRowInfosMain(SldWorks.ModelDoc2 swActCopyModel)
        {
            // Builds dxfFileOutputRowInfos from the first model view of the drawing; sLDASMList
            // keeps the distinct referenced document paths seen so far, so each is entered in
            // firstCompoName only once.
            List<string> sLDASMList = new List<string>();

            SldWorks.DrawingDoc swDrawDoc = (SldWorks.DrawingDoc)swActCopyModel;
            SldWorks.View swDrawViewTarget;

            swDrawViewTarget = (SldWorks.View)swDrawDoc.GetFirstView();

            bool getTopLevelPartResult = false;

            // Clearing first makes the row indices start at 0 again, which GetViewLayer and
            // isSameComponent rely on when they index rows and follow ParentIndex.
            dxfFileOutputRowInfos.Clear();

            try
            {
                //１コンポーネント名リストを作成
                while (swDrawViewTarget != null)
                {
                    // Only model views whose root drawing component has no Component are taken,
                    // meaning the view shows a top-level model directly rather than a component of
                    // it.
                    if (swDrawViewTarget.Type != (int)swDrawViewTypes_e.swDrawingSheet
                        && swDrawViewTarget.RootDrawingComponent.Component == null
                        && swDrawViewTarget.RootDrawingComponent != null)
                    {
                        // The first qualifying view is added straight away; the duplicate check
                        // below then finds it and does not add it twice.
                        if (sLDASMList.Count == 0)
                        {
                            sLDASMList.Add(swDrawViewTarget.ReferencedDocument.GetPathName());
                            firstCompoName.Add(swDrawViewTarget.RootDrawingComponent.Name);
                        }
                        bool flag = false;
                        // Linear search over the collected paths; the path is added only if no
                        // entry equals it, so two views of the same model contribute one name.
                        for (int i = 0; i < sLDASMList.Count; i++)
                        {
                            if (sLDASMList[i] == swDrawViewTarget.ReferencedDocument.GetPathName())
                            {
                                flag = true;
                            }
                        }
                        if (!flag)
                        {
                            sLDASMList.Add(swDrawViewTarget.ReferencedDocument.GetPathName());
                            // firstCompoName keeps the root component names in the order their
                            // documents were first seen, and GetViewLayer later matches against
                            // these names.
                            firstCompoName.Add(swDrawViewTarget.RootDrawingComponent.Name);
                        }
                    }
                    swDrawViewTarget = (SldWorks.View)swDrawViewTarget.GetNextView();
                }

                //親アセンブリ情報取得
                swDrawViewTarget = (SldWorks.View)swDrawDoc.GetFirstView();

                // Second pass: the sheet is skipped and only the first model view is used, since
                // the loop breaks once any non-sheet view has been handled.
                while (swDrawViewTarget != null)
                {
                    if (swDrawViewTarget.Type != (int)swDrawViewTypes_e.swDrawingSheet)
                    {
                        SldWorks.ModelDoc2 swRefModel = null;

                        FileInfo fi = null;
                        SldWorks.Component2 swCompModel = swDrawViewTarget.RootDrawingComponent.Component;
                        if (swCompModel == null)
                        {
                            // With no Component the view's model is reached through
                            // ReferencedDocument, and only that single top row is added, with no
                            // children.
                            swRefModel = swDrawViewTarget.ReferencedDocument;
                            fi = new FileInfo(swRefModel.GetPathName());

                            // The top-level row is entered with the values 0 and -1 in its numeric
                            // slots and the full path, which isSameComponent compares against.
                            dxfFileOutputRowInfos.Add(new DXFFileOutputRowInfo(
                                    fi.Name,
                                    swDrawViewTarget.RootDrawingComponent.Name,
                                    0,
                                    -1,
                                    swRefModel.GetPathName()));
                        }
                        else
                        {
                            // When the root has a Component, its model document is used to walk
                            // the tree below it.
                            swRefModel = swCompModel.GetModelDoc2();
                            fi = new FileInfo(swCompModel.GetPathName());

                            dxfFileOutputRowInfos.Add(new DXFFileOutputRowInfo(
                                    fi.Name,
                                    swCompModel.Name2,
                                    0,
                                    -1,
                                    swCompModel.GetPathName()));
                            // The index of the row just added is passed on, so rows produced for
                            // the children can refer back to this top-level row.
                            SetDXFFileOutputRowInfos(swRefModel, 1, dxfFileOutputRowInfos.Count - 1);
                        }

                        getTopLevelPartResult = true;
                    }

                    if (getTopLevelPartResult)
                    {
                        // Stopping here means views after the first model view add no rows.
                        break;
                    }
                    swDrawViewTarget = (SldWorks.View)swDrawViewTarget.GetNextView();
                }
            }
            catch
            {
                // Any exception from the API calls makes the whole collection count as failed;
                // rows added before the failure stay in the list.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 図面DXFファイルを出力する。
        /// </summary>
        /// <param name="fileName">パス付きのファイル名</param>
        /// <returns></returns>
        public bool OutputDXF(string fileName, bool chkViewLayerChecked, DataGridView grd)
        {
            //作成する新規ファイルを生成する。
            if (!OpenNewFile()) return false;

            // swActCopyModel was set by OpenNewFile, so the drawing opened there is what gets
            // layers and is saved.
            SldWorks.DrawingDoc swDrawDoc = (SldWorks.DrawingDoc)swActCopyModel;

            SldWorks.UserProgressBar swUPB;
            swApp.GetUserProgressBar(out swUPB);

            // message holds the start time here; the end time is appended after all layers are
            // made.
            message = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            SldWorks.View swDrawViewTarget = (SldWorks.View)swDrawDoc.GetFirstView();
            if (swDrawViewTarget == null)
            {
                return false;
            }

            // The sheet is skipped, so only model views take part in counting and layer creation.
            swDrawViewTarget = (SldWorks.View)swDrawViewTarget.GetNextView();
            int AllParts_total = 0;
            SldWorks.View swDrawView;
            // First pass over all model views only counts leaf components, so the progress bar can
            // be started with the final total.
            while (swDrawViewTarget != null)
            {
                SldWorks.DrawingComponent swRootDrawComp = swDrawViewTarget.RootDrawingComponent;
                GetComponents(swRootDrawComp, swDrawDoc, ref AllParts_total);
                swDrawViewTarget = (SldWorks.View)swDrawViewTarget.GetNextView();
            }

            // The progress bar runs from 0 to the leaf count, and its title starts as "0/" plus
            // the total.
            swUPB.Start(0, AllParts_total, Properties.Resources.MSG_013 + "0/" + AllParts_total.ToString());
            swDrawView = (SldWorks.View)swDrawDoc.GetFirstView();
            if (swDrawView == null)
            {
                return false;
            }

            // The second pass again starts after the sheet and visits the same views in the same
            // order as the counting pass.
            swDrawView = (SldWorks.View)swDrawView.GetNextView();

            int NowPartCount = 0;
            List<string> componentsFilename = new List<string>();

            string rootCompoName = "";//コンポーネント名のチェック用

            // rootCompoName is taken from the first model view and then decides, view by view,
            // which layer scheme applies.
            while (swDrawView != null)
            {
                bool flagBool = true;
                SldWorks.DrawingComponent swDrawComp = swDrawView.RootDrawingComponent;
                // For the first view the model path is read from ReferencedDocument when the root
                // has no Component, otherwise from the Component.
                if (string.IsNullOrEmpty(rootCompoName))
                {
                    if (swDrawComp.Component == null)
                    {
                        rootCompoName = swDrawView.ReferencedDocument.GetPathName();
                    }
                    else
                    {
                        rootCompoName = swDrawComp.Component.GetPathName();
                    }
                }
                else if(swDrawComp.Component != null && swDrawComp.Component.GetPathName() != rootCompoName)
                {
                    // A later view whose root component points to a different file falls back to
                    // the plain CreateLayer scheme; views whose root has no Component always stay
                    // on the settings-driven scheme.
                    flagBool = false;
                }
                // On the settings-driven path componentsFilename is shared over all views, and
                // CreateLayerViewLayer adds and removes its own entries so it holds only the chain
                // for the component being handled.
                if(flagBool)
                {
                    //ビューレイヤ名を含めた判定によるレイヤ作成
                    CreateLayerViewLayer(swDrawView, swDrawComp, swDrawDoc, ref NowPartCount, swUPB, ref AllParts_total, chkViewLayerChecked, grd, ref componentsFilename);
                }
                else
                {
                    //旧仕様のレイヤ作成
                    CreateLayer(swDrawComp, swDrawDoc, ref NowPartCount, swUPB, ref AllParts_total);
                }
                swDrawView = (SldWorks.View)swDrawView.GetNextView();
            }

            // The end time is appended to the start time with two spaces between them.
            message += System.DateTime.Now.ToString("  yyyy/MM/dd HH:mm:ss");

            int documentError = 0;
            int documentWarning = 0;
            // The file name and the folder are checked separately; a result of 0 from both is
            // needed to continue.
            int result = Common.InputCheck.InputCheckText2(Common.InputCheck.CheckTextType.FileName, Path.GetFileName(fileName));
            int result2 = Common.InputCheck.InputCheckText2(Common.InputCheck.CheckTextType.Path, Path.GetDirectoryName(fileName));

            StringBuilder strb = new StringBuilder();
            // Codes 1 and 2 each add their own message, and both can appear together when one
            // check returns 1 and the other 2; MSG_017 is always appended last.
            if (result != 0 || result2 != 0)
            {
                if (result == 1 || result2 == 1)
                {
                    strb.Append(Properties.Resources.MSG_015);
                }

                if (result == 2 || result2 == 2)
                {
                    strb.Append(Properties.Resources.MSG_016);
                }
                strb.Append(Properties.Resources.MSG_017);

                Common.Message.ShowErrorMessage(APP_NAME, strb.ToString());
                // The progress bar is ended and the opened drawing is closed before returning
                // false, so nothing stays open after a rejected path.
                swUPB.End();
                swApp.CloseDoc(newFileName);

                return false;
            }

            // SaveAs4 writes the modified drawing to fileName; a false return shows MSG_018 and
            // closes the document without saving it under its own name.
            if (!swActCopyModel.SaveAs4(fileName, (int)(swSaveAsVersion_e.swSaveAsCurrentVersion), (int)(swSaveAsOptions_e.swSaveAsOptions_Silent), ref documentError, ref documentWarning))
            {
                Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_018);
                swUPB.End();
                swApp.CloseDoc(newFileName);
                return false;
            }

            // The drawing opened from newFileName is closed after the export, and the layer
            // changes made to it are not saved back to it.
            swApp.CloseDoc(newFileName);

            // プログレスバーを終了する
            return swUPB.End();
        }

        /// <summary>
        /// コンポーネントレイヤを作成する
        /// </summary>
        /// <param name="swView"></param>
        /// <param name="swDrawComp"></param>
        /// <param name="swDrawDoc"></param>
        /// <param name="NowPartCount"></param>
        /// <param name="swUPB"></param>
        /// <param name="AllPart_total"></param>
        /// <param name="chkViewLayerChecked"></param>
        /// <param name="grd"></param>
        /// <param name="componentsFilename"></param>
        private void CreateLayerViewLayer(SldWorks.View swView, SldWorks.DrawingComponent swDrawComp, SldWorks.DrawingDoc swDrawDoc, ref int NowPartCount, SldWorks.UserProgressBar swUPB, ref int AllPart_total, bool chkViewLayerChecked, DataGridView grd, ref List<string> componentsFilename)
        {
            // componentsFilename works as a stack of model paths from the view's root down to the
            // current node; this call pushes its own path on entry and takes it out again before
            // returning.
            int intChildrenCount = 0;
            object[] vartChild = null;

            //孫アセンブリだと、modelがnullになるので注意。
            if (swDrawComp.Component == null)
            {
                // A node with no Component is treated as a leaf even if it has children, and its
                // path comes from the view's referenced document.
                intChildrenCount = 0;
                componentsFilename.Add(swView.ReferencedDocument.GetPathName());
            }
            else
            {
                // For a node with a Component the children are read now, and the component's own
                // file path is pushed.
                intChildrenCount = swDrawComp.GetChildrenCount();
                vartChild = (object[])swDrawComp.GetChildren();
                componentsFilename.Add(swDrawComp.Component.GetPathName());
            }

            // Every leaf advances the progress counter, whether or not a layer name is found for
            // it.
            if (intChildrenCount == 0)
            {
                string LayerName = "";
                //パスが無い場合は木構造の中身はない
                LayerName = GetViewLayer(swDrawComp, grd, componentsFilename);
                // The counter is shared by reference over all views and subtrees, so the title
                // shows progress through the whole drawing.
                NowPartCount++;
                swUPB.UpdateProgress(NowPartCount);
                swUPB.UpdateTitle(Properties.Resources.MSG_013 + NowPartCount.ToString() + "/" + AllPart_total.ToString());
                // An empty name from GetViewLayer means no settings row matched, and the component
                // keeps whatever layer it already had.
                if (!string.IsNullOrEmpty(LayerName))
                {
                    // ビューレイヤ用の処理
                    if (chkViewLayerChecked)
                    {
                        // ビュー名と一致するものの処理
                        LayerName = LayerName.Replace(LayerName.Split('$')[0], swDrawComp.Name.Split('/')[0]);
                    }
                    // The layer name doubles as its description, and the layer is created
                    // continuous and visible before the component is put on it.
                    swDrawDoc.CreateLayer(LayerName, LayerName, 0, (int)swLineStyles_e.swLineCONTINUOUS, 1, true);
                    swDrawComp.Layer = LayerName;
                }
            }
            else
            {
                // Children are passed the same view and the same path list, so each child sees its
                // ancestors' paths at the front of the list.
                for (int i = 0; i < intChildrenCount; i++)
                {
                    CreateLayerViewLayer(swView, (SldWorks.DrawingComponent)vartChild[i], swDrawDoc, ref NowPartCount, swUPB, ref AllPart_total, chkViewLayerChecked, grd, ref componentsFilename);
                }
            }
            //処理済みのコンポーネントのパスをリストから削除
            //孫アセンブリだと、modelがnullになるので注意。
            if (swDrawComp.Component == null)
            {
                // The matching path is removed once the subtree is done, so sibling subtrees do
                // not see this component's path in the chain.
                componentsFilename.Remove(swView.ReferencedDocument.GetPathName());
            }
            else
            {
                componentsFilename.Remove(swDrawComp.Component.GetPathName());
            }
        }

        /// <summary>
        /// レイヤ情報を取得する
        /// </summary>
        /// <param name="swDrawComp"></param>
        /// <param name="grd"></param>
        /// <param name="componentsFilename"></param>
        /// <returns></returns>
        private string GetViewLayer(SldWorks.DrawingComponent swDrawComp, DataGridView grd, List<string> componentsFilename)
        {
            // Returns the layer name for a leaf component: the grid's colLayer value at the index
            // of the first row whose path chain matches, or an empty string when none does.
            for (int i = 0; i < dxfFileOutputRowInfos.Count; i++)
            {
                //2D図面自体に同じパスのモデルがあった場合にレイヤを作らないように対応
                int x = 0;

                // A node without Component is answered on the first loop pass, so the rows are not
                // used for it; with an empty row list the loop never runs and "" is returned
                // instead.
                if (swDrawComp.Component == null)
                {
                    for (x = 0; x < firstCompoName.Count; x++)
                    {
                        // Names are compared only up to the first '-', so "Assem1-2" matches a
                        // stored "Assem1-1" and the stored name is returned.
                        if (firstCompoName[x].Split('-')[0] == swDrawComp.Name.Split('-')[0])
                        {
                            return firstCompoName[x];
                        }
                    }
                    // If no first-component name shares that prefix, the node's own name is used
                    // as the layer name.
                    return swDrawComp.Name;
                }
                // Rows are tried in order, so when several rows match, the earliest one wins.
                DXFFileOutputRowInfo dxfInfo = dxfFileOutputRowInfos[i];
                //同一ファイル名ならば//もう一歩前に親コンポネントが同じならば
                if (isSameComponent(componentsFilename, componentsFilename.Count - 1, dxfInfo))
                {
                    // Row i of the grid is read with the same index as row i of
                    // dxfFileOutputRowInfos, so both lists must be in the same order and of at
                    // least the same length.
                    return grd.Rows[i].Cells["colLayer"].Value.ToString();
                }
            }
            return "";//何もない
        }

        /// <summary>
        /// 図面のレイヤと一致しているか
        /// リレーションの兄弟の名前が違えば同一ではない。
        /// リレーションの名前は変更している可能性があるのでリストに名前を持っておく。
        /// </summary>
        /// <param name="componentsFilename"></param>
        /// <param name="componentsFilenameIndex"></param>
        /// <param name="dxfInfo"></param>
        /// <returns></returns>
        private bool isSameComponent(List<string> componentsFilename, int componentsFilenameIndex, DXFFileOutputRowInfo dxfInfo)
        {
            // Walks componentsFilename backwards from the given index while following the row's
            // ParentIndex chain, and every level must have equal paths.
            if (componentsFilename[componentsFilenameIndex] == dxfInfo.PathName)
            {
                // Both chains must end together: true only when the list reaches its first entry
                // at the same time the row has no parent (-1).
                int parent = componentsFilenameIndex - 1;
                //親も同じかチェック
                if (parent == -1 && dxfInfo.ParentIndex == -1)
                {
                    return true;
                }
                else if (parent > -1 && dxfInfo.ParentIndex > -1)
                {
                    // For example with componentsFilename = [A, B], a row with PathName B and
                    // ParentIndex 0, and row 0 with PathName A and ParentIndex -1: index 1 matches
                    // B, recursion on index 0 matches A, and both end, so the result is true.
                    return isSameComponent(componentsFilename, parent, dxfFileOutputRowInfos[dxfInfo.ParentIndex]);
                }
            }
            // A path mismatch, or one chain ending before the other, gives false.
            return false;
        }

        /// <summary>
        /// 線とアノテーションのレイヤを作成する
        /// </summary>
        /// <param name="swDrawDoc"></param>
        /// <param name="viewList"></param>
        /// <param name="chkViewLayerChecked"></param>
        /// <param name="grd"></param>
        private void CreateLineAnnoLayer(SldWorks.DrawingDoc swDrawDoc, List<string> viewList, bool chkViewLayerChecked, DataGridView grd)
        {
            // Creates every layer that annotations and edges may later be assigned to, so the
            // names set on them already exist in the drawing.
            string LayerName = "";
            if (chkViewLayerChecked)
            {
                //ビュー
                for (int i = 0; i < viewList.Count; i++)
                {
                    for (int j = 0; j < grd.Rows.Count; j++)
                    {
                        // With view layers on, each view gets one layer per grid row, named view
                        // name, '$' and the layer name in column 1, e.g. "Drawing View1$DIM".
                        LayerName = viewList[i] + "$" + grd.Rows[j].Cells[1].Value.ToString();
                        swDrawDoc.CreateLayer(LayerName, "", 0, (int)swLineStyles_e.swLineCONTINUOUS, 1, true);
                    }
                }
            }
            //図面
            for (int k = 0; k < grd.Rows.Count; k++)
            {
                // The plain layer names from column 1 are always created too; sheet annotations
                // and edges that are not per-view use them.
                LayerName = grd.Rows[k].Cells[1].Value.ToString();
                swDrawDoc.CreateLayer(LayerName, "", 0, (int)swLineStyles_e.swLineCONTINUOUS, 1, true);
            }
        }

        /// <summary>
        /// 設定情報の行数分のAnnotationType,LayerNameを取得する
        /// </summary>
        /// <param name="grd"></param>
        private void MakeLayerList(DataGridView grd)
        {
            // Rebuilds layerList from the grid, one entry per row, in row order.
            layerList.Clear();
            for (int i = 0; i < grd.Rows.Count; i++)
            {
                // Column 0 holds the item's display name, which is mapped to a numeric code below;
                // column 1 holds the layer name.
                string tmp = grd.Rows[i].Cells[0].Value.ToString();
                LayerInfo info = new LayerInfo();
                // Codes 1 to 16 are compared by GetLayerName with Annotation.GetType(), so they
                // must equal those annotation type values; codes 101 to 106 are line types, used
                // only by GetReplaceString, and an unknown name gets -1, which matches neither.
                if (tmp == FrmDXFFileOutput.NAME_A_CTHREAD) { info.annotationType = 1; }
                else if (tmp == FrmDXFFileOutput.NAME_A_DATUM_TAG) { info.annotationType = 2; }
                else if (tmp == FrmDXFFileOutput.NAME_A_DATUM_TARGET_SYM) { info.annotationType = 3; }
                else if (tmp == FrmDXFFileOutput.NAME_A_DISPLAY_DIMENSION) { info.annotationType = 4; }
                else if (tmp == FrmDXFFileOutput.NAME_A_GTOL) { info.annotationType = 5; }
                else if (tmp == FrmDXFFileOutput.NAME_A_NOTE) { info.annotationType = 6; }
                else if (tmp == FrmDXFFileOutput.NAME_A_SF_SYMBOL) { info.annotationType = 7; }
                else if (tmp == FrmDXFFileOutput.NAME_A_WELD_SYMBOL) { info.annotationType = 8; }
                else if (tmp == FrmDXFFileOutput.NAME_A_CUSTOM_SYMBOL) { info.annotationType = 9; }
                else if (tmp == FrmDXFFileOutput.NAME_A_DOWEL_SYM) { info.annotationType = 10; }
                else if (tmp == FrmDXFFileOutput.NAME_A_LEADER) { info.annotationType = 11; }
                else if (tmp == FrmDXFFileOutput.NAME_A_BLOCK) { info.annotationType = 12; }
                else if (tmp == FrmDXFFileOutput.NAME_A_CENTER_MARK_SYM) { info.annotationType = 13; }
                else if (tmp == FrmDXFFileOutput.NAME_A_TABLE_ANNOTATION) { info.annotationType = 14; }
                else if (tmp == FrmDXFFileOutput.NAME_A_CENTER_LINE) { info.annotationType = 15; }
                else if (tmp == FrmDXFFileOutput.NAME_A_DATUM_ORIGIN) { info.annotationType = 16; }
                else if (tmp == FrmDXFFileOutput.NAME_L_CONTINOUS) { info.annotationType = 101; }
                else if (tmp == FrmDXFFileOutput.NAME_L_HIDDEN) { info.annotationType = 102; }
                else if (tmp == FrmDXFFileOutput.NAME_L_PHANTOM) { info.annotationType = 103; }
                else if (tmp == FrmDXFFileOutput.NAME_L_CENTER) { info.annotationType = 104; }
                else if (tmp == FrmDXFFileOutput.NAME_L_CENTERX2) { info.annotationType = 105; }
                else if (tmp == FrmDXFFileOutput.NAME_L_DOT2) { info.annotationType = 106; }
                else { info.annotationType = -1; }
                // The layer name is stored as text, even when the type name was not recognised.
                info.layerName = grd.Rows[i].Cells[1].Value.ToString();
                layerList.Add(info);
            }
        }

        /// <summary>
        /// レイヤ名を取得する
        /// </summary>
        /// <param name="annoType"></param>
        /// <returns></returns>
        private string GetLayerName(int annoType)
        {
            // Returns the layer of the first layerList entry with the given code, or "" when none
            // has it.
            string tmp = "";
            for (int i = 0; i < layerList.Count; i++)
            {
                // With duplicate codes in the grid, only the earliest row's layer is used.
                if (annoType == layerList[i].annotationType)
                {
                    tmp = layerList[i].layerName;
                    break;
                }
            }
            return tmp;
        }

        /// <summary>
        /// ReplaceStringを作成する
        /// </summary>
        /// <param name="ReplaceStr"></param>
        /// <param name="chkViewLayerChecked"></param>
        /// <returns></returns>
        private string GetReplaceString(string ReplaceStr, bool chkViewLayerChecked)
        {
            // Rewrites the DXF text: for each configured line type, entities on layer "0" or on
            // "<view>$LINE_CONTINOUS" that carry that linetype are moved to the row's layer.
            string layerName = "";
            string targetStr = "";
            string ReplaceStr2 = "";
            //LINE_CONTINOUS
            for (int i = 0; i < layerList.Count; i++)
            {
                // Only line-type codes 101 to 106 take part; annotation rows are skipped.
                if (layerList[i].annotationType == 101)
                {
                    if (chkViewLayerChecked)
                    {
                        //これを先に変換する
                        for (int j = 0; j < viewCoodList.Count; j++)
                        {
                            layerName = viewCoodList[j].viewName + "$" + layerList[i].layerName;
                            // The pattern is DXF group code 8 (layer name) followed by group code
                            // 6 (linetype name), each value on its own line, so only entities with
                            // both in that order are matched.
                            targetStr = "  8" + Environment.NewLine + viewCoodList[j].viewName + "$LINE_CONTINOUS" + Environment.NewLine + "  6" + Environment.NewLine + "Continuous";
                            ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "Continuous";
                            // Count -1 means no limit, since the replace count never reaches -1,
                            // and matching ignores case.
                            ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);

                        }
                    }
                    layerName = layerList[i].layerName;
                    // Geometry left on the default layer "0" with this linetype is moved to the
                    // plain layer name, e.g. "  8/0/  6/Continuous" becomes "  8/<layer>/
                    // 6/Continuous".
                    targetStr = "  8" + Environment.NewLine + "0" + Environment.NewLine + "  6" + Environment.NewLine + "Continuous";
                    ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "Continuous";
                    ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                }
                else if(layerList[i].annotationType == 102)
                {
                    if (chkViewLayerChecked)
                    {
                        //これを先に変換する
                        for (int j = 0; j < viewCoodList.Count; j++)
                        {
                            layerName = viewCoodList[j].viewName + "$" + layerList[i].layerName;
                            // The same two replacements are repeated for each line type; only the
                            // linetype word in the pattern differs.
                            targetStr = "  8" + Environment.NewLine + viewCoodList[j].viewName + "$LINE_CONTINOUS" + Environment.NewLine + "  6" + Environment.NewLine + "HIDDEN";
                            ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "HIDDEN";
                            ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);

                        }
                    }
                    layerName = layerList[i].layerName;
                    targetStr = "  8" + Environment.NewLine + "0" + Environment.NewLine + "  6" + Environment.NewLine + "HIDDEN";
                    ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "HIDDEN";
                    ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                }
                else if(layerList[i].annotationType == 103)
                {
                    if (chkViewLayerChecked)
                    {
                        //これを先に変換する
                        for (int j = 0; j < viewCoodList.Count; j++)
                        {
                            layerName = viewCoodList[j].viewName + "$" + layerList[i].layerName;
                            targetStr = "  8" + Environment.NewLine + viewCoodList[j].viewName + "$LINE_CONTINOUS" + Environment.NewLine + "  6" + Environment.NewLine + "PHANTOM";
                            ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "PHANTOM";
                            ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);

                        }
                    }
                    layerName = layerList[i].layerName;
                    targetStr = "  8" + Environment.NewLine + "0" + Environment.NewLine + "  6" + Environment.NewLine + "PHANTOM";
                    ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "PHANTOM";
                    ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                }
                else if(layerList[i].annotationType == 104)
                {
                    if (chkViewLayerChecked)
                    {
                        //これを先に変換する
                        for (int j = 0; j < viewCoodList.Count; j++)
                        {
                            layerName = viewCoodList[j].viewName + "$" + layerList[i].layerName;
                            targetStr = "  8" + Environment.NewLine + viewCoodList[j].viewName + "$LINE_CONTINOUS" + Environment.NewLine + "  6" + Environment.NewLine + "CENTER";
                            ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "CENTER";
                            ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);

                        }
                    }
                    layerName = layerList[i].layerName;
                    targetStr = "  8" + Environment.NewLine + "0" + Environment.NewLine + "  6" + Environment.NewLine + "CENTER";
                    ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "CENTER";
                    ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                }
                else if(layerList[i].annotationType == 105)
                {
                    if (chkViewLayerChecked)
                    {
                        //これを先に変換する
                        for (int j = 0; j < viewCoodList.Count; j++)
                        {
                            layerName = viewCoodList[j].viewName + "$" + layerList[i].layerName;
                            targetStr = "  8" + Environment.NewLine + viewCoodList[j].viewName + "$LINE_CONTINOUS" + Environment.NewLine + "  6" + Environment.NewLine + "CENTERX2";
                            ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "CENTERX2";
                            ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                        }
                    }
                    layerName = layerList[i].layerName;
                    targetStr = "  8" + Environment.NewLine + "0" + Environment.NewLine + "  6" + Environment.NewLine + "CENTERX2";
                    ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "CENTERX2";
                    ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                }
                else if(layerList[i].annotationType == 106)
                {
                    if (chkViewLayerChecked)
                    {
                        //これを先に変換する
                        for (int j = 0; j < viewCoodList.Count; j++)
                        {
                            layerName = viewCoodList[j].viewName + "$" + layerList[i].layerName;
                            targetStr = "  8" + Environment.NewLine + viewCoodList[j].viewName + "$LINE_CONTINOUS" + Environment.NewLine + "  6" + Environment.NewLine + "DOT2";
                            ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "DOT2";
                            ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                        }
                    }
                    layerName = layerList[i].layerName;
                    targetStr = "  8" + Environment.NewLine + "0" + Environment.NewLine + "  6" + Environment.NewLine + "DOT2";
                    ReplaceStr2 = "  8" + Environment.NewLine + layerName + Environment.NewLine + "  6" + Environment.NewLine + "DOT2";
                    ReplaceStr = StringReplace(ReplaceStr, targetStr, ReplaceStr2, -1, true);
                }
            }
            // The text is returned with all replacements done; when no line-type rows exist it is
            // returned unchanged.
            return ReplaceStr;
        }

        #region 自作関数
        /// <summary>
        /// サイズを指定して文字列を置換する
        /// </summary>
        /// <param name="input">対象文字列</param>
        /// <param name="oldValue">置換前の文字列</param>
        /// <param name="newValue">置換え後の文字列</param>
        /// <param name="count">置換を行う最大数</param>
        /// <param name="ignoreCase">大文字小文字の区別の有無
        /// （"Aa" → false:一致なし、true:一致あり）</param>
        /// <returns>置換済み文字列</returns>
        public static string StringReplace(string input, string oldValue, string newValue, int count, bool ignoreCase)
        {
            // Picks the comparison: ordinal ignoring case when ignoreCase is true, otherwise plain
            // ordinal, both through the invariant culture's CompareInfo.
            if (ignoreCase)
            {
                return StringReplace(input, oldValue, newValue, count,
                    System.Globalization.CultureInfo.InvariantCulture.CompareInfo,
                    System.Globalization.CompareOptions.OrdinalIgnoreCase);
            }

            return StringReplace(input, oldValue, newValue, count,
                System.Globalization.CultureInfo.InvariantCulture.CompareInfo,
                System.Globalization.CompareOptions.Ordinal);
        }

        /// <summary>
        /// Replaces up to count occurrences of oldValue using the given comparison; a negative
        /// count replaces all.
        /// </summary>
        public static string StringReplace(string input, string oldValue, string newValue, int count,
            System.Globalization.CompareInfo compInfo, System.Globalization.CompareOptions compOptions)
        {
            // Null or empty input, null or empty oldValue, or count 0 returns the input as it is.
            if (input == null || input.Length == 0 ||
                oldValue == null || oldValue.Length == 0 || count == 0)
            {
                return input;
            }

            // A null compInfo falls back to an ordinal comparison, which also overrides the
            // compOptions that were passed.
            if (compInfo == null)
            {
                //カルチャを設定
                compInfo = System.Globalization.CultureInfo.InvariantCulture.CompareInfo;
                compOptions = System.Globalization.CompareOptions.Ordinal;
            }

            //入力文字列の長さ
            int inputLen = input.Length;
            //古い値の長さ
            int oldValueLen = oldValue.Length;

            //StringBuilderは初期値を著しく小さく指定しない限りは
            //余裕を持った大きさを設定し、
            // オーバーした場合は倍々で自動更新される
            System.Text.StringBuilder result = new System.Text.StringBuilder(inputLen);

            //入力文字列の解析済みインデックス
            int posInput = 0;
            //置き換え対象の文字列のインデックス
            int posNowMatch;
            //置換え数
            int changedCount = 0;

            // Each pass finds the next match from posInput, copies the text before it, appends
            // newValue and moves past the match.
            do
            {
                //置き換え対象の文字列を取得
                posNowMatch = compInfo.IndexOf(input, oldValue, posInput, compOptions);

                //見つからなかった場合は入力文字列をそのまま追加して終了
                if (posNowMatch < 0)
                {
                    // No further match: the rest of the input is copied and the loop ends.
                    result.Append(input.Substring(posInput));
                    break;
                }

                //見つかった場合は、置き換え対象文字列までを登録
                result.Append(input.Substring(posInput,
                    posNowMatch - posInput));
                //置き換え文字列を登録
                result.Append(newValue);

                //解析済みのインデックスを更新
                posInput = posNowMatch + oldValueLen;

                //置換え数カウント
                changedCount += 1;

                //置換え上限に達した場合は残りをセットし終了
                if (changedCount == count)
                {
                    // For example "aXbXc" with "X" to "--" and count 1: the first match at 1 gives
                    // "a--", changedCount reaches 1, and "bXc" is appended, giving "a--bXc".
                    result.Append(input.Substring(posInput));
                    break;
                }

            } while (posInput < inputLen);

            // When the last match ends exactly at the end of the input, the loop ends on its
            // condition with nothing left to copy.
            return result.ToString();
        }

        #endregion

        /// <summary>
        /// 線とアノテーションレイヤーの図面DXFファイルを出力する。
        /// </summary>
        /// <param name="fileName">パス付きのファイル名</param>
        /// <returns></returns>
        public bool OutputLineAnnoDXF(string fileName, bool chkViewLayerChecked, DataGridView grd)
        {
            //作成する新規ファイルを生成する。
            if (!OpenNewFile()) return false;

            // The drawing opened by OpenNewFile is the one whose annotations and component edges
            // get layers here.
            SldWorks.DrawingDoc swDrawDoc = (SldWorks.DrawingDoc)swActCopyModel;

            //ビュー名を格納する
            List<string> viewList = new List<string>();

            SldWorks.UserProgressBar swUPB;
            swApp.GetUserProgressBar(out swUPB);

            message = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            // Unlike OutputDXF, the sheet is included in this first loop; it is filtered out by
            // its type.
            SldWorks.View swDrawViewTarget = (SldWorks.View)swDrawDoc.GetFirstView();
            if (swDrawViewTarget == null)
            {
                return false;
            }

            // Collects each model view's name and outline into viewList and viewCoodList for layer
            // creation and for the DXF text rewrite.
            while (swDrawViewTarget != null)
            {
                if (swDrawViewTarget.Type != (int)swDrawViewTypes_e.swDrawingSheet)
                {
                    //ビュー名を格納する
                    ViewCoodInfo viewInfo = new ViewCoodInfo();
                    viewList.Add(swDrawViewTarget.Name);
                    // GetOutline returns xmin, ymin, xmax and ymax of the view in that order.
                    double[] dblOutline = (double[])swDrawViewTarget.GetOutline();
                    viewInfo.viewName = swDrawViewTarget.Name;
                    viewInfo.viewType = swDrawViewTarget.Type;
                    // The outline values are multiplied by 1000, converting the API's metres to
                    // millimetres.
                    viewInfo.minX = dblOutline[0] * 1000.0;
                    viewInfo.minY = dblOutline[1] * 1000.0;
                    viewInfo.maxX = dblOutline[2] * 1000.0;
                    viewInfo.maxY = dblOutline[3] * 1000.0;
                    viewCoodList.Add(viewInfo);
                }
                swDrawViewTarget = (SldWorks.View)swDrawViewTarget.GetNextView();
            }

            // Layers must exist before annotations and components are assigned to them below.
            CreateLineAnnoLayer(swDrawDoc, viewList, chkViewLayerChecked, grd);

            //設定情報の行数分のAnnotationType,LayerNameを取得する
            MakeLayerList(grd);

            //プログレスバーを設定する
            swUPB.Start(0, 100, Properties.Resources.MSG_019);
            // This export uses a fixed scale of 0 to 100, moving to 20 before the annotation pass
            // and to 30 after it.
            swUPB.UpdateProgress(20);
            swUPB.UpdateTitle(Properties.Resources.MSG_019);

            //アノテーションを操作
            for (SldWorks.View swView = (SldWorks.View)swDrawDoc.GetFirstView(); swView != null; swView = (SldWorks.View)swView.GetNextView())
            {
                // Every view, the sheet included, has its annotations assigned.
                int intAnnotationCount = swView.GetAnnotationCount();
                object[] vartAnnotation = (object[])swView.GetAnnotations();

                for (int i = 0; i < intAnnotationCount; i++)
                {
                    SldWorks.Annotation swAnnotion = (SldWorks.Annotation)vartAnnotation[i];
                    string AnnName = "";
                    // Annotations on the sheet always take the plain layer; only those in model
                    // views can get a view prefix.
                    if (swView.Type != (int)swDrawViewTypes_e.swDrawingSheet)
                    {
                        if (chkViewLayerChecked)
                        {
                            // With view layers on, the name is "<view>$<layer>"; when no row
                            // matches the annotation type it becomes "<view>$" with an empty layer
                            // part.
                            AnnName = swView.Name + "$" + GetLayerName(swAnnotion.GetType());
                        }
                        else
                        {
                            AnnName = GetLayerName(swAnnotion.GetType());
                        }
                    }
                    else
                    {
                        // On the sheet, an unmatched annotation type gets an empty layer name.
                        AnnName = GetLayerName(swAnnotion.GetType());
                    }
                    swAnnotion.Layer = AnnName;
                }

                //ビューのコンポーネントを操作
                if (chkViewLayerChecked)
                {
                    // The sheet's root drawing component can be null, which the check skips.
                    SldWorks.DrawingComponent swDrawComp = swView.RootDrawingComponent;
                    if (swDrawComp != null)
                    {
                        // Putting the whole model view on "<view>$LINE_CONTINOUS" is what
                        // GetReplaceString later looks for, when it splits those edges by
                        // linetype.
                        string AnnName = swView.Name + "$LINE_CONTINOUS";
                        swDrawComp.Layer = AnnName;
                    }
                }
            }

            // The path checks and the save below are the same as in OutputDXF.
            swUPB.UpdateProgress(30);
            swUPB.UpdateTitle(Properties.Resources.MSG_019);

            int documentError = 0;
            int documentWarning = 0;
            int result = Common.InputCheck.InputCheckText2(Common.InputCheck.CheckTextType.FileName, Path.GetFileName(fileName));
            int result2 = Common.InputCheck.InputCheckText2(Common.InputCheck.CheckTextType.Path, Path.GetDirectoryName(fileName));

            StringBuilder strb = new StringBuilder();
            if (result != 0 || result2 != 0)
            {
                if (result == 1 || result2 == 1)
                {
                    strb.Append(Properties.Resources.MSG_015);
                }

                if (result == 2 || result2 == 2)
                {
                    strb.Append(Properties.Resources.MSG_016);
                }
                strb.Append(Properties.Resources.MSG_017);

                Common.Message.ShowErrorMessage(APP_NAME, strb.ToString());
                swUPB.End();
                swApp.CloseDoc(newFileName);

                return false;
            }

            // Only after a successful save does the DXF text exist on disk for the rewrite below.
            if (!swActCopyModel.SaveAs4(fileName, (int)(swSaveAsVersion_e.swSaveAsCurrentVersion), (int)(swSaveAsOptions_e.swSaveAsOptions_Silent), ref documentError, ref documentWarning))
            {
                Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_018);
                swUPB.End();
                swApp.CloseDoc(newFileName);
                return false;
            }

            swApp.CloseDoc(newFileName);

            //ファイル線種抜き取り
            StreamReader sr2 = new StreamReader(fileName, Encoding.GetEncoding("SHIFT-JIS"));

            int textLineCount = 0;
            while (sr2.Peek() >= 0)
            {
                sr2.ReadLine();
                textLineCount += 1;
            }
            sr2.Close();

            //ファイル読込＆クローズ
            StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("SHIFT-JIS"));
            // The saved file is read and written back as Shift-JIS, so layer names stay in that
            // encoding.
            string ReplaceStr = "";

            replaceList.Clear();

            //末尾まで読込て文字列で返す
            ReplaceStr = sr.ReadToEnd();
            // The reader is closed before the StreamWriter reopens the same path.
            sr.Close();

            //レイヤー置き換え
            ReplaceStr = GetReplaceString(ReplaceStr, chkViewLayerChecked);

            //ファイル書き込む
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("SHIFT-JIS"));
            // The full rewritten text replaces the content of the file SaveAs4 produced.
            sw.Write(ReplaceStr);
            // ストリームを閉じる
            sw.Close();
            // プログレスバーを終了する
            return swUPB.End();
        }

        /// <summary>
        /// ViewCoodInfo構造体
        /// </summary>
        public struct ViewCoodInfo
        {
            /// <summary>
            /// View name as returned by View.Name; GetReplaceString builds "&lt;viewName&gt;$..."
            /// patterns from it.
            /// </summary>
            public string viewName;
            /// <summary>
            /// The view's Type value from the API.
            /// </summary>
            public int viewType;
            /// <summary>
            /// Left edge of the view outline, in millimetres after the ×1000 conversion.
            /// </summary>
            public double minX;
            /// <summary>
            /// Bottom edge of the outline, in millimetres.
            /// </summary>
            public double minY;
            /// <summary>
            /// Right edge of the outline, in millimetres.
            /// </summary>
            public double maxX;
            /// <summary>
            /// Top edge of the outline, in millimetres.
            /// </summary>
            public double maxY;
        }

        /// <summary>
        /// LayerInfo構造体
        /// </summary>
        public struct LayerInfo
        {
            /// <summary>
            /// Code assigned by MakeLayerList: 1 to 16 for annotation types, 101 to 106 for line
            /// types, -1 for an unknown name.
            /// </summary>
            public int annotationType;
            /// <summary>
            /// Layer name taken from column 1 of the same grid row.
            /// </summary>
            public string layerName;
        }
    }
}
