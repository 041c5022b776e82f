/*
 * Keeps key/value settings as add elements under a config root element in an XML file inside the
 * user's application-data folder, in a subfolder named by Constant.MEMON. The constructor loads
 * that file, or starts from an empty root when loading fails. GetValue, Append and RemoveKey then
 * edit only the in-memory document through the linear lookup in GetElement. Nothing reaches disk
 * until Save is called.
 */
using System;
using System.IO;
using System.Xml;

namespace Memon
{
	/// <summary>
	/// Memon の設定を、ユーザーのアプリケーションデータフォルダ内の設定ファイルに保持する
	/// </summary>
	public class Config
	{
		/// <summary>
		/// Full path of the settings file, fixed in the constructor; Save writes back to the same
		/// path it was read from.
		/// </summary>
		private string configFilePath;
		private XmlDocument doc = new XmlDocument();

		public Config()
		{
			configFilePath = Path.Combine(Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Constant.MEMON), "Memon.config");
			try
			{
				doc.Load(configFilePath);
			}
			catch (Exception)
			{
				// 設定ファイルが無い、または壊れている場合は空の設定から始める
				doc.LoadXml("<config />");
			}
		}

		/// <summary>
		/// Returns the first child of the root whose key attribute equals key, or null. With
		/// duplicate keys only the first one is ever read, replaced or removed. The foreach casts
		/// each child to XmlElement, so the root is expected to hold elements only.
		/// </summary>
		private XmlElement GetElement(string key)
		{
			foreach (XmlElement element in doc.DocumentElement.ChildNodes)
			{
				if (element.GetAttribute("key") == key)
				{
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// 設定値を取得する。無い場合は null
		/// </summary>
		public string GetValue(string key)
		{
			XmlElement element = GetElement(key);
			// GetAttribute gives an empty string, not null, for an entry without a value
			// attribute, so null here means only that the key is absent.
			return element == null ? null : element.GetAttribute("value");
		}

		/// <summary>
		/// 設定値を追加、または置き換える
		/// </summary>
		public void Append(string key, string value)
		{
			XmlElement element = GetElement(key);
			// New keys are appended at the end of the root, so the file keeps insertion order; an
			// existing key keeps its position and only its value changes.
			if (element == null)
			{
				element = doc.CreateElement("add");
				element.SetAttribute("key", key);
				doc.DocumentElement.AppendChild(element);
			}
			element.SetAttribute("value", value);
		}

		public void RemoveKey(string key)
		{
			XmlElement element = GetElement(key);
			if (element != null)
			{
				doc.DocumentElement.RemoveChild(element);
			}
		}

		/// <summary>
		/// 設定ファイルに書き込む
		/// </summary>
		public void Save()
		{
			// On first run the settings folder may not exist yet and the save would fail;
			// CreateDirectory does nothing when it already exists.
			Directory.CreateDirectory(Path.GetDirectoryName(configFilePath));
			doc.Save(configFilePath);
		}
	}
}
