/*
 * Encrypts and decrypts a memo store made of an XML index and memo files on disk. EncryptXmlData
 * and DecryptXmlData walk the index recursively through group elements and replace chosen
 * attributes in place with Base64 Rijndael ciphertext, or turn that ciphertext back into plain
 * text. For each memo element they can also rewrite the file that its inner text names, relative
 * to a box directory. Both directions derive the key and IV from the password through
 * ResizeBytesArray, so a value decrypts only under the password that made it. The static
 * openPassword is shared state that EncryptMemoFile reads to remove an older encryption layer.
 */
using System;
using System.Collections;
using System.Xml;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Memon
{
	internal class Security
	{
		public Security()
		{
		}

		/// <summary>
		/// When this is not empty, EncryptMemoFile treats it as the password of any existing
		/// ciphertext in a memo file and decrypts that file text with it before encrypting under
		/// the new password.
		/// </summary>
		public static string openPassword = String.Empty;

		/// <summary>
		/// Root attributes are handled only when the node is the MEMON element, and group children
		/// are handled by recursion. When plainMemoFiles is null, every memo's file is encrypted;
		/// otherwise a file is encrypted only if its path appears in the list, once for each
		/// matching entry.
		/// </summary>
		public static void EncryptXmlData(string password, XmlNode parentXmlNode, string memoBoxPath, ArrayList plainMemoFiles)
		{
			if (parentXmlNode.Name.Equals(Constant.MEMON))
			{
				EncryptXmlAttributeData(password, parentXmlNode, Constant.CURRENT_GROUP);
				EncryptXmlAttributeData(password, parentXmlNode, Constant.CURRENT_MEMO);
				EncryptXmlAttributeData(password, parentXmlNode, Constant.CREATOR);
				EncryptXmlAttributeData(password, parentXmlNode, Constant.TITLE);
				EncryptXmlAttributeData(password, parentXmlNode, Constant.CREATED);
				EncryptXmlAttributeData(password, parentXmlNode, Constant.UPDATED);
			}

			foreach (XmlNode childXmlNode in parentXmlNode.ChildNodes)
			{
				if (childXmlNode.Name.Equals(Constant.GROUP))
				{
					EncryptXmlAttributeData(password, childXmlNode, Constant.TITLE);
					EncryptXmlData(password, childXmlNode, memoBoxPath, plainMemoFiles);
				}
				else if (childXmlNode.Name.Equals(Constant.MEMO))
				{
					EncryptXmlAttributeData(password, childXmlNode, Constant.TITLE);
					EncryptXmlAttributeData(password, childXmlNode, Constant.CREATED);
					EncryptXmlAttributeData(password, childXmlNode, Constant.UPDATED);
					EncryptXmlAttributeData(password, childXmlNode, Constant.CURRENT_GROUP);
					EncryptXmlAttributeData(password, childXmlNode, Constant.ICON);
					EncryptXmlAttributeData(password, childXmlNode, Constant.IMPORTANCE);
					EncryptXmlAttributeData(password, childXmlNode, Constant.TAG);
					EncryptXmlAttributeData(password, childXmlNode, Constant.TYPE);
					EncryptXmlAttributeData(password, childXmlNode, Constant.X);
					EncryptXmlAttributeData(password, childXmlNode, Constant.Y);
					EncryptXmlAttributeData(password, childXmlNode, Constant.WIDTH);
					EncryptXmlAttributeData(password, childXmlNode, Constant.HEIGHT);
					EncryptXmlAttributeData(password, childXmlNode, Constant.BACKCOLOR);

					// The memo element's inner text is the file path relative to memoBoxPath,
					// which EncryptMemoFile joins with the separator.
					string memoFilePath = childXmlNode.InnerText;
					if (plainMemoFiles != null)
					{
						foreach (string memoFile in plainMemoFiles)
						{
							if (memoFilePath == memoFile)
							{
								EncryptMemoFile(password, memoFilePath, memoBoxPath);
							}
						}
					}
					else
					{
						EncryptMemoFile(password, memoFilePath, memoBoxPath);
					}
				}
			}
		}

		/// <summary>
		/// A missing attribute is skipped. If the transform throws, the icon, importance, tag,
		/// type, position, size and backcolor attributes keep their old value, and the exception
		/// from any other attribute propagates to the caller.
		/// </summary>
		private static void EncryptXmlAttributeData(string password, XmlNode node, string attribute)
		{
			if (node.Attributes.GetNamedItem(attribute) != null)
			{
				try
				{
					node.Attributes.GetNamedItem(attribute).Value = EncryptData(password, node.Attributes.GetNamedItem(attribute).Value);
				}
				catch (System.Exception e)
				{
					if (attribute == Constant.ICON || attribute == Constant.IMPORTANCE || attribute == Constant.TAG || attribute == Constant.TYPE

						|| attribute == Constant.X || attribute == Constant.Y || attribute == Constant.WIDTH || attribute == Constant.HEIGHT || attribute == Constant.BACKCOLOR)
					{
						return;
					}

					throw e;
				}
			}
		}

		/// <summary>
		/// Mirrors EncryptXmlData attribute for attribute. Here memoBoxFile is the box directory,
		/// and isDecryptMemoFile decides whether each memo's file on disk is rewritten or only the
		/// index is decrypted.
		/// </summary>
		public static void DecryptXmlData(string password, XmlNode parentXmlNode, string memoBoxFile, bool isDecryptMemoFile)
		{
			if (parentXmlNode.Name.Equals(Constant.MEMON))
			{
				DecryptXmlAttributeData(password, parentXmlNode, Constant.CURRENT_GROUP);
				DecryptXmlAttributeData(password, parentXmlNode, Constant.CURRENT_MEMO);
				DecryptXmlAttributeData(password, parentXmlNode, Constant.CREATOR);
				DecryptXmlAttributeData(password, parentXmlNode, Constant.TITLE);
				DecryptXmlAttributeData(password, parentXmlNode, Constant.CREATED);
				DecryptXmlAttributeData(password, parentXmlNode, Constant.UPDATED);
			}

			foreach (XmlNode childXmlNode in parentXmlNode.ChildNodes)
			{
				if (childXmlNode.Name.Equals(Constant.GROUP))
				{
					DecryptXmlAttributeData(password, childXmlNode, Constant.TITLE);
					DecryptXmlData(password, childXmlNode, memoBoxFile, isDecryptMemoFile);
				}
				else if (childXmlNode.Name.Equals(Constant.MEMO))
				{
					DecryptXmlAttributeData(password, childXmlNode, Constant.TITLE);
					DecryptXmlAttributeData(password, childXmlNode, Constant.CREATED);
					DecryptXmlAttributeData(password, childXmlNode, Constant.UPDATED);
					DecryptXmlAttributeData(password, childXmlNode, Constant.CURRENT_GROUP);
					DecryptXmlAttributeData(password, childXmlNode, Constant.ICON);
					DecryptXmlAttributeData(password, childXmlNode, Constant.IMPORTANCE);
					DecryptXmlAttributeData(password, childXmlNode, Constant.TAG);
					DecryptXmlAttributeData(password, childXmlNode, Constant.TYPE);
					DecryptXmlAttributeData(password, childXmlNode, Constant.X);
					DecryptXmlAttributeData(password, childXmlNode, Constant.Y);
					DecryptXmlAttributeData(password, childXmlNode, Constant.WIDTH);
					DecryptXmlAttributeData(password, childXmlNode, Constant.HEIGHT);
					DecryptXmlAttributeData(password, childXmlNode, Constant.BACKCOLOR);

					if (isDecryptMemoFile)
					{
						DecryptMemoFile(password, childXmlNode.InnerText, memoBoxFile);
					}
				}
			}
		}

		/// <summary>
		/// For the layout and display attributes a failed decryption leaves the text unchanged. For
		/// example, a plain value such as 12 fails Base64 parsing and stays 12, while a title that
		/// fails to decrypt makes the whole call throw.
		/// </summary>
		private static void DecryptXmlAttributeData(string password, XmlNode node, string attribute)
		{
			if (node.Attributes.GetNamedItem(attribute) != null)
			{
                try
				{
					node.Attributes.GetNamedItem(attribute).Value = DecryptData(password, node.Attributes.GetNamedItem(attribute).Value);
				}
				catch (System.Exception e)
				{
                    if (attribute == Constant.ICON || attribute == Constant.IMPORTANCE || attribute == Constant.TAG || attribute == Constant.TYPE

                        || attribute == Constant.X || attribute == Constant.Y || attribute == Constant.WIDTH || attribute == Constant.HEIGHT || attribute == Constant.BACKCOLOR)
					{
						return;
					}

					throw e;
				}
			}
		}

		/// <summary>
		/// Tests by trial decryption. Text that is not Base64 returns false, and so does ciphertext
		/// whose padding check fails under this password. A true result only means DecryptData did
		/// not throw.
		/// </summary>
		public static bool IsEncrypted(string password, string memoFileData)
		{
			try
			{
				DecryptData(password, memoFileData);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads the whole file, removes a layer made with openPassword when one decrypts, then
		/// encrypts under password and overwrites the same path.
		/// </summary>
		public static void EncryptMemoFile(string password, string memoFilePath, string memoBoxFile)
		{
			string plainMemoFileData = File.ReadAllText(memoBoxFile + Constant.FILE_PATH_SEPARATOR + memoFilePath);
			// Without this step, a file already encrypted with openPassword would be wrapped a
			// second time, and a single DecryptData call could not restore it.
			if (openPassword != String.Empty && IsEncrypted(openPassword, plainMemoFileData))
			{
				plainMemoFileData = DecryptData(openPassword, plainMemoFileData);
			}

			String encryptMemoFileData = EncryptData(password, plainMemoFileData);
			File.WriteAllText(memoBoxFile + Constant.FILE_PATH_SEPARATOR + memoFilePath, encryptMemoFileData);
		}

		/// <summary>
		/// Joins the box directory and the relative memo path the same way EncryptMemoFile does,
		/// then overwrites the file with its plain text.
		/// </summary>
		public static void DecryptMemoFile(string password, string memoFilePath, string memoBoxFile)
		{
			string encryptMemoFileData = File.ReadAllText(memoBoxFile + Constant.FILE_PATH_SEPARATOR + memoFilePath);
			string plainMemoFileData = DecryptData(password, encryptMemoFileData);
			File.WriteAllText(memoBoxFile + Constant.FILE_PATH_SEPARATOR + memoFilePath, plainMemoFileData);
		}

		/// <summary>
		/// Takes a full path, as returned by Directory.GetFiles in DecryptMemoFiles.
		/// </summary>
		public static void DecryptMemoFile(string password, string memoFilePath)
		{
			string encryptMemoFileData = File.ReadAllText(memoFilePath);
			string plainMemoFileData = DecryptData(password, encryptMemoFileData);
			File.WriteAllText(memoFilePath, plainMemoFileData);
		}

		/// <summary>
		/// Only files directly in memoBoxPath match, because GetFiles searches the top directory
		/// only. An exception stops the loop, leaving the files already processed decrypted.
		/// </summary>
		public static void DecryptMemoFiles(string password, string memoBoxPath)
		{
			string[] memoFiles = Directory.GetFiles(memoBoxPath, "*.memo");
			foreach (string memoFile in memoFiles)
			{
				DecryptMemoFile(password, memoFile);
			}
		}

		/// <summary>
		/// Uses the Rijndael defaults: CBC mode, PKCS7 padding, a 32-byte key and a 16-byte IV.
		/// With password abc the key is 61 62 63 followed by 29 zero bytes, and the IV is 61 62 63
		/// followed by 13 zero bytes, so the same password and text always give the same output.
		/// </summary>
		public static string EncryptData(string password, string value)
		{
			byte[] data = Encoding.UTF8.GetBytes(value);

			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			byte[] passwordBytes = Encoding.UTF8.GetBytes(password);
			rijndaelManaged.Key = ResizeBytesArray(passwordBytes, rijndaelManaged.Key.Length);
			rijndaelManaged.IV = ResizeBytesArray(passwordBytes, rijndaelManaged.IV.Length);

			MemoryStream memoryStream = new MemoryStream();
			ICryptoTransform cryptoTransform = rijndaelManaged.CreateEncryptor();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);

			cryptoStream.Write(data, 0, data.Length);
			// Writes the final padded block. Without it, ToArray would miss the last block and
			// decryption would fail.
			cryptoStream.FlushFinalBlock();

			byte[] encryptData = memoryStream.ToArray();

			cryptoStream.Close();
			memoryStream.Close();

			// Base64 keeps the ciphertext valid as XML attribute text and as a text file.
			return Convert.ToBase64String(encryptData);
		}

		/// <summary>
		/// Reverses EncryptData. A value that is not Base64 raises FormatException, and a wrong key
		/// usually fails the padding check with CryptographicException; the catch blocks and
		/// IsEncrypted rely on these exceptions.
		/// </summary>
		public static string DecryptData(string password, string value)
		{
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			byte[] passwordBytes = Encoding.UTF8.GetBytes(password);
			rijndaelManaged.Key = ResizeBytesArray(passwordBytes, rijndaelManaged.Key.Length);
			rijndaelManaged.IV = ResizeBytesArray(passwordBytes, rijndaelManaged.IV.Length);

			MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(value));
			ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read);

			StreamReader reader = new StreamReader(cryptoStream, Encoding.UTF8);
			string decryptData = reader.ReadToEnd();

			reader.Close();
			cryptoStream.Close();
			memoryStream.Close();

			return decryptData;
		}

		/// <summary>
		/// A shorter input is copied and zero-padded. A longer input is folded cyclically with XOR:
		/// 20 bytes resized to 16 copy bytes 0 to 15, then XOR bytes 16 to 19 into positions 0 to
		/// 3.
		/// </summary>
		public static byte[] ResizeBytesArray(byte[] bytes, int newSize)
		{
			byte[] newBytes = new byte[newSize];

			if (bytes.Length <= newSize)
			{
				for (int i = 0; i < bytes.Length; i++)
				{
					newBytes[i] = bytes[i];
				}
			}
			else
			{
				int index = 0;
				for (int i = 0; i < bytes.Length; i++)
				{
					// The new array starts zeroed, so the first pass over each position acts as a
					// plain copy.
					newBytes[index++] ^= bytes[i];
					if (index >= newBytes.Length)
					{
						index = 0;
					}
				}
			}

			return newBytes;
		}

		/// <summary>
		/// Returns the SHA-1 digest as 40 lowercase hex characters. ASCII encoding turns characters
		/// outside ASCII into question marks before hashing, so two strings that differ only in
		/// such characters hash alike.
		/// </summary>
		public static string CreateHashData(string value)
		{
			SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

			byte[] data = sha1.ComputeHash(Encoding.ASCII.GetBytes(value));

			StringBuilder builder = new StringBuilder();
			foreach (byte bite in data)
			{
				// x2 gives two zero-padded lowercase hex digits per byte; for example, byte 10
				// becomes 0a.
				builder.Append(bite.ToString("x2"));
			}

			return builder.ToString();
		}
	}
}
