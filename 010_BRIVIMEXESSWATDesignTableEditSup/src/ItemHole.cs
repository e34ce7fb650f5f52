using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 穴ウィザードのサイズ($HW-SIZE@フィーチャー / $HW-ｻｲｽﾞ@フィーチャー)
    /// </summary>
    public class ItemHole : AbstractItem
    {
        /// <summary>ファスナーサイズ名(選択肢)</summary>
        private List<string> fastenerSizeNames;

        /// <summary>
        /// コンストラクタ(値なし)
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="header"> 列の見出し </param>
        /// <param name="fastenerSizeNames"> ファスナーサイズ名 </param>
        public ItemHole( bool isJapanese, string header, List<string> fastenerSizeNames )
            : this(isJapanese, string.Empty, header, fastenerSizeNames)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        /// <param name="header"> 列の見出し </param>
        /// <param name="fastenerSizeNames"> ファスナーサイズ名 </param>
        public ItemHole( bool isJapanese, string value, string header, List<string> fastenerSizeNames )
            : base(isJapanese, value, header)
        {
            this.fastenerSizeNames = fastenerSizeNames;
        }

        /// <summary>
        /// 穴ウィザードのフィーチャーが各コンフィグで持つファスナーサイズ名を取得します。
        /// </summary>
        /// <param name="swApp"> アプリケーション情報 </param>
        /// <param name="header"> 列の見出し($HW-SIZE@フィーチャー名) </param>
        /// <returns> ファスナーサイズ名(重複なし) </returns>
        public static List<string> GetFastenerSizeNames( SldWorks swApp, string header )
        {
            var sizeNames = new List<string>();
            var swModel = (ModelDoc2)swApp.ActiveDoc;
            var featureName = header.Substring(header.IndexOf("@") + 1);
            var currentConfigName = ((Configuration)swModel.GetActiveConfiguration()).Name;
            foreach (string configName in (string[])swModel.GetConfigurationNames())
            {
                swModel.ShowConfiguration2(configName);
                var feature = (Feature)((PartDoc)swModel).FeatureByName(featureName);
                if (feature != null && feature.GetTypeName2() == "HoleWzd")
                {
                    var size = ((WizardHoleFeatureData2)feature.GetDefinition()).FastenerSize;
                    if (!sizeNames.Contains(size))
                    {
                        sizeNames.Add(size);
                    }
                }
            }
            // もとの表示に戻す
            swModel.ShowConfiguration2(currentConfigName);
            return sizeNames;
        }

        protected override string[] GetChoices()
        {
            return this.fastenerSizeNames.ToArray();
        }
    }
}
