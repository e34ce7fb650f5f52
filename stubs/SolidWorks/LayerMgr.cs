// スタンドイン: CADホストの画層マネージャー LayerMgr。画層は文書直下の <layer name color style width>、
// 現在の画層はルートの currentLayer 属性。
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class LayerMgr
    {
        private readonly ModelDoc2 doc;

        internal LayerMgr(ModelDoc2 doc)
        {
            this.doc = doc;
        }

        private XElement Find(string name)
        {
            return doc.Root.Elements("layer").FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        /// <summary>画層名の一覧(string[])</summary>
        public object GetLayerList()
        {
            return doc.Root.Elements("layer").Select(e => (string)e.Attribute("name")).ToArray();
        }

        /// <summary>名前の画層(Layer)。なければ null</summary>
        public object GetLayer(string Name)
        {
            XElement el = Find(Name);
            return el == null ? null : Layer.Of(doc, el);
        }

        /// <summary>画層を加える。1: 追加、0: 名前が空か使用中</summary>
        public int AddLayer(string Name, string Desc, int Color, int Style, int Width)
        {
            if (string.IsNullOrEmpty(Name) || Find(Name) != null) return 0;
            doc.Root.Add(new XElement("layer", new XAttribute("name", Name), new XAttribute("color", Color),
                new XAttribute("style", Style), new XAttribute("width", Width)));
            doc.SetDirty();
            return 1;
        }

        /// <summary>現在の画層にする。1: 成功、0: その画層がない</summary>
        public int SetCurrentLayer(string Name)
        {
            if (Find(Name) == null) return 0;
            doc.Root.SetAttributeValue("currentLayer", Name);
            doc.SetDirty();
            return 1;
        }
    }
}
