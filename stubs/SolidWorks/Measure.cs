// スタンドイン: CADホストの測定 Measure。形状を計算しないので、構成部品がモデルファイルに持つ
// 箱 <component box="x1 y1 z1 x2 y2 z2">(アセンブリ座標、m)どうしの最短距離を測る。
using System;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public class Measure
    {
        internal Measure() { }

        /// <summary>最後に測った最短距離(m)。測れなかったときは -1</summary>
        public double Distance { get; private set; }

        /// <summary>構成部品2つ(object[])の箱の最短距離を測る(重なれば 0)。2つでない、箱がないときは false</summary>
        public bool Calculate(object Entities)
        {
            Distance = -1;
            double[][] boxes = ((object[])Entities).OfType<Component2>().Select(c => c.el.Attribute("box")).Where(a => a != null)
                .Select(a => Xyz.Parse((string)a)).ToArray();
            if (boxes.Length != 2 || ((object[])Entities).Length != 2) return false;
            double sum = 0;
            for (int i = 0; i < 3; i++)
            {
                double gap = Math.Max(0, Math.Max(boxes[0][i] - boxes[1][i + 3], boxes[1][i] - boxes[0][i + 3]));
                sum += gap * gap;
            }
            Distance = Math.Sqrt(sum);
            return true;
        }
    }
}
