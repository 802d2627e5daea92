/*
 * Helpers for the XML replies of the upload session addresses (startsession, uploadimage).
 */
using System;
using System.Xml;

namespace Upload
{
	static class XmlReply
	{
		/// <summary>
		/// The text of the first child element under the first parent element of that name, or ""
		/// when there is none.
		/// </summary>
		public static string ReadXPath(XmlDocument document, string parent, string child)
		{
			XmlNode node = document.SelectSingleNode("//" + parent + "/" + child);
			return (node != null) ? node.InnerText : "";
		}

		/// <summary>
		/// True when the reply is a fault: it holds a Fault element.
		/// </summary>
		public static bool IsFault(XmlDocument document)
		{
			return document.SelectSingleNode("//Fault") != null;
		}
	}
}
