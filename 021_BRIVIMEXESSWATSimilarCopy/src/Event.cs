using System;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    /// <summary>
    /// イベントハンドラーです。
    /// </summary>
    /// <param name="sender">Object型</param>
    /// <param name="e">EventArgs</param>
    public delegate void SelectEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 終了イベントハンドラーです。
    /// </summary>
    /// <param name="sender">Object型</param>
    /// <param name="e">EventArgs</param>
    public delegate void FinishEventHandler(object sender, EventArgs e);
}
