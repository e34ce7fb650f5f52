namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    /// <summary>
    /// <para>PolyPoint</para>
    /// </summary>
    /// <remarks></remarks>
    internal class PolyPoint
    {
        /// <summary>
        /// X座標
        /// </summary>
        public double _xx;
        /// <summary>
        /// Y座標
        /// </summary>
        public double _yy;
        /// <summary>
        /// Exact text of the truncated coordinates; the dictionaries and equality checks use it in
        /// place of comparing doubles.
        /// </summary>
        public string Token = string.Empty;

        #region  ****** コンストラクタ ******

        /// <summary>
        /// 作成
        /// </summary>
        public PolyPoint()
            : this(0, 0)
        {
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="argXX">座標X</param>
        /// <param name="argYY">座標Y</param>
        public PolyPoint(double argXX, double argYY)
        {
            Set(argXX, argYY);
        }

        #endregion

        #region  ****** メソッド ******

        /// <summary>
        /// 座標とトークンをセットする
        /// </summary>
        /// <param name="argXX">座標X</param>
        /// <param name="argYY">座標Y</param>
        /// <remarks></remarks>
        public void Set(double argXX, double argYY)
        {
            _xx = argXX;
            _yy = argYY;
            Redefinition();
        }

        /// <summary>
        /// 座標とトークンを複製する
        /// </summary>
        /// <returns>戻り値</returns>
        /// <remarks></remarks>
        public PolyPoint Clone()
        {
            // Copies the fields directly, so the token stays as it is without running Redefinition
            // again.
            return new PolyPoint() { _xx = _xx, _yy = _yy, Token = Token };
        }

        /// <summary>
        /// ポイント定義再設定
        /// </summary>
        /// <remarks></remarks>
        public void Redefinition()
        {
            // Coordinates are truncated before the token is built, so points that differ only past
            // the truncation share the same token.
            _xx = LocalCommon.Truncate(_xx);
            _yy = LocalCommon.Truncate(_yy);
            Token = _xx.ToString() + "," + _yy.ToString();
        }

        /// <summary>
        /// トークン返却
        /// </summary>
        /// <returns>トークン</returns>
        /// <remarks></remarks>
        public override string ToString()
        {
            return Token;
        }

        #endregion
    }
}
