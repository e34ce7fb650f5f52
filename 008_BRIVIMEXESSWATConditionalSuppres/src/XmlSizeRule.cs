/*
 * Holds dimension-change rules that round-trip to an XML file through XmlSerializer. Load returns
 * an empty instance carrying the path when the file is absent or cannot be read, and shows a
 * warning in the second case. Save writes the instance back to its FilePath and reports success as
 * a bool. Each ChangeDim pairs SizeRule conditions on dimensions with SizeChange values to apply.
 * GetChangeDimByName returns the first entry with a matching rule name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.ConditionalSuppress
{
    public class XmlSizeRule
    {
        static string DLL_NAME = Properties.Resources.DLL_NAME;

        /// <summary>
        /// The path is left out of the XML, so Load must set it again after deserializing.
        /// </summary>
        [XmlIgnore]
        public String FilePath = String.Empty;
        public ChangeDim[] ChangeDims;

        #region Constructor
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, as do the nested classes.
        /// </summary>
        public XmlSizeRule()
        {
        }
        #endregion

        #region Static Method
        public static XmlSizeRule Load(String FilePath)
        {
            XmlSizeRule Info = new XmlSizeRule();
            FileStream fs = null;
            Info.FilePath = FilePath;

            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(XmlSizeRule));

                if (File.Exists(FilePath))
                {
                    fs = new FileStream(FilePath, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With DTDs prohibited, a file that contains one makes Deserialize throw,
                    // which ends in the warning below.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    // If Deserialize throws, Info keeps the empty instance created above, and
                    // ChangeDims stays null.
                    Info = (XmlSizeRule)xs.Deserialize(XmlReader.Create(fs, settings));
                }
            }
            catch
            {
                Message.ShowWarningMessage(DLL_NAME, BRIVIMEX.ES.SWAT.ConditionalSuppress.Properties.Resources.MSG_001);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
                // Runs on every path because the deserialized object has an empty FilePath, its
                // field being ignored by the serializer.
                Info.FilePath = FilePath;
            }

            return Info;
        }

        public static bool Save(XmlSizeRule SizeRule)
        {
            bool Result = false;
            XmlSerializer xs = new XmlSerializer(typeof(XmlSizeRule));
            FileStream fs = null;
            try
            {
                // FileMode.Create creates the file or truncates an existing one. An invalid or
                // empty path throws here, and the warning then shows the exception text after
                // MSG_002.
                fs = new FileStream(SizeRule.FilePath, FileMode.Create);
                xs.Serialize(fs, SizeRule);
                Result = true;
            }
            catch (Exception ex)
            {
                Message.ShowWarningMessage(DLL_NAME, BRIVIMEX.ES.SWAT.ConditionalSuppress.Properties.Resources.MSG_002 + ex.Message);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return Result;
        }
        #endregion

        #region public
        public XmlSizeRule.ChangeDim GetChangeDimByName(string searchName)
        {
            ChangeDim Result = null;

            if (ChangeDims != null)
            {
                for (int i = 0; i < ChangeDims.Length; i++)
                {
                    // The comparison is ordinal and case-sensitive. The result is null when
                    // ChangeDims is null or no name matches.
                    if (ChangeDims[i].RuleName.Equals(searchName))
                    {
                        Result = ChangeDims[i];
                        break;
                    }
                }
            }

            return Result;
        }

        #endregion

        #region class ChangeDims
        public class ChangeDim
        {
            public String RuleName = String.Empty;
            public int RuleType;
            public SizeRule[] SizeRules;
            public SizeChange[] SizeChanges;
            public ChangeDim()
            {

            }
        }
        #endregion

        #region class SizeRule
        public class SizeRule
        {
            public String ConditionDimName = String.Empty;
            /// <summary>
            /// These element names set the file format. Renaming the fields keeps existing files
            /// readable, but changing these strings does not.
            /// </summary>
            [XmlElement("SignOfInequality1")]
            public int SignOfInequalityFrom;
            [XmlElement("CompareValue1")]
            public double CompareValueFrom;
            [XmlElement("SignOfInequality2")]
            public int SignOfInequalityTo;
            [XmlElement("CompareValue2")]
            public double CompareValueTo;

            public SizeRule()
            {

            }
        }
        #endregion

        #region class SizeChange
        public class SizeChange
        {
            public String ChangeDimName = String.Empty;
            public double DimValue;

            public SizeChange()
            {

            }
        }
        #endregion
    }
}
