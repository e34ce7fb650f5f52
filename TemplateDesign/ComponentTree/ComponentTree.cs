using System.Collections.Generic;

namespace ComponentTree
{
    /// <summary>
    /// 構成部品ツリー(テンプレート設計の各画面で受け渡す)。ルートを先頭に、深さ優先の順で階層(level)を持つ
    /// </summary>
    public class ComponentTree : List<ComponentTree.CompInfo>
    {
        /// <summary>
        /// 構成部品情報
        /// </summary>
        public class CompInfo
        {
            /// <summary>階層(ルートは0)</summary>
            public int level;
            /// <summary>構成部品名</summary>
            public string compName;
            /// <summary>参照するコンフィギュレーション名</summary>
            public string configration;
            /// <summary>ファイルパス</summary>
            public string pathName;
            /// <summary>置換・追加したアセンブリで、その構成部品を取り込む対象なら1</summary>
            public int addCompFlg;
            /// <summary>変更後の寸法値</summary>
            public List<SizeInfo> sizeList = new List<SizeInfo>();
            /// <summary>変更後のステータス</summary>
            public StatusInfo statusInfo = new StatusInfo();

            /// <summary>
            /// 写しを作る(寸法値・ステータスも別のものにする)
            /// </summary>
            public CompInfo Clone()
            {
                CompInfo info = (CompInfo)MemberwiseClone();
                info.sizeList = new List<SizeInfo>(sizeList);
                info.statusInfo = new StatusInfo { isSuppres = statusInfo.isSuppres, isHidden = statusInfo.isHidden };
                return info;
            }
        }

        /// <summary>
        /// 寸法値情報
        /// </summary>
        public class SizeInfo
        {
            /// <summary>寸法名(寸法定義ファイルの SizeName)</summary>
            public string sizeName;
            /// <summary>寸法値</summary>
            public double dimVal;
        }

        /// <summary>
        /// ステータス情報
        /// </summary>
        public class StatusInfo
        {
            /// <summary>抑制</summary>
            public bool isSuppres;
            /// <summary>非表示</summary>
            public bool isHidden;
        }
    }
}
