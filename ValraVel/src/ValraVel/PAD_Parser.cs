/*
 * Gets the order URL from a program-description XML file. The file is first rewritten in place to
 * drop any bytes before the first '<'. It is then streamed, skipping known sections, until a
 * Web_Info element is found. That element's inner markup is parsed again to read the first
 * Application_Order_URL text.
 */
using System;
using System.IO;
using System.Xml;



namespace ValraVel
{
	/// <summary>
	/// Retrieves some data about the program to include in web form
	/// </summary>
	public class PAD_Parser
	{



		// --------------------------------------------------------------------------------------------------
		private static bool FixXMLFile(string stFilename)
		{
			// With no file there is nothing to rewrite, so false is returned.
			if (!System.IO.File.Exists(stFilename)) {
				return false;
			}

			try {
				using (FileStream sourceStream = System.IO.File.Open(stFilename, FileMode.Open, FileAccess.ReadWrite)) {
					byte[] Buff = new byte[(int)sourceStream.Length];
					sourceStream.Read(Buff, 0, (int)sourceStream.Length);
					int nFirst = 0;
					for (; nFirst < Buff.Length; nFirst++) {
						if (Buff[nFirst] == (byte)'<') { break; }
					}
					// False when the file already starts with '<' (nFirst is 0) or holds no '<' at
					// all. For example, "xx<A/>" gives nFirst 2, so 4 bytes are kept.
					if (nFirst == 0 || nFirst == Buff.Length) { return false; }

					// Kept bytes are shifted to offset 0, and the length is cut so the old tail is
					// dropped.
					sourceStream.Position = 0;
					sourceStream.Write(Buff, nFirst, Buff.Length - nFirst);
					sourceStream.SetLength(Buff.Length - nFirst);
				}
			} catch (Exception) {
				return false;
			}

			return true;
		}

		// --------------------------------------------------------------------------------------------------
		static public bool GetPurchaseLink(string stFilename, out string stPurchaseLink)
		{
			stPurchaseLink = string.Empty;
			if (!System.IO.File.Exists(stFilename)) {
				return false;
			}


			// -- Some file has a non-standard format - it has junk at the beginning up until beginning of XML node, which throws off the reader already
			FixXMLFile(stFilename);
				

			XmlParserContext pc = new XmlParserContext(null, null, null, XmlSpace.Default);
			FileStream FileStr = System.IO.File.Open(stFilename, FileMode.Open, FileAccess.Read);
			// Element fragment mode lets several top-level nodes parse without one root.
			XmlTextReader XMLR = new XmlTextReader(FileStr, XmlNodeType.Element, pc);
			// A null resolver means no external entities or DTDs are fetched.
			XMLR.XmlResolver = null;
			XMLR.WhitespaceHandling = WhitespaceHandling.None;

			try {
			while (XMLR.Read()) {
				if (XMLR.NodeType == XmlNodeType.Element) {
					try {
						// After Skip the reader sits on the next node, so each later test checks
						// that node's name; errors thrown by Skip are ignored.
						if (string.Compare(XMLR.Name, "MASTER_PAD_VERSION_INFO", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Simtel", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Delphi", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Affiliates", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Permissions", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Robosoft", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "ASP", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Company_Info", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Program_Info", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "Program_Descriptions", true) == 0) { XMLR.Skip(); }
						if (string.Compare(XMLR.Name, "PADRING", true) == 0) { XMLR.Skip(); }
					} catch (Exception) {
					}
					if (string.Compare(XMLR.Name, "Web_Info", true) == 0) {
						// This reads the element's content as markup and moves the outer reader
						// past it.
						string stWebInfo = XMLR.ReadInnerXml();

						XmlTextReader WebXMLR = new XmlTextReader(stWebInfo, XmlNodeType.Element, pc);
						WebXMLR.XmlResolver = null;
						while (WebXMLR.Read()) {
							if (WebXMLR.NodeType == XmlNodeType.Element) {
								if (string.Compare(WebXMLR.Name, "Application_Order_URL", true) == 0) {
									// Only the first match is kept; its text is trimmed.
									stPurchaseLink = WebXMLR.ReadString().Trim();
									break;
								}
							}
						}
						WebXMLR.Close();
					}
				}
			}
			} finally {
				// Closing the reader closes the file too, also when malformed XML throws.
				XMLR.Close();
			}
			// True means only that parsing finished; a link that was not found is left as an empty
			// string.
			return true;
		}



	}
}
