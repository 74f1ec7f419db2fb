/*
 * Reads the word list for a language from a text file, one entry per line. The language overload
 * picks a file path from the language name and stores it in the shared dataPath field. It then
 * hands off to the parameterless overload, which reads whatever path is current. Because the path
 * stays in the field, a later parameterless call rereads the last chosen file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace KWTypeing
{
    /// <summary>
    /// 単語リストのクラス
    /// </summary>
    class DataFile
    {
        #region フィールド

        /// <summary>
        /// 辞書ファイルパス
        /// </summary>
        private string dataPath = "wdata_cs.txt";

        #endregion

        #region メソッド

        /// <summary>
        /// ファイルからリストを取得します。
        /// </summary>
        /// <returns>指定された言語の辞書ファイルから取得したリスト</returns>
        internal List<string> GetDataList()
        {
            // File.ReadAllLines reads the whole file from the current path, which is relative to
            // the working directory. It throws if the file or the data folder is missing, and
            // nothing here catches that exception, so it reaches the caller.
            return File.ReadAllLines(this.dataPath).Where(x => x != null).ToList();
        }

        /// <summary>
        /// ファイルからリストを取得します。
        /// </summary>
        /// <param name="langName">言語名</param>
        /// <returns>指定された言語の辞書ファイルから取得したリスト</returns>
        internal List<string> GetDataList(string langName)
        {
            // The switch is case-sensitive and must match the language menu headers exactly; for
            // example "c#" matches no case and falls to the default.
            switch (langName)
            {
                case "ABC":
                    this.dataPath = @".\data\abc.dat";
                    break;

                case "C":
                    this.dataPath = @".\data\c.dat";
                    break;

                case "C++":
                    this.dataPath = @".\data\cpp.dat";
                    break;

                case "C#":
                    this.dataPath = @".\data\cs.dat";
                    break;

                case "Delphi":
                    this.dataPath = @".\data\pas.dat";
                    break;

                case "Go":
                    this.dataPath = @".\data\go.dat";
                    break;

                case "Java":
                    this.dataPath = @".\data\java.dat";
                    break;

                case "JavaScript":
                    this.dataPath = @".\data\js.dat";
                    break;

                case "Kotlin":
                    this.dataPath = @".\data\kt.dat";
                    break;

                case "Python":
                    this.dataPath = @".\data\py.dat";
                    break;

                case "Perl":
                    this.dataPath = @".\data\perl.dat";
                    break;

                case "PHP":
                    this.dataPath = @".\data\php.dat";
                    break;

                case "PowerShell":
                    this.dataPath = @".\data\ps.dat";
                    break;

                case "Rust":
                    this.dataPath = @".\data\rs.dat";
                    break;

                case "Ruby":
                    this.dataPath = @".\data\rb.dat";
                    break;

                case "SQL":
                    this.dataPath = @".\data\sql.dat";
                    break;

                case "Scala":
                    this.dataPath = @".\data\scala.dat";
                    break;

                case "Swift":
                    this.dataPath = @".\data\swift.dat";
                    break;

                case "TypeScript":
                    this.dataPath = @".\data\ts.dat";
                    break;

                case "Visual Basic":
                    this.dataPath = @".\data\vb.dat";
                    break;

                // Unknown or null names fall back to the ABC list, so every language name resolves
                // to some file path.
                default:
                    this.dataPath = @".\data\abc.dat";
                    break;
            }

            // The file is read only after dataPath has been set, so the path and the returned list
            // always correspond.
            return GetDataList();
        }

        #endregion
    }
}
