/*
 * Checks that the active SolidWorks document is a part or assembly with an ordinary 2D sketch open
 * for editing, and if so opens a CreateSketchFillet panel on it. The constructor stores the
 * application and icon path in static fields, which the panel form reads, so it must run before
 * Run. Run either returns false after showing a message or returns true once the panel is shown.
 * The finish of the panel's command is reported to this class, which relays it through its own
 * CommandFinished event. Dispose detaches that relay.
 */
using System;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    public class SketchFillet : System.IDisposable
    {
        #region フィールド
        /// <summary>
        /// Static and shared with TaskPanelForm, which copies it when a form is constructed, so a
        /// SketchFillet must be created before any panel.
        /// </summary>
        internal static SolidWorks.Interop.sldworks.SldWorks swApp;
        internal static string iconPath;
        /// <summary>
        /// Resolved once during static initialization, so later changes to the resource culture do
        /// not change this value.
        /// </summary>
        public static string DLL_NAME = BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.DLL_NAME;
        #endregion

        #region 初期化
        /// <summary>
        /// Created by Run and kept so that Dispose can unsubscribe from it.
        /// </summary>
        private CreateSketchFillet menu = null;	//アドインコマンドクラス

        public event CommandFinishedEventHandler CommandFinished;   //コマンド終了イベントの定義

        /// <summary>
        /// SketchFilletクラスのコンストラクタ
        /// </summary>
        /// <param name="_swApp">SolidWorks.Interop.sldworks.SldWorksオブジェクト</param>
        /// <param name="_iconPath">アドインメニューで使用するアイコンへのパス</param>
        public SketchFillet(SolidWorks.Interop.sldworks.SldWorks _swApp, string _iconPath)
        {
            swApp = _swApp;
            // A null icon path becomes an empty string before it is stored.
            if (_iconPath == null)
            {
                _iconPath = String.Empty;
            }
            iconPath = _iconPath;
        }
        #endregion

        #region IDispose
        public void Dispose()
        {
            // Only the event subscription is removed; the panel itself is not closed here.
            if (menu != null)
            {
                menu.CommandFinished -= new CommandFinishedEventHandler(menu_CommandFinished);
                menu = null;
            }
        }
        #endregion

        #region 外部メソッド
        public bool Run()
        {
            // ActiveDoc is null when no document is open, which leads to the MSG_010 warning.
            SolidWorks.Interop.sldworks.ModelDoc2 swModel = (SolidWorks.Interop.sldworks.ModelDoc2)swApp.ActiveDoc;
            if (swModel != null)
            {
                // Drawings and other document types get an error. This branch returns without
                // raising CommandFinished, unlike the other rejections.
                if (swModel.GetType() != (int)swDocumentTypes_e.swDocPART &&
                    swModel.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    Common.Message.ShowErrorMessage(
                            DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_009
                        );
                    return false;
                }
            }
            else
            {
                Common.Message.ShowWarningMessage(
                        DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_010
                    );
                // Raising the event with null arguments lets subscribers clean up even though no
                // panel was opened.
                OnCommandFinished(null);
                return false;
            }
            // Null when no sketch is being edited.
            Feature swFeature = (Feature)swModel.GetActiveSketch2();
            if (swFeature == null)
            {
                Common.Message.ShowWarningMessage(
                        DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_010
                    );
                OnCommandFinished(null);
                return false;
            }
            else
            {
                // Only a 2D sketch passes. A 3D sketch gets MSG_011, and any other feature type
                // gets MSG_010.
                if (swFeature.GetTypeName() != "ProfileFeature")
                {
                    if (swFeature.GetTypeName() == "3DProfileFeature")
                    {
                        Common.Message.ShowWarningMessage(
                                DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_011
                            );
                        OnCommandFinished(null);
                        return false;
                    }
                    else
                    {
                        Common.Message.ShowWarningMessage(
                                DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_010
                            );
                        OnCommandFinished(null);
                        return false;
                    }
                }
                // The first parent of the active sketch is compared by reference in the feature
                // walk below.
                object[] swFeatureParents = (object[])swFeature.GetParents();
                if (swModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    // アセンブリ中でパートのスケッチを編集している場合はここで弾く
                    if (swFeature.GetOwnerFeature() != null)
                    {
                        Common.Message.ShowWarningMessage(
                                DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_012
                            );
                        OnCommandFinished(null);
                        return false;
                    }
                }
                // Walks the model's features from the first one and looks for a 2D sketch whose
                // first parent is the same object as the active sketch's first parent. If the walk
                // ends without a match, MSG_012 is shown.
                Feature swFirstFeature = (Feature)swModel.FirstFeature();
                bool parentSketch = false;
                while (swFirstFeature != null)
                {
                    if (swFirstFeature.GetTypeName2() == "ProfileFeature" && (((object[])swFirstFeature.GetParents())[0] == swFeatureParents[0]))
                    {
                        parentSketch = true;
                        break;
                    }
                    swFirstFeature = (Feature)swFirstFeature.GetNextFeature();
                }
                if (parentSketch == false)
                {
                    Common.Message.ShowWarningMessage(
                            DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_012
                        );
                    OnCommandFinished(null);
                    return false;
                }
                // The sketch manager must also report an active sketch, or the command is refused
                // with MSG_012.
                Sketch swSketch = (Sketch)swModel.SketchManager.ActiveSketch;
                if (swSketch == null)
                {
                    Common.Message.ShowWarningMessage(
                            DLL_NAME, BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources.MSG_012
                        );
                    OnCommandFinished(null);
                    return false;
                }
                else
                {
                    swSketch.GetSketchPointsCount2();
                }
            }

            // The handler is attached before Show, so a finish raised while the panel is showing
            // is still relayed.
            menu = new CreateSketchFillet(swApp, swModel);
            menu.CommandFinished += new CommandFinishedEventHandler(menu_CommandFinished);
            menu.Show(iconPath);
            // True only means the panel was opened; the command's completion arrives later through
            // CommandFinished.
            return true;
        }

        private void menu_CommandFinished(object sender, EventArgs e)
        {
            OnCommandFinished(e);
        }

        /// <summary>
        /// The sender passed on is this SketchFillet, not the panel. The null check skips raising
        /// when there are no subscribers.
        /// </summary>
        protected void OnCommandFinished(EventArgs e)
        {
            if (this.CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
        #endregion
    }
}
