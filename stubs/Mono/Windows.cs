// スタンドイン環境: Windows が用意するものを Mono の上に一度だけ差し込む。
// COM の解放(ComRelease)、Windows 形式のパス(IoMap)、CLSID による COM の生成(ComActivation)、
// DataGridView のセルの値の変更通知(GridCellValue)、
// 初期化中の BindingSource.DataMember(BindingSourceDataMember)、セルごとの ReadOnly(DataGridViewCellReadOnly)、
// 行のセルの置き換え(DataGridViewCellReplace)、チェックボックスの TrueValue / FalseValue(DataGridViewCheckBoxValue)、
// 初期化中の BindingSource.Sort(BindingSourceSort)、バインドしたグリッドの行の削除(DataGridViewBoundRowRemove)、
// UpDownBase.Text の設定後の編集の検証(UpDownBaseText)、バインドした列の DataPropertyName(DataGridViewColumnDataPropertyName)、
// バインドしたグリッドの新しい行への入力(DataGridViewBoundNewRow)、
// kernel32 の INI 関数(native/kernel32.c から作る libkernel32.so)。
// Mono の設定は kernel32.dll を __Internal(プロセス全体の記号)へ向けるので、ライブラリを RTLD_GLOBAL で読み込んでおく。
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Stubs
{
    public static class Windows
    {
        private static bool installed;

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);

        /// <summary>スタンドインのルートオブジェクトの生成時、または Run.exe がプログラムを起動する前に呼ぶ</summary>
        public static void Install()
        {
            if (installed) return;
            installed = true;
            ComRelease.Install();
            IoMap.Install();
            ComActivation.Install();
            GridCellValue.Install();
            BindingSourceDataMember.Install();
            DataGridViewCellReadOnly.Install();
            DataGridViewCellReplace.Install();
            DataGridViewCheckBoxValue.Install();
            DataGridViewCellValueType.Install();
            DataGridViewBoundColumns.Install();
            BindingSourceSort.Install();
            DataGridViewBoundRowRemove.Install();
            UpDownBaseText.Install();
            DataGridViewColumnDataPropertyName.Install();
            DataGridViewBoundNewRow.Install();
            // RTLD_NOW | RTLD_GLOBAL。テストの影コピーでも元のフォルダー(CodeBase)から読む
            dlopen(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Windows).Assembly.CodeBase).LocalPath), "libkernel32.so"), 0x2 | 0x100);
        }
    }
}
