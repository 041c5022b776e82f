/*
 * Validates sample memo files against the schema embedded in the program's resources, with the
 * same reader settings that Open uses. It accepts new, fully populated, encrypted and version 3.0
 * files, and it rejects XML that is not a memo file.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class MemoFileSchemaTests
	{
		/// <summary>Open と同じ設定でスキーマを確かめながら読む</summary>
		private static void Load(string xml)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			// A null target namespace uses the schema's own target namespace.
			settings.Schemas.Add(null, new XmlTextReader(new StringReader(Memon.Properties.Resources.memon)));
			settings.ValidationType = ValidationType.Schema;
			// With CheckCharacters off, characters not allowed by XML are not rejected on reading,
			// as in Open.
			settings.CheckCharacters = false;
			// With no ValidationEventHandler, validation errors throw XmlSchemaValidationException
			// from Load.
			new XmlDocument().Load(XmlReader.Create(new StringReader(xml), settings));
		}

		[Fact]
		public void AcceptsNewSavedEncryptedAndOldMemoFiles()
		{
			Load(Constant.NEW_MEMO_FILE_DATA);
			// A version 4.0 file that uses every group and memo attribute, including a nested
			// group, a custom icon and sticky geometry.
			Load("<Memon version='4.0' creator='c' title='t' created='1' updated='2' currentGroup='[ box ]\\g' currentMemo='m'"
				+ " open='true' sort='descending' sortedColumn='2'>"
				+ "<group title='g' icon='1' iconType='standard' open='false' sort='ascending' sortedColumn='0'>"
				+ "<group title='g2' icon='AAEC' iconType='custom' open='true'/>"
				+ "<memo title='m' icon='3' iconType='standard' created='1' updated='2' importance='★' tag='t' type='sticky'"
				+ " backColor='-1' x='1' y='2' width='3' height='4' currentGroup='g'>0123.memo</memo></group>"
				+ "<memo title='r' icon='2' created='1' updated='2'>4567.memo</memo></Memon>");
			// In the encrypted form the attributes and memo file name hold encoded strings rather
			// than numbers, so the schema must accept text in these attributes.
			Load("<Memon version='4.0' password='cGFzcw==' title='dGl0bGU='><memo title='bQ==' x='MQ==' backColor='LTE='>ZmlsZQ==</memo></Memon>");
			Load("<Memon version='3.0'><group title='g' icon='1' open='true'><memo title='m' icon='2' updated='1'>{\\rtf1 old text}</memo></group></Memon>");
		}

		[Fact]
		public void RefusesAFileThatIsNotAMemoFile()
		{
			// A different root element and an unknown child under Memon must both fail validation.
			Assert.Throws<XmlSchemaValidationException>(() => Load("<configuration><appSettings/></configuration>"));
			Assert.Throws<XmlSchemaValidationException>(() => Load("<Memon version='4.0'><note/></Memon>"));
		}
	}
}
