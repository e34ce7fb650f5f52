// スタンドイン: CADホストの参照平面の定義 RefPlaneFeatureData。ModifyDefinition で平面へ書き戻す。
using System.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class RefPlaneFeatureData
    {
        internal readonly RefPlane plane;

        internal RefPlaneFeatureData(RefPlane plane)
        {
            this.plane = plane;
            var el = plane.el;
            Type = (string)el.Attribute("definition") == "angle" ? (int)swRefPlaneType_e.swRefPlaneAngle
                : (string)el.Attribute("definition") == "distance" ? (int)swRefPlaneType_e.swRefPlaneDistance : 0;
            Distance = (double?)el.Attribute("distance") ?? 0;
            Angle = (double?)el.Attribute("angle") ?? 0;
            ReverseDirection = (bool?)el.Attribute("reverse") ?? false;
            string refs = (string)el.Attribute("refs");
            Selections = string.IsNullOrEmpty(refs) ? new Entity[0]
                : refs.Split('|').Select(r => plane.doc.Find(r) as Entity).ToArray();
        }

        /// <summary>種類(swRefPlaneType_e)</summary>
        public int Type { get; set; }
        public double Distance { get; set; }
        public double Angle { get; set; }
        public bool ReverseDirection { get; set; }
        /// <summary>参照(Entity の配列)</summary>
        public object Selections { get; set; }

        /// <summary>平面の定義の編集を始める(文書の FeatureEditPreNotify が起きる)</summary>
        public bool AccessSelections(object TopDoc, object Component)
        {
            plane.doc.OnFeatureEdit(plane);
            return true;
        }
    }
}
