/*
 * Reads the function-restriction XML fragment stored with a license row into an enabled flag and a
 * lookup of FunctionItem entries keyed by function name. Both methods parse the same fragment
 * separately, each time wrapped in a throwaway element, so a fragment with several top-level
 * elements is accepted.
 */
using System.Collections.Generic;
using System.Xml;
using BRIVIMEX.ES.SWAT.License;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
	class FunctionItem
	{
		public string FuncName;
		public FuncType Type;
		public bool Allow;
		public string Description;
	}

	class FunctionRestrictions
	{
		/// <summary>
		/// Returns false unless the first direct restriction child has an Enabled attribute that
		/// bool.TryParse reads as true.
		/// </summary>
		public static bool ToEnable(string innerXML)
		{
			bool enable = false;
			XmlDocument dom = new XmlDocument();
			XmlElement root = dom.CreateElement("any");
			root.InnerXml = innerXML;
			XmlNode restriction = root.SelectSingleNode("restriction");
			if (restriction != null)
			{
				XmlAttribute attribute = restriction.Attributes["Enabled"];
				bool value;
				if (attribute != null && bool.TryParse(attribute.InnerText, out value))
				{
					enable = value;
				}
			}
			return enable;
		}

		public static Dictionary<string, FunctionItem> ToDictionary(string innerXML)
		{
			Dictionary<string, FunctionItem> dic = new Dictionary<string, FunctionItem>();
			XmlDocument dom = new XmlDocument();
			XmlElement root = dom.CreateElement("any");
			root.InnerXml = innerXML;
			foreach (XmlNode node in root.SelectNodes("item"))
			{
				FunctionItem item = new FunctionItem();
				XmlAttribute funcName = node.Attributes["FuncName"];
				if (funcName != null)
				{
					item.FuncName = funcName.InnerText;
				}
				XmlAttribute type = node.Attributes["Type"];
				if (type != null)
				{
					// Enum.Parse here is case-sensitive and throws ArgumentException for a name
					// that FuncType does not define.
					item.Type = (FuncType)System.Enum.Parse(typeof(FuncType), type.InnerText);
				}
				XmlAttribute allow = node.Attributes["Allow"];
				if (allow != null)
				{
					bool b;
					if (bool.TryParse(allow.InnerText, out b))
					{
						item.Allow = b;
					}
				}
				XmlAttribute description = node.Attributes["Description"];
				if (description != null)
				{
					item.Description = description.InnerText;
				}
				// Dictionary.Add throws on a repeated FuncName, and on an item with no FuncName
				// attribute because the key would be null.
				dic.Add(item.FuncName, item);
			}
			return dic;
		}
	}
}
