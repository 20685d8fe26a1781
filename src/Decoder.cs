using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GardeLin
{
	/// <summary>
	/// Text forms of the OLM values
	/// </summary>
	public static class Decoder
	{
		/// <summary>
		/// An opening tag, the text, and the matching closing tag of one element
		/// </summary>
		static readonly Regex ElementPattern = new Regex(@"^(\s*<([A-Za-z_][\w.:\-]*)(?:\s[^<>]*)?(?<!/)>)(.*)(</\2\s*>\s*)$", RegexOptions.Singleline);

		/// <summary>
		/// The addresses as "Name &lt;address&gt;; Name2 &lt;address2&gt;" (just the address when the name is empty or is the address)
		/// </summary>
		public static string Decoding(List<OLMEmailAddress> list)
		{
			if (list == null)
				return "";
			List<string> parts = new List<string>();
			foreach (OLMEmailAddress item in list)
			{
				if (item == null)
					continue;
				string address = (item.OPFContactEmailAddressAddress ?? "").Trim();
				string name = (item.OPFContactEmailAddressName ?? "").Trim();
				if (address.Length == 0)
				{
					if (name.Length > 0)
						parts.Add(name);
				}
				else if (name.Length == 0 || string.Equals(name, address, StringComparison.OrdinalIgnoreCase))
					parts.Add(address);
				else
					parts.Add(name + " <" + address + ">");
			}
			return string.Join("; ", parts);
		}

		/// <summary>
		/// One element as text, with the text between its opening and closing tag XML-escaped;
		/// anything that is not such an element is returned unchanged
		/// </summary>
		public static string FormatOpfTag(string tag)
		{
			if (string.IsNullOrEmpty(tag))
				return tag;
			Match match = ElementPattern.Match(tag);
			if (!match.Success)
				return tag;
			string text = match.Groups[3].Value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
			return match.Groups[1].Value + text + match.Groups[4].Value;
		}
	}
}
