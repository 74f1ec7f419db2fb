/*
 * Runs a typing game in a WPF window: a shuffled word list is shown one word at a time, and each
 * key press is compared with the highlighted letter. The key-down handler drives the game as a
 * two-state machine on IsStart, with Space starting or aborting a round. InitLang reloads the
 * words and resets the counters, stopwatch and labels. A stopwatch measures elapsed time and a
 * one-second dispatcher timer only copies it into the time label. Window size and language are
 * restored from user settings at startup and saved on close.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using KWTyping.Properties;

namespace KWTypeing
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region プロパティ

        /// <summary>
        /// ゲーム実行中フラグ
        /// </summary>
        private bool IsStart { get; set; }

        /// <summary>
        /// 単語リストカウンタ
        /// </summary>
        private int _wordItemCounter { get; set; }

        /// <summary>
        /// 単語文字カウンタ
        /// </summary>
        private int _wordCharCounter { get; set; }

        /// <summary>
        /// 表示中の単語
        /// </summary>
        private string dispWord { get; set; }

        /// <summary>
        /// ミスカウンタ
        /// </summary>
        private int _missCounter { get; set; }

        #endregion

        #region フィールド

        /// <summary>
        /// ストップウォッチ
        /// </summary>
        private readonly Stopwatch _sw = new Stopwatch();

        /// <summary>
        /// 単語リスト
        /// </summary>
        private List<string> wordlist = new List<string>();

        /// <summary>
        /// キー辞書
        /// </summary>
        private Dictionary<Key, char> keydic = new Dictionary<Key, char>();

        /// <summary>
        /// ディスパッチャタイマー
        /// </summary>
        private System.Windows.Threading.DispatcherTimer tm
            = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// ワードリストクラス
        /// </summary>
        private WordList wList = new WordList();

        /// <summary>
        /// 言語名
        /// </summary>
        private string _langName = string.Empty;

        /// <summary>
        /// ゲーム開始前の文言
        /// </summary>
        private string _startMessage = @"Press [Space] Key";

        /// <summary>
        /// ゲーム終了時の文言
        /// </summary>
        private string _finishMessage = "Finish!";

        /// <summary>
        /// キーリスト
        /// </summary>
        private List<Key> keyList = new List<Key>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Windowsクラスのインスタンスを初期化します。
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();

            // ウィンドウサイズを復元
            if (Settings.Default.Height > 0)
            {
                this.Height = Settings.Default.Height;
            }

            if (Settings.Default.Width > 0)
            {
                this.Width = Settings.Default.Width;
            }

            // 最後に使用した言語を復元
            if (string.IsNullOrEmpty(Settings.Default.LastLanguage))
            {
                this._langName = "ABC";
            }
            else
            {
                this._langName = Settings.Default.LastLanguage;
            }

            CharDic _charDic = new CharDic();
            this.keydic = _charDic.CreateKeyData();

            // The timer only refreshes the label, and elapsed time comes from the stopwatch, so
            // the shown time can lag the real time by up to one second.
            tm.Interval = TimeSpan.FromSeconds(1.0);
            tm.Tick += new EventHandler(DispTimer);

            InitLang();
            CreateWordBlock(this._startMessage);
        }
        #endregion

        #region メソッド

        /// <summary>
        /// “Exit”クリックイベントハンドラです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void menuExit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// クローズイベントハンドラです。必要に応じて情報保存
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Saving on close pairs with the constructor's restore: the language name and the
            // current size become the next run's starting values.
            try
            {
                Settings.Default.LastLanguage = _langName;

                Settings.Default.Width = this.Width;
                Settings.Default.Height = this.Height;

                Settings.Default.Save();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// “Help”クリックイベントハンドラです。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ルーティング イベントのデータ</param>
        private void menuInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WHelp _whelp = new WHelp();
                _whelp.ShowDialog();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 経過時間更新
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DispTimer(object sender, EventArgs e)
        {
            try
            {
                // Only the minutes and seconds parts are shown, zero-padded; for example, 75
                // seconds elapsed gives "01:15".
                string elapsedTimeStr = _sw.Elapsed.Minutes.ToString("00") + ":" + _sw.Elapsed.Seconds.ToString("00");
                this.lblTime.Content = elapsedTimeStr;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// キーダウンイベントハンドラです。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ルーティング イベントのデータ</param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // While a round runs, Space aborts it and every other key is judged; while idle,
                // only Space does anything.
                if (IsStart)
                {
                    // スペースキー押下時
                    if (e.Key == Key.Space)
                    {
                        // IsStart is cleared before the message is drawn so that CreateWordBlock
                        // does not highlight its first letter. The stopwatch is stopped but not
                        // reset, so the next start relies on InitLang to zero it.
                        this.IsStart = false;
                        CreateWordBlock(_startMessage);

                        _sw.Stop();
                        tm.Stop();
                    }
                    else
                    {
                        // CheckChara returns true only when the last letter of the current word is
                        // typed, and by then it has already advanced the word counter.
                        if (CheckChara(e.Key))
                        {
                            // With three words, finishing the third raises the counter to 3, and 3
                            // <= 3 ends the round with the finish message.
                            if (wordlist.Count() <= this._wordItemCounter)
                            {
                                this.IsStart = false;
                                CreateWordBlock(_finishMessage);

                                _sw.Stop();
                                tm.Stop();
                            }
                            else
                            {
                                this.dispWord = wordlist[this._wordItemCounter];
                                CreateWordBlock(dispWord);
                            }
                        }

                        // This runs after every judged key so the miss count updates. Once the
                        // counter passes the last word, the labels keep their final values.
                        UpdateItemCount();
                    }
                }
                else
                {
                    if (e.Key == Key.Space)
                    {
                        // Each new round reloads and reshuffles the list and zeroes the counters,
                        // the stopwatch and the time label.
                        InitLang();

                        this.IsStart = true;
                        this.dispWord = wordlist[this._wordItemCounter];
                        UpdateItemCount();
                        CreateWordBlock(dispWord);

                        _sw.Start();
                        tm.Start();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 言語メニュークリックイベントハンドラです。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ルーティング イベントのデータ</param>
        private void menuLang_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu item's header text serves as the language name, which DataFile matches
                // against its file paths. Choosing a language abandons any running round.
                if (((MenuItem)sender).Header != null)
                {
                    this._langName = ((MenuItem)sender).Header.ToString();
                    InitLang();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 単語進捗更新
        /// </summary>
        private void UpdateItemCount()
        {
            // Past the last word there is no item to number, so the labels keep showing the final
            // word, such as "Word: 3/3".
            if (this._wordItemCounter >= wordlist.Count)
            {
                return;
            }

            this.lblWordCount.Content = "Word: " + (this._wordItemCounter + 1).ToString() + "/" + wordlist.Count.ToString();
            this.lblMissCount.Content = "Miss: " + this._missCounter.ToString();
        }

        /// <summary>
        /// 単語リストを順に表示中の単語へ設定
        /// </summary>
        private async void DispWord(Key key)
        {
            await Task.Run(() =>
            {
                foreach (var word in wordlist)
                {
                    this.dispWord = word;
                    this.Dispatcher.Invoke(() =>
                    {
                    });
                }
            });
        }

        /// <summary>
        /// キー入力のチェック
        /// </summary>
        /// <param name="key">キーコード</param>
        /// <returns>正誤判定trure/false</returns>
        private bool CheckChara(Key key)
        {
            string dispStr = this.dispWord[this._wordCharCounter].ToString();

            // Keys outside the letter dictionary, such as digits, Shift or Enter, are ignored
            // without counting a miss.
            if (!keydic.ContainsKey(key))
            {
                return false;
            }

            var keyStr = keydic[key].ToString();

            // The dictionary holds uppercase letters, so comparing against both cases makes
            // matching case-insensitive: a displayed 'a' or 'A' both accept Key.A.
            if (dispStr == keyStr.ToUpper() | dispStr == keyStr.ToLower())
            {
                this._wordCharCounter++;

                // On the last letter the character counter resets and the word counter advances.
                // No highlight is drawn here because the caller redraws the next word, or the
                // finish message, itself.
                if (this.dispWord.Length == this._wordCharCounter)
                {
                    this._wordCharCounter = 0;

                    this._wordItemCounter++;
                    return true;
                }

                HightLightWord(this._wordCharCounter);
            }
            else
            {
                // A wrong letter key leaves the position unchanged, so the same letter stays
                // highlighted until it is typed correctly.
                this._missCounter++;
            }

            return false;
        }

        /// <summary>
        /// 単語リストが確定後にブロック作成
        /// </summary>
        /// <param name="word">表示する単語</param>
        private void CreateWordBlock(string word)
        {
            var _charArray = new TextBlock[word.Length];
            // Old letters are cleared first. HightLightWord indexes these children by position, so
            // the panel must hold exactly one TextBlock per character of the current word.
            this.stcWord.Children.Clear();

            for (int i = 0; i < word.Length; i++)
            {
                _charArray[i] = new TextBlock
                {
                    Text = word[i].ToString(),
                    FontSize = 35
                };

                this.stcWord.Children.Add(_charArray[i]);
            }

            // The start and finish messages are drawn while IsStart is false, so only words in
            // play get a highlighted letter.
            if (this.IsStart)
            {
                HightLightWord(0);
            }
        }

        /// <summary>
        /// 単語の文字色を変更して入力しやすいように
        /// </summary>
        /// <param name="id"></param>
        private void HightLightWord(int id)
        {
            // Every letter is reset to gray before one is marked, so only the letter at id stays
            // orange and bold.
            foreach (TextBlock block in this.stcWord.Children)
            {
                block.Foreground = Brushes.DimGray;
                block.FontWeight = FontWeights.Normal;
            }

            ((TextBlock)this.stcWord.Children[id]).Foreground = Brushes.Orange;
            ((TextBlock)this.stcWord.Children[id]).FontWeight = FontWeights.Bold;
        }

        /// <summary>
        /// 単語リストを表示言語から作成
        /// </summary>
        private void InitLang()
        {
            this.IsStart = false;
            CreateWordBlock(_startMessage);

            _sw.Reset();
            tm.Stop();

            wordlist = wList.GetWordList(_langName);

            this.lblTime.Content = "00:00";

            // All three counters return to zero so that a new round begins at the first letter of
            // the first word.
            this._wordItemCounter = 0;
            this._wordCharCounter = 0;
            this._missCounter = 0;

            wordlist = wList.GetWordList(_langName);
            this.lblLangage.Content = _langName;
            UpdateItemCount();
        }

        #endregion
    }
}
