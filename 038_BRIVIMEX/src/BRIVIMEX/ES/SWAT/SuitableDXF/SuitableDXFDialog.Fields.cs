using System.Collections;
using System.Collections.Generic;
using BRIVIMEX.ES.SWAT.Common;

using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SuitableDXF
{
    partial class SuitableDXFDialog : PropertyPageForm
    {
        #region フィールド

        /// <summary>追加する図形の画層名</summary>
        private const string CREATE_LAYER_NAME = "SuitableDXF";

        /// <summary>小数点以下の桁数</summary>
        private int RoundVal;
        /// <summary>次に追加する図形のハンドル</summary>
        private int handleNum;
        /// <summary>図形を挿入する行(ENTITIES の次)</summary>
        private int entiitesRow;
        /// <summary>起動時の長さの単位(文書の設定 47)</summary>
        private int lenUnit;
        /// <summary>DXF ファイルの行</summary>
        private ArrayList dxfFiles;

        /// <summary>ビューから取得した線・円弧・円</summary>
        private List<StructLineInfo> ListLineInfo;
        private List<StructArcInfo> ListArcInfo;
        private List<StructCircleInfo> ListCircleInfo;
        /// <summary>ビューの情報</summary>
        private List<StructViewInfo> ListViewInfo;
        /// <summary>削除する行の範囲</summary>
        private List<StructRemoveRowInfo> ListRemoveRowInfo;
        /// <summary>書き出した DXF にある線・円弧・円</summary>
        private List<StructOrgLineInfo> ListOrgLineInfo;
        private List<StructOrgArcInfo> ListOrgArcInfo;
        private List<StructOrgCircleInfo> ListOrgCircleInfo;
        /// <summary>起動時の DXF 出力設定</summary>
        private StructOrgDxfSetting sOrgDxfSetting;

        #endregion
    }

    #region 構造体

    /// <summary>線</summary>
    struct StructLineInfo
    {
        public double startX, startY, startZ, endX, endY, endZ;
        public string layer, style;
        public int color;
    }

    /// <summary>円弧(角度は度)</summary>
    struct StructArcInfo
    {
        public double centerX, centerY, centerZ, radius, sAngle, eAngle;
        public string layer, style;
        public int color;
    }

    /// <summary>円</summary>
    struct StructCircleInfo
    {
        public double centerX, centerY, centerZ, radius;
        public string layer, style;
        public int color;
    }

    /// <summary>ビュー(位置と外形は mm)</summary>
    struct StructViewInfo
    {
        public double centerX, centerY, minX, minY, maxX, maxY;
        public object[] swSkSegments;
        public string ViewName;
        public View swView;
        public bool lockStatus;
    }

    /// <summary>DXF の行の範囲</summary>
    struct StructRemoveRowInfo
    {
        public int start, end;
    }

    /// <summary>DXF にある線</summary>
    struct StructOrgLineInfo
    {
        public double startX, startY, startZ, endX, endY, endZ;
    }

    /// <summary>DXF にある円弧</summary>
    struct StructOrgArcInfo
    {
        public double centerX, centerY, centerZ, radius, sAngle, eAngle;
    }

    /// <summary>DXF にある円</summary>
    struct StructOrgCircleInfo
    {
        public double centerX, centerY, centerZ, radius;
    }

    /// <summary>DXF 出力設定(システムの設定 0、136、253、79)</summary>
    struct StructOrgDxfSetting
    {
        public int version, SetScale, sheetOpt;
        public double scale;
    }

    #endregion
}
