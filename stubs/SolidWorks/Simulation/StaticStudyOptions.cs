// スタンドイン: 解析アドイン(SolidWorks.Interop.cosworks)の静解析オプション StaticStudyOptions。
using System.IO;

namespace SolidWorks.Interop.cosworks
{
    public class StaticStudyOptions
    {
        private readonly CWStudy study;

        internal StaticStudyOptions(CWStudy study)
        {
            this.study = study;
        }

        /// <summary>結果フォルダー。resultFolder 属性がなければモデルのフォルダー</summary>
        public string ResultFolder
        {
            get { return (string)study.el.Attribute("resultFolder") ?? Path.GetDirectoryName(study.doc.path); }
            set
            {
                study.el.SetAttributeValue("resultFolder", value);
                study.doc.SetDirty();
            }
        }
    }
}
