/*
 * Validates text typed by the user before it is used as numbers: CheckSize_HVNum reads a split
 * count in the form "digits x digits", one digit or two digits, and CheckFloatingPointNumber reads
 * a decimal number. Both return a Tuple whose first item says whether the input was accepted. Both
 * catch every exception, so a null string gives the rejected result instead of throwing. The
 * patterns are tried in a fixed order and the first accepted one decides the result.
 */
using System;
using System.Text.RegularExpressions;

namespace InsetImageToCell
{
    /// <summary>
    /// 画像処理サポート静的クラス
    /// </summary>
    public static class InsertImageUtility
    {
        /// <summary>
        /// The first pattern is unanchored, so any text containing a digit, 'x' and a digit passes,
        /// such as "a3x4b"; the grouped pattern then reads one or two ASCII digits on each side
        /// and fails when either side has more.
        /// </summary>
        const string matchSize_DigXDig = @"(\d)x(\d)";
        /// <summary>
        /// These two patterns are anchored, so the whole string must be exactly one or exactly two
        /// ASCII digits.
        /// </summary>
        const string matchSize_Dig_1 = @"^([0-9]){1}$";
        const string matchSize_Dig_2 = @"^([0-9]){2}$";
        const string matchSize_DigXDig_group = @"(?<![0-9])(?<dig1>[0-9]{1,2})x(?<dig2>[0-9]{1,2})(?![0-9])";

        /// <summary>
        /// Unanchored, so any string that contains a digit anywhere passes this pattern.
        /// </summary>
        const string match_Fpn = @"[+-]?([0-9]+(\.[0-9]*)?|\.[0-9]+)([eE][+-]?[0-9]+)?";

        /// <summary>
        /// 画像の分割数設定の入力文字列をチェック。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Tuple<bool, int, int> CheckSize_HVNum(string str)
        {
            // "数字x数字"フォーマットチェック
            try
            {
                // A null str makes Regex.IsMatch throw; the catch below swallows it and the other
                // checks fail the same way, ending in (false, 0, 0).
                if (Regex.IsMatch(str, matchSize_DigXDig))
                {
                    Regex regex = new Regex(matchSize_DigXDig_group);
                    Match matchString = regex.Match(str);

                    if (matchString.Success)
                    {
                        string num_v = matchString.Groups["dig1"].Value;
                        string num_h = matchString.Groups["dig2"].Value;

                        // 数値化
                        int n1 = 1;
                        int n2 = 1;
                        // The group holds one or two ASCII digits, so parsing cannot fail; the
                        // fallback to 1 is never reached. "12x3" yields (true, 12, 3).
                        if (!Int32.TryParse(num_v, out n1))
                        {
                            n1 = 1;//1x1で設定する。
                        }

                        if (!Int32.TryParse(num_h, out n2))
                        {
                            n2 = 1;//1x1で設定する。
                        }

                        // Text after the second number is allowed: "3x4x5" matches "3x4" and
                        // yields (true, 3, 4).
                        return new Tuple<bool, int, int>(true, n1, n2);
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            // "数字"フォーマットチェック
            try
            {
                // A single digit yields (true, n, 0), where the 0 means no second number was
                // given. "0" gives (true, 0, 0) and is not raised to 1 here. Because "$" also
                // matches before a final newline, "7\n" is accepted as 7.
                if (Regex.IsMatch(str, matchSize_Dig_1))
                {
                    Regex regex = new Regex(matchSize_Dig_1);
                    Match matchString = regex.Match(str);

                    if (matchString.Success)
                    {
                        // 数値化
                        int n1 = 1;
                        if (!Int32.TryParse(matchString.Value, out n1))
                        {
                            n1 = 1;
                        }
                        return new Tuple<bool, int, int>(true, n1, 0);
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            // "数字数字"フォーマットチェック
            try
            {
                // Two digits such as "07" give (true, 7, 0).
                if (Regex.IsMatch(str, matchSize_Dig_2))
                {
                    Regex regex = new Regex(matchSize_Dig_2);
                    Match matchString = regex.Match(str);

                    if (matchString.Success)
                    {
                        // 数値化
                        int n1 = 1;
                        if (!Int32.TryParse(matchString.Value, out n1))
                        {
                            n1 = 1;
                        }
                        return new Tuple<bool, int, int>(true, n1, 0);
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            // Reached when no pattern accepts the text, for example "123x4": the unanchored check
            // matches "3x4", but the grouped pattern cannot take three digits before the x.
            return new Tuple<bool, int, int>(false, 0, 0);
        }

        /// <summary>
        /// 入力した文字列が、10進数表記の浮動小数点数であるかを辛うじてチェック
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Tuple<bool, float> CheckFloatingPointNumber(string str)
        {

            try
            {
                // The pattern only requires a digit somewhere, so float.TryParse with the current
                // culture makes the real decision. "abc" and "." are rejected here, and so are
                // "NaN" and "Infinity".
                if (Regex.IsMatch(str, match_Fpn))
                {

                    float num = 0.0f;
                    if(!float.TryParse(str, out num))
                    {
                        return new Tuple<bool, float>(false, 0.0f);
                    }
                    return new Tuple<bool, float>(true, num);

                }
            }
            catch (Exception e)
            {
                e.ToString();

            }

            // Reached for null input (the exception is caught) and for text with no digit.
            return new Tuple<bool, float>(false, 0.0f);
        }
    }
}
