namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// <para>PolyLine</para>
    /// </summary>
    /// <remarks></remarks>
    internal class PolyLine : IComparer<PolyLine>
    {
        #region  ****** ポイント ******

        /// <summary>
        /// 始点
        /// </summary>
        public PolyPoint ST;
        /// <summary>
        /// 終点
        /// </summary>
        public PolyPoint EN;
        /// <summary>
        /// 水平線 真
        /// </summary>
        public bool IsSuihei = false;
        /// <summary>
        /// 垂直線 真
        /// </summary>
        public bool IsSuicyoku = false;
        /// <summary>
        /// 単一点
        /// </summary>
        public bool IsDot = false;
        /// <summary>
        /// 角度プロパティ
        /// </summary>
        public double Angle = 0;
        /// <summary>
        /// 線分の方向
        /// </summary>
        public bool directionXX = false;
        /// <summary>
        /// Set from the direction of the line; CompareDirection checks both of these flags.
        /// </summary>
        public bool directionYY = false;
        /// <summary>
        /// Built from the two point tokens in a fixed order, so a line and its reverse have the
        /// same token.
        /// </summary>
        public string Token = string.Empty;

        #endregion

        #region  ****** コンストラクタ ******

        /// <summary>
        /// 作成
        /// </summary>
        public PolyLine()
            : this(0, 0, 0, 0)
        {
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="sX">始点 X</param>
        /// <param name="sY">始点 Y</param>
        /// <param name="eX">終点 X</param>
        /// <param name="eY">終点 Y</param>
        public PolyLine(double sX, double sY, double eX, double eY)
        {
            ST = new PolyPoint(sX, sY);
            EN = new PolyPoint(eX, eY);
            Redefinition();
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="argST">始点</param>
        /// <param name="argEN">終点</param>
        public PolyLine(PolyPoint argST, PolyPoint argEN)
        {
            ST = argST.Clone();
            EN = argEN.Clone();
            Redefinition();
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="sX">始点 X</param>
        /// <param name="sY">始点 Y</param>
        /// <param name="argEN">終点</param>
        public PolyLine(double sX, double sY, PolyPoint argEN)
        {
            ST = new PolyPoint(sX, sY);
            EN = argEN.Clone();
            Redefinition();
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="argST">始点</param>
        /// <param name="eX">終点 X</param>
        /// <param name="eY">終点 Y</param>
        public PolyLine(PolyPoint argST, double eX, double eY)
        {
            ST = argST.Clone();
            EN = new PolyPoint(eX, eY);
            Redefinition();
        }

        #endregion

        /// <summary>
        /// Two lines match when they have the same end points, in either order.
        /// </summary>
        public bool CompareToken(PolyLine target)
        {
            return Token == target.Token;
        }

        /// <summary>
        /// 比較対象と向きが一緒ならtrue
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>判定</returns>
        /// <remarks></remarks>
        public bool CompareDirection(PolyLine target)
        {
            return directionXX == target.directionXX && directionYY == target.directionYY;
        }

        /// <summary>
        /// 始点と終点を入れ替える
        /// </summary>
        /// <remarks></remarks>
        public void Swap()
        {
            // Swaps the coordinates in place, so every holder of these PolyPoint objects sees the
            // change; the lines are cloned wherever that matters.
            LocalCommon.Swap(ref ST._xx, ref EN._xx);
            LocalCommon.Swap(ref ST._yy, ref EN._yy);
            Redefinition();
        }

        /// <summary>
        /// 線を複製
        /// </summary>
        /// <returns>戻り値</returns>
        /// <remarks></remarks>
        public PolyLine Clone()
        {
            // The constructor clones both points, so the copy shares no points with this line.
            return new PolyLine(ST, EN);
        }

        /// <summary>
        /// 線を複製
        /// </summary>
        /// <param name="swap">始点終点入れ替え true は入れ替える</param>
        /// <returns>複製した線分</returns>
        /// <remarks></remarks>
        public PolyLine Clone(bool swap)
        {
            if (swap)
            {
                return new PolyLine(EN, ST);
            }
            else
            {
                return Clone();
            }
        }

        /// <summary>
        /// 再定義
        /// </summary>
        /// <remarks></remarks>
        public void Redefinition()
        {
            ST.Redefinition();
            EN.Redefinition();
            IsSuihei = ST._yy == EN._yy;
            IsSuicyoku = ST._xx == EN._xx;
            IsDot = IsSuihei && IsSuicyoku;
            // Slope is dy/dx. A vertical line gives an infinite or NaN value, and a line with dx=2
            // and dy=-1 gives -0.5; the direction of the line does not change it.
            Angle = LocalCommon.Truncate((EN._yy - ST._yy) / (EN._xx - ST._xx));
            if (IsSuicyoku)
            {
                if (ST._yy < EN._yy)
                {
                    // Vertical lines are ordered by y, and all others by x.
                    Token = ST.Token + "|" + EN.Token;
                }
                else
                {
                    Token = EN.Token + "|" + ST.Token;
                }
            }
            else
            {
                if (ST._xx < EN._xx)
                {
                    Token = ST.Token + "|" + EN.Token;
                }
                else
                {
                    Token = EN.Token + "|" + ST.Token;
                }
            }
            directionXX = ST._xx < EN._xx;
            directionYY = ST._yy < EN._yy;
        }

        /// <summary>
        /// トークン返却
        /// </summary>
        public override string ToString()
        {
            return Token;
        }

        /// <summary>
        /// Compares by length; the Sort in AnalyzePointReductionStep1 calls this through any
        /// PolyLine instance.
        /// </summary>
        int IComparer<PolyLine>.Compare(PolyLine lineA, PolyLine lineB)
        {
            // Lines are compared by length only, so lines of equal length have no set order.
            return LocalCommon.GetDistance(lineA).CompareTo(LocalCommon.GetDistance(lineB));
        }

    }
}
