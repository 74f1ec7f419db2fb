/*
 * Builds the lookup that turns WPF key codes into the letter each key types, which the main window
 * uses to judge key presses. Each call returns a new dictionary, so the caller owns it.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace KWTypeing
{
    /// <summary>
    /// キーコードと表示文字のクラス
    /// </summary>
    class CharDic
    {
        #region メソッド

        /// <summary>
        /// キーコードと表示文字の辞書を作成します。
        /// </summary>
        /// <returns>キーコードと表示文字の辞書</returns>
        internal Dictionary<Key, char> CreateKeyData()
        {
            // Only the 26 letter keys are mapped, each to its uppercase letter. Any other key,
            // such as a digit, Space or Shift, is absent, so callers must check ContainsKey before
            // indexing.
            return new Dictionary<Key, char>
            {
                 { Key.A, 'A' }
                ,{ Key.B, 'B' }
                ,{ Key.C, 'C' }
                ,{ Key.D, 'D' }
                ,{ Key.E, 'E' }
                ,{ Key.F, 'F' }
                ,{ Key.G, 'G' }
                ,{ Key.H, 'H' }
                ,{ Key.I, 'I' }
                ,{ Key.J, 'J' }
                ,{ Key.K, 'K' }
                ,{ Key.L, 'L' }
                ,{ Key.M, 'M' }
                ,{ Key.N, 'N' }
                ,{ Key.O, 'O' }
                ,{ Key.P, 'P' }
                ,{ Key.Q, 'Q' }
                ,{ Key.R, 'R' }
                ,{ Key.S, 'S' }
                ,{ Key.T, 'T' }
                ,{ Key.U, 'U' }
                ,{ Key.V, 'V' }
                ,{ Key.W, 'W' }
                ,{ Key.X, 'X' }
                ,{ Key.Y, 'Y' }
                ,{ Key.Z, 'Z' }
            };
        }

        #endregion
    }
}
