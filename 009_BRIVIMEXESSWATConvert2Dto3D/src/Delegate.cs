namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    #region デリゲート

    /// <summary>
    /// ダイアログでユーザーが決定したときのイベント
    /// </summary>
    public delegate void CommitEventHandler(object sender, System.EventArgs e);
    /// <summary>
    /// ダイアログが閉じたときのイベント
    /// </summary>
    public delegate void FinishEventHandler(object sender, System.EventArgs e);
    /// <summary>
    /// トライアドのハンドルがクリックされ、角度を反転するときのイベント
    /// </summary>
    public delegate void SwitchAngleEventHandler();
    #endregion
}
