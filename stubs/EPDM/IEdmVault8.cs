// スタンドイン: PDM ボールト(EPDM.Interop.epdm)のボールトのインターフェース、ビュー情報、チェックインのフラグ。
// EdmVault5 が実装する。
namespace EPDM.Interop.epdm
{
    public interface IEdmVault5
    {
        bool IsLoggedIn { get; }
        void LoginAuto(string bsVaultName, int lParentWnd);
        IEdmFolder5 GetFolderFromPath(string bsFolderPath);
    }

    public interface IEdmVault7 : IEdmVault5
    {
        IEdmFile5 GetFileFromPath(string bsFilePath, out IEdmFolder5 ppoRetParentFolder);
    }

    public interface IEdmVault8 : IEdmVault7
    {
        void GetVaultViews(out EdmViewInfo[] ppoViews, bool bOnlyLoggedIn);
    }

    public interface IEdmUserMgr5
    {
        IEdmUser5 GetLoggedInUser();
    }

    /// <summary>ボールトのビュー</summary>
    public struct EdmViewInfo
    {
        public string mbsVaultName;
        public string mbsPath;
    }

    /// <summary>IEdmFile5.UnlockFile のフラグ(スタンドインは読まない)</summary>
    public enum EdmUnlockFlag
    {
        EdmUnlock_Simple = 0,
        EdmUnlock_Silent = 1,
    }
}
