using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.VirtualAssyVerify {
    /// <summary>
    /// 組立手順のデータ(構成部品と、それが組み付けられる工程)と表示の切り替え
    /// </summary>
    public class Cls_AssyVerifyData {
        /// <summary>
        /// 構成部品ひとつの手順データ
        /// </summary>
        public class Cls_CompData {
            /// <summary>構成部品</summary>
            public Component2 comp;
            /// <summary>組み付ける工程の番号(1から。0は工程なし)</summary>
            public int step;
        }

        private ModelDoc2 swModel;
        /// <summary>全構成部品の手順データ</summary>
        public List<Cls_CompData> allCompList = new List<Cls_CompData>();

        public Cls_AssyVerifyData(ModelDoc2 model) {
            swModel = model;
        }

        /// <summary>
        /// 工程 step までの構成部品を表示し、ほかを非表示にする
        /// </summary>
        public void func_SetComponentDisp(ModelDoc2 model, int step) {
            List<Component2> dispCmp = new List<Component2>();
            List<Component2> hideCmp = new List<Component2>();
            foreach (Cls_CompData cd in allCompList) {
                if (cd.step >= 1 && cd.step <= step) {
                    dispCmp.Add(cd.comp);
                } else {
                    hideCmp.Add(cd.comp);
                }
            }
            func_SetVisibleComponents(dispCmp, hideCmp);
            model.GraphicsRedraw2();
        }

        /// <summary>
        /// SelectedCmp を表示し、TransparentCmp を非表示にする
        /// </summary>
        public void func_SetVisibleComponents(List<Component2> SelectedCmp, List<Component2> TransparentCmp) {
            foreach (Component2 cmp in SelectedCmp) {
                cmp.Visible = (int)swComponentVisibilityState_e.swComponentVisible;
            }
            foreach (Component2 cmp in TransparentCmp) {
                cmp.Visible = (int)swComponentVisibilityState_e.swComponentHidden;
            }
            swModel.GraphicsRedraw2();
        }
    }
}
