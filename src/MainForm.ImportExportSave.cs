/*
 * Moves memos between the in-memory memo document `doc` and plain text files, saves that document
 * with its memo box folder and backups, and handles the edit commands of the main form. Import
 * reads .txt files, picks an encoding with GetCode, adds memo nodes to `doc` and writes each body
 * as RTF to a .tmp file in `memoBoxPath`. SaveMemoFile later turns those .tmp files into .memo
 * files, deletes .memo files that no memo node names, writes a possibly encrypted clone of `doc`,
 * and then prunes and copies backups. Export turns each memo's stored body back into a Shift-JIS
 * text file. Edit commands act on whichever control has focus and record `editMode`, which Paste
 * reads later.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Collections;

namespace Memon
{
    /// <summary>
    /// MainForm の概要の説明です。
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// txt形式のファイルをメモにインポートします
        /// </summary>
        private void ImportFromFile()
        {
            // Each selected file goes into the current group through ImportFile, which only writes
            // a .tmp body and marks the document dirty. The .memo files and the XML are written
            // later, by SaveMemoFile.
            if (DialogResult.OK == importFileDialog.ShowDialog())
            {
                foreach (string fileName in importFileDialog.FileNames)
                {
                    this.ImportFile(fileName, this.currentGroupNode);
                }
                // SaveMemo stores the editor contents of the open memo before the list is
                // repainted. The newly imported memos stay as .tmp files until the next full save.
                this.SaveMemo();
                this.RepaintListView(this.treeView.SelectedNode);
                MessageBoxEx.Show(this, "インポートが正常に完了しました。", "インポート完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// フォルダ構造のtxt形式のファイルをメモにインポートします
        /// </summary>
        private void ImportMemo(string folderPath, string subFolderPath)
        {
            // Recursive folder import. folderPath stays the root the user picked on every call,
            // and subFolderPath is the directory being visited. If that directory cannot be
            // listed, a warning is shown and it is skipped together with all of its subfolders,
            // while the rest of the import continues.
            DirectoryInfo dirInfo = null;
            DirectoryInfo[] subDirInfo = null;
            FileInfo[] fileInfo = null;
            try
            {
                dirInfo = new DirectoryInfo(subFolderPath);
                subDirInfo = dirInfo.GetDirectories();
                fileInfo = dirInfo.GetFiles();
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show(
                    this,
                    "インポート時にエラーが発生しました。\n\n詳細：" +
                    exception.Message + "\n\n" +
                    "このフォルダを無視してインポートを続行します。",
                    "インポートエラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // インポートしたフォルダ構造をツリー上に反映
            XmlNode selectedGroupNode = null;
            // Groups are created only for a directory that directly holds a .txt file. The whole
            // chain of groups, from the root folder's name down to this directory, is then found
            // or created under the current group.
            if (IsTextFileExist(dirInfo))
            {
                // 現在のグループを選択
                XmlNode tmpGroupNode = this.currentGroupNode;

                // 何階層分生成するかをカウント
                string[] subFolderNames = subFolderPath.Split(Constant.FILE_PATH_SEPARATOR[0]);
                string[] folderNames = folderPath.Split(Constant.FILE_PATH_SEPARATOR[0]);
                // Counts how many group levels this directory needs below the current group. For
                // example, if folderPath splits into 3 pieces (…, a, b) and subFolderPath into 5
                // (…, a, b, c, d), then hierarchical = 5 - 3 + 1 = 3. The names used are pieces 2,
                // 3 and 4, that is b, c and d.
                int hierarchical = subFolderNames.Length - folderNames.Length + 1;

                // 生成してある階層に同名のグループ名がない場合は
                // 新規にグループノードを生成
                for (int j = 0; j < hierarchical; j++)
                {
                    bool isCreated = false;
                    // A child group whose title equals the folder name is reused, not duplicated.
                    // Importing the same tree twice therefore merges into the existing groups.
                    // selectedGroupNode ends at the deepest group of the chain, which is where the
                    // files go.
                    foreach (XmlNode node in tmpGroupNode.ChildNodes)
                    {
                        // カレントグループの子フォルダに同名フォルダがあればグループを生成しない
                        if (node.Name == Constant.GROUP && node.Attributes.GetNamedItem(Constant.TITLE).Value == subFolderNames[((folderNames.Length - 1) + j)])
                        {
                            isCreated = true;
                            tmpGroupNode = node;
                            selectedGroupNode = node;
                            break;
                        }
                    }
                    // カレントグループの子フォルダに同名フォルダがない場合はグループを生成
                    if (!isCreated)
                    {
                        // When no group with that title exists, a new group is appended as the
                        // last child and becomes the parent for the next level.
                        selectedGroupNode = this.CreateXmlGroupNode(subFolderNames[((folderNames.Length - 1) + j)], "1", "true");
                        tmpGroupNode.AppendChild(selectedGroupNode);
                        tmpGroupNode = selectedGroupNode;
                    }
                }

                // テキストファイルだけインポート
                foreach (FileInfo node in fileInfo)
                {
                    // The comparison is exact and case-sensitive, so a file named x.TXT is not
                    // imported. IsTextFileExist uses the same test.
                    if (Path.GetExtension(node.Name) == ".txt")
                    {
                        this.ImportFile(node.FullName, selectedGroupNode);
                    }
                }
            }

            // サブディレクトリを再帰的に走査
            foreach (DirectoryInfo node in subDirInfo)
            {
                // A folder without .txt files gets no group of its own. If a descendant has text
                // files, the whole chain is still created through that descendant's call, because
                // depth is always measured from the unchanged folderPath.
                this.ImportMemo(folderPath, node.FullName);
            }
        }

        /// <summary>
        /// 指定したtxt形式ファイルを指定したグループにインポートします
        /// </summary>
        private void ImportFile(string fileName, XmlNode selectedGroupNode)
        {
            // The memo title is the file name without its extension. A memo with the same title in
            // the target group triggers an overwrite prompt. Yes removes the old memo node, and No
            // cancels this file's import.
            string memoTitle = Path.GetFileNameWithoutExtension(fileName);
            bool isContinue = true;
            foreach (XmlNode node in selectedGroupNode.ChildNodes)
            {
                if (node.Name == Constant.MEMO && node.Attributes.GetNamedItem(Constant.TITLE).Value == memoTitle)
                {
                    if (DialogResult.Yes == MessageBoxEx.Show(this, Constant.MESSAGE_MEMO_OVERWRITE(memoTitle), Constant.CAPTION_OVERWRITE_MEMO_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                    {
                        selectedGroupNode.RemoveChild(node);
                        isContinue = true;
                    }
                    else
                    {
                        isContinue = false;
                    }
                }
            }
            if (isContinue)
            {
                // テキストファイルをバイナリストリーム形式に読み込む
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // The whole file is read into one buffer. Convert.ToInt32 throws OverflowException
                // for a length above int.MaxValue.
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, Convert.ToInt32(fs.Length));
                fs.Close();

                // バイト配列からテキストに変換し、RichTextBoxに貼る
                string pureText = GetCode(bytes).GetString(bytes);
                // The content file name is an MD5 hash of the title joined with a new GUID, plus
                // .memo. Importing the same title again therefore produces a different hash input
                // and does not reuse an earlier body file.
                string contentFileName = ComputeMD5Hash(memoTitle + Guid.NewGuid().ToString()) + ".memo";
                XmlNode newXmlMemoNode = this.CreateXmlMemoNode(memoTitle, "1", Constant.ICONTYPE_STANDARD, contentFileName, null, null, null, null);
                // The new memo is inserted before the group's first child, so it appears ahead of
                // the existing memos and subgroups.
                selectedGroupNode.InsertBefore(newXmlMemoNode, selectedGroupNode.FirstChild);

                // A throwaway RichTextEx with the editor's font turns the plain text into RTF, so
                // the stored body carries that font. SaveMemoFileInBox writes it under the .tmp
                // name, and the dirty flag enables saving.
                RichTextEx rtfBox = new RichTextEx();
                rtfBox.Font = richTextBox.Font;
                rtfBox.Text = pureText;
                this.SaveMemoFileInBox(contentFileName, rtfBox.Rtf);
                this.isUpdatedXmlNode = true;
                this.ChangeSaveEnabled(true);
            }
        }

        /// <summary>
        /// 指定したディレクトリ情報配下にtxtファイルが存在するかチェックする
        /// </summary>
        /// <param name="di">DirectoryInfoオブジェクト</param>
        /// <returns>true:指定したディレクトリ情報配下にtxtファイルが1つ以上存在する,false:指定したディレクトリ情報配下にtxtファイルが存在しない</returns>
        private bool IsTextFileExist(DirectoryInfo di)
        {
            // Only the files directly inside di are checked, not its subfolders. ImportMemo's
            // recursion visits those separately. The method returns at the first .txt file found.
            foreach (FileInfo fi in di.GetFiles())
            {
                if (Path.GetExtension(fi.Name) == ".txt")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// バイト配列から文字コードを割り出して、それに対応したEncodingインスタンスを返す
        /// バイナリはJISだと仮定している
        /// </summary>
        /// <param name="byts"></param>
        /// <returns></returns>
        public static Encoding GetCode(byte[] byts)
        {
            // Runs ordered tests and returns at the first that decides: control bytes suggest
            // UCS-2, then escape sequences suggest JIS, then byte-pair scores are compared for
            // SJIS, EUC and UTF-8. For an empty array every loop is skipped, all counters stay 0,
            // and code page 932 is returned.
            int len = byts.Length;

            // 文字コードがUnicode系かどうかを、バイナリ中にNULLがあるかどうかでチェックする
            int unicodeCouner = 0;
            int ascii_unicode_counter = 0;
            for (int i = 0; i < len; i++)
            {
                // Counts bytes 0x00 to 0x06, 0x7F and 0xFF. Only a zero byte that is not first or
                // last and follows a byte of 0x7F or below counts as an ASCII/UCS-2 pair.
                if (byts[i] <= 0x06 || byts[i] == 0x7f || byts[i] == 0xff)
                {
                    // Unicodeの範囲とは少し異なるが、とりあえず（暫定！）UCS2と思われる
                    unicodeCouner++;
                    // Example: bytes 41 00 42 00. At i = 1 the zero follows 0x41 and 1 < len - 1 =
                    // 3, so the pair counter becomes 1. At i = 3 the final zero is not counted.
                    // One pair is enough to return Encoding.Unicode.
                    if ((len - 1) > i && byts[i] == 0 && i > 0 && byts[i - 1] <= 0x7f)
                    {
                        // ASCIIとUCS2が混ざっているかもしれないフラグ、UCS2（や似た物）のバイナリ配列中に、1バイト文字は存在せず、バイナリ配列の長さは常に偶数となるため
                        ascii_unicode_counter++;
                    }
                }
            }
            // If control bytes were seen but no ASCII/UCS-2 pair was counted, code page 932 is
            // returned.
            if (unicodeCouner > 0)
            {
                Debug.WriteLine("文字列の中にNULLが" + unicodeCouner + "個見つかったので、UNICODE形式だと判定した");
                if (ascii_unicode_counter > 0)
                {
                    return Encoding.Unicode;
                }
                else
                {
                    // Unicodeが判定されたが文字列がASCIIと判定された場合ShiftJISとして返す
                    Debug.WriteLine("");
                    return Encoding.GetEncoding(932);
                }
            }

            // 文字コードが7bit（JIS）か
            for (int i = 0; i < len - 1; i++)
            {
                byte b1 = byts[i];
                byte b2 = byts[i + 1];

                if (b1 == 27)
                {
                    if (b2 >= 0x80)
                    {
                        Debug.WriteLine("文字列にASCII以上の文字コードが見つかったので、ASCII形式だと判定した");
                        return Encoding.ASCII;
                    }
                    if ((len - 2) > i && b2 == '$' && byts[i + 2] == '@')
                    {
                        Debug.WriteLine("文字列にESC $ @が見つかったので、JIS(jis kanji irequired)形式だと判定した");
                        return Encoding.GetEncoding(50220);
                    }
                    else if ((len - 2) > i && b2 == '$' && byts[i + 2] == 'B')
                    {
                        Debug.WriteLine("文字列にESC $ Bが見つかったので、JIS(jis kanji irequired)形式だと判定した");
                        return Encoding.GetEncoding(50220);
                    }
                    else if ((len - 5) > i && b2 == '&' && byts[i + 2] == '@' && byts[i + 3] == 0x1b && byts[i + 4] == '$' && byts[i + 5] == 'B')
                    {
                        Debug.WriteLine("文字列にESC & @ ESC $ Bが見つかったので、JIS(jis kanji irequired)形式だと判定した");
                        return Encoding.GetEncoding(50220);
                    }
                    else if ((len - 3) > i && b2 == '$' && byts[i + 2] == '(' && byts[i + 3] == 'D')
                    {
                        Debug.WriteLine("文字列にESC $ (　が見つかったので、JIS(jis kanji irequired)形式だと判定した");
                        return Encoding.GetEncoding(50220);
                    }
                    else if ((len - 2) > i && b2 == '(')
                    {
                        if (byts[i + 2] == 'B' || byts[i + 2] == 'J')
                        {
                            Debug.WriteLine("文字列にESC ( Bもしくは (Jが見つかったので、JIS（JISと判定される範囲内）形式だと判定した");
                            return Encoding.GetEncoding(50220);
                        }
                    }
                    if ((len - 2) > i && b2 == '(' && byts[i + 2] == 'I')
                    {
                        Debug.WriteLine("文字列にESC ( Iが見つかったので、JIS（JISと判定される範囲内）形式だと判定した");
                        return Encoding.GetEncoding(50220);
                    }
                }
            }

            // 文字コードがSJISかどうか
            int sjisCounter = 0;
            for (int i = 0; i < len - 1; i++)
            {
                byte b1 = byts[i];
                byte b2 = byts[i + 1];

                // SJIS score: a lead byte in 0x81–0x9F or 0xE0–0xFC, followed by a trail byte in
                // 0x40–0x7E or 0x80–0xFC, adds 2, and i++ skips the trail byte. For example, 0x82
                // 0xA0 scores 2.
                if (((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC)) &&
                    ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC)))
                {
                    sjisCounter += 2;
                    i++;
                }
            }

            // 文字コードがEUCかどうか
            int eucCounter = 0;
            for (int i = 0; i < len - 1; i++)
            {
                byte b1 = byts[i];
                byte b2 = byts[i + 1];

                // EUC score: two bytes in 0xA1–0xFE, or 0x8E followed by 0xA1–0xDF, add 2. The
                // three-byte form is tried only when that fails, that is 0x8E followed by
                // 0xE0–0xFE and a third byte in range, and adds 3. For example, 0xA4 0xA2 scores 2
                // for EUC and 0 for SJIS, because neither byte is an SJIS lead.
                if (((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE)) ||
                    (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF)))
                {
                    eucCounter += 2;
                    i++;
                }
                else if ((len - 2) > i && b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xFE) &&
                    (0xA1 <= byts[i + 2] && byts[i + 2] <= 0xFE))
                {
                    eucCounter += 3;
                    i += 2;
                }
            }

            // 文字コードがUTF8かどうか
            int utf8Counter = 0;
            for (int i = 0; i < len - 1; i++)
            {
                byte b1 = byts[i];
                byte b2 = byts[i + 1];

                // UTF-8 score: a lead in 0xC0–0xDF with one continuation byte in 0x80–0xBF adds 2,
                // and a lead in 0xE0–0xEF with two continuation bytes adds 3. Four-byte sequences
                // are not scored.
                if ((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF))
                {
                    utf8Counter += 2;
                    i++;
                }
                else if ((len - 2) > i && (0xE0 <= b1 && b1 <= 0xEF) && (0x80 <= b2 && b2 <= 0xBF) &&
                    (0x80 <= byts[i + 2] && byts[i + 2] <= 0xBF))
                {
                    utf8Counter += 3;
                    i += 2;
                }
            }

            // Only a strictly highest score wins. For example, E3 81 82 scores UTF-8 3, SJIS 2 (E3
            // 81 is read as a pair) and EUC 0, so UTF-8 is chosen. A tie for the top score falls
            // through to code page 932.
            if (eucCounter > sjisCounter && eucCounter > utf8Counter)
            {
                Debug.WriteLine("EUC固有の文字コードが" + eucCounter + "個見つかったので、\n文字列をEUC形式だと判定した");
                return Encoding.GetEncoding(51932);
            }
            else if (sjisCounter > eucCounter && sjisCounter > utf8Counter)
            {
                Debug.WriteLine("SJIS固有の文字コードが" + sjisCounter + "個見つかったので、\n文字列をSJIS形式だと判定した");
                return Encoding.GetEncoding(932);
            }
            else if (utf8Counter > eucCounter && utf8Counter > sjisCounter)
            {
                Debug.WriteLine("UTF8固有の文字コードが" + utf8Counter + "個見つかったので、\n文字列をUTF8形式だと判定した");
                return Encoding.UTF8;
            }

            Debug.WriteLine("どの文字コードでもなかったので、\n文字列をSJIS形式だと判定した");
            return Encoding.GetEncoding(932);
        }


        /// <summary>
        /// ファイル・フォルダ構造でエクスポートを行う
        /// </summary>
        private void Export()
        {
            // Requires an open document. If the list view is active, the selected memos are
            // written flat into the chosen folder. If the tree view is active, the current group
            // is exported as a folder tree. The completion message is shown whichever control was
            // active.
            if (this.doc != null)
            {
                this.folderBrowserDialog.Description = "エクスポート先のフォルダを指定してください。";
                this.folderBrowserDialog.ShowNewFolderButton = true;

                if (DialogResult.OK == this.folderBrowserDialog.ShowDialog())
                {
                    if (ActiveControl == listView)
                    {
                        this.ExportMemo(this.folderBrowserDialog.SelectedPath);
                    }
                    else if (ActiveControl == treeView)
                    {
                        this.ExportMemoFromGroup(currentGroupNode, this.folderBrowserDialog.SelectedPath);
                    }

                    MessageBoxEx.Show(this, "エクスポートが正常に完了しました。", "エクスポート完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 指定したフォルダにメモをエクスポート
        /// </summary>
        /// <param name="folderPath"></param>
        private void ExportMemo(string folderPath)
        {
            // Each selected item becomes the item text plus .txt. An item is skipped when the file
            // already exists and the user declines to overwrite it.
            foreach (ListViewItem node in listView.SelectedItems)
            {
                if (CheckDuplicateExportedMemo(folderPath, node.Text + ".txt"))
                {
                    XmlNode memoNode = GetXmlMemoNodeFromListViewItem(node);
                    WriteMemo(memoNode, folderPath + Constant.FILE_PATH_SEPARATOR + node.Text + ".txt", "SHIFT-JIS");
                }
            }
        }

        /// <summary>
        /// 指定したフォルダにメモをグループ単位でエクスポート
        /// </summary>
        /// <param name="folderPath"></param>
        private void ExportMemoFromGroup(XmlNode groupNode, string folderPath)
        {
            // グループノードの名前がルートノードの場合は、
            // .memonの名前をグループ名にする
            string groupName = null;
            // The root element has no title attribute, so its folder is named "[ name ]" from
            // GetMemoFileName. This is the same label SaveMemoFileAs gives the root tree node.
            if (groupNode.Name == Constant.MEMON)
            {
                groupName = "[ " + GetMemoFileName(fileName) + " ]";
            }
            else
            {
                groupName = groupNode.Attributes.GetNamedItem(Constant.TITLE).Value;
            }

            // グループ名のフォルダを作成
            string targetPath = folderPath + Constant.FILE_PATH_SEPARATOR + groupName;
            // Directory.CreateDirectory does nothing if the folder already exists. A second export
            // therefore merges into the same folders and relies on the overwrite prompt for each
            // file.
            Directory.CreateDirectory(targetPath);

            // グループ単位でメモをエクスポート
            foreach (XmlNode node in groupNode.ChildNodes)
            {
                if (node.Name == Constant.MEMO)
                {
                    string memoName = node.Attributes.GetNamedItem(Constant.TITLE).Value;

                    if (CheckDuplicateExportedMemo(targetPath, memoName + ".txt"))
                    {
                        WriteMemo(node, targetPath + Constant.FILE_PATH_SEPARATOR + memoName + ".txt", "SHIFT-JIS");
                    }
                }
            }

            // サブノードがあれば再帰的にメソッドコール
            foreach (XmlNode node in groupNode.ChildNodes)
            {
                if (node.Name == Constant.GROUP)
                {
                    ExportMemoFromGroup(node, targetPath);
                }
            }
        }

        /// <summary>
        /// エクスポート先にメモ（*.txt）が重複していないかチェックし、ダイアログを表示する。
        /// </summary>
        /// <param name="dirPath">エクスポート先のフォルダパス</param>
        /// <param name="memoName">メモファイル名（エクスポート後）</param>
        /// <returns>true:エクスポート後、指定したフォルダに同名メモは存在しない</returns>
        private bool CheckDuplicateExportedMemo(string dirPath, string memoName)
        {
            // Returns true when the file is absent or the user answers Yes. Only a No answer
            // prevents the write.
            if (File.Exists(dirPath + Constant.FILE_PATH_SEPARATOR + memoName))
            {
                DialogResult ret = MessageBoxEx.Show(
                    this,
                    "フォルダ \"" + dirPath + "\" には、\n" +
                    "既に  \"" + memoName + "\" が存在します。上書きしますか？",
                    "テキストファイルの上書きの確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information
                );
                if (ret == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// メモをテキストファイルにエクスポートする
        /// </summary>
        /// <param name="memoNode">エクスポートするメモのXmlNode</param>
        /// <param name="memoPath">テキストファイルのパス</param>
        /// <param name="encoding">テキストファイルのエンコーディング</param>
        private void WriteMemo(XmlNode memoNode, string memoPath, string encoding)
        {
            // The memo node's inner text is the name of its body file in the memo box.
            // GetTextFromRtf loads that file and converts it to plain text. The target file is
            // overwritten (append is false), and each \n becomes \r\n in the output.
            StreamWriter sw = new StreamWriter(memoPath, false, Encoding.GetEncoding(encoding));
            string memo = GetTextFromRtf(memoNode.InnerText);
            sw.Write(memo.Replace("\n", "\r\n"));
            sw.Close();
        }

        /// <summary>
        /// RTF形式からプレーンテキストに変換して返す
        /// </summary>
        /// <returns>プレーンテキスト</returns>
        private string GetTextFromRtf(string fileName)
        {
            // Loads the body file named by fileName. If assigning it as RTF throws, the file is
            // read again and its raw contents are returned. The temporary control is disposed on
            // every path.
            RichTextEx rtfBox = new RichTextEx();
            try
            {
                rtfBox.Rtf = LoadMemoFileInBox(fileName);
                return rtfBox.Text;
            }
            catch (Exception)
            {
                // RTF以外の形式の場合もあるので、その場合はそのまま値を返す。
                return LoadMemoFileInBox(fileName);
            }
            finally
            {
                rtfBox.Dispose();
            }
        }

        /// <summary>
        /// メモボックスにメモファイルを保存する
        /// 一時的に保存するため、拡張子は.tmp
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="rtf">保存する文字列</param>
        public void SaveMemoFileInBox(string fileName, string rtf)
        {
            // Writes under the given name with the extension changed to .tmp, replacing any
            // earlier .tmp. The StreamWriter(string) constructor writes UTF-8.
            // OverwriteFromTmpToMemo later promotes the file to .memo.
            StreamWriter sw = new StreamWriter(memoBoxPath + Constant.FILE_PATH_SEPARATOR + Path.ChangeExtension(fileName, ".tmp"));
            sw.Write(rtf);
            sw.Close();
        }

        /// <summary>
        /// メモの内容を保存する
        /// </summary>
        private void SaveMemo()
        {
            // Acts only when the editor panel is visible and a memo is open. An MD5 of the
            // editor's RTF is compared with currentMemoMD5Hash, so unchanged content writes
            // nothing. The sticky forms are refreshed even when nothing changed.
            if (panelRichText.Visible && currentMemoNode != null)
            {
                // メモ内容のハッシュで変更の有無を確認する
                string rtf = ComputeMD5Hash(richTextBox.Rtf);
                if (rtf != currentMemoMD5Hash)
                {
                    // メモボックスに内容を保存する
                    this.SaveMemoFileInBox(currentMemoNode.InnerText, richTextBox.Rtf);
                    this.currentMemoMD5Hash = rtf;
                    // Stores DateTime.Now.ToString(), whose text format follows the current
                    // culture. CreateBackUpFile later strips separators from the same kind of
                    // string.
                    currentMemoNode.Attributes.GetNamedItem(Constant.UPDATED).Value = DateTime.Now.ToString();

                    string title = currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                    int index = GetListViewItemIndexFromName(title);
                    // The list row is found by memo title. The dirty flag and the save button are
                    // set only when a row with that title is present.
                    if (index != -1)
                    {
                        // XMLノードの更新日時とリストの更新日時の整合性を合わせる
                        int column = Convert.ToInt32(Constant.UPDATED_COLUMN_INDEX);
                        this.listView.Items[index].SubItems[column].Text = DateTime.Now.ToString();

                        // 保存可能状態にする
                        this.isUpdatedXmlNode = true;
                        this.ChangeSaveEnabled(true);

                        this.panelRichTextHeader.Refresh();
                    }
                }
                
                // スティッキーフォームに内容を反映する
                this.UpdateStickyForm();
            }
        }

        /// <summary>
        /// メモファイルを保存する。
        /// 保存時には編集中のメモ文字列なども保存する。
        /// </summary>
        /// <param name="fileName">メモボックスファイルフルパス</param>
        private bool SaveMemoFile(string fileName)
        {
            // The order matters. Editor edits are flushed first, then tree state and
            // current-selection attributes are stored. Next the .tmp files are promoted,
            // unreferenced .memo files are deleted, a clone is prepared and possibly encrypted,
            // and then the file is saved and backed up. Any exception shows an error and returns
            // false, leaving the dirty flag set.
            if (this.doc != null)
            {
                try
                {
                    // メモ表示エリアの編集内容を保存する。
                    this.SaveMemo();

                    // ルートノード
                    XmlNode rootNode = this.doc.DocumentElement;

                    // ツリービュー状態をXMLに保存する
                    this.SaveExpandTreeNodeStatus(doc.DocumentElement, this.treeView.Nodes[0]);

                    // 現在の状態を保存材料のXMLドキュメントに反映させる
                    if (this.treeView.SelectedNode != null)
                    {
                        XmlAttribute currentGroupAttribute = this.doc.CreateAttribute(Constant.CURRENT_GROUP);
                        // The selected group is stored as its tree path, with the tree's separator
                        // replaced by FILE_PATH_SEPARATOR. These attributes are written only while
                        // a tree node is selected.
                        currentGroupAttribute.Value = this.treeView.SelectedNode.FullPath.Replace(this.treeView.PathSeparator, Constant.FILE_PATH_SEPARATOR);
                        rootNode.Attributes.SetNamedItem(currentGroupAttribute);

                        if (currentMemoNode != null)
                        {
                            // The open memo is recorded by title. With no memo open, a previously
                            // stored current-memo attribute is removed so it does not point to an
                            // earlier memo.
                            XmlAttribute currentMemoAttribute = this.doc.CreateAttribute(Constant.CURRENT_MEMO);
                            currentMemoAttribute.Value = this.currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                            rootNode.Attributes.SetNamedItem(currentMemoAttribute);
                        }
                        else if (this.doc.DocumentElement.Attributes.GetNamedItem(Constant.CURRENT_MEMO) != null)
                        {
                            this.doc.DocumentElement.Attributes.RemoveNamedItem(Constant.CURRENT_MEMO);
                        }
                    }

                    // メモファイルの属性を保存する
                    this.doc.DocumentElement.Attributes.GetNamedItem(Constant.VERSION).Value = Constant.MEMOFILE_VERSION;
                    
                    // The document's updated attribute is overwritten if present and created
                    // otherwise. The created branch below relies on it existing.
                    XmlNode updatedNode = this.doc.DocumentElement.Attributes.GetNamedItem(Constant.UPDATED);
                    if (updatedNode != null)
                    {
                        updatedNode.Value = DateTime.Now.ToString();
                    }
                    else
                    {
                        XmlAttribute updated = this.doc.CreateAttribute(Constant.UPDATED);
                        updated.Value = DateTime.Now.ToString();
                        this.doc.DocumentElement.Attributes.Append(updated);
                    }

                    // v4.2以降で設けた属性。最初にファイルを開いた時点を作成日時として登録する。
                    if (this.doc.DocumentElement.Attributes.GetNamedItem(Constant.CREATED) == null)
                    {
                        XmlAttribute created = this.doc.CreateAttribute(Constant.CREATED);
                        // When the created attribute is missing, it takes the updated value just
                        // set. AddCreatedData then gives each memo lacking a created attribute a
                        // copy of its own updated time.
                        created.Value = this.doc.DocumentElement.Attributes.GetNamedItem(Constant.UPDATED).Value;
                        this.doc.DocumentElement.Attributes.Append(created);

                        // 各メモに作成日付を残すための対応。
                        // v4.0以前で作成されたメモファイルは、作成時刻が更新日時になっているため作成時刻を近い時刻に合わせる
                        this.AddCreatedData(this.doc.DocumentElement);
                        
                        this.panelRichTextHeader.Refresh();
                    }
                    
                    // 一時保存用のテキストファイルを保存されている正しいファイル名のファイルに上書きする
                    ArrayList savedMemoFiles = this.OverwriteFromTmpToMemo();
                    
                    // 不要なメモファイルを削除する
                    this.RemoveNonReferenceMemoFile(doc.DocumentElement);

                    // metaタグとroot属性を保存する
                    XmlDocument xdoc = this.CloneXmlDocument(doc);
                    // Encryption works on the clone xdoc, not on doc. The password attribute is
                    // passed through Security.EncryptData and compared with Security.openPassword.
                    // If they are equal, the list of promoted memo files is passed; otherwise null
                    // is passed. openPassword then takes the new value.
                    XmlNode passwordNode = this.doc.DocumentElement.Attributes.GetNamedItem(Constant.PASSWORD);
                    if (passwordNode != null)
                    {
                        string password = Security.EncryptData(Constant.SECRET_PASSWORD, passwordNode.Value);
                        if (password == Security.openPassword)
                        {
                            // メモファイルを開いた時からパスワード変更がない場合
                            Security.EncryptXmlData(password, xdoc.DocumentElement, this.memoBoxPath, savedMemoFiles);
                        }
                        else
                        {
                            // メモファイルを開いた時からパスワード変更がある場合
                            Security.EncryptXmlData(password, xdoc.DocumentElement, this.memoBoxPath, null);
                        }
                        Security.openPassword = password;
                    }
                    else
                    {
                        // With no password attribute, a non-empty openPassword leads to
                        // DecryptMemoFiles over the memo box, after which openPassword is cleared.
                        if (Security.openPassword != string.Empty)       // メモファイルを開いたときにパスワードあり
                        {
                            Security.DecryptMemoFiles(Security.openPassword, this.memoBoxPath);
                            Security.openPassword = string.Empty;
                        }

                        // passwordが設定されていなければ暗号化は行わない
                    }

                    // エンコードを保存する
                    XmlDeclaration declearation = xdoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    // The clone holds only the root element, so a UTF-8 declaration is inserted
                    // before it to start the saved file.
                    XmlElement elem = xdoc.DocumentElement;
                    xdoc.InsertBefore(declearation, elem);

                    xdoc.Save(fileName);
                    // Pruning runs before the new backup is created, so the count left after
                    // creation can reach the configured maximum and not exceed it.
                    this.AdjustBackUpFileCount();
                    this.CreateBackUpFile(fileName);
                    this.isUpdatedXmlNode = false;
                    this.ChangeSaveEnabled(false);
                }
                catch (Exception exception)
                {
                    MessageBoxEx.Show(
                        this,
                        "メモファイル保存時にエラーが発生しました。\n\n詳細：" +
                        exception.Message + "\n\n" +
                        "エラー状況を修復した後、アプリケーションを終了してください。",
                        Constant.CAPTION_ERROR,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop
                    );
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// メモボックス上の一時保存用ファイルを上書きする。
        /// 正しいファイル名のメモファイルがメモボックス上に存在している場合、
        /// 一時保存ファイルをメモファイルで上書きする。
        /// 正しいファイル名のメモファイルがメモボックス上に存在しない場合は、
        /// 一時保存ファイルを新規メモファイルとして保存する。
        /// </summary>
        /// <returns>ファイル名のリスト</returns>
        private ArrayList OverwriteFromTmpToMemo()
        {
            // Every .tmp in the memo box is copied over the .memo of the same base name and then
            // deleted. File.Copy with overwrite replaces an existing .memo. The returned list
            // holds bare .memo file names without a directory.
            ArrayList savedMemoFiles = new ArrayList();
            foreach (string tmpFile in Directory.GetFiles(this.memoBoxPath, "*.tmp"))
            {
                string memoFile = Path.ChangeExtension(tmpFile, ".memo");
                File.Copy(tmpFile, memoFile, true);
                File.Delete(tmpFile);
                savedMemoFiles.Add(Path.GetFileName(memoFile));
            }
            return savedMemoFiles;
        }

        /// <summary>
        /// XMLドキュメント内で参照されていないメモファイルを削除する
        /// </summary>
        /// <param name="rootXmlNode">XMLドキュメントのルートノード</param>
        private void RemoveNonReferenceMemoFile(XmlNode rootXmlNode)
        {
            // Runs after the .tmp files are promoted. A body written for a memo that was later
            // removed from the document becomes a .memo file here and is deleted because no memo
            // node names it.
            string pattern = "*.memo";
            foreach (string file in Directory.GetFiles(this.memoBoxPath, pattern))
            {
                string fileName = Path.GetFileName(file);
                if (!this.IsExistMemo(fileName, rootXmlNode))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// ルートノード配下のメモ（再帰的に検索）にmemoFileName引数と同じメモがあるかチェックする
        /// </summary>
        /// <param name="memoFileName">メモ</param>
        /// <param name="parentXmlNode">XMLドキュメントのルートノード</param>
        /// <returns>true:parentXmlNodeの配下のメモノードのInnerTextのうち１つ以上がmemoFileNameと等しい</returns>
        private bool IsExistMemo(string memoFileName, XmlNode parentXmlNode)
        {
            bool ret = false;
            // Searches groups recursively and stops at the first memo whose inner text equals the
            // file name exactly. Nodes that are neither groups nor memos are ignored.
            foreach (XmlNode node in parentXmlNode)
            {
                if (node.Name.Equals(Constant.GROUP))
                {
                    ret = this.IsExistMemo(memoFileName, node);
                    if (ret)
                    {
                        break;
                    }
                }
                else if (node.Name.Equals(Constant.MEMO))
                {
                    if (memoFileName == node.InnerText)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// スティッキーフォームを更新する
        /// </summary>
        private void UpdateStickyForm()
        {
            // Every sticky form returned by StickyManager refreshes itself.
            foreach (StickyForm sticky in StickyManager.GetStickyList())
            {
                sticky.UpdateStickyForm();
            }
        }

        /// <summary>
        /// 手動セーブの設定がされているか、されていない場合は自動セーブか
        /// </summary>
        /// <returns>true:手動セーブ,false:自動セーブ</returns>
        private bool IsManualSave()
        {
            // A missing setting means automatic save. A present value goes through
            // Convert.ToBoolean, which throws FormatException for text other than true or false in
            // any letter case.
            bool manualSave = false;
            string strSetupManualSave = config.GetValue(Constant.SETUP_MANUALSAVE);
            if (strSetupManualSave != null)
            {
                manualSave = Convert.ToBoolean(strSetupManualSave);
            }
            return manualSave;
        }

        /// <summary>
        /// 再帰的に現在のグループノードの配下のメモに作成日付ノードを追加する
        /// </summary>
        /// <param name="parentNode">ルートノードまたはグループノード</param>
        private void AddCreatedData(XmlNode parentNode)
        {
            // Recurses into every group. A memo that already has a created attribute is left as it
            // is, so repeated calls change nothing.
            foreach (XmlNode childNode in parentNode)
            {
                if (childNode.Name.Equals(Constant.GROUP))
                {
                    this.AddCreatedData(childNode);
                }
                else if (childNode.Name.Equals(Constant.MEMO) && childNode.Attributes.GetNamedItem(Constant.CREATED) == null)
                {
                    XmlAttribute created = childNode.OwnerDocument.CreateAttribute(Constant.CREATED);
                    created.Value = childNode.Attributes.GetNamedItem(Constant.UPDATED).Value;
                    childNode.Attributes.Append(created);
                }
            }
        }

        /// <summary>
        /// メモファイルを保存するためにXmlDocumentのディープコピーを行う
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <returns>doc引数のコピー</returns>
        private XmlDocument CloneXmlDocument(XmlDocument doc)
        {
            // ImportNode with deep set to true copies the root element and all its descendants
            // into a new document. Later edits such as encryption therefore do not touch doc.
            // Nothing outside the root element is copied.
            XmlDocument newDoc = new XmlDocument();
            XmlNode node = newDoc.ImportNode(doc.DocumentElement, true);
            newDoc.AppendChild(node);
            return newDoc;
        }

        /// <summary>
        /// ツリービューのノードの状態を保存する
        /// </summary>
        /// <param name="parentNode">親XMLノード</param>
        /// <param name="parentTreeNode">親ツリーノード</param>
        private void SaveExpandTreeNodeStatus(XmlNode parentNode, TreeNode parentTreeNode)
        {
            // 自分自身
            if (parentTreeNode.FullPath.Split(this.treeView.PathSeparator[0]).Length == 1)
            {
                // This block runs only for the top-level tree node, whose full path has one
                // segment. When expanded, OPEN is set to TRUE, creating the attribute if needed.
                // When collapsed, OPEN is set to FALSE only if the attribute already exists.
                XmlNode xmlNode = parentNode.Attributes.GetNamedItem(Constant.OPEN);
                if (parentTreeNode.IsExpanded)
                {
                    if (xmlNode != null)
                    {
                        parentNode.Attributes.GetNamedItem(Constant.OPEN).Value = Constant.TRUE;
                    }
                    else
                    {
                        XmlAttribute xmlAttribute = this.doc.CreateAttribute(Constant.OPEN);
                        xmlAttribute.Value = Constant.TRUE;
                        parentNode.Attributes.SetNamedItem(xmlAttribute);
                    }
                }
                else
                {
                    if (xmlNode != null)
                    {
                        parentNode.Attributes.GetNamedItem(Constant.OPEN).Value = Constant.FALSE;
                    }
                }
            }

            // 子ノード
            foreach (TreeNode treeNode in parentTreeNode.Nodes)
            {
                // The matching XML group is found from the tree path, starting at index 1 to skip
                // the root label. An expanded group gets OPEN = TRUE and is recursed into. A
                // collapsed one gets FALSE and is not visited, so its descendants keep their
                // stored OPEN values.
                XmlNodeList rootXmlNodeList = doc.DocumentElement.ChildNodes;
                string[] groupNode = treeNode.FullPath.Split(this.treeView.PathSeparator[0]);
                XmlNode xmlNode = this.GetXmlGroupNodeFromTreeNode(rootXmlNodeList, groupNode, 1);
                XmlNode openNode = xmlNode.Attributes.GetNamedItem(Constant.OPEN);
                if (treeNode.IsExpanded)
                {
                    if (openNode != null)
                    {
                        openNode.Value = Constant.TRUE;
                    }
                    else
                    {
                        XmlAttribute xmlAttribute = this.doc.CreateAttribute(Constant.OPEN);
                        xmlAttribute.Value = Constant.TRUE;
                        xmlNode.Attributes.SetNamedItem(xmlAttribute);
                    }
                    this.SaveExpandTreeNodeStatus(xmlNode, treeNode);
                }
                else
                {
                    if (openNode != null)
                    {
                        openNode.Value = Constant.FALSE;
                    }
                    else
                    {
                        XmlAttribute xmlAttribute = this.doc.CreateAttribute(Constant.OPEN);
                        xmlAttribute.Value = Constant.FALSE;
                        xmlNode.Attributes.SetNamedItem(xmlAttribute);
                    }
                }
            }
        }

        /// <summary>
        /// メモボックスファイルを名前をつけて保存する
        /// </summary>
        private void SaveMemoFileAs()
        {
            // The file name, root label, window title and recent-file list change only when
            // SaveMemoFile succeeds. A cancelled dialog or a failed save leaves the old file name
            // in place.
            if (this.doc != null)
            {
                if (DialogResult.OK == this.saveFileDialog.ShowDialog())
                {
                    string fileName = this.saveFileDialog.FileName;
                    if (this.SaveMemoFile(fileName))
                    {
                        this.fileName = fileName;
                        this.treeView.Nodes[0].Text = "[ " + GetMemoFileName(fileName) + " ]";
                        this.Text = Application.ProductName + " - " + fileName;
                        AppendRecentlyMemoFile(fileName);
                        UpdateMemuItemRecentlyMemoFile(this.toolStripMenuItemRecentlyMemoFile);
                    }
                }
            }
        }

        /// <summary>
        /// フォルダを丸ごとコピー
        /// </summary>
        /// <param name="sourceDirName">コピー元フォルダパス</param>
        /// <param name="destDirName">コピー先フォルダパス</param>
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {
            // A new destination folder takes the source folder's attributes. A trailing separator
            // is added so names can be appended directly: D:\bk becomes D:\bk\, and x.memo is
            // copied to D:\bk\x.memo, overwriting an existing file.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                File.Copy(file, destDirName + Path.GetFileName(file), true);
            }

            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
            }
        }

        /// <summary>
        /// メモボックスファイルを保存する時にバックアップフォルダを作成する
        /// </summary>
        private void CreateBackUpFile(string fileName)
        {
            // Runs only when backups are enabled. The default backup folder is the parent of
            // memoBoxPath, cut at its last separator. A non-empty configured folder replaces it
            // and is created if missing.
            string strCreateBackupFile = config.GetValue(Constant.SETUP_CREATEBACKUPFILE);
            string strAppendDateToBackupFile = config.GetValue(Constant.SETUP_APPENDDATETOBACKUPFILENAME);
            string strBackupFileDir = config.GetValue(Constant.SETUP_BACKUPFILEDIR);
            if (strCreateBackupFile != null && Convert.ToBoolean(strCreateBackupFile))
            {
                string[] path = fileName.Split(Constant.FILE_PATH_SEPARATOR[0]);
                string backUpFileDir = this.memoBoxPath.Substring(0, this.memoBoxPath.LastIndexOf(Constant.FILE_PATH_SEPARATOR));

                // バックアップ保存先ディレクトリ指定を考慮（適用されるのはmemonを使用するフォルダが
                // 読み書き不許可の場合）
                if (strBackupFileDir != null && strBackupFileDir != "")
                {
                    backUpFileDir = strBackupFileDir;
                    if (!Directory.Exists(backUpFileDir))
                    {
                        Directory.CreateDirectory(backUpFileDir);
                    }
                }

                // The backup name is ~ plus the memo file's last path segment with ".memon"
                // removed. With the date option on, the current time string loses its slashes,
                // spaces and colons, so 12:34:56 becomes 123456. An existing folder of that name
                // is deleted, and the whole memo box is copied into it.
                string backUpFile = backUpFileDir + Constant.FILE_PATH_SEPARATOR + "~" + path[path.Length - 1].Replace(".memon", "");
                if (strAppendDateToBackupFile != null && Convert.ToBoolean(strAppendDateToBackupFile))
                {
                    string currentDateTime = DateTime.Now.ToString();
                    currentDateTime = currentDateTime.Replace("/", "").Replace(" ", "").Replace(":", "");
                    backUpFile += currentDateTime;
                }
                if (Directory.Exists(backUpFile))
                {
                    Directory.Delete(backUpFile, true);
                }
                MainForm.CopyDirectory(this.memoBoxPath, backUpFile);
            }
        }

        /// <summary>
        /// 生成されたバックアップディレクトリ数がコンフィグで設定された数値を超えている場合、
        /// 古い順から削除する
        /// </summary>
        private void AdjustBackUpFileCount()
        {
            string strCreateBackupFile = config.GetValue(Constant.SETUP_CREATEBACKUPFILE);
            string strBackupFileDir = config.GetValue(Constant.SETUP_BACKUPFILEDIR);
            string strDeleteOldBackupFile = config.GetValue(Constant.SETUP_MAXBACKUPFILECHECKED);
            string maxBackupFileCount = config.GetValue(Constant.SETUP_MAXBACKUPFILECOUNT);
            // Pruning needs backups on, the prune option on, a maximum count, and an existing
            // configured backup folder. Backups kept in the default folder next to the memo box
            // are never pruned.
            if (strCreateBackupFile != null && Convert.ToBoolean(strCreateBackupFile) &&
                strDeleteOldBackupFile != null && Convert.ToBoolean(strDeleteOldBackupFile) &&
                maxBackupFileCount != null && strBackupFileDir != null && strBackupFileDir != "" && Directory.Exists(strBackupFileDir)
               )
            {
                // バックアップ先フォルダからバックアップファイルを取得する
                string[] backUpFiles = Directory.GetDirectories(strBackupFileDir);
                SortedList sl = new SortedList();
                foreach (string backUpFile in backUpFiles)
                {
                    DirectoryInfo di = new DirectoryInfo(backUpFile);
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                    // A folder counts as a backup of this file when its name starts with ~ and
                    // contains the current memo file's name without its extension.
                    if (di.Name.Contains(fileNameWithoutExtension) && di.Name.IndexOf("~") == 0)
                    {
                        // バックアップ先フォルダはファイル日時順になるようにキーに登録
                        sl.Add(di.CreationTime.ToFileTime(), di.FullName);
                    }
                }

                // 整列したバックアップファイルの設定されたバックアップファイルの最大数以上のファイルを削除
                int maxCount = Convert.ToInt32(maxBackupFileCount);
                if (sl.Count < maxCount)
                {
                    return;
                }

                // Removes the oldest Count - maxCount + 1 folders. For example, with maxCount 3
                // and 5 backups, 3 are deleted and 2 remain, and CreateBackUpFile then adds a
                // third. With 2 backups the method returns early.
                for (int i = 0;i < sl.Count - maxCount + 1;i ++)
                {
                    Directory.Delete((string)sl.GetByIndex(i), true);
                }
            }
        }

        /// <summary>
        /// メモボックスファイルが変更されている場合は保存の確認を行い、アプリケーションを終了する。
        /// </summary>
        private void Exit()
        {
            // With manual save on, the user is asked. No exits without saving, while Yes followed
            // by a failed save keeps the application open. With automatic save, a dirty document
            // is saved silently, and a failure also keeps the application open.
            if (this.IsUpdated())
            {
                if (this.IsManualSave())
                {
                    if (DialogResult.Yes == MessageBoxEx.Show(this, "メモファイル「" + this.fileName + "」が変更されています。\n保存しますか？", "メモファイル保存の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        if (!this.SaveMemoFile(this.fileName))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (!this.SaveMemoFile(this.fileName))
                    {
                        return;
                    }
                }
            }
            Application.Exit();
        }

        /// <summary>
        /// メインフォームを表示してアクティブにする
        /// </summary>
        private void ShowMainForm()
        {
            // Restores a hidden or minimized window to normal state before activating it.
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// RichTextBoxの編集内容を一つ戻す
        /// </summary>
        private void Undo()
        {
            // Undo and Redo act only while the editor has focus; otherwise nothing happens.
            if (this.richTextBox.Focused)
            {
                this.richTextBox.Undo();
            }
        }

        /// <summary>
        /// RichTextBoxの編集内容を一つ戻したやり直し
        /// </summary>
        private void Redo()
        {
            if (this.richTextBox.Focused)
            {
                this.richTextBox.Redo();
            }
        }

        /// <summary>
        /// 選択した文字列、メモ、グループをクリップボードにカットする。
        /// </summary>
        private void Cut()
        {
            // Text cut goes to the editor. For memos and groups, cutting differs from copying only
            // in the EDIT_MODE_*_CUT value recorded here, which Paste reads.
            if (this.richTextBox.Focused)
            {
                this.richTextBox.Cut();
                ChangePasteEnabled(true);
            }
            else if (this.listView.Focused)
            {
                this.CutMemo();
                this.editMode = EditMode.EDIT_MODE_MEMO_CUT;
            }
            else if (this.treeView.Focused)
            {
                this.CutGroup();
                this.editMode = EditMode.EDIT_MODE_GROUP_CUT;
            }
        }

        /// <summary>
        /// メモをカットする。
        /// 処理上はコピー処理と同一。
        /// </summary>
        private void CutMemo()
        {
            this.CopyMemo();
        }

        /// <summary>
        /// グループをカットする
        /// 処理上はコピー処理と同一。
        /// </summary>
        private void CutGroup()
        {
            this.CopyGroup();
        }

        /// <summary>
        /// 選択した文字列、メモ、グループをクリップボードにコピーする。
        /// </summary>
        private void Copy()
        {
            if (this.richTextBox.Focused)
            {
                this.richTextBox.Copy();
                ChangePasteEnabled(true);
            }
            else if (this.listView.Focused)
            {
                // SaveMemo runs first so unsaved editor edits reach the memo's body file before
                // the nodes are captured. The cut path does not do this.
                SaveMemo();
                this.CopyMemo();
                this.editMode = EditMode.EDIT_MODE_MEMO_COPY;
            }
            else if (this.treeView.Focused)
            {
                this.CopyGroup();
                this.editMode = EditMode.EDIT_MODE_GROUP_COPY;
            }
        }

        /// <summary>
        /// メモをコピーする。
        /// </summary>
        private void CopyMemo()
        {
            // Each copy replaces the previous list. The list holds references to the live XML memo
            // nodes, not copies of them. The title of the focused selected item is kept, and paste
            // is enabled even when nothing was captured.
            this.copiedXmlMemoNodes = new ArrayList();
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                XmlNode xmlNode = this.GetXmlMemoNodeFromListViewItem(listView.SelectedItems[i]);
                if (xmlNode != null)
                {
                    this.copiedXmlMemoNodes.Add(xmlNode);
                    if (listView.SelectedItems[i].Focused)
                    {
                        this.focusedListViewTitle = listView.SelectedItems[i].Text;
                    }
                }
            }
            ChangePasteEnabled(true);
        }

        /// <summary>
        /// グループをコピーする。
        /// </summary>
        private void CopyGroup()
        {
            // The root node's full path contains no separator, so copying it does nothing and the
            // paste state is unchanged. Otherwise the XML group, its tree node and its full path
            // are stored together.
            if (this.treeView.SelectedNode.FullPath.IndexOf(this.treeView.PathSeparator) != -1)	// ルートノードは選択できない
            {
                XmlNodeList rootXmlNodeList = doc.DocumentElement.ChildNodes;
                string[] groupNode = treeView.SelectedNode.FullPath.Split(treeView.PathSeparator[0]);
                this.copiedXmlGroupNode = this.GetXmlGroupNodeFromTreeNode(rootXmlNodeList, groupNode, 1);
                this.copiedTreeNode = treeView.SelectedNode;
                this.copiedTreeNodeFullPath = treeView.SelectedNode.FullPath;
                ChangePasteEnabled(true);
            }
        }

        /// <summary>
        /// クリップボードにあるテキスト形式の文字列のみ貼り付ける
        /// </summary>
        private void UnformattedTextPaste()
        {
            if (this.richTextBox.Focused)
            {
                // Pastes only the UnicodeText format, so formatting on the clipboard is dropped.
                System.Windows.Forms.DataFormats.Format format = DataFormats.GetFormat(DataFormats.UnicodeText);
                this.richTextBox.Paste(format);
            }
        }

        /// <summary>
        /// メモやグループを貼り付ける。
        /// </summary>
        private void Paste()
        {
            if (this.richTextBox.Focused)
            {
                // MS　WordやIE、メモ帳からコピーした文字列を貼り付ける
                System.Windows.Forms.DataFormats.Format rtfFormat = System.Windows.Forms.DataFormats.GetFormat(DataFormats.Rtf);
                System.Windows.Forms.DataFormats.Format utfFormat = System.Windows.Forms.DataFormats.GetFormat(DataFormats.UnicodeText);	// utfの定義自体は後者で、読み込みはS-JISと想定

                // RTF is preferred, then Unicode text. When neither can be pasted, the clipboard's
                // format names are listed in a warning. The list starts as null, which += treats
                // as an empty string.
                if (this.richTextBox.CanPaste(rtfFormat))
                {
                    this.richTextBox.Paste(rtfFormat);
                }
                else if (this.richTextBox.CanPaste(utfFormat))
                {
                    this.richTextBox.Paste(utfFormat);
                }
                else
                {
                    string[] formats = System.Windows.Forms.Clipboard.GetDataObject().GetFormats();

                    // 現在クリップボード上にある形式の種類をダンプして警告画面に表示する
                    string dataObject = null;
                    foreach (string f in formats)
                    {
                        dataObject += f + "\n";
                    }
                    MessageBoxEx.Show(
                        this,
                        "ペーストに失敗しました。\nクリップボード上の以下の形式はMemonにペーストできません。\n\n" + dataObject,
                        Constant.CAPTION_WARNING,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                }
            }
            else if (this.listView.Focused)
            {
                this.PasteMemo();
            }
            else if (this.treeView.Focused)
            {
                // On the tree, paste follows the last copy mode. Group modes paste a group, and
                // memo modes paste memos into the tree target. Any other mode does nothing.
                if (this.editMode == EditMode.EDIT_MODE_GROUP_COPY || this.editMode == EditMode.EDIT_MODE_GROUP_CUT)
                {
                    this.PasteGroup();
                }
                else if (this.editMode == EditMode.EDIT_MODE_MEMO_COPY || this.editMode == EditMode.EDIT_MODE_MEMO_CUT)
                {
                    this.PasteMemo();
                }
            }
        }
    }
}
