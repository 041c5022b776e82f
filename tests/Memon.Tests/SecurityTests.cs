/*
 * Round-trips a one-group, one-memo box through Security's XML and file encryption. CreateMemoBox
 * builds the document and writes the memo's body file into a fresh temporary folder. The key is
 * the password hash encrypted under Constant.SECRET_PASSWORD. Encryption must change the titles
 * and the body file. A key made from another password must either throw CryptographicException or
 * leave the memo title unreadable. The right key must restore every title, the importance
 * attribute and the file text.
 */
using System;
using System.IO;
using System.Xml;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class SecurityTests
	{
		private const string MemoFile = "a.memo";

		private static XmlDocument CreateMemoBox(string folder)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Memon version='4.0' title='box'><group title='g'><memo title='m' created='2026/12/10' importance='2'>" + MemoFile + "</memo></group></Memon>");
			File.WriteAllText(Path.Combine(folder, MemoFile), "本文");
			return doc;
		}

		[Fact]
		public void EncryptedMemoBoxComesBackOnlyWithItsPassword()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			XmlDocument doc = CreateMemoBox(folder);
			string password = Security.EncryptData(Constant.SECRET_PASSWORD, Security.CreateHashData("password1"));

			Security.EncryptXmlData(password, doc.DocumentElement, folder, null);
			XmlNode memo = doc.SelectSingleNode("/Memon/group/memo");
			Assert.NotEqual("box", doc.DocumentElement.Attributes["title"].Value);
			Assert.NotEqual("m", memo.Attributes["title"].Value);
			Assert.True(Security.IsEncrypted(password, File.ReadAllText(Path.Combine(folder, MemoFile))));

			string wrong = Security.EncryptData(Constant.SECRET_PASSWORD, Security.CreateHashData("password2"));
			// The wrong key is tried on a clone, so the original encrypted document stays
			// unchanged for the real decrypt.
			XmlDocument copy = (XmlDocument)doc.Clone();
			try
			{
				Security.DecryptXmlData(wrong, copy.DocumentElement, folder, false);
				Assert.NotEqual("m", copy.SelectSingleNode("/Memon/group/memo").Attributes["title"].Value);
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
			}

			// Decrypting with the folder also restores the memo's body file on disk, checked at
			// the end.
			Security.DecryptXmlData(password, doc.DocumentElement, folder, true);
			Assert.Equal("box", doc.DocumentElement.Attributes["title"].Value);
			Assert.Equal("g", doc.SelectSingleNode("/Memon/group").Attributes["title"].Value);
			Assert.Equal("m", memo.Attributes["title"].Value);
			Assert.Equal("2", memo.Attributes["importance"].Value);
			Assert.Equal("本文", File.ReadAllText(Path.Combine(folder, MemoFile)));
		}
	}
}
