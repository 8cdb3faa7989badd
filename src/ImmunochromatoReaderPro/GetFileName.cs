/*
 * Creates output file names and writes a DataTable to a CSV file encoded in Shift_JIS. An instance
 * holds a chosen file name, a numeric suffix counter and a start directory. GetCSVFileName opens a
 * save dialog that starts in that directory and keeps the picked path in FileName, and
 * GetNextFileName builds numbered variants from the counter. The static DataTableToCsv first scans
 * the column types. It then writes an optional header and every row, with every field quoted. Any
 * error during writing is shown in a message box and is not passed to the caller.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;


namespace ImmunochromatoReaderPro
{
    class GetFileName
    {
        private string FileName_;
        /// <summary>
        /// Defaults to 0 and only changes through GetNextFileName or the suffix property, so
        /// numbering restarts for each new instance.
        /// </summary>
        private int suffix_;
        private string strCurrentDirectory_;
        public string FileName { get => FileName_; set => FileName_ = value; }
        public int suffix { get => suffix_; set => suffix_ = value; }
        public string strCurrentDirectory { get => strCurrentDirectory_; set => strCurrentDirectory_ = value; }
        public static string DateTimeToString()
        {
            DateTime dt = DateTime.Now;
            Debug.WriteLine(dt, "日時");
            // The format is a four-digit year, then month and day run together, then 24-hour time,
            // joined by underscores, so the result contains no characters that Windows forbids in
            // file names.
            return dt.ToString("yyyy_MMdd_HHmmss");
        }


        /// <summary>
        /// Uses the current suffix and then advances it: with suffix 0, "run" gives "run_0" and the
        /// next call gives "run_1".
        /// </summary>
        public string GetNextFileName(string filename)
        {
            string nextFilename;
            nextFilename = filename + "_" + suffix.ToString();
            suffix++;
            return nextFilename;
        }
        //CSVファイルのファイル名を取得
        public DialogResult GetCSVFileName(string title)
        {
            string csvtitle = title + ".csv";
            Debug.WriteLine(csvtitle, "テキスト日時");
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "ファイルを保存する";

            sfd.InitialDirectory = strCurrentDirectory;
            sfd.FileName = csvtitle;
            //ファイルのフィルタを設定する
            sfd.Filter =
                "csvファイル(*.csv)|*.csv|" +
                    "すべてのファイル(*.*)|*.*";
            //[ファイルの種類]ではじめに選択されるものを指定する
            //1番目の「csvファイル」が選択されているようにする
            sfd.FilterIndex = 1;

            DialogResult result = sfd.ShowDialog();
            // FileName is overwritten even when the dialog is cancelled, so callers must check the
            // returned result before they use it.
            FileName = sfd.FileName;
            sfd.Dispose();

            return result;
        }
        /// <summary>
        /// DataTableをCSVに出力 カラム数固定版
        /// 対応外の型の列は独自タグで出力する
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="filePath">保存ファイルパス</param>
        /// <param name="header">ヘッダー付けかのt/f</param>
        public static void DataTableToCsv(DataTable dt,
                                   string filePath,
                                   bool header)
        {
            // 区切り文字

            string delimita = string.Empty;
            //カラム数一定にするよう、独自タグ付ける用のリスト
            var placeholderColumns = new List<int>();

            //文字エンコード
            System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            //エンコード情報を送るよ
            Debug.WriteLine("CSV Enc {0}", Enc);

            //例外処理の為try
            try
            {
                // Excelに影響少ないように、SJISで保存
                using (StreamWriter sw = new StreamWriter(filePath, false, Enc))
                {
                    #region データならの区切りタグ付け
                    // 列スキャンして対応外の型なら独自タグ付けする列として記録
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // The match is on the type's full name, so any type not listed (for
                        // example byte[] or Guid) lands in default.
                        switch (dt.Columns[i].DataType.ToString())
                        {
                            // それぞれの型の文字列と比較する
                            case "System.Boolean":
                            case "System.Byte":
                            case "System.Char":
                            case "System.DateTime":
                            case "System.Decimal":
                            case "System.Double":
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.SByte":
                            case "System.Single":
                            case "System.String":
                            case "System.TimeSpan":
                            case "System.UInt16":
                            case "System.UInt32":
                            case "System.UInt64":
                                //区切りなしのカウンターには値を入れない
                                break;
                            // The index of such a column is recorded so that each row can write a
                            // fixed tag in its place, which keeps every row at the same number of
                            // fields.
                            default:
                                //区切りありのカウンターに値を入れる
                                placeholderColumns.Add(i);
                                break;
                        }
                    }
                    #endregion

                    //ヘッダ出力の真偽分岐
                    if (header)
                    {
                        //列要素の取得
                        foreach (DataColumn dc in dt.Columns)
                        { 
                                // Embedded double quotes are doubled, so a"b is written as "a""b".
                                // delimita starts empty, so the first header field has no leading
                                // comma.
                                sw.Write(delimita + "\"" + dc.ToString().Replace("\"", "\"\"") + "\"");
                                delimita = ",";
                        }
                        // 改行
                        sw.WriteLine();
                    }

                    //データ行要素の取得
                    foreach (DataRow dr in dt.Rows)
                    {
                        //区切り初期化
                        delimita = string.Empty;

                        // delimita is reset just before this loop, so each row starts without a
                        // leading comma even after the header. DBNull values come out as ""
                        // because their ToString is empty.
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            //スキャンしながら区切りタグ付け判定
                            if (placeholderColumns.Contains(i))
                            {
                                //タグ付け処理
                                sw.Write(delimita + "\"[データ]\"");
                                // The tag is written whatever the cell holds, including null.
                                delimita = ",";
                            }
                            else
                            {
                                //行でなく列をスキャンしていく
                                sw.Write(delimita + "\"" + dr[i].ToString().Replace("\"", "\"\"") + "\"");
                                delimita = ",";
                            }
                        }
                        //改行
                        sw.WriteLine();
                    }
                }
            }
            catch (Exception ex)
            {
                //例外処理の表示
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

    }

}
