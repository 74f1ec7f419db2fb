/*
 * Loads a language's words through DataFile and returns them in random order, so each game plays
 * the list in a new sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace KWTypeing
{
    /// <summary>
    /// 単語リストのクラス
    /// </summary>
    class WordList
    {
        #region フィールド
        /// <summary>
        /// 単語ファイルクラス
        /// </summary>
        private DataFile dataFile = new DataFile();
        #endregion

        #region メソッド

        /// <summary>
        /// 単語リストを作成します。
        /// </summary>
        /// <param name="lanName">言語名</param>
        /// <returns>ランダムに並び変えられた単語リストを返します。</returns>
        internal List<string> GetWordList(string lanName)
        {
            // 単語リストを取得する
            var tmpList = dataFile.GetDataList(lanName);

            var random = new Random();
            // Sorting by a fresh random key for each element shuffles the list; a new Random is
            // created on each call.
            return tmpList.OrderBy(x => random.Next()).ToList();
        }

        #endregion
    }
}
