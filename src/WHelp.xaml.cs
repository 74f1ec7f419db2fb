using System.Windows;

namespace KWTypeing
{
    /// <summary>
    /// WHelp.xaml の相互作用ロジック
    /// </summary>
    public partial class WHelp : Window
    {
        #region コンストラクタ

        /// <summary>
        /// WHelpクラスのインスタンスを初期化します。
        /// </summary>
        public WHelp()
        {
            // Only loads the XAML. The window is shown modally from the Help menu.
            InitializeComponent();
        }
        #endregion
    }
}
