// スタンドイン: CADホストの ModelDocExtension.CustomPropertyManager[構成名](COM の添字付きプロパティ)の添字。
namespace SolidWorks.Interop.sldworks
{
    public class CustomPropertyManagerIndexer
    {
        private readonly ModelDocExtension extension;

        internal CustomPropertyManagerIndexer(ModelDocExtension extension)
        {
            this.extension = extension;
        }

        public CustomPropertyManager this[string ConfigName]
        {
            get { return extension.get_CustomPropertyManager(ConfigName); }
        }
    }
}
