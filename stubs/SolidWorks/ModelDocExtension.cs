// スタンドイン: CADホストの ModelDocExtension。選択はモデルファイルの要素を名前で選ぶ(選択のたびに文書の NewSelectionNotify)。
// ほかに、まとめての選択、スケッチ線分の回転、フィーチャーの削除、座標系の変換。
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class ModelDocExtension
    {
        private readonly ModelDoc2 doc;

        internal ModelDocExtension(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        /// <summary>文書の質量特性</summary>
        public object CreateMassProperty()
        {
            return new MassProperty(doc);
        }

        /// <summary>測定(構成部品どうしの最短距離)</summary>
        public object CreateMeasure()
        {
            return new Measure();
        }

        /// <summary>
        /// 種類 Type(小文字にした要素名。SKETCH、BODYFEATURE、PLANE、AXIS は feature)で名前が Name(または "名前@親の名前"、寸法なら "D1@Sketch1")の
        /// 要素を選択する。Append=false なら選択し直す。名前が空の "AXIS" は、位置(X, Y, Z)を通る軸を選ぶ。
        /// マークと位置は選択に残す(GetSelectionPoint2)。吹き出しは使わない
        /// </summary>
        /// <summary>
        /// 座標系 &lt;feature type="CoordSys" origin xdir normal&gt; の変換(座標系の座標からモデル座標へ)。座標系でない名前では null
        /// </summary>
        public MathTransform GetCoordinateSystemTransformByName(string NameIn)
        {
            XElement e = doc.Root.Descendants("feature").FirstOrDefault(f => (string)f.Attribute("name") == NameIn && (string)f.Attribute("type") == "CoordSys");
            return e == null ? null : MathTransform.ModelToPlane(Xyz.Get(e, "origin"), Xyz.Get(e, "xdir"), Xyz.Get(e, "normal")).Inv();
        }

        /// <summary>別名で保存する(ModelDoc2.SaveAs4 と同じ。エクスポートデータは使わない)</summary>
        public bool SaveAs(string Name, int Version, int Options, object ExportData, ref int Errors, ref int Warnings)
        {
            return doc.SaveAs4(Name, Version, Options, ref Errors, ref Warnings);
        }

        /// <summary>ユーザー定義プロパティ。構成名が空ならファイルの、そうでなければその構成の(ない構成は null)</summary>
        public CustomPropertyManager get_CustomPropertyManager(string ConfigName)
        {
            XElement owner = ConfigName == "" ? doc.Root
                : doc.Root.Descendants("configuration").FirstOrDefault(e => (string)e.Attribute("name") == ConfigName);
            return owner == null ? null : new CustomPropertyManager(doc, owner);
        }

        /// <summary>ユーザー定義プロパティ(CustomPropertyManager[構成名] の形で呼ぶ)</summary>
        public CustomPropertyManagerIndexer CustomPropertyManager
        {
            get { return new CustomPropertyManagerIndexer(this); }
        }

        public bool SelectByID2(string Name, string Type, double X, double Y, double Z, bool Append, int Mark, object Callout, int SelectOption)
        {
            double[] pt = { X, Y, Z };
            // スケッチ、ボディフィーチャー、平面、軸は <feature> 要素、図面ビューは <view>
            // スケッチ点は <point>、スケッチセグメントは <sketchsegment> か線分の要素(<line> など)
            string tag = Type == "SKETCH" || Type == "BODYFEATURE" || Type == "PLANE" || Type == "AXIS" ? "feature" : Type == "SKETCHPOINT" ? "point"
                : Type == "DRAWINGVIEW" ? "view" : Type.ToLowerInvariant();
            XElement el = string.IsNullOrEmpty(Name) && Type == "AXIS"
                ? doc.Root.Descendants("feature").FirstOrDefault(e => (string)e.Attribute("type") == "RefAxis" && OnLine(pt, RefPlane.Line(Feature.Of(doc, e))))
                : doc.Root.Descendants().Where(e => e.Name == tag || tag == "sketchsegment" && Sketch.Kinds.Contains(e.Name.LocalName))
                    .FirstOrDefault(e => (string)e.Attribute("name") == Name
                    || (string)e.Attribute("name") + "@" + (string)e.Parent.Attribute("name") == Name
                    || (string)e.Attribute("name") + "@" + (string)e.Parent.Attribute("name") + "@" + System.IO.Path.GetFileNameWithoutExtension(doc.GetTitle()) == Name);
            if (!Append) doc.selected.Clear();
            if (el == null) return false;
            doc.Select(el, true, Mark, pt);
            return true;
        }

        /// <summary>文書の設定(整数)。オプションは使わない(ModelDoc2.GetUserPreferenceIntegerValue と同じ値)</summary>
        public int GetUserPreferenceInteger(int UserPreferenceValue, int UserPreferenceOption)
        {
            return doc.GetUserPreferenceIntegerValue(UserPreferenceValue);
        }

        /// <summary>元に戻す操作の記録を始める</summary>
        public bool StartRecordingUndoObject()
        {
            doc.recordingUndo = true;
            return true;
        }

        /// <summary>記録を終え、ひとつの元に戻す操作として名前を付けて残す(記録していなければ false)</summary>
        public bool FinishRecordingUndoObject(string Name)
        {
            if (!doc.recordingUndo) return false;
            doc.recordingUndo = false;
            doc.undoRecords.Add(Name);
            return true;
        }

        private static bool OnLine(double[] p, double[][] line)
        {
            double[] d = Xyz.Unit(Xyz.Add(line[1], line[0], -1)), c = Xyz.Cross(d, Xyz.Add(p, line[0], -1));
            return Math.Sqrt(Xyz.Dot(c, c)) < 1e-8;
        }

        /// <summary>まとめて選択する</summary>
        public int MultiSelect(object Objects, bool AppendFlag, object Data)
        {
            if (!AppendFlag) doc.selected.Clear();
            int n = 0;
            foreach (Entity o in (Array)Objects)
            {
                doc.Select(o.el, true);
                n++;
            }
            return n;
        }

        /// <summary>
        /// 選択中のスケッチ線分を、基点(BasePoint)を通る向き(DestPoint)の軸回りに Angle(rad)回す(Copy=false)
        /// </summary>
        public bool RotateOrCopy(bool Copy, int NumCopies, bool KeepRelations, double BasePointX, double BasePointY, double BasePointZ,
            double DestPointX, double DestPointY, double DestPointZ, double Angle)
        {
            var segs = doc.selected.Where(e => Sketch.Kinds.Contains(e.Name.LocalName)).ToList();
            foreach (XElement s in segs)
            {
                foreach (XAttribute ax in s.Attributes().Where(a => a.Name.LocalName.StartsWith("x")).ToList())
                {
                    string p = ax.Name.LocalName.Substring(1);
                    double[] r = Xyz.Rotate(new[] { Held.Num(s, "x" + p), Held.Num(s, "y" + p), 0 }, new[] { BasePointX, BasePointY, BasePointZ },
                        new[] { DestPointX, DestPointY, DestPointZ }, Angle);
                    s.SetAttributeValue("x" + p, Xyz.Num(r[0]));
                    s.SetAttributeValue("y" + p, Xyz.Num(r[1]));
                }
            }
            doc.SetDirty();
            return segs.Count > 0;
        }

        /// <summary>選択中のフィーチャーを消す。吸収していたフィーチャー(プロファイルのスケッチ)は Options に swDelete_Absorbed(1)があれば一緒に消え、なければ残って消したものの位置へ上がる。消した数を返す</summary>
        public int DeleteSelection2(int Options)
        {
            var feats = doc.selected.Where(e => e.Name == "feature").ToList();
            foreach (XElement f in feats)
            {
                var subs = f.Elements("feature").ToList();
                subs.ForEach(e => e.Remove());
                if ((Options & 1) == 0) f.AddBeforeSelf(subs);
                f.Remove();
            }
            doc.selected.Clear();
            doc.SetDirty();
            return feats.Count;
        }
    }
}
