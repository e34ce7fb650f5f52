/*
 * Reads the machine-restriction XML fragment of a license row into an enabled flag and the list of
 * allowed machine entries, which LicenseChecker compares with the hashed machine GUID. FromXml
 * parses the fragment twice, once for each property, each time inside a dummy element.
 */
using System.Collections.Generic;
using System.Xml;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
	class MachineRestrictions
	{
		public bool Enable
		{
			get;
			set;
		}

		public List<string> Items
		{
			get;
			set;
		}

		public static MachineRestrictions FromXml(string innerXML)
		{
			return new MachineRestrictions
				{
					Enable = ToEnable(innerXML),
					Items = ToItems(innerXML),
				};
		}

		/// <summary>
		/// Returns false unless the first direct restriction child has an Enabled attribute that
		/// bool.TryParse reads as true.
		/// </summary>
		private static bool ToEnable(string innerXML)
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

		private static List<string> ToItems(string innerXML)
		{
			List<string> items = new List<string>();
			XmlDocument dom = new XmlDocument();
			XmlElement root = dom.CreateElement("any");
			root.InnerXml = innerXML;
			// Each direct item child adds its Machine attribute text; items without that attribute
			// are skipped, and duplicates are kept.
			foreach (XmlNode node in root.SelectNodes("item"))
			{
				XmlAttribute attribute = node.Attributes["Machine"];
				if (attribute != null)
				{
					items.Add(attribute.InnerText);
				}
			}
			return items;
		}
	}
}
