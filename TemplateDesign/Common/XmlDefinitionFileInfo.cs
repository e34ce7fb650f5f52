using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace TemplateDesign.Common
{
    /// <summary>
    /// 定義ファイル情報(SizeDefinitionFile.xml / PropertyDefinitionFile.xml)。
    /// モデルID ごとに、寸法定義(Sizes)とプロパティ定義(Types)を持つ
    /// </summary>
    [XmlRoot("Definition")]
    public class XmlDefinitionFileInfo
    {
        #region 定義ファイルの型
        /// <summary>
        /// モデル定義
        /// </summary>
        public class Model
        {
            /// <summary>モデルID</summary>
            public string ModelId { get; set; }
            /// <summary>寸法定義</summary>
            public List<Size> Sizes { get; set; } = new List<Size>();
            /// <summary>プロパティ定義(タイプごと)</summary>
            public List<Type> Types { get; set; } = new List<Type>();
        }

        /// <summary>
        /// 寸法定義
        /// </summary>
        public class Size
        {
            /// <summary>寸法名(例 D1@Sketch1)または式の名前</summary>
            public string SizeName { get; set; }
            /// <summary>表示寸法名</summary>
            public string SizeDispName { get; set; }

            public Size()
            {
            }

            public Size(string sizeName, string sizeDispName)
            {
                SizeName = sizeName;
                SizeDispName = sizeDispName;
            }
        }

        /// <summary>
        /// プロパティ定義タイプ(ユーザ定義/コンフィギュレーション特有)
        /// </summary>
        public class Type
        {
            /// <summary>プロパティ定義タイプ</summary>
            public string PropertyType { get; set; }
            /// <summary>プロパティ</summary>
            public List<Property> Properties { get; set; } = new List<Property>();
        }

        /// <summary>
        /// プロパティ定義
        /// </summary>
        public class Property
        {
            /// <summary>プロパティ名</summary>
            public string PropertyName { get; set; }

            public Property()
            {
            }

            public Property(string propertyName)
            {
                PropertyName = propertyName;
            }
        }
        #endregion

        /// <summary>
        /// 定義ファイルパス
        /// </summary>
        [XmlIgnore]
        public string FilePath { get; set; }
        /// <summary>
        /// ファイル有無 0：ファイルなし 1：ファイルあり
        /// </summary>
        [XmlIgnore]
        public int fileExistFlg;
        /// <summary>
        /// モデル定義
        /// </summary>
        public List<Model> Models { get; set; } = new List<Model>();

        #region 読込・保存
        /// <summary>
        /// 定義ファイルを読み込む(ファイルがないときは空の定義、fileExistFlg=0)
        /// </summary>
        /// <param name="filePath">定義ファイルパス</param>
        public static XmlDefinitionFileInfo Load(string filePath)
        {
            XmlDefinitionFileInfo info = new XmlDefinitionFileInfo();
            if (File.Exists(filePath))
            {
                using (StreamReader sr = new StreamReader(filePath, Encoding.UTF8))
                {
                    info = (XmlDefinitionFileInfo)new XmlSerializer(typeof(XmlDefinitionFileInfo)).Deserialize(sr);
                }
                info.fileExistFlg = 1;
            }
            info.FilePath = filePath;
            return info;
        }

        /// <summary>
        /// 定義ファイルを保存する(FilePath へ)
        /// </summary>
        /// <param name="info">定義ファイル情報</param>
        /// <returns>true：保存成功</returns>
        public static bool Save(XmlDefinitionFileInfo info)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(info.FilePath, false, new UTF8Encoding(false)))
                {
                    new XmlSerializer(typeof(XmlDefinitionFileInfo)).Serialize(sw, info);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }
        #endregion

        #region 定義取得
        /// <summary>
        /// モデルIDのモデル定義(ないときは null)
        /// </summary>
        public Model GetDefByModelId(string modelId)
        {
            return Models.Find(m => m.ModelId == modelId);
        }

        /// <summary>
        /// 寸法名の寸法定義(ないときは null)
        /// </summary>
        public Size GetSizeDefBySizeName(List<Size> sizes, string sizeName)
        {
            return sizes.Find(s => s.SizeName == sizeName);
        }

        /// <summary>
        /// モデル定義のうちプロパティ定義タイプのプロパティ名(モデル定義・タイプがないときは null)
        /// </summary>
        public List<string> GetPropertyDefByPropertyType(Model model, string propertyType)
        {
            Type type = model == null ? null : model.Types.Find(t => t.PropertyType == propertyType);
            return type == null ? null : type.Properties.ConvertAll(p => p.PropertyName);
        }
        #endregion

        #region 定義設定
        /// <summary>
        /// モデル定義を設定する(同じモデルIDがあれば置き換え、なければ追加)
        /// </summary>
        public void SetModelDef(Model model)
        {
            int idx = Models.FindIndex(m => m.ModelId == model.ModelId);
            if (idx < 0)
            {
                Models.Add(model);
            }
            else
            {
                Models[idx] = model;
            }
        }

        /// <summary>
        /// モデルIDのプロパティ定義タイプのプロパティを設定する(モデル定義・タイプがなければ作る)
        /// </summary>
        public void SetPropertyDef(List<Property> properties, string modelId, string propertyType)
        {
            Model model = GetDefByModelId(modelId);
            if (model == null)
            {
                model = new Model { ModelId = modelId };
                Models.Add(model);
            }
            Type type = model.Types.Find(t => t.PropertyType == propertyType);
            if (type == null)
            {
                type = new Type { PropertyType = propertyType };
                model.Types.Add(type);
            }
            type.Properties = properties;
        }
        #endregion
    }
}
