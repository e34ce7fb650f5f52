// スタンドイン: アドインのクラスに付ける属性(SolidWorksTools の SwAddinAttribute)。登録する説明・タイトル・起動時読み込み。
using System;

namespace SolidWorksTools
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SwAddinAttribute : Attribute
    {
        public string Description { get; set; }
        public string Title { get; set; }
        public bool LoadAtStartup { get; set; }
    }
}
