// スタンドイン: CADホストの参照平面 RefPlane。
// <feature type="RefPlane" origin="x y z" xdir="x y z" normal="x y z"> が平面の位置と向きを持つ。作った平面は
// definition(distance / angle)、distance、angle、reverse、refs(参照の名前を | で区切る)も持ち、位置はそこから求める。
using System;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class RefPlane : Feature
    {
        internal RefPlane(ModelDoc2 doc, XElement el) : base(doc, el) { }

        /// <summary>平面のパラメーター: 原点(0-2)、X 方向(3-5)、法線(6-8)</summary>
        public object GetRefPlaneParams()
        {
            return Xyz.Get(el, "origin").Concat(Xyz.Get(el, "xdir")).Concat(Xyz.Get(el, "normal")).ToArray();
        }

        /// <summary>面または平面の原点、X 方向、法線(持たなければ null)</summary>
        internal static double[][] Frame(object ent)
        {
            XElement e = ent is RefPlane || ent is Face2 ? ((Entity)ent).el : null;
            if (e == null || e.Attribute("origin") == null) return null;
            return new[] { Xyz.Get(e, "origin"), Xyz.Get(e, "xdir"), Xyz.Get(e, "normal") };
        }

        /// <summary>選択中の参照から平面を作る(作れなければ null)</summary>
        internal static RefPlane Create(ModelDoc2 doc, int type, double distance, double angle, bool reverse)
        {
            object[] refs = doc.Selected().ToArray();
            XElement el = new XElement("feature", new XAttribute("name", doc.NextFeatureName("Plane")), new XAttribute("type", "RefPlane"));
            doc.Root.Add(el);
            RefPlane plane = (RefPlane)Of(doc, el);
            if (!plane.Define(type, distance, angle, reverse, refs))
            {
                el.Remove();
                return null;
            }
            return plane;
        }

        /// <summary>定義(オフセットか角度)を書き、参照から位置と向きを求める</summary>
        internal bool Define(int type, double distance, double angle, bool reverse, object[] refs)
        {
            double[][] f = refs != null && refs.Length > 0 ? Frame(refs[0]) : null;
            if (f == null) return false;
            double[] o = f[0], x = f[1], n = f[2];
            if (type == (int)swRefPlaneType_e.swRefPlaneDistance)
            {
                o = Xyz.Add(o, n, reverse ? -distance : distance);
            }
            else
            {
                double[][] axis = refs.Length > 1 ? Line(refs[1]) : null;
                if (axis == null) return false;
                double[] d = Xyz.Add(axis[1], axis[0], -1);
                o = Xyz.Rotate(o, axis[0], d, angle);
                x = Xyz.Add(Xyz.Rotate(Xyz.Add(axis[0], x), axis[0], d, angle), axis[0], -1);
                n = Xyz.Add(Xyz.Rotate(Xyz.Add(axis[0], n), axis[0], d, angle), axis[0], -1);
            }
            el.SetAttributeValue("definition", type == (int)swRefPlaneType_e.swRefPlaneDistance ? "distance" : "angle");
            el.SetAttributeValue("distance", Xyz.Num(distance));
            el.SetAttributeValue("angle", Xyz.Num(angle));
            el.SetAttributeValue("reverse", reverse);
            el.SetAttributeValue("refs", string.Join("|", refs.Select(r => doc.NameOf(r))));
            Xyz.Set(el, "origin", o);
            Xyz.Set(el, "xdir", x);
            Xyz.Set(el, "normal", n);
            doc.SetDirty();
            return true;
        }

        /// <summary>軸、エッジ、スケッチ直線の始点と終点(モデル座標)。線でなければ null</summary>
        internal static double[][] Line(object ent)
        {
            SketchLine line = ent as SketchLine;
            if (line != null)
            {
                MathTransform t = line.GetSketch().ModelToSketchTransform.Inv();
                return new[] { t.Apply(line.GetStartPoint2().Xyz), t.Apply(line.GetEndPoint2().Xyz) };
            }
            Entity e = ent as Entity;
            if (e == null || !(e is Edge || (e is Feature && ((Feature)e).GetTypeName() == "RefAxis"))) return null;
            return new[] { Xyz.Get(e.el, "start"), Xyz.Get(e.el, "end") };
        }
    }
}
