// スタンドイン: CADホストの文書の列挙 EnumDocuments2(SldWorks.EnumDocuments2 で作った時点の文書)。
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public class EnumDocuments2
    {
        private readonly List<ModelDoc2> docs;
        private int next;

        internal EnumDocuments2(List<ModelDoc2> docs)
        {
            this.docs = docs;
        }

        public void Reset()
        {
            next = 0;
        }

        /// <summary>次の文書(Celt は 1 として扱う)。尽きれば null で、PCeltFetched は 0</summary>
        public void Next(int Celt, out ModelDoc2 Rgelt, ref int PCeltFetched)
        {
            Rgelt = next < docs.Count ? docs[next++] : null;
            PCeltFetched = Rgelt == null ? 0 : 1;
        }
    }
}
