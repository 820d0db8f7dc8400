using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
/*!
 * <c><b>Class:</b>	LorsaVio.cs	</c>	<br>
 * 
 * <p><c><b>Description</b></c>:
 * 	+ 汎用的な数学処理関数ユーティリティ集<br>
 * <br></p>
 */
namespace nsLorsaVio
{
	/*!
	 * @brief	LorsaVio.cs	
	 */
	//===========================================================================
	// クラス：LorsaVio
	// 
	//===========================================================================
	public class LorsaVio{

		/// <summary>
        /// 端数処理
        /// </summary>
		public enum EHASUSYORI
		{
			/// <summary>
			/// The values start at 1, so default(EHASUSYORI), which is 0, matches none of these.
			/// HasuSyori then simply truncates.
			/// </summary>
			KIRISUTE = 1,
			SHISHAGONYU,
			KIRIAGE
		}

		#region "#定数の定義(Public)"
		public const double	D_PAI		= 3.14159265358979323846;		// Pi
		public const double	D_E			= 2.7182818284590452354;		// 自然対数の底

		/// <summary>
		/// This is the tolerance behind CheckZero and CheckSame. It is absolute, not relative.
		/// </summary>
		public const double	MIN_HASU	= 0.0000000001;					// 0とみなす最小値

		// システム日付取得の最大リトライ回数
		public const int MAX_GETNOW_RETRYCOUNT = 1000;
			
		//=======================================================================
		// #定数の定義(Private)
		//=======================================================================
		private const int iN_exp = 22;
		/// <summary>
		/// ln 2, used to split exp(x) into 2^k * exp(r) with a small r.
		/// </summary>
		private const decimal dcLOG2 = 0.6931471805599453094172321215M;		// log(2)

		// 10進数
		public const decimal DC_PAI = 3.1415926535897932384626433833M;
		public const decimal DC_E = 2.7182818284590452353602874714M;
		#endregion
		
		#region "#列挙型の定義(Public)"
		//===========================================================================
		// enum	EMATH_VALTYPE
		// 説明：計算値の種類
		//===========================================================================
		public enum EMATH_VALTYPE {
			VALTYPE_INVALID = 0,			// データ無効	
			VALTYPE_INTEGER,				// 整数			
			VALTYPE_DECIMAL_FIX,			// 小数(固定小数点数)	
			VALTYPE_DECIMAL_FLOAT,			// 小数(浮動小数点数)
		}

		//===========================================================================
		// enum	eRectangleSide
		// 説明：矩形の範囲外となった辺(ビット値)
		//===========================================================================
		public enum eRectangleSide {
			/// <summary>
			/// These are bit values, so several sides can be combined with | into the result of
			/// CheckRectangleArea.
			/// </summary>
			LEFT = 1,
			RIGHT = 2,
			TOP = 4,
			BOTTOM = 8,
		}
		#endregion

		//=======================================================================
		// Public Functions
		//=======================================================================

		// ユーティリティ
		private static void Swap<T>(ref T A, ref T B)
        {
            T temp = A;
            A = B;
            B = temp;
        }

		/* *
		 * @brief	システム日付の取得.
		 * @return	システム日付
		 * */
		public static DateTime GetNow()
		{
			// The retry count is discarded here, so this overload cannot tell its caller that the
			// threshold was never passed.
			int iCount = 0;
			return GetNow(ref iCount);
		}

		/* *
		 * @brief	システム日付の取得.
		 * @param	iCount	[I/O]	リトライ回数
		 * @return	システム日付
		 * */
		public static DateTime GetNow( ref int iCount )
		{
			DateTime dtRetValue = DateTime.Now;

			iCount = 0;
			// Loops until the clock reading passes a fixed tick threshold, re-reading DateTime.Now
			// each time. After MAX_GETNOW_RETRYCOUNT + 1 retries iCount becomes -1, yet the last
			// reading is still returned, so callers must check iCount rather than the value.
			while( dtRetValue.Ticks <= 630822816000000000 )
			{
				iCount++;
				dtRetValue = DateTime.Now;

				// 規定回数を超えたらオーバー
				if( MAX_GETNOW_RETRYCOUNT < iCount )
				{
					iCount = -1;
					break;
				}
			}

			// システム日付の戻し値
			return dtRetValue;
		}

		/* *
		 * @brief	最終日(日数)を求める.
		 * @param	dtData	[I/ ]	日付情報
		 * @return	最終日(日数)
		 * */
		public static int GetLastDay(DateTime dtData)
		{
			int iRetValue = 31;
			int iYear = dtData.Year;
			int iMonth = dtData.Month;
			int[]	aiDays = {
				31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31
			};

			// Years before 1900 skip every branch and always return 31, whatever the month.
			if( 1900 <= iYear )
			{
				// 2月特例
				if( iMonth == 2 )
				{
					// Gregorian leap rule: divisible by 4, except centuries, unless divisible by
					// 400. For example, 2000 gives 29 and 1900 gives 28.
					if( iYear % 4 == 0 )
					{
						if( iYear % 100 == 0 )
						{
							if( iYear % 400 == 0 )
							{
								// 閏年
								iRetValue = 29;
							}
							else
							{
								iRetValue = 28;
							}
						}
						else
						{
							// 閏年
							iRetValue = 29;
						}
					}
					else
					{
						iRetValue = 28;
					}
				}
				else
				{
					// 最終日配列より
					iRetValue = aiDays[ iMonth - 1 ];
				}
			}

			return iRetValue;
		}
		
		/* *
		 * @brief	月初の曜日の取得.
		 * @param	dtData	[I/ ]	日付データ
		 * @return	曜日
		 * */
		public static DayOfWeek GetFirstWeek(DateTime dtData)
		{
			// Day is forced to 1, so only the year and month of dtData matter.
			DateTime dtNextData = new DateTime( dtData.Year, dtData.Month, 1 );
			return dtNextData.DayOfWeek;
		}

        /// <summary>
        /// 三項演算子
        /// </summary>
        /// <typeparam name="T">Append</typeparam>
        /// <param name="blValue">Condition</param>
        /// <param name="tTrue">Same</param>
        /// <param name="tFalse">Not</param>
        /// <returns>Destination Value</returns>
        public static T CSIIF<T>(bool blValue,T tTrue,T tFalse)
        {
            // Both tTrue and tFalse are evaluated by the caller before this runs, unlike the ?:
            // operator, so neither can be used to guard the other.
            try
            {
                if(blValue == true)
                {
                    return tTrue;
                }
                else
                {
                    return tFalse;
                }
            }
            catch
            {
                return tFalse;
            }
        }

        /// <summary>
        /// 三項演算子
        /// </summary>
        /// <typeparam name="T">Any Item</typeparam>
        /// <param name="blValue">Condition</param>
        /// <param name="tTrue">Same</param>
        /// <param name="tFalse">Not</param>
        /// <param name="blResult">Conditional Bool</param>
        /// <returns>Destination Value</returns>
        public static T CSIIF<T>(bool blValue, T tTrue, T tFalse, ref bool blResult)
        {
            T tRetValue;

            try
            {
                if (blValue == true)
                {
                    tRetValue = tTrue;
                }
                else
                {
                    tRetValue = tFalse;
                }
            }
            catch
            {
                tRetValue = tFalse;
            }
            // blResult only echoes the condition; it does not report whether the selection
            // succeeded.
            blResult = blValue;

            return tRetValue;
        }

        /// <summary>文字列の判定 : 数字に変換可能チェック</summary>
        /// <param name="szSrcData">入力文字列</param>
        /// <param name="dDestData">変換された数字</param>
        /// <returns>true:変換可能/false:変換不能</returns>
		public static bool CheckNumber(
			string szSrcData,
			ref double dDestData 
			)
		{
			bool blRetValue = false;

			// 数字用
			System.Globalization.NumberStyles	eNumberStyle = System.Globalization.NumberStyles.AllowDecimalPoint;
			double	dNum = 0.0;

			try
			{
				// 数字か
				if( (szSrcData != null) && (0 < szSrcData.Length) )
				{
					eNumberStyle = NumberStyles.Float;
					// Parsing uses CurrentCulture, so the decimal and group separators follow the
					// machine's regional settings. dDestData is left unchanged when parsing fails.
					blRetValue = double.TryParse( szSrcData, eNumberStyle, System.Globalization.CultureInfo.CurrentCulture, out dNum );
					if( blRetValue == true )
					{
						dDestData = dNum;
					}
				}
				else
				{
					// A null or empty input writes 0 but still returns false.
					dDestData = 0.0;
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        /// <summary>文字列の判定 : 数字に変換可能チェック</summary>
        /// <param name="szSrcData">入力文字列</param>
        /// <param name="iDestData">変換された数字</param>
        /// <returns>true:変換可能/false:変換不能</returns>
		public static bool CheckNumber(
			string szSrcData,
			ref int iDestData 
			)
		{
			bool blRetValue = false;

			// 数字用
			System.Globalization.NumberStyles	eNumberStyle = System.Globalization.NumberStyles.None;
			double	dNum = 0.0;

			try
			{
				// 数字か
				if( ( szSrcData != null ) && ( 0 < szSrcData.Length ) )
				{
					// 小数を含まない
					eNumberStyle = System.Globalization.NumberStyles.AllowLeadingSign;		// 符号許可
					blRetValue = double.TryParse( szSrcData, eNumberStyle, System.Globalization.CultureInfo.CurrentCulture, out dNum );
					if( blRetValue == true )
					{
						// The value is rounded half away from zero, not truncated, so "2.5" gives
						// 3 and "-2.5" gives -3. A value outside the int range makes
						// Convert.ToInt32 throw, and the catch turns that into false.
						iDestData = ToInt32( dNum );
					}
					else
					{
						eNumberStyle = System.Globalization.NumberStyles.Float;		// 指数表現許可
						blRetValue = double.TryParse( szSrcData, eNumberStyle, System.Globalization.CultureInfo.CurrentCulture, out dNum );
						if( blRetValue == true )
						{
							iDestData = ToInt32( dNum );
						}
					}
				}
				else
				{
					iDestData = 0;
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        /// <summary>文字列の判定 : 数字に変換可能チェック</summary>
        /// <param name="szSrcData">入力文字列</param>
        /// <param name="uiDestData">変換された数字</param>
        /// <returns>true:変換可能/false:変換不能</returns>
		public static bool CheckNumber(
			string szSrcData,
			ref uint uiDestData 
			)
		{
			bool blRetValue = false;

			// 数字用
			System.Globalization.NumberStyles	eNumberStyle = System.Globalization.NumberStyles.None;
			uint	uiNum = 0;

			try
			{
				// 数字か
				if( ( szSrcData != null ) && ( 0 < szSrcData.Length ) )
				{
					// NumberStyles.None accepts digits only: no sign, no whitespace and no decimal
					// point. A value above uint.MaxValue makes TryParse return false.
					blRetValue = uint.TryParse( szSrcData, eNumberStyle, System.Globalization.CultureInfo.CurrentCulture, out uiNum );
					if( blRetValue == true )
					{
						uiDestData = uiNum;
					}
				}
				else
				{
					uiDestData = 0;
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}
        /// <summary>文字列の判定 : 16進数の数字に変換可能チェック</summary>
        /// <param name="szSrcData">入力文字列</param>
        /// <param name="uiDestData">変換された数字</param>
        /// <returns>true:変換可能/false:変換不能</returns>
		public static bool CheckNumberHex(
			string szSrcData,
			ref uint uiDestData 
			)
		{
			bool blRetValue = false;

			// 数字用
			System.Globalization.NumberStyles	eNumberStyle = System.Globalization.NumberStyles.HexNumber;
			uint	uiNum = 0;

			try
			{
				// 数字か
				if( ( szSrcData != null ) && ( 0 < szSrcData.Length ) )
				{
					// HexNumber takes bare hex digits with optional surrounding whitespace, with
					// no "0x" prefix, so "FF" gives 255.
					blRetValue = uint.TryParse( szSrcData, eNumberStyle, System.Globalization.CultureInfo.CurrentCulture, out uiNum );
					if( blRetValue == true )
					{
						uiDestData = uiNum;
					}
				}
				else
				{
					uiDestData = 0;
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

		//=====================================================================
		// 関数　 ：文字チェック：数値入力で入力可能数値の判定
		// 説明　 ：入力可能な数値があるかどうかを判定する。
		//         
		// 引数　 ：dData	チェック対象数値
		//         szFormat		チェック対象書式
		// 戻り値 ：条件を満たす場合: true
		//         満たさない場合: false
		//=====================================================================
		public static bool CheckValueValid( double dData, string szFormat )
		{
			bool blRetValue = true;
			double dMin;
			int iLen = szFormat.Length;
			// The last character of the format is replaced by '1' to form the smallest positive
			// step of that format. For example, "0.00" becomes "0.01", and any dData below 0.01,
			// including 0 and negatives, is rejected.
			string szMin = szFormat.Substring( 0, iLen - 1 );

			dMin = Convert.ToDouble( szMin + "1" );
			if( dData < dMin )
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        /// <summary>文字列の判定 : 真偽値に変換可能チェック</summary>
        /// <param name="szSrcData">入力文字列</param>
        /// <param name="blDestData">変換された真偽</param>
        /// <returns>true:変換可能/false:変換不能</returns>
		public static bool CheckBoolean(
			string	szSrcData,
			ref bool blDestData
			)
		{
			bool	blRetValue = false;

			try
			{
				// A null string throws here, and the catch turns that into false. Any text other
				// than "true"/"false" in any letter case returns false and leaves blDestData
				// unchanged.
				if( 0 < szSrcData.Length )
				{
					// ToLower uses the current culture, so the match can depend on the machine's
					// regional settings.
					if( szSrcData.ToLower() == "true" )
					{
						blDestData = true;
						blRetValue = true;
					}
					else if( szSrcData.ToLower() == "false" )
					{
						blDestData = false;
						blRetValue = true;
					}
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        /// <summary>多角判定機能 : 同目数判定</summary>
        /// <param name="dData1">数値1</param>
        /// <param name="dData2">数値2</param>
        /// <returns>true:同目数/false:異目数</returns>
		public static bool CheckSame(
			double dData1,
			double dData2
			)
		{
			bool blRetValue = false;

			// 2つの数値の差が誤差の域を含んでいるか?
			blRetValue = CheckZero( dData2 - dData1 );

			return blRetValue;
		}

        /// <summary>多角判定機能 : 0判定</summary>
        /// <param name="dData">数値</param>
        /// <returns>true:数値が0/false:数値が0以外</returns>
		public static bool CheckZero(
			double dData
			)
		{
			bool blRetValue = false;

			// 絶対値が最低誤差以内化調べる
			if( Math.Abs( dData ) < MIN_HASU )
			{
				blRetValue = true;
			}

			return blRetValue;
		}

		//=================================================================
		// 関   数：2の任意の整数乗を掛ける(Decimal)
		// 算   例：dcX*2^(iK)
		// 引   数：dcX	X
		//          iK	不定数
		// 戻り値 ：算出された値
		//=================================================================
		/// <summary>Decimal型:dcX*2^(iK)を求める</summary>
		/// <param name="dcX">X</param>
		/// <param name="iK">任意の不定数</param>
		/// <returns>算出された値</returns>
		public static decimal dcexp(decimal dcX, int iK)
		{
			decimal dcFactor;

			// Binary exponentiation: the factor starts as 2, or as 0.5 for a negative exponent,
			// and is squared each step. dcX is multiplied by it on each set bit. For example, iK =
			// 5 (binary 101) multiplies dcX by 2 and then by 8, giving dcX * 32.
			if (iK >= 0) {
				dcFactor = 2;
			}
			else {
				dcFactor = 0.5M;
				iK = -iK;
			}
			while (true) {
				if ((iK & 1) != 0) {
					dcX *= dcFactor;
				}
				iK >>= 1;
				if (iK == 0)
				{
					break;
				}
				// The factor is only squared while bits remain, so it never grows past the
				// largest power that the result needs.
				dcFactor *= dcFactor;
			}

			return dcX;
		}

		/// <summary>Decimal型:exp(dcX)を求める:手順1</summary>
		/// <param name="dcX">X</param>
		/// <returns>算出された値</returns>
		public static decimal dcexp1(decimal dcX)
		{
			int i, j, k;
			decimal f, g, h, p;
			if (dcX >= 0) {
				// k is x / ln2 rounded half away from zero, which leaves a remainder with |x| <=
				// ln2 / 2 after the subtraction. For example, x = 1 gives k = 1 and a remainder of
				// about 0.3069.
				k = (int)(dcX / dcLOG2 + 0.5M);
			}
			else {
				k = (int)(dcX / dcLOG2 - 0.5M);
			}
			dcX -= k * dcLOG2;
			// The series is summed for |x| only; a negative remainder is handled by taking the
			// reciprocal afterwards.
			if (dcX >= 0) {
				i = 0;
			}
			else {
				i = 1;
				dcX = -dcX;
			}
			g = 1.0M + dcX;
			f = dcX; j = 2;
			while (true)
			{
				h = g;
				f *= dcX / j; g += f;
				// Terms are added until one no longer changes the decimal sum, so the number of
				// terms adapts to the precision instead of being fixed.
				if (g == h) {
					break;
				}
				j++;
			}
			if (i != 0) {
				g = 1.0M / g;
			}
			p = dcexp(g, k);
			return p;
		}

		/// <summary>Decimal型:exp(dcX)を求める:手順1</summary>
		/// <param name="dcX">X</param>
		/// <returns>算出された値</returns>
		public static decimal dcexp(decimal dcX)
		{
			decimal d, k;
			int i;
			int j;
			if (dcX >= 0)
			{
				d = 0.5M;
			}
			else
			{
				d = -0.5M;
			}
			// Same range reduction as dcexp1: j = round(x / ln2), and the remainder is at most ln2
			// / 2 in size.
			j = (int)(dcX / dcLOG2 + d);
			dcX -= j * dcLOG2;
			k = dcX * dcX;
			// Evaluates a continued fraction from the innermost term outward, with denominators
			// iN_exp, then 18, 14, 10 and 6. The result k approximates e^x for the reduced x as (2
			// + d + x) / (2 + d - x).
			d = k / iN_exp;
			for (i = 18; i >= 6; i -= 4)
			{
				d = k / (d + i);
			}
			k = (2 + d + dcX) / (2 + d - dcX);

			// Scales by 2^j to undo the range reduction.
			decimal dcRet = dcexp(k, j);

			return dcRet;
		}
        //=================================================================
        // 名前：Power( double, double )
        // 説明：べき乗関数 (X^Y)
        // 引数：Double	dX		[I ]	演算数値1
        //       Double	dY		[I ]	演算数値2
        //       Double	dValue	[  O]	結果データ
        // 戻値：結果(True:成功 / False:失敗)
        //=================================================================
		/// <summary>べき乗の算出(Double)</summary>
		/// <param name="dX">底になる数値</param>
		/// <param name="dY">指数</param>
		/// <param name="dValue">計算結果</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool Power( double dX, double dY, ref double dValue )
		{
			bool		blRetValue = true;

			bool		blResult;
			double		dResult = 0.0;

			try
			{
				// 指数が整数値なら高速処理を行う。
				int iLow = (int)dY;
				// Exact integer exponents in int range use repeated squaring, which also handles
				// negative bases correctly, for example (-2)^3 = -8.
				if( dY <= int.MaxValue && dY >= int.MinValue && dY == iLow )
				{
					blResult = Power( dX, iLow, ref dResult );
					if( blResult == true )
					{
						dValue = dResult;
					}
					else
					{
						blRetValue = false;
					}
				}
				else if( 0.0 < dX )
				{
					// Non-integer exponents use exp(y * ln x), which needs x > 0.
					dResult = Math.Exp( dY * Math.Log( dX ) );
					if( double.IsNaN( dResult ) )
					{
						blRetValue = false;
					}
					else if( double.IsPositiveInfinity( dResult ) )
					{
						blRetValue = false;
					}
					else if( double.IsNegativeInfinity( dResult ) )
					{
						blRetValue = false;
					}
					else
					{
						dValue = dResult;
					}
				}
				else
				{
					// 数学的に求められない場合
					if( 0.0 != dX && 0.0 > dY )
					{
						blRetValue = false;
					}
					else
					{
						dValue = 0.0;
					}
				}
			}
			catch
			{
				blResult = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：Power( double, int )
        // 説明：べき乗関数 (X^Y)
        // 引数：Double	dX		[I ]	演算数値
        //       Integer	iY		[I ]	指数
        //       Double	dValue	[  O]	結果データ
        // 戻値：結果(True:成功 / False:失敗)
        //=================================================================
		/// <summary>べき乗の計算(Double)</summary>
		/// <param name="dX">底になる数値</param>
		/// <param name="iY">指数</param>
		/// <param name="dValue">計算結果</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool Power( double dX, int iY, ref double dValue )
		{
			bool		blRetValue = true;

			try
			{
				if( iY == 0 )
				{
					dValue = 1.0;
				}
				else
				{
					// ひとつずつ符号を抜く
					int iTemp = Math.Abs( iY );

					double dResult = 1.0;
					while( iTemp != 0 )
					{
						// Square-and-multiply: dResult picks up dX^(2^k) for each set bit k. For
						// example, iY = 6 (binary 110) gives dX^2 * dX^4.
						if( ( iTemp & 1 ) != 0 )
							dResult *= dX;
						dX *= dX;
						iTemp >>= 1;
					}

					if( 0 <= iY )
					{
						dValue = dResult;
					}
					else
					{
						// 逆数にして戻す(0の逆数は求められない)
						if( dResult == 0.0 )
						{
							blRetValue = false;
						}
						else
						{
							dValue = 1.0 / dResult;
						}
					}
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：Power( double, double )
        // 説明：べき乗関数 (X^Y)
        // 引数：Double	dX		[I ]	演算数値1
        //       Double	dY		[I ]	指数
        // 戻値：算出結果
        //=================================================================
		/// <summary>べき乗の計算(Double)</summary>
		/// <param name="dX">底になる数値</param>
		/// <param name="dY">指数</param>
		/// <returns>計算結果</returns>
		public static double Power( double dX, double dY )
		{
			double		dRetValue = 0.0;

			double		dResult = 0.0;

			// 数値によってはSQRTを使うのが宜しい。
			bool blResult = Power( dX, dY, ref dResult );
			if( blResult == true )
			{
				dRetValue = dResult;
			}
			else
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：Power( double, int )
        // 説明：べき乗関数 (X^Y)
        // 引数：Double	dX		[I ]	演算数値
        //       Integer	iY		[I ]	指数
        // 戻値：算出結果
        //=================================================================
		/// <summary>べき乗の計算(Double)</summary>
		/// <param name="dX">底になる数値</param>
		/// <param name="iY">指数</param>
		/// <returns>計算結果</returns>
		public static double Power( double dX, int iY )
		{
			double		dRetValue = 0.0;

			double		dResult = 0.0;

			// 数値によってはSQRTを使うのが宜しい。
			bool blResult = Power( dX, iY, ref dResult );
			if( blResult == true )
			{
				dRetValue = dResult;
			}
			else
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：Power( Decimal, Decimal )
        // 説明：べき乗関数 (X^Y)
        // 引数：Decimal	dcX		[I ]	演算数値1
        //       Decimal	dcY		[I ]	指数
        // 戻値：算出結果
        //=================================================================
		/// <summary>べき乗の算出(Decimal)</summary>
		/// <param name="dcX">底になる数値</param>
		/// <param name="dcY">指数</param>
		/// <returns>算出された結果</returns>
		public static decimal Power( decimal dcX, decimal dcY )
		{
			decimal	dcRetValue = 0.0M;

			decimal	dcResult = 0.0M;
			decimal	dcLoop = 0.0M;
			decimal	dcTemp = 0.0M;
			bool	blPower;

			try
			{
				// 指数0ならば結果は1
				if( dcY == 0 )
				{
					dcRetValue = 1.0M;
				}
				else if( dcY != decimal.Truncate( dcY ) )
				{
					// 指数が整数でなければDoubleで求める(負の底はNaNとなり例外で0)
					dcRetValue = (decimal)Math.Pow( (double)dcX, (double)dcY );
				}
				else
				{
					// 指数を分析
					if( dcY < 0 )
					{
						blPower = false;
						dcTemp = -dcY;
					}
					else
					{
						blPower = true;
						dcTemp = dcY;
					}

					// 例外が発生したら計算を中止するように、try-catchで囲った中でループさせる
					for( dcResult = dcX, dcLoop = 1.0M; dcLoop < dcTemp; dcLoop += 1.0M )
					{
						dcResult *= dcX;
					}

					// 指数が負の場合
					if( blPower == false )
					{
						// A zero base with a negative exponent throws DivideByZeroException here,
						// and the catch returns 0.
						dcResult = 1.0M / dcResult;
					}

					// 結果出力
					dcRetValue = dcResult;
				}
			}
			catch
			{
				dcRetValue = 0.0M;
			}

			return dcRetValue;
		}

		// =====================================================================
		// 関数　 ：Doubleで階乗計算を行う
		// 説明　 ：階乗を計算する
		// 
		// 引数　 ：iData   値
		// 戻り値 ：dData[O]   階乗(Double型)
		//  true : 成功
		//  false: 失敗
		// =====================================================================
		/// <summary>階乗の計算</summary>
		/// <param name="iData">値</param>
		/// <param name="dData">計算結果</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool Fact( int iData, ref double dData )
		{
			bool		blRetValue = true;

			try
			{
				// 0の時は 0の階乗は1となる
				if( iData == 0 )
				{
					dData = 1;
				}
				else
				{
					int j, i;
					// マイナスの値は符号をとって考える
					i = Math.Abs( iData );
					// 符号を取得（後でかけるため）
					j = Math.Sign( iData );

					// 初期値
					dData = 1;

					// A double never throws on overflow: values from 171 upward yield +Infinity
					// while still returning true.
					for( int iLoop = 2; iLoop <= i; iLoop++ )
					{
						dData *= iLoop;
					}

					// 符号をかけて戻す。
					dData *= j;
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

		// =====================================================================
		// 関数　 ：Decimalで階乗計算を行う
		// 説明　 ：階乗を計算する
		// 
		// 引数　 ：iData   値
		// 戻り値 ：dcData[O]   階乗(Decimal型)
		//  true : 成功
		//  false: 失敗
		// =====================================================================
		/// <summary>階乗の計算</summary>
		/// <param name="iData">値</param>
		/// <param name="dcData">計算結果</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool Fact( int iData, ref decimal dcData )
		{
			bool	blRetValue = true;

			try
			{
				// 0の時は 0の階乗は1となる
				if( iData == 0 )
				{
					dcData = 1.0M;
				}
				else
				{
					int j, i;
					// マイナスの値は符号をとって考える
					i = Math.Abs( iData );
					// 符号を取得（後でかけるため）
					j = Math.Sign( iData );

					// 初期値
					dcData = 1.0M;

					// Unlike the double version, decimal overflow throws (from about 28!), and the
					// catch reports false.
					for( int iLoop = 2; iLoop <= i; iLoop++ )
					{
						dcData *= iLoop;
					}

					// 符号をかけて戻す。
					dcData *= j;
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 関   数：アークタンジェント(Double)
        // 算   例：Atan(dData)
        // 引   数：dData	アークタンジェントを取る値
        // 戻 り 値：アークタンジェントの結果(Double型)
        //=================================================================
        /// <summary>アークタンジェント(Double)</summary>
        /// <param name="dData">対象となる値</param>
        /// <returns>アークタンジェントの結果</returns>
		public static double Atan( double dData )
		{
			double dRetValue = 0;

			double dValue = 0;
			
			bool blResult = Atan( dData, ref dValue );
			if( blResult == true )
			{
				dRetValue = dValue;
			}

			return dRetValue;
		}
        /// <summary>アークタンジェント(Double)</summary>
        /// <param name="dData">対象となる値</param>
        /// <param name="dValue">結果データ</param>
        /// <returns>結果(成功/失敗)</returns>
		public static bool Atan(double dData, ref double dValue)
		{
			bool blRetValue = true;
			double dX;
			double dTemp;
			double dCount, dKouho;
			double dBuff;

			try{
				// Inputs within 1e-10 of ±1 return exactly ±pi/4.
				if(CheckSame(dData,1) == true)
				{
					dValue = D_PAI / 4;
				} else if(CheckSame(dData,-1) == true)
				{
					dValue = -D_PAI / 4;
				} else {
					// For |x| > 1 the series uses 1/|x|, because the Taylor series for atan only
					// converges for |x| <= 1. The result is then mapped back with atan(x) = pi/2 -
					// atan(1/x).
					if(1 < dData)
					{
						dX = 1 / dData;
					} else if(-1 > dData)
					{
						dX = -1 / dData;
					} else{
						dX = dData;
					}
					// atan(x) = 2 * atan(x / (1 + sqrt(1 + x^2))) brings |x| <= 1 down to at most
					// tan(pi/8), about 0.414, where the series converges quickly.
					dX = dX / ( 1 + Math.Sqrt( 1 + dX * dX ) );

					dTemp = 0;
					dCount = 0;
					while(true)
					{
						// Power(-1, n) alternates the sign of each term of x - x^3/3 + x^5/5 - ...
						dKouho = Power(-1, dCount);
						double dMath = 2 * dCount + 1;
						dBuff = Power(dX, dMath);
						// Stops when the power x^(2n+1) itself drops to 1e-19 or below.
						if(Math.Abs(dBuff) <= 0.0000000000000000001)
						{
							break;
						}
						dTemp += (dKouho / dMath) * dBuff;
						dCount = dCount + 1;
					}
					dTemp *= 2;
					if(1 < dData)
					{
						dValue = D_PAI / 2 - dTemp;
					} else if(-1 > dData)
					{
						dValue = dTemp - D_PAI / 2;
					} else {
						dValue = dTemp;
					}
				}
			} catch {
				blRetValue = false;
			}

			return blRetValue;
		}

		//=================================================================
		// 関   数：アークタンジェント(Decimal)
		// 算   例：Atan(dcData)
		// 引   数：dcData	アークタンジェントを取る値
		// 戻 り 値：アークタンジェントの結果(Decimal型)
		//=================================================================
		/// <summary>アークタンジェント(Decimal)</summary>
		/// <param name="dcData">対象となる値</param>
		/// <returns>アークタンジェントの結果</returns>
		public static decimal Atan( decimal dcData )
		{
			decimal	dcValue = 0;
			decimal dcRetValue = 0;

			bool blResult = Atan( dcData, ref dcValue );
			if (blResult == true)
			{
				dcRetValue = dcValue;
			}
			else
			{
				dcRetValue = 0;
			}

			return dcRetValue;
		}
		/// <summary>アークタンジェント(Decimal)</summary>
		/// <param name="dcData">対象となる値</param>
		/// <param name="dcValue">結果データ</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool Atan(decimal dcData, ref decimal dcValue)
		{
			bool blRetValue = true;
			decimal dcX = 0;
			decimal dcTemp = 0;
			decimal dcCount = 0, dcKouho = 0;
			decimal dcBuff = 0;

			try
			{
				// Decimal equality is exact here; values only near ±1 go through the series.
				if (dcData == 1)
				{
					dcValue = DC_PAI / 4;
				}
				else if (dcData == -1)
				{
					dcValue = -DC_PAI / 4;
				}
				else
				{
					if (1 < dcData)
					{
						dcX = 1 / dcData;
					}
					else if (-1 > dcData)
					{
						dcX = -1 / dcData;
					}
					else
					{
						dcX = dcData;
					}
					// Halves the angle as in the double overload, so |x| is at most about 0.414.
					dcX = dcX / (1 + SQRT(1 + dcX * dcX));
					dcTemp = 0;
					dcCount = 0;
					while (true)
					{
						dcKouho = Power(-1, dcCount);
						decimal dcMath = 2 * dcCount + 1;
						dcBuff = Power(dcX, dcMath);
						// The stop test is on the power x^(2n+1), not on the term divided by 2n+1,
						// so the last term added can be smaller than the threshold.
						if (Math.Abs(dcBuff) < 0.0000000000000000001M)
						{
							break;
						}
						dcTemp += (dcKouho / dcMath) * dcBuff;
						dcCount++;
					}
					dcTemp *= 2;
					if (1 < dcData)
					{
						dcValue = DC_PAI / 2 - dcTemp;
					}
					else if (-1 > dcData)
					{
						dcValue = dcTemp - DC_PAI / 2;
					}
					else
					{
						dcValue = dcTemp;
					}
				}
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

		//=================================================================
		// 関   数：平方根SQRTアルゴリズム
		// 引   数：dcData	平方根を求める不定数
		// 戻 り 値：求めた平方根(失敗時は-1)
		//=================================================================
		/// <summary>SQRTアルゴリズム(Decimal)</summary>
		/// <param name="dcData">平方根を求める数値</param>
		/// <returns>求めた平方根</returns>
		public static decimal SQRT(decimal dcData)
		{
			decimal dcKeisan = -1.0M;
			decimal dcResult = 0;
			decimal dcError = 0;
			decimal dcX_new = 0;
			decimal dcX_old = 0;

			try
			{
				if (dcData > 0)
				{
					dcError = 0.000000000000000000000000001M;
					dcX_new = 0.0M;
					// Newton iteration for sqrt(a), x' = x - (x*x - a) / (2x), starting from (a +
					// 1) / 2, which is never below sqrt(a). For example, a = 4 starts at 2.5, then
					// goes to 2.05, then about 2.0006.
					dcX_old = (dcData + 1.0M) / 2.0M;
					dcResult = dcX_old - dcX_new;
					// Iterates until one step moves less than 1e-27, close to decimal's finest
					// resolution.
					while ((dcResult <= -dcError) || (dcResult >= dcError))
					{
						dcX_new = dcX_old;
						dcX_old = dcX_new - ((dcX_new * dcX_new) - dcData) / (2.0M * dcX_new);
						dcResult = dcX_old - dcX_new;
					}
					return dcX_old;
				}
				else if (dcData < 0)
				{
					// Negative inputs return -1; zero leaves dcResult at 0.
					dcResult = dcKeisan;
				}
			}
			catch
			{
				dcResult = dcKeisan;
			}

			return dcResult;
		}

        /// <summary>角調整</summary>
        /// <param name="dDegree">対象となる角度</param>
        /// <returns>角調整された角度</returns>
		public static double AdjustDegree(
			double dDegree
			)
		{
			double	dRetValue = dDegree;

			try
			{
				// Subtracts one turn at a time, so the run time grows with |dDegree|. The result
				// lies in [0, 360).
				while( dRetValue >= 360 )
				{
                    dRetValue -= 360;
				}
				while( dRetValue < 0 )
				{
					dRetValue += 360;
				}
			}
			catch
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

        /// <summary>角調整</summary>
        /// <param name="dcDegree">対象となる角度</param>
        /// <returns>角調整された角度</returns>
		public static decimal AdjustDegree(
			decimal	dcDegree
			)
		{
			decimal	dcRetValue = dcDegree;

			try
			{
				while( dcRetValue >= 360.0M )
				{
					dcRetValue -= 360.0M;
				}
				while( dcRetValue < 0.0M )
				{
					dcRetValue += 360.0M;
				}
			}
			catch
			{
				dcRetValue = 0.0M;
			}

			return dcRetValue;
		}

        /// <summary>ラジアン単位の角調整</summary>
        /// <param name="dRadian">ラジアン指定された角度</param>
        /// <returns>ラジアン指定され調整された角度</returns>
		public static double AdjustRadian(
			double	dRadian
			)
		{
			double	dRetValue = dRadian;
			double	dData = 2 * LorsaVio.D_PAI;

			try
			{
				// The upper test is >=, so the result lies in [0, 2*pi).
				while( dRetValue >= dData )
				{
					dRetValue -= dData;
				}
				while( dRetValue < 0 )
				{
					dRetValue += dData;
				}
			}
			catch
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

        /// <summary>ラジアン単位の角調整</summary>
        /// <param name="dcRadian">ラジアン指定された角度</param>
        /// <returns>ラジアン指定され調整された角度</returns>
		public static decimal AdjustRadian(
			decimal	dcRadian
			)
		{
			decimal	dcRetValue = dcRadian;
			decimal	dcData = 2 * LorsaVio.DC_PAI;

			try
			{
				while( dcRetValue >= dcData )
				{
					dcRetValue -= dcData;
				}
				while( dcRetValue < 0 )
				{
					dcRetValue += dcData;
				}
			}
			catch
			{
				dcRetValue = 0.0M;
			}

			return dcRetValue;
		}

        /// <summary>度単位から角ラジアンの変換</summary>
        /// <param name="dDegree">度単位の角度</param>
        /// <returns>ラジアン単位に変換された角度</returns>
		public static double DegreeToRaidan(
			double	dDegree
			)
		{
			double	dRetValue = dDegree;

			try
			{
				// Pai = 180度
				dRetValue /= 180;
				dRetValue *= D_PAI;

				//=========================================
				// ラジアンの角調整
				//=========================================
				dRetValue = LorsaVio.AdjustRadian( dRetValue );
			}
			catch
			{
				dRetValue = 0;
			}

			return dRetValue;

		}

        /// <summary>度単位から角ラジアンの変換</summary>
        /// <param name="dcDegree">度単位の角度</param>
        /// <returns>ラジアン単位に変換された角度</returns>
		public static decimal DegreeToRaidan(
			decimal	dcDegree
			)
		{
			decimal	dcRetValue = dcDegree;

			try
			{
				// Pai = 180度
				dcRetValue /= 180.0M;
				dcRetValue *= LorsaVio.DC_PAI;

				//=========================================
				// ラジアンの角調整
				//=========================================
				dcRetValue = LorsaVio.AdjustRadian( dcRetValue );
			}
			catch
			{
				dcRetValue = 0.0M;
			}

			return dcRetValue;

		}

        /// <summary>ラジアン単位から度単位の変換</summary>
        /// <param name="dRadian">ラジアン単位の角度</param>
        /// <returns>度単位に変換された角度</returns>
		public static double RaidanToDegree(
			double	dRadian
			)
		{
			double	dRetValue = dRadian;

			try
			{
				// Pai = 180度
				dRetValue *= 180;
				dRetValue /= D_PAI;

				//=========================================
				// 度の角調整
				//=========================================
				dRetValue = LorsaVio.AdjustDegree( dRetValue );
			}
			catch
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

        /// <summary>ラジアン単位から度単位の変換</summary>
        /// <param name="dcRadian">ラジアン単位の角度</param>
        /// <returns>度単位に変換された角度</returns>
		public static decimal RaidanToDegree(
			decimal	dcRadian
			)
		{
			decimal	dcRetValue = dcRadian;

			try
			{
				// Pai = 180度
				dcRetValue *= 180.0M;
				dcRetValue /= LorsaVio.DC_PAI;

				//=========================================
				// 度の角調整
				//=========================================
				dcRetValue = LorsaVio.AdjustDegree( dcRetValue );
			}
			catch
			{
				dcRetValue = 0.0M;
			}

			return dcRetValue;
		}

        //=================================================================
        // 名前  ：角計算
        // 説明  ：原点(0,0)からみたX,Yの位置からA点の角度を算出する。
        //			２点(0,0),(X,Y)を通る線分の角度
        // 引数  ：
        //	dX		(I) X座標
        //	dY		(I) Y座標
        // 戻り値：算出された角度(Radian)
        //=================================================================
		/// <summary>角度計算(Double)</summary>
		/// <param name="dX">原点からの位置X</param>
		/// <param name="dY">原点からの位置Y</param>
		/// <returns>角度</returns>
		public static double CalcAngle( double dX, double dY )
		{
			double		dAtan;			// アークタンジェント
			double		dOffset;

			double		dRetValue;

			try
			{
				// 2pi
				dOffset = 2 * LorsaVio.D_PAI;

				// Atan2 returns (-pi, pi]. Adding 2*pi and then subtracting it once at most maps
				// this to [0, 2*pi). For example, (0, -1) gives -pi/2 + 2*pi = 3*pi/2.
				dAtan = Math.Atan2( dY, dX );
				// 0～2piの範囲にする
				dRetValue = dAtan + dOffset;

				if( LorsaVio.D_PAI * 2 <= dRetValue )
				{
					dRetValue -= LorsaVio.D_PAI * 2;
				}
			}
			catch
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：CalcKyokaku
        // 説明：
        // 引数：dX1	(I) １辺目のX
        //       dY1	(I) １辺目のY
        //       dX2	(I) ２辺目のX
        //       dY2	(I) ２辺目のY
        //       dX3	(I) ３辺目のX
        //       dY3	(I) ３辺目のY
        // 戻値：算出された狭角(Radian)
        //=================================================================
        /// <summary>狭角計算(Double)</summary>
        /// <param name="dX1">１辺目の位置X</param>
        /// <param name="dY1">１辺目の位置Y</param>
        /// <param name="dX2">２辺目の位置X</param>
        /// <param name="dY2">２辺目の位置Y</param>
        /// <param name="dX3">３辺目の位置X</param>
        /// <param name="dY3">３辺目の位置Y</param>
        /// <returns>計算結果(ラジアン)</returns>
		public static double CalcKyokaku( 
			double dX1, double dY1,
			double dX2, double dY2,
			double dX3, double dY3
			)
		{
			double		dRetValue = 0;

			double		dOffset = LorsaVio.D_PAI;		// 一辺のパイ
			double		dMax	= LorsaVio.D_PAI * 2;	// 全体のパイ

			double		dRad1 = 0;
			double		dRad12 = 0;
			double		dRad2 = 0;
			double		dRad	= 0;

			try
			{
				//==============
				// 一辺を算出
				//==============
				// 1:    [1点目]を原点と仮定して算出
				dRad1 = LorsaVio.CalcAngle( dX2 - dX1, dY2 - dY1 );

				// PAI固定なので足すか引いて対角線の角度を求めて1点目から見た2点目の角度に
				if( dRad1 > dOffset )
				{
					dRad12 = dRad1 - dOffset;
				}
				else
				{
					dRad12 = dRad1 + dOffset;
				}

				//==============
				// ２辺を算出
				//==============
				dRad2 = LorsaVio.CalcAngle( dX3 - dX2, dY3 - dY2 );

				// The angle from edge 2->1 to edge 2->3, plus a full turn so that it is usually
				// positive, then wrapped into one turn below.
				dRad = dMax + dRad2 - dRad12;
				if( dRad < 0 )
				{
					dRad = Math.Abs( dRad );
				}

				// 念のため調整して戻る
				dRetValue = LorsaVio.AdjustRadian( dRad );
			}
			catch
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：CheckAreaPos
        // 説明：指定した２点の範囲からみて座標が範囲内か判定する
        // 
        // 引数：
        //  dX [I ] 判定する座標
        //  dY [I ] 
        //  dX1[I ] 矩形の対角線となる座標のうち１点
        //  dY1[I ] 
        //  dX2[I ] 矩形の対角線となる座標のうち２点
        //  dY2[I ] 
        // 戻値：
        //  TRUE :範囲内
        //  FALSE:範囲外
        //=================================================================
		/// <summary>矩形判定(Double)</summary>
		/// <param name="dX">対象位置X</param>
		/// <param name="dY">対象位置Y</param>
		/// <param name="dX1">矩形の対角線となる座標のうち１点</param>
		/// <param name="dY1">矩形の対角線となる座標のうち１点</param>
		/// <param name="dX2">矩形の対角線となる座標のうち２点</param>
		/// <param name="dY2">矩形の対角線となる座標のうち２点</param>
		/// <returns>判定結果</returns>
		public static bool CheckAreaPos( double dX, double dY, double dX1, double dY1, double dX2, double dY2 )
		{
			bool	blRetValue = false;
			double	dBuff = 0;

			// 矩形の２点は対角線の角になる座標をだろ穴のがいいよん
			if( dX1 > dX2 )
			{
				dBuff = dX1;
				dX1 = dX2;
				dX2 = dBuff;
			}
			if( dY1 > dY2 )
			{
				dBuff = dY1;
				dY1 = dY2;
				dY2 = dBuff;
			}

			// Edges are inclusive: a point on the border counts as inside.
			if( ( dX1 <= dX ) && ( dX <= dX2 ) && ( dY1 <= dY ) && ( dY <= dY2 ) )
			{
				blRetValue = true;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：CheckRectangleArea
        // 説明：指定した２点の範囲からみて座標が範囲内か判定する
        // 引数：Double	dX				[I ]	判定する座標
        //       Double	dY				[I ] 
        //       Double	dX1				[I ]	矩形の対角線となる座標のうち１点
        //       Double	dY1				[I ] 
        //       Double	dX2				[I ]	矩形の対角線となる座標のうち２点
        //       Double	dY2				[I ] 
        // 戻値：Integer -> eRectangleSideの組み合わせ( and ) 
        //		0			:範囲内
        //		0以外		:範囲外
        //=================================================================
		/// <summary>矩形判定(Double)</summary>
		/// <param name="dX">対象位置X</param>
		/// <param name="dY">対象位置Y</param>
		/// <param name="dX1">矩形の対角線となる座標のうち1点</param>
		/// <param name="dY1">矩形の対角線となる座標のうち1点</param>
		/// <param name="dX2">矩形の対角線となる座標のうち2点</param>
		/// <param name="dY2">矩形の対角線となる座標のうち2点</param>
		/// <returns>判定結果</returns>
		public static int CheckRectangleArea( double dX, double dY, double dX1, double dY1, double dX2, double dY2 )
		{
			int iRetValue = 0;
			double dBuff = 0;

			// 矩形の２点は対角線の角になる座標をだろ穴のがいいよん
			if( dX1 > dX2 )
			{
				dBuff = dX1;
				dX1 = dX2;
				dX2 = dBuff;
			}
			if( dY1 > dY2 )
			{
				dBuff = dY1;
				dY1 = dY2;
				dY2 = dBuff;
			}

			// この拡張bit演算をするんだろなー
			if( dX < dX1 )
			{
				iRetValue |= (int)eRectangleSide.LEFT;
			}
			if( dX > dX2 )
			{
				iRetValue |= (int)eRectangleSide.RIGHT;
			}
			// TOP is the side with the smaller Y value and BOTTOM the side with the larger.
			if( dY < dY1 )
			{
				iRetValue |= (int)eRectangleSide.TOP;
			}
			if( dY > dY2 )
			{
				iRetValue |= (int)eRectangleSide.BOTTOM;
			}

			return iRetValue;
		}

        //=================================================================
        // 名前：CheckRectangleOverlap
        // 説明：指定した２つの矩形が位置的に重なっているか判定する
        // 引数：Double	dX1_1	[I ]	矩形1の対角線となる座標のうち１点
        //       Double	dY1_1	[I ]	
        //       Double	dX1_2	[I ]	矩形1の対角線となる座標のうち２点
        //       Double	dY1_2	[I ]	
        //       Double	dX2_1	[I ]	矩形2の対角線となる座標のうち１点
        //       Double	dY2_1	[I ]	
        //       Double	dX2_2	[I ]	矩形2の対角線となる座標のうち２点
        //       Double	dY2_2	[I ]	
        // 戻値：True		:重複している
        //       False	:重複していない
        //=================================================================
		/// <summary>矩形判定(Double)</summary>
		/// <param name="dX1_1">矩形1の対角線となる座標のうち１点</param>
		/// <param name="dY1_1">矩形1の対角線となる座標のうち１点</param>
		/// <param name="dX1_2">矩形1の対角線となる座標のうち２点</param>
		/// <param name="dY1_2">矩形1の対角線となる座標のうち２点</param>
		/// <param name="dX2_1">矩形2の対角線となる座標のうち１点</param>
		/// <param name="dY2_1">矩形2の対角線となる座標のうち１点</param>
		/// <param name="dX2_2">矩形2の対角線となる座標のうち２点</param>
		/// <param name="dY2_2">矩形2の対角線となる座標のうち２点</param>
		/// <returns>判定結果</returns>
		public static bool CheckRectangleOverlap( 
			double dX1_1, double dY1_1, double dX1_2, double dY1_2, double dX2_1, double dY2_1, double dX2_2, double dY2_2 )
		{
			bool	blRetValue = false;
			double	dBuff = 0;

			// 矩形の２点は対角線の角になる座標をだろ穴のがいいよん
			if( dX1_1 > dX1_2 )
			{
				dBuff = dX1_1;
				dX1_1 = dX1_2;
				dX1_2 = dBuff;
			}
			if( dY1_1 > dY1_2 )
			{
				dBuff = dY1_1;
				dY1_1 = dY1_2;
				dY1_2 = dBuff;
			}
			if( dX2_1 > dX2_2 )
			{
				dBuff = dX2_1;
				dX2_1 = dX2_2;
				dX2_2 = dBuff;
			}
			if( dY2_1 > dY2_2 )
			{
				dBuff = dY2_1;
				dY2_1 = dY2_2;
				dY2_2 = dBuff;
			}

			// 1の始点が 2の終点内
			if( ( dX1_1 <= dX2_2 ) && ( dY1_1 <= dY2_2 ) )
			{
				// 1の終点が 2の始点内
				if( ( dX1_2 >= dX2_1 ) && ( dY1_2 >= dY2_1 ) )
				{
					blRetValue = true;
				}
			}

			return blRetValue;
		}

        //=================================================================
        // 名前 ：CheckLineOverlap
        // 説明 ：指定した２つの座標からの線分上に指定した座標が位置しているか判定する
        // 引数 ：Double	dX1 - x座標
        //       Double	dY1 - y座標
        //       Double	dX2 - z座標
        //       Double	dY2 - w座標
        //       Double	dX  - 判定したいx座標
        //       Double	dY  - 判定したいy座標
        // 戻値 ：TRUE : OK FALSE : NG
        //=================================================================
		/// <summary>両端の指定と線分上の指定で線分が重なっているか判定</summary>
		/// <param name="dX1">x座標</param>
		/// <param name="dY1">y座標</param>
		/// <param name="dX2">z座標</param>
		/// <param name="dY2">w座標</param>
		/// <param name="dX">判定したいx座標</param>
		/// <param name="dY">判定したいy座標</param>
		/// <returns>判定結果(重なっている : true / 重なっていない : false)</returns>
		public static bool CheckLineOverlap( double dX1, double dY1, double dX2, double dY2, double dX, double dY )
		{
			bool	blRetValue = true;
			double	dBuff1;
			double	dBuff2;
			double	dBuff3;
			double	dBuff4;
			double	dOrgX;
			double	dOrgY;

			// 左から右への線分でないと下記の計算がだめ
			if( dX1 > dX2 )
			{
				dBuff1 = dX1;
				dBuff2 = dX2;
			}
			else
			{
				dBuff1 = dX2;
				dBuff2 = dX1;
			}

			// ここは判定だから、下のような処理が必要?
			if( dY1 > dY2 )
			{
				dBuff3 = dY1;
				dBuff4 = dY2;
			}
			else
			{
				dBuff3 = dY2;
				dBuff4 = dY1;
			}

			// x-y座標上な感じ？
			if( ( LorsaVio.CheckZero( dX2 - dX1 ) == true ) || ( LorsaVio.CheckZero( dY2 - dY1 ) == true ) )
			{
				blRetValue = true;
			}
			else
			{
				// 処理しやすいように一次関数へ
				// y = a * x + b

				// a
				double dA = ( dY2 - dY1) / ( dX2 - dX1 );
				// b
				double dB = ( dY1 - ( dA * dX1 ) );

				// y = a * x + b を計算する
				dOrgY = ( dA * dX ) + dB;

				// 求めた任意のxからY座標が線上か
				if( CheckZero( dY - dOrgY ) == true )
				{
					blRetValue = true;
				}
				else
				{
					blRetValue = false;
				}
			}

			// 確定していないなら再調査
			if( blRetValue == true )
			{
				// 対象範囲を離散化する ※7.999999999999のような計算結果が出るため
				dBuff1 = HasuSyori( dBuff1, 6, LorsaVio.EHASUSYORI.SHISHAGONYU );
				dBuff2 = HasuSyori( dBuff2, 6, LorsaVio.EHASUSYORI.SHISHAGONYU );
				dBuff3 = HasuSyori( dBuff3, 6, LorsaVio.EHASUSYORI.SHISHAGONYU );
				dBuff4 = HasuSyori( dBuff4, 6, LorsaVio.EHASUSYORI.SHISHAGONYU );

				dOrgX = HasuSyori( dX, 6, LorsaVio.EHASUSYORI.SHISHAGONYU );
				dOrgY = HasuSyori( dY, 6, LorsaVio.EHASUSYORI.SHISHAGONYU );

				// 任意の離散化座標が範囲内か調べる
				if( ( dBuff2 <= dOrgX ) && ( dOrgX <= dBuff1 )
					&& ( dBuff4 <= dOrgY ) && ( dOrgY <= dBuff3 )
				  )
				{
					blRetValue = true;
				}
				else
				{
					blRetValue = false;
				}
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：CalcIntersectionPoint
        // 説明：線分Aと線分Bが交差する座標を計算する
        // 引数：Double	dX1_1	[I ]	直線1の座標のうち始点のX座標
        //       Double	dY1_1	[I ]	直線1の座標のうち始点のY座標
        //       Double	dX1_2	[I ]	直線1の座標のうち終点のX座標
        //       Double	dY1_2	[I ]	直線1の座標のうち終点のY座標
        //       Double	dX2_1	[I ]	直線2の座標のうち始点のX座標
        //       Double	dY2_1	[I ]	直線2の座標のうち始点のY座標
        //       Double	dX2_2	[I ]	直線2の座標のうち終点のX座標
        //       Double	dY2_2	[I ]	直線2の座標のうち終点のY座標
        //       Double	dX!		[  O]	交差した座標のX座標
        //       Double	dY!		[  O]	交差した座標のY座標
        // 戻値：True	:座標交差している
        //       False:座標交差していない
        //=================================================================
		/// <summary>線分A,Bの交差する座標を計算する(Double版)</summary>
		/// <param name="dX1_1">線分1の座標のうち始点のX座標</param>
		/// <param name="dY1_1">線分1の座標のうち始点のY座標</param>
		/// <param name="dX1_2">線分1の座標のうち終点のX座標</param>
		/// <param name="dY1_2">線分1の座標のうち終点のY座標</param>
		/// <param name="dX2_1">線分2の座標のうち始点のX座標</param>
		/// <param name="dY2_1">線分2の座標のうち始点のY座標</param>
		/// <param name="dX2_2">線分2の座標のうち終点のX座標</param>
		/// <param name="dY2_2">線分2の座標のうち終点のY座標</param>
		/// <param name="dX">交差点のX座標</param>
		/// <param name="dY">交差点のY座標</param>
		/// <returns>交差(true)/交差していない(false)</returns>
		public static bool CalcIntersectionPoint( 
			double dX1_1, double dY1_1, double dX1_2, double dY1_2, double dX2_1, double dY2_1, double dX2_2, double dY2_2, 
			ref double dX, ref double dY )
		{
			bool	blRetValue = true;
			double	dS1, dS2, dBre;

			// dS1 and dS2 are 2D cross products. dS2 is cross(dir1, dir2), and dS1 / dS2 is the
			// parameter t of the intersection along segment 1. For example, (0,0)-(2,2) against
			// (0,2)-(2,0) gives t = 0.5 and the point (1,1).
			dS1 = ( dX2_1 - dX1_1 ) * (  dY2_2 - dY2_1 ) - ( dX2_2 -  dX2_1 ) * ( dY2_1 - dY1_1 );

			dS2 = ( dX1_2 - dX1_1 ) * (  dY2_2 - dY2_1 ) - ( dX2_2 -  dX2_1 ) * ( dY1_2 - dY1_1 );

			// = 0?
			if( LorsaVio.CheckZero( dS2 ) == true )
			{
				// 平行
				blRetValue = false;
			}

			// 結果次第で
			if( blRetValue == true )
			{
				dBre = dS1 / dS2;

				// x
				dX = dX1_1 + dBre * ( dX1_2 - dX1_1 );
				dY = dY1_1 + dBre * ( dY1_2 - dY1_1 );

				// 線分補正
				if( CheckLineOverlap( dX1_1, dY1_1, dX1_2, dY1_2, dX, dY ) == false )
				{
					blRetValue = false;
				}
				if( CheckLineOverlap( dX2_1, dY2_1, dX2_2, dY2_2, dX, dY ) == false )
				{
					blRetValue = false;
				}
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：CalcClippingPointLine
        // 説明：指定した座標を直線上までクリッピングする
        // 引数：Double	dLX1	[I ]	直線の始点のX座標
        //       Double	dLY1	[I ]	直線の始点のY座標
        //       Double	dLX2	[I ]	直線の終点のX座標
        //       Double	dLY2	[I ]	直線の終点のY座標
        //       Double	dX1		[I ]	矩形の対角線となる座標のうち1点
        //       Double	dY1		[I ]	矩形の対角線となる座標のうち1点
        //       Double	dX2		[I ]	矩形の対角線となる座標のうち2点
        //       Double	dY2		[I ]	矩形の対角線となる座標のうち2点
        //       Double	dPX1!	[  O]	線分が矩形と交差した部分の始点となる座標のX座標
        //       Double	dPY1!	[  O]	線分が矩形と交差した部分の始点となる座標のY座標
        //       Double	dPX2!	[  O]	線分が矩形と交差した部分の終点となる座標のX座標
        //       Double	dPY2!	[  O]	線分が矩形と交差した部分の終点となる座標のY座標
        // 戻値：True	:交差している
        //       False:交差していない
        //=================================================================
		/// <summary>矩形を直線で区切り、指定した座標(2座標)を直線上にクリッピングする</summary>
		/// <param name="dLX1">直線の始点X座標</param>
		/// <param name="dLY1">直線の始点Y座標</param>
		/// <param name="dLX2">直線の終点X座標</param>
		/// <param name="dLY2">直線の終点Y座標</param>
		/// <param name="dX1">矩形の対角線となる座標のうち1点のX座標</param>
		/// <param name="dY1">矩形の対角線となる座標のうち1点のY座標</param>
		/// <param name="dX2">矩形の対角線となる座標のうち1点のX座標</param>
		/// <param name="dY2">矩形の対角線となる座標のうち1点のY座標</param>
		/// <param name="dPX1">クリッピングされた座標1のX座標</param>
		/// <param name="dPY1">クリッピングされた座標1のY座標</param>
		/// <param name="dPX2">クリッピングされた座標2のX座標</param>
		/// <param name="dPY2">クリッピングされた座標2のY座標</param>
		/// <returns>交差している(true)/交差していない(false)</returns>
		public static bool CalcClippingPointLine( 
			double dLX1, double dLY1, double dLX2, double dLY2, double dX1, double dY1, double dX2, double dY2, 
			ref double dPX1, ref double dPY1, ref double dPX2, ref double dPY2 )
		{
			bool	blRetValue	= true;

			bool	blBre;
			int		iRead;
			bool	blFrom	= false;
			bool	blTo	= false;
			double[]	adX = new double[4];
			double[]	adY = new double[4];
			int		iHit	= 0;

			// 初期化
			for( iRead = 0; iRead < 4; iRead++ )
			{
				adX[ iRead ] = 0;
				adY[ iRead ] = 0;
			}
			// Double.MaxValue marks an output that was never filled. The check at the end turns
			// any unfilled output into false.
			dPX1 = Double.MaxValue;
			dPY1 = Double.MaxValue;
			dPX2 = Double.MaxValue;
			dPY2 = Double.MaxValue;

			// とりあえず直線の始点が矩形内か判別しとく
			iRead = CheckRectangleArea( dLX1, dLY1, dX1, dY1, dX2, dY2 );
			if( 0 < iRead )
			{
				blFrom = false;
			}
			else
			{
				blFrom = true;
			}

			// 直線の終点が矩形内か判別しとく
			iRead = CheckRectangleArea( dLX2, dLY2, dX1, dY1, dX2, dY2 );
			if( 0 < iRead )
			{
				blTo = false;
			}
			else
			{
				blTo = true;
			}

			//--------------------------------
			// 直線の始点が矩形内にあり、終点も矩形内にあった場合
			if( ( blFrom == true ) && ( blTo == true ) )
			{
				//----------------------------------
				// 直線は矩形内にすっぽり収まる
				//----------------------------------
				dPX1 = dLX1;
				dPY1 = dLY1;
				dPX2 = dLX2;
				dPY2 = dLY2;
			}

			// 直線の始点、直線の終点が両方矩形外のとき
			else if( ( blFrom == false ) && ( blTo == false ) )
			{
				// 矩形の4辺それぞれとの交点を探索
				blBre = CalcIntersectionPoint( dX1, dY1, dX1, dY2, dLX1, dLY1, dLX2, dLY2, ref adX[ 0 ], ref adY[ 0 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.LEFT;
				}

				blBre = CalcIntersectionPoint( dX1, dY1, dX2, dY1, dLX1, dLY1, dLX2, dLY2, ref adX[ 1 ], ref adY[ 1 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.TOP;
				}

				blBre = CalcIntersectionPoint( dX2, dY1, dX2, dY2, dLX1, dLY1, dLX2, dLY2, ref adX[ 2 ], ref adY[ 2 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.RIGHT;
				}

				blBre = CalcIntersectionPoint( dX1, dY2, dX2, dY2, dLX1, dLY1, dLX2, dLY2, ref adX[ 3 ], ref adY[ 3 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.BOTTOM;
				}

				//-------------------
				// 交点が見つかった
				//-------------------
				if( 0 < iHit )
				{
					//---------------------------------
					// 交点に対し右切り上げで探索を行う
					//---------------------------------
					if( ( (int)eRectangleSide.LEFT & iHit ) > 0 )
					{
						dPX1 = adX[ 0 ];
						dPY1 = adY[ 0 ];
						if( ( (int)eRectangleSide.TOP & iHit ) > 0 )
						{
							dPX2 = adX[ 1 ];
							dPY2 = adY[ 1 ];
						}
						else if( ( (int)eRectangleSide.RIGHT & iHit ) > 0 )
						{
							dPX2 = adX[ 2 ];
							dPY2 = adY[ 2 ];
						}
						else
						{
							dPX2 = adX[ 3 ];
							dPY2 = adY[ 3 ];
						}
					}
					else if( ( (int)eRectangleSide.TOP & iHit ) > 0 )
					{
						dPX1 = adX[ 1 ];
						dPY1 = adY[ 1 ];
						//--------------------
						// 交点を探索する
						//--------------------
						if( ( (int)eRectangleSide.RIGHT & iHit ) > 0 )
						{
							dPX2 = adX[ 2 ];
							dPY2 = adY[ 2 ];
						}
						else
						{
							dPX2 = adX[ 3 ];
							dPY2 = adY[ 3 ];
						}
					}
					else
					{
						// Only the right and dY2 edges are left. If just one of them was hit, one
						// output stays at MaxValue and the call returns false.
						if( ( (int)eRectangleSide.RIGHT & iHit ) > 0 )
						{
							dPX1 = adX[ 2 ];
							dPY1 = adY[ 2 ];
						}
						if( ( (int)eRectangleSide.BOTTOM & iHit ) > 0 )
						{
							dPX2 = adX[ 3 ];
							dPY2 = adY[ 3 ];
						}
					}
				}
				else
				{
					// 当たりませんでした。
					blRetValue = false;
				}
			}

			//---------------------
			// 始点又は終点だけが 矩形内にあった場合
			//---------------------
			else
			{
				//-------------------------
				// 矩形の4辺それぞれとの交点を探索
				//-------------------------
				blBre = CalcIntersectionPoint( dX1, dY1, dX1, dY2, dLX1, dLY1, dLX2, dLY2, ref adX[ 0 ], ref adY[ 0 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.LEFT;
				}

				blBre = CalcIntersectionPoint( dX1, dY1, dX2, dY1, dLX1, dLY1, dLX2, dLY2, ref adX[ 1 ], ref adY[ 1 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.TOP;
				}

				blBre = CalcIntersectionPoint( dX2, dY1, dX2, dY2, dLX1, dLY1, dLX2, dLY2, ref adX[ 2 ], ref adY[ 2 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.RIGHT;
				}

				blBre = CalcIntersectionPoint( dX1, dY2, dX2, dY2, dLX1, dLY1, dLX2, dLY2, ref adX[ 3 ], ref adY[ 3 ] );
				if( blBre == true )
				{
					iHit += (int)eRectangleSide.BOTTOM;
				}

				//---------------------------------
				// 矩形内の端点と交点を組み合わせる
				//---------------------------------
				if( blFrom == true )
				{
					dPX1 = dLX1;
					dPY1 = dLY1;

					if( ( (int)eRectangleSide.LEFT & iHit ) > 0 )
					{
						dPX2 = adX[ 0 ];
						dPY2 = adY[ 0 ];
					}
					else if( ( (int)eRectangleSide.TOP & iHit ) > 0 )
					{
						dPX2 = adX[ 1 ];
						dPY2 = adY[ 1 ];
					}
					else if( ( (int)eRectangleSide.RIGHT & iHit ) > 0 )
					{
						dPX2 = adX[ 2 ];
						dPY2 = adY[ 2 ];
					}
					else
					{
						dPX2 = adX[ 3 ];
						dPY2 = adY[ 3 ];
					}
				}
				else
				{
					dPX2 = dLX2;
					dPY2 = dLY2;

					if( ( (int)eRectangleSide.LEFT & iHit ) > 0 )
					{
						dPX1 = adX[ 0 ];
						dPY1 = adY[ 0 ];
					}
					else if( ( (int)eRectangleSide.TOP & iHit ) > 0 )
					{
						dPX1 = adX[ 1 ];
						dPY1 = adY[ 1 ];
					}
					else if( ( (int)eRectangleSide.RIGHT & iHit ) > 0 )
					{
						dPX1 = adX[ 2 ];
						dPY1 = adY[ 2 ];
					}
					else
					{
						dPX1 = adX[ 3 ];
						dPY1 = adY[ 3 ];
					}
				}
			}

			// 空だったら NG
			if( ( dPX1 == Double.MaxValue ) || ( dPY1 == Double.MaxValue ) || ( dPX2 == Double.MaxValue ) || ( dPY2 == Double.MaxValue ) )
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：HasuSyori( double, string, EHASUSYORI )
        // 説明：端数処理(Stringで桁数指定)
        // 引数：Double	dData				[I/O]	数値データ
        //       String	szFormatString		[I ]	数値桁数指定データ
        //       EHASUSYORI	eKind			[I ]	丸め方
        // 戻値：処理結果
        //=================================================================
		/// <summary>端数処理</summary>
		/// <param name="dData">数値データ</param>
		/// <param name="szFormatString">数値桁数指定データ</param>
		/// <param name="eKind">端数処理種類</param>
		/// <returns>処理結果</returns>
		public static double HasuSyori( double dData, string szFormatString, EHASUSYORI eKind )
		{
			double	dRetValue	= 0.0;
			int		iPosision	= 0;
			int		iKeta		= 0;

			// 文字列の桁数指定を算出
			if( szFormatString == String.Empty )
			{
				// 桁数指定がない場合
				dRetValue = dData;
			}
			else
			{
				// 桁数指定ある場合 "0.00"
				iPosision = szFormatString.IndexOf( ".", 0 );
				if( iPosision >= 0 )
				{
					// The number of places is the count of characters after the first '.'. For
					// example, "0.00" gives 2 and "0" gives 0.
					iKeta = szFormatString.Length - ( iPosision + 1 );
					dRetValue = HasuSyori( dData, iKeta, eKind );
				}
				else
				{
					dRetValue = HasuSyori( dData, 0, eKind );
				}
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：HasuSyori( double, int, EHASUSYORI )
        // 説明：端数処理(桁数指定)
        // 引数：Double	dData			[I/O]	数値データ
        //       int iKeta				[I ]	数値桁数指定データ
        //       EHASUSYORI	eKind		[I ]	丸め方
        // 戻値：処理結果
        //=================================================================
		/// <summary>端数処理</summary>
		/// <param name="dData">数値データ</param>
		/// <param name="iKeta">数値桁数指定データ</param>
		/// <param name="eKind">丸め方</param>
		/// <returns>処理結果</returns>
		public static double HasuSyori( double dData, int iKeta, EHASUSYORI eKind )
		{
			double	dRetValue = 0;
			double	dBuff = 0;
			double	dWarink;

			try
			{
				// 数値は外部から持ってこれる
				if( iKeta < 0 )
				{
					iKeta = Math.Abs( iKeta );
				}

				// Nudging the value 1e-9 away from zero before scaling makes inputs stored just
				// below a boundary, such as 2.4999999999, round as the decimal literal they came
				// from.
				if( 0 < dData )
				{
					dData += 0.000000001;
				}
				if( 0 > dData )
				{
					dData -= 0.000000001;
				}

				dWarink = Power( 10d, iKeta );

				dData = ( dData * dWarink );

				// 丸めの種類
				switch( eKind )
				{
					// SHISHAGONYU adds 0.5 away from zero and then truncates toward zero, so
					// halves round away from zero. For example, 2.345 at 2 places becomes
					// 234.5000001 + 0.5, then 235, then 2.35, and -2.5 at 0 places gives -3.
					case EHASUSYORI.SHISHAGONYU:
						if( 0 < dData )
						{
							dData += 0.5;
						}
						if( 0 > dData )
						{
							dData -= 0.5;
						}
						break;
					// KIRIAGE adds 1 less twice the nudges (1e-9 scaled here, 1e-8 in Modff), so a
					// scaled fraction beyond them is rounded up while an exact value stays. For
					// example, 1.005 at 1 place gives 10.05000001 + 0.99999996, then 1.1, and 1.2
					// gives 12.99999997, then 1.2.
					case EHASUSYORI.KIRIAGE:
						if( 0 < dData )
						{
							dData += 1.0 - 2 * ( 0.000000001 * dWarink + 0.00000001 );
						}
						if( 0 > dData )
						{
							dData -= 1.0 - 2 * ( 0.000000001 * dWarink + 0.00000001 );
						}
						break;
				}

				// 端数処理
				Modff( dData, ref dBuff );
				// 元に戻す
				dRetValue = ( dBuff / dWarink );
			}catch{
				// ダメですねー
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：HasuSyoriS( double, string, EHASUSYORI )
        // 説明：端数処理(Stringで桁数指定)
        // 引数：Double	dData				[I/O]	数値データ
        //       String	szFormatString		[I ]	数値桁数指定データ
        //       EHASUSYORI	eKind			[I ]	丸め方
        // 戻値：処理結果
        //=================================================================
		/// <summary>端数処理した文字列の取得</summary>
		/// <param name="dData">数値データ</param>
		/// <param name="szFormatString">数値桁数指定データ</param>
		/// <param name="eKind">丸め方</param>
		/// <returns>処理結果</returns>
		public static string HasuSyoriS( double dData, string szFormatString, EHASUSYORI eKind )
		{
			string szRetValue = "";

			// The format string both sets the rounding and formats the output, so "0.00" gives a
			// two-decimal string with trailing zeros kept.
			szRetValue = HasuSyori( dData, szFormatString, eKind ).ToString( szFormatString );

			return szRetValue;
		}

        //=================================================================
        // 名前：HasuSyoriS( double, int, EHASUSYORI )
        // 説明：端数処理(桁数指定)
        // 引数：Double	dData			[I/O]	数値データ
        //       int iKeta				[I ]	数値桁数指定データ
        //       EHASUSYORI	eKind		[I ]	丸め方
        // 戻値：処理結果
        //=================================================================
		/// <summary>端数処理した文字列の取得</summary>
		/// <param name="dData">数値データ</param>
		/// <param name="iKeta">数値桁数指定データ</param>
		/// <param name="eKind">丸め方</param>
		/// <returns>処理結果</returns>
		public static string HasuSyoriS( double dData, int iKeta, EHASUSYORI eKind )
		{
			string	szRetValue = "";
			double	dRes;
			string	szFormat;

			// Builds "0." followed by iKeta zeros. For example, 3 gives "0.000". A place count of
			// 0 or below gives "0", although HasuSyori still rounds a negative count as |iKeta|
			// places.
			if( iKeta > 0 )
			{
				szFormat = "0.";
				szFormat = szFormat.PadRight( szFormat.Length + iKeta, '0' );
			}
			else
			{
				szFormat = "0";
			}

			dRes = HasuSyori( dData, iKeta, eKind );

			szRetValue = dRes.ToString( szFormat );

			return szRetValue;
		}

		// 参考までに。。。

        //=================================================================
        // 名前：Modff( double, double )
        // 説明：小数・整数部を切り離す(誤差補正付き)
        // 引数：Double	dData		[I ]	数値データ
        //       Double	dInteger	[  O]	整数部分
        // 戻値：小数部分
        //=================================================================
		/// <summary>小数・整数部の切り離し(誤差補正付き)</summary>
		/// <param name="dData">数値データ</param>
		/// <param name="dInteger">整数部分</param>
		/// <returns>小数部分</returns>
		public static double Modff( double dData, ref double dInteger )
		{
			double	dRetValue = 0;

			try
			{
				// The 1e-8 nudge away from zero keeps values like 2.9999999999 from splitting into
				// 2 and 0.9999999999. It also shifts the returned fraction by 1e-8.
				if( 0 < dData )
				{
					dData += 0.00000001;
				}
				if( 0 > dData )
				{
					dData -= 0.00000001;
				}

				dRetValue = LorsaVio.Modf( dData, ref dInteger );
			}catch{
				// ダメですねー
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：Modf( double, double )	
        // 説明：小数・整数部を切り離す
        // 引数：double	dData		[I ]	数値データ
        //       double	dInteger	[  O]	整数部分
        // 戻値：小数部分
        //=================================================================
		/// <summary>小数・整数部の切り離し</summary>
		/// <param name="dData">数値データ</param>
		/// <param name="dInteger">整数部分</param>
		/// <returns>小数部分</returns>
		public static double Modf( double dData, ref double dInteger )
		{
			double	dRetValue = dData;

			try
			{
				// Floor for non-negative and Ceiling for negative values both truncate toward
				// zero, so the fraction keeps the sign of the input. For example, -2.7 splits into
				// -2 and -0.7.
				if( 0 <= dData )
				{
					dInteger = Math.Floor( dData );
				}
				else
				{
					dInteger = Math.Ceiling( dData );
				}
				dRetValue = ( dData - dInteger );
			}catch{
				// ダメですねー
			}

			return dRetValue;
		}

        //=================================================================
        // 名前：ToInt32( double )
        // 説明：四捨五入
        // 引数：double	dData		[I ]	数値データ
        // 戻値：処理後データ
        //=================================================================
		/// <summary>四捨五入のCast</summary>
		/// <param name="dData">Cast対象データ</param>
		/// <returns>処理後データ</returns>
		public static int ToInt32( double dData )
		{
			// Rounds half away from zero through HasuSyori, so 2.5 gives 3. Convert.ToInt32 throws
			// OverflowException outside the int range.
			return Convert.ToInt32( LorsaVio.HasuSyori( dData, 0, EHASUSYORI.SHISHAGONYU ) );
		}

        //=================================================================
        // 名前：ToUInt32( double )
        // 説明：四捨五入
        // 引数：double	dData		[I ]	数値データ
        // 戻値：処理後データ
        //=================================================================
		/// <summary>四捨五入のCast</summary>
		/// <param name="dData">Cast対象データ</param>
		/// <returns>処理後データ</returns>
		public static uint ToUInt32( double dData )
		{
			// Negative inputs that round to below 0 make Convert.ToUInt32 throw OverflowException.
			return Convert.ToUInt32( LorsaVio.HasuSyori( dData, 0, EHASUSYORI.SHISHAGONYU ) );
		}

        //=================================================================
        // 名前  ：値の変換
        // 説明  ：指定した値を指定した範囲に変換する。
        // 引数  ：Double	dSrc,		(I) 変換元データ
        //      ：Double	dDest,		(O) 変換されたデータ
        //      ：Double	dSrcMin,	(I) 最小値
        //      ：Double	dSrcMax,	(I) 最大値
        //      ：Double	dDestMin,	(I) 最小値
        //      ：Double	dDestMax,	(I) 最大値
        // 戻値  ：True/False
        //=================================================================
		/// <summary>オブジェクトの変換(Double)</summary>
		/// <param name="dSrc">対象データ</param>
		/// <param name="dDest">変換されたデータ</param>
		/// <param name="dSrcMin">変換元最小値</param>
		/// <param name="dSrcMax">変換元最大値</param>
		/// <param name="dDestMin">変換先最小値</param>
		/// <param name="dDestMax">変換先最大値</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool ConvertValue(
			double dSrc,
			ref double dDest,
			double dSrcMin,
			double dSrcMax,
			double dDestMin,
			double dDestMax
			)
		{
			bool blRetValue = false;
			double dBuff;
			double dBre;

			try
			{
				// 引数順チェック
				if( dSrcMin > dSrcMax )
				{
					// 引数の最小、最大が逆
					dBuff = dSrcMin;
					dSrcMin = dSrcMax;
					dSrcMax = dBuff;
				}

				// 引数順チェック
				if( dDestMin > dDestMax )
				{
					// 引数の最小、最大が逆
					dBuff = dDestMin;
					dDestMin = dDestMax;
					dDestMax = dBuff;
				}

				//-------------
				// 範囲幅が0なら変換しない
				//-------------
				if( LorsaVio.CheckSame( dSrcMax, dSrcMin ) == false )
				{
					dBre = ( dDestMax - dDestMin ) / ( dSrcMax - dSrcMin );

					dDest = dDestMin + dBre * ( dSrc - dSrcMin );
					blRetValue = true;
				}else{
					blRetValue = false;
				}
			}catch {
				blRetValue = false;
			}

			return blRetValue;
		}

        //====================================================
        // 名前：秒換算
        // 説明：システム時刻を秒に換算する
        // 引数：dtData [I] システム時刻
        // 戻値：処理結果(秒)
        //====================================================
		/// <summary>秒換算(DateTime)</summary>
		/// <param name="dtData">システム時刻</param>
		/// <returns>処理結果(秒)</returns>
		public static double CalcSecond( DateTime dtData )
		{
			double dRetValue = 0;
			long lData;

			lData = dtData.Ticks;
			// Ticks count 100 ns units, 10,000,000 per second; the fraction of a second is kept.
			dRetValue = lData / 10000000.0;

			return dRetValue;
		}

        //=================================================================
        // 名前	：配列パラメータ
        // 説明	：配列インデックスパラメータチェック
        // 引数	：adData	[I/O]	配列データ
        //		  iStart[I/O]	配列開始インデックス
        //		  iEnd	[I/O]	配列終了インデックス
        // 戻値	：True:正常/False:異常
        //=================================================================
		/// <summary>配列パラメータの取得</summary>
		/// <param name="adData">配列データ</param>
		/// <param name="iStart">配列開始インデックス</param>
		/// <param name="iEnd">配列終了インデックス</param>
		/// <returns>結果(正常/異常)</returns>
		public static bool CheckArrayParameter(
			ref double[] adData,
			ref int iStart,
			ref int iEnd
			)
		{
			bool blRetValue = true;
			int iBuff;
			int iMax;

			try
			{
				// 要素数を取得
				iMax = adData.Length;

				// 配列のindex範囲外
				if( ( iMax <= iStart ) || ( iMax <= iEnd ) )
				{
					blRetValue = false;
				}
				else if( ( 0 > iStart ) || ( 0 > iEnd ) )
				{
					blRetValue = false;
				}else
				{
					// 前後逆転してる場合補正
					if( iStart > iEnd )
					{
						iBuff = iStart;
						iStart = iEnd;
						iEnd = iBuff;
					}
				}
			}catch {
				// 配列パラメータ不正
				blRetValue = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：配列パラメータ
        // 説明：配列インデックスパラメータチェック
        // 引数：auiData	[I/O]	配列データ
        //		  iStart[I/O]	配列開始インデックス
        //		  iEnd	[I/O]	配列終了インデックス
        // 戻値：True:正常/False:異常
        //=================================================================
		/// <summary>配列パラメータの取得</summary>
		/// <param name="auiData">配列データ</param>
		/// <param name="iStart">配列開始インデックス</param>
		/// <param name="iEnd">配列終了インデックス</param>
		/// <returns>結果(正常/異常)</returns>
		public static bool CheckArrayParameter(
			ref uint[] auiData,
			ref int iStart,
			ref int iEnd
			)
		{
			bool blRetValue = true;
			int iBuff;
			int iMax;

			try
			{
				// 要素数を取得
				iMax = auiData.Length;

				// 配列のindex範囲外
				if( ( iMax <= iStart ) || ( iMax <= iEnd ) )
				{
					blRetValue = false;
				}
				else if( ( 0 > iStart ) || ( 0 > iEnd ) )
				{
					blRetValue = false;
				}else
				{
					// 前後逆転してる場合補正
					if( iStart > iEnd )
					{
						iBuff = iStart;
						iStart = iEnd;
						iEnd = iBuff;
					}
				}
			}catch {
				// 配列パラメータ不正
				blRetValue = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前  ：合計(Sum)
        // 説明  ：配列全体の合計を求める。
        // 引数  ：adData	(I) 対象データ配列
        // 戻り値：配列内の合計
        //=================================================================
		/// <summary>全配列の計の計算</summary>
		/// <param name="adData">対象データ配列</param>
		/// <returns>配列内の合計</returns>
		public static double CalcSum( ref double[] adData )
		{
			// An empty array gives iEnd = -1, which fails the parameter check and yields 0.
			return CalcSum( ref adData, 0, adData.Length - 1 );
		}

        //=================================================================
        // 名前：CalcSum( double[], int, int )
        // 説明：合計(Sum)
        // 引数：double[] adData	[I ]	対象データ配列
        //      ：int  iStart,	[I ]	開始データ番号
        //      ：int  iEnd,      [I ]	終了データ番号
        // 戻値：算出結果
        //=================================================================
		/// <summary>全配列の計の計算</summary>
		/// <param name="adData">対象データ配列</param>
		/// <param name="iStart">開始データ番号</param>
		/// <param name="iEnd">終了データ番号</param>
		/// <returns>配列内の合計</returns>
		public static double CalcSum( ref double[] adData, int iStart, int iEnd )
		{
			double	dRetValue = 0;
			bool	blRetValue = true;
			int		iCount = 0;

			try
			{
				//---------------------------------
				// パラメータチェック
				//---------------------------------
				blRetValue = LorsaVio.CheckArrayParameter( ref adData, ref iStart, ref iEnd );

				if( blRetValue == true )
				{
					dRetValue = 0;
					// The range is inclusive at both ends.
					for( iCount = iStart; iCount <= iEnd; iCount++ )
					{
						dRetValue = dRetValue + adData[ iCount ];
					}
				}
			}
			catch
			{
				dRetValue = 0;
			}

			//戻り値
			return dRetValue;
		}

        //====================================================
        // 名前  ：平均(Average)
        // 説明  ：配列全体の平均を求める。
        // 引数  ：adData	(I) 対象データ配列
        // 戻値  ：平均値
        //=================================================================
		/// <summary>配列の平均値の計算</summary>
		/// <param name="adData">対象データ配列</param>
		/// <returns>平均を求めた結果</returns>
		public static double CalcAverage( ref double[] adData )
		{
			return CalcAverage( ref adData, 0, adData.Length - 1 );
		}

        //=================================================================
        // 名前  ：平均(Average)
        // 説明  ：指定したデータ番号の間の平均を求める。
        // 引数  ：adData	(I) 対象データ配列
        //        iStart	(I) 開始データ番号
        //        iEnd		(I) 終了データ番号
        // 戻値  ：平均値
        //=================================================================
		/// <summary>配列の平均値の計算を計算</summary>
		/// <param name="adData">対象データ配列</param>
		/// <param name="iStart">開始データ番号</param>
		/// <param name="iEnd">終了データ番号</param>
		/// <returns>平均値</returns>
		public static double CalcAverage( ref double[] adData, int iStart, int iEnd )
		{
			double	dRetValue = 0;
			bool	blRetValue = true;

			try
			{
				//---------------------------------
				// パラメータチェック
				//---------------------------------
				blRetValue = CheckArrayParameter( ref adData, ref iStart, ref iEnd );

				if( blRetValue == true )
				{
					// After a successful check iStart <= iEnd, so the count is at least 1 and this
					// test always passes.
					if( (iEnd - iStart + 1) > 0 )
					{
						dRetValue = CalcSum( ref adData, iStart, iEnd );
						dRetValue = dRetValue / ( iEnd - iStart + 1 );
					}
					else
					{
						dRetValue = 0;
					}

				}
				else
				{
					dRetValue = 0;
				}
			}
			catch
			{
				dRetValue = 0;
			}

			//戻り値
			return dRetValue;
		}

        //=================================================================
        // 名前：CalcMinMaxAverage( double[], doubleRef, doubleRef, doubleRef )
        // 説明：最小/最大/平均値を求める。
        // 引数：adData		[I ]	対象データ配列
        //       dMin	[  O]	最小値
        //       dMax	[  O]	最大値
        //       dAverage		[  O]	平均値
        // 戻値：True:成功/False:失敗
        //=================================================================
		/// <summary>最小値、最大値、平均値を求める</summary>
		/// <param name="adData">対象データ配列</param>
		/// <param name="dMin">最小値</param>
		/// <param name="dMax">最大値</param>
		/// <param name="dAverage">平均値</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool CalcMinMaxAverage(
			ref double[] adData,
			ref double dMin,
			ref double dMax,
			ref double dAverage
			)
		{
			return CalcMinMaxAverage( ref adData, 0 , adData.Length -1, ref dMin, ref dMax, ref dAverage );
		}
        //=================================================================
        // 名前  ：最小値・最大値・平均
        // 説明  ：指定したデータ番号の間の最小値・最大値・平均を求める。
        // 引数  ：adData	(I) 対象データ配列
        //        iStart	(I) 開始データ番号
        //        iEnd		(I) 終了データ番号
        //        dMin		(I/O) 最小値のバッファ
        //        dMax		(I/O) 最大値のバッファ
        //        dAverage	(I/O) 平均のバッファ
        // 戻値  ：True/False
        //=================================================================
		/// <summary>最小値、最大値、平均値を求める</summary>
		/// <param name="adData">対象データ配列</param>
		/// <param name="iStart">開始データ番号</param>
		/// <param name="iEnd">終了データ番号</param>
		/// <param name="dMin">最小値</param>
		/// <param name="dMax">最大値</param>
		/// <param name="dAverage">平均値</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool CalcMinMaxAverage(
			ref double[] adData,
			int iStart,
			int iEnd,
			ref double dMin,
			ref double dMax,
			ref double dAverage
			)
		{
			bool	blRetValue = true;

			int		iRead;
			double	dTemp;

			try
			{
				//---------------------------------
				// パラメータチェック
				//---------------------------------
				blRetValue = CheckArrayParameter( ref adData, ref iStart, ref iEnd );

				if( blRetValue == true )
				{
					if( ( iEnd - iStart + 1 ) > 0 )
					{
						// Outputs are only written when the parameter check succeeds. On false
						// they keep the caller's values.
						dMin = double.MaxValue;
						// double.MinValue is the most negative double, so the first element always
						// replaces it.
						dMax = double.MinValue;
						dAverage = 0;
						for (iRead = iStart; iRead <= iEnd; iRead++)
						{
							dTemp = adData[ iRead ];
							if( dTemp > dMax )
							{
								dMax = dTemp;
							}
							if( dTemp < dMin )
							{
								dMin = dTemp;
							}
							dAverage = dAverage + dTemp;
						}

						dAverage = dAverage / ( iEnd - iStart + 1 );
					}
					else
					{
						blRetValue = false;
					}
				}

			}catch{
				blRetValue = false;
			}


			//戻り値
			return blRetValue;
		}

        //=================================================================
        // 名前  ：CalcDispersion
        // 説明  ：配列全体の分散を求める。
        // 引数  ：adData	(I) 対象データ配列
        // 戻値  ：分散
        //=================================================================
		/// <summary>分散を求める</summary>
		/// <param name="adData">対象データ配列</param>
		/// <returns>分散</returns>
		public static double CalcDispersion( ref double[] adData )
		{
			return CalcDispersion( ref adData, 0, adData.Length - 1 );
		}
		
        //=================================================================
        // 名前：CalcDispersion
        // 説明：指定したデータ番号の間の分散を求める。
        // 引数：Double[]	adData		[I ]	対象データ配列
        //       Integer	iStart		[I ]	開始データ番号
        //       Integer	iEnd		[I ]	終了データ番号
        // 戻値：算出結果
        //=================================================================
		/// <summary>分散を求める</summary>
		/// <param name="adData">対象データ配列</param>
		/// <param name="iStart">開始データ番号</param>
		/// <param name="iEnd">終了データ番号</param>
		/// <returns>分散</returns>
		public static double CalcDispersion( ref double[] adData, int iStart, int iEnd )
		{
			double dRetValue = 0;
			bool blRetValue = true;
			int iRead = 0;
			int iCount = 0;
			double dSum = 0;
			double dAverage =0;

			try
			{
				//---------------------------------
				// パラメータチェック
				//---------------------------------
				blRetValue = LorsaVio.CheckArrayParameter( ref adData, ref iStart, ref iEnd );

				if( blRetValue == true )
				{
					dAverage = CalcAverage( ref adData, iStart, iEnd );
					dSum = 0;
					for( iRead = iStart; iRead <= iEnd; iRead++ )
					{
						// ^2
						dSum = dSum + LorsaVio.Power( adData[ iRead ]-dAverage, 2 );
					}
					iCount = iEnd - iStart + 1;
					if( iCount > 0 )
					{
						dRetValue = dSum / iCount;
					}

				}

			}catch{
				dRetValue = 0;
			}


			//戻り値
			return dRetValue;
		}

        //=================================================================
        // 名前：CalcStandardDeviation( uint[] )
        // 説明：標準偏差を求める
        // 引数：uint[] auiData	[I ]	対象データ配列
        // 戻値：算出結果
        //=================================================================
		/// <summary>標準偏差を求める</summary>
		/// <param name="auiData">対象データ配列</param>
		/// <returns>標準偏差</returns>
		public static double CalcStandardDeviation( ref uint[] auiData )
		{
			return CalcStandardDeviation( ref auiData, auiData.Length );
		}
		
        //=================================================================
        // 名前：CalcStandardDeviation( double[] )
        // 説明：標準偏差を求める
        // 引数：double[] adData	[I ]	対象データ配列
        // 戻値：算出結果
        //=================================================================
		/// <summary>標準偏差を求める</summary>
		/// <param name="adData">対象データ配列</param>
		/// <returns>標準偏差</returns>
		public static double CalcStandardDeviation( ref double[] adData )
		{
			return CalcStandardDeviation( ref adData, adData.Length );
		}

        //=================================================================
        // 名前：CalcStandardDeviation( uint[], int )
        // 説明：標準偏差を求める
        // 引数：uint[]	auiData			[I ]	対象データ配列
        //       int iDataCount			[I ]	データ数
        // 戻値：算出結果
        //=================================================================
		/// <summary>標準偏差を求める</summary>
		/// <param name="auiData">対象データ配列</param>
		/// <param name="iDataCount">データ数</param>
		/// <returns>標準偏差</returns>
		public static double CalcStandardDeviation( ref uint[] auiData, int iDataCount )
		{
			if( auiData.Length < iDataCount )
			{
				// A count larger than the array is clamped to its length. A count of 0 gives iEnd
				// = -1, which the range overload rejects.
				iDataCount = auiData.Length;
			}
			return CalcStandardDeviation( ref auiData, 0, iDataCount - 1 );
		}
		
        //=================================================================
        // 名前：CalcStandardDeviation( double[], int )
        // 説明：標準偏差を求める
        // 引数：Double[]	adData			[I ]	対象データ配列
        //       Integer	iDataCount		[I ]	データ数
        // 戻値：算出結果
        //=================================================================
		/// <summary>標準偏差を求める</summary>
		/// <param name="adData">対象データ配列</param>
		/// <param name="iDataCount">データ数</param>
		/// <returns>標準偏差</returns>
		public static double CalcStandardDeviation( ref double[] adData, int iDataCount )
		{
			if( adData.Length < iDataCount )
			{
				iDataCount = adData.Length;
			}
			return CalcStandardDeviation( ref adData, 0, iDataCount - 1 );
		}

        //=================================================================
        // 名前  ：標準偏差
        // 説明  ：指定したデータ番号の間の標準偏差を求める。
        // 引数  ：auiData	(I) 対象データ配列
        //        iStart	(I) 開始データ番号
        //        iEnd		(I) 終了データ番号
        // 戻値  ：標準偏差
        //=================================================================
		/// <summary>標準偏差を求める</summary>
		/// <param name="auiData">対象データ配列</param>
		/// <param name="iStart">開始データ番号</param>
		/// <param name="iEnd">終了データ番号</param>
		/// <returns>標準偏差</returns>
		public static double CalcStandardDeviation( ref uint[] auiData, int iStart, int iEnd )
		{
			double	dRetValue = 0;
			bool	blRetValue = true;

			try
			{
				// 無効データ
				if( (0 == auiData.Length) || (iStart == iEnd) )
				{
					dRetValue = 0;
				}else{
				//---------------------------------
				// パラメータチェック
				//---------------------------------
					blRetValue = LorsaVio.CheckArrayParameter( ref auiData, ref iStart, ref iEnd );

					if( blRetValue == true )
					{
						int		iBuff;

						iBuff = iEnd - iStart + 1;
						if( 0 < iBuff )
						{
							// 配列の大きさに注意
							int iDataCount = Math.Min( iBuff, auiData.Length );
							
							double[]	adData = new double[ iDataCount ];

							// uint values are widened to double so that the double overload
							// computes the deviation.
							Array.Copy( auiData, iStart, adData, 0, iDataCount );

							dRetValue = CalcStandardDeviation(
											ref adData, 
											0, 
											iDataCount - 1
											);
						}
					}else{
						dRetValue = 0;
					}
				}
			}catch{
				dRetValue = 0;
			}


			//戻り値
			return dRetValue;
		}

        //=================================================================
        // 名前：CalcStandardDeviation( double[], int, int )
        // 説明：標準偏差を求める
        // 引数：Double[]	adData			[I ]	対象データ配列
        //       Integer	iStart			[I ]	開始データ番号
        //       Integer	iEnd			[I ]	終了データ番号
        // 戻値：算出結果
        //=================================================================
		/// <summary>標準偏差を求める</summary>
		/// <param name="adData">対象データ配列</param>
		/// <param name="iStart">開始データ番号</param>
		/// <param name="iEnd">終了データ番号</param>
		/// <returns>標準偏差</returns>
		public static double CalcStandardDeviation( ref double[] adData, int iStart, int iEnd )
		{
			double dRetValue = 0;
			bool blRetValue = true;
			double dDispersion;

			try
			{
				// A one-element range has a deviation of 0 and skips the index check.
				if( iStart != iEnd )
				{
					//---------------------------------
					// パラメータチェック
					//---------------------------------
					blRetValue = LorsaVio.CheckArrayParameter( ref adData, ref iStart, ref iEnd );

					if( blRetValue == true )
					{
						dDispersion = LorsaVio.CalcDispersion( ref adData, iStart, iEnd );

						// 二次平方根求める
						dRetValue = Math.Sqrt( dDispersion );
					}

				}
				else
				{
					dRetValue = 0;
				}

			}
			catch
			{
				dRetValue = 0;
			}


			//戻り値
			return dRetValue;
		}

        //=================================================================
        // 名前：CalcMyuV0( double, double, double, double, doubleRef, doubleRef )
        // 説明：回帰分析よるミューAとV0を求める
        // 引数：Double	dValue1	[I ]	x座標上の根拠値
        //       Double	dValue2	[I ]	x座標上の根拠値
        //       Double	dV1		[I ]	y座標上の根拠値
        //       Double	dV2		[I ]	y座標上の根拠値
        //       Double	dMyu!	[  O]	ミューA
        //       Double	dV0!	[  O]	V0
        // 戻値：True:成功/False:失敗
        //=================================================================
		/// <summary>回帰分析によるμAとV0を求める</summary>
		/// <param name="dValue1">x座標上の根拠値</param>
		/// <param name="dValue2">x座標上の根拠値</param>
		/// <param name="dV1">y座標上の根拠値</param>
		/// <param name="dV2">y座標上の根拠値</param>
		/// <param name="dMyu">μA</param>
		/// <param name="dV0">V0</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool CalcMyuV0(
			double dValue1,
			double dValue2,
			double dV1,
			double dV2,
			ref double dMyu,
			ref double dV0
			)
		{
			bool blRetValue = true;

			try{
				// log関数から求める
				// u = log(V1/V2) / (x2 - x1)
				dMyu = Math.Log( dV1 / dV2 ) / ( dValue2 - dValue1 );

				// V1 = V0 * exp( -1 * dMyu * dValue1 )
				dV0 = dV1 / Math.Exp( -1 * dMyu * dValue1 );

			}catch{
				blRetValue = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前：CubeRoot( Double )
        // 説明：Double型の引数から三乗根(立方根)を求める
        // 引数：dX	[I ]	三乗根を求めたい値
        // 戻値：三乗根
        //=================================================================
		/// <summary>三乗根を求める関数</summary>
		/// <param name="dX">三乗根を求めたい値</param>
		/// <returns>三乗根</returns>
		public static double CubeRoot( double dX )
		{
			double dRetValue = 0;

			// 0判定
			if( dX != 0 )
			{
				double dBuff0;
				double dBuff1;
				double dTemp;
				
				// 符号
				bool blBuff;

				// マイナス数
				if( dX > 0 )
				{
					blBuff = true;
				}else {
					blBuff = false;

					// プラスにして計算
					dX = Math.Abs( dX );
				}

				// 初期化
				if( dX > 1 )
				{
					// The start, max(|x|, 1), is never below the cube root, so the iterates
					// decrease towards it.
					dBuff0 = dX;
				}else {
					dBuff0 = 1;
				}

				// Newton法で近似式を求める
				do
				{
					dBuff1 = dBuff0;
					dTemp = dBuff0 * dBuff0;
					if( CheckZero( dBuff0 ) == true )
					{
						break;
					}
					// 収束するまで継続
					dBuff0 = dBuff0 + ( dX - ( dTemp * dBuff0 ) ) / ( 2 * dTemp + ( dX / dBuff0 ) );
				} while( ( dBuff0 < dBuff1 ) );

				// 符号反転する場合
				if( blBuff == true )
				{
					dRetValue = dBuff1;
				}else
				{
					dRetValue = -1 * dBuff1;
				}
			}
			else
			{
				dRetValue = 0;
			}

			return dRetValue;
		}

		//=================================================================
		// 名前：LU分解を用いた方程式の解法
		// モジュール名：Lu，Solve
		//-----------------------------------------------------------------
		// LU行列の分解
		//-----------------------------------------------------------------

		/// <summary>LU分解</summary>
		/// <param name="iMatrix">正方行列の行数</param>
		/// <param name="mA">行列A</param>
		/// <param name="aiIp">返還用</param>
		/// <returns>行列式(0:分解不能)</returns>
		public static double Lu(int iMatrix, ref LorsaVioMatrix mA, ref int[] aiIp)
		{
			double dRetValue = 0;
			double dTemp;
			int i, j;
			double dBuf, dPriv;
			int k, l;
			int n = 0;
			int m;
			LorsaVioVector vRs = null;

			try
			{
				// 縮小尺度作成？
				vRs = new LorsaVioVector(iMatrix);
				if (vRs != null)
				{
					dRetValue = 0;
					// 行の最大値探索
					for (i = 0; i < iMatrix; i++)
					{
						// aiIp is the row permutation. Rows are never moved in mA; only these
						// indices are swapped, and Solve must use the same aiIp.
						aiIp[i] = i;
						dBuf = 0;
						for (j = 0; j < iMatrix; j++)
						{
							dTemp = Math.Abs(mA[i, j]);
							if (dTemp > dBuf)
							{
								dBuf = dTemp;
							}
						}
						// A row whose entries are all within 1e-10 of zero makes the matrix
						// singular, and 0 is returned as the determinant.
						if (CheckZero(dBuf) == true)
						{
							return dRetValue;
						}
						vRs[i] = 1 / dBuf;      // 最大値の逆数
					}

					dRetValue = 1;  // 行列式の初期値
					for (j = 0; j < iMatrix; j++)
					{
						dBuf = -1;
						// ピボットの探索
						for (i = j; i < iMatrix; i++)
						{
							k = aiIp[i];
							// The pivot is chosen by size relative to its own row's maximum, so
							// rows with large overall scale do not dominate the choice.
							dTemp = Math.Abs(mA[k, j]) * vRs[k];
							if (dTemp > dBuf)
							{
								dBuf = dTemp;
								n = i;
							}
						}
						// 行の交換
						l = aiIp[n];
						if (n != j)
						{
							aiIp[n] = aiIp[j];
							aiIp[j] = l;
							// Each row swap flips the sign of the determinant.
							dRetValue = -dRetValue;     // 行列式は、行の交換をすると符号が変わる。
						}
						// LU分解
						dPriv = mA[l, j];    // 対角成分(l == j)
						dRetValue = dRetValue * dPriv;  // 行列式は対角成分の積
						// Only an exact zero pivot stops here; a tiny pivot carries on. The
						// partial determinant, which is now 0, is returned.
						if (dPriv == 0)
						{
							return dRetValue;
						}
						// 消去
						for (i = j + 1; i < iMatrix; i++)
						{
							k = aiIp[i];
							dTemp = mA[k, j] / dPriv;
							// The multiplier is stored in place of the eliminated entry, so mA
							// ends up holding L below the diagonal and U on and above it, in
							// permuted row order.
							mA[k, j] = dTemp;
							for (m = j + 1; m < iMatrix; m++)
							{
								mA[k,m] = mA[k, m] - dTemp * mA[l, m];
							}
						}
					}
				}
			}
			catch
			{

			}
			return dRetValue;
		}

		//-----------------------------------------------------------------
		// Solve関数 
		// 方程式を下三角行列と上三角行列に分けて計算
		//-----------------------------------------------------------------

		/// <summary>Solve関数：方程式を下三角行列と上三角行列に分けて計算</summary>
		/// <param name="iMatrix">正方行列の行数</param>
		/// <param name="mA">行列A</param>
		/// <param name="vB">行列B</param>
		/// <param name="aiIp">Luで生成したData</param>
		/// <param name="vX">返還用行列</param>
		public static void Solve(int iMatrix, LorsaVioMatrix mA, LorsaVioVector vB, int[] aiIp,ref LorsaVioVector vX)
		{
			try
			{
				int i, j, k;
				double dTemp;

				// Forward substitution with the unit lower triangle (L y = P b), read through the
				// permuted rows.
				for (i = 0; i < iMatrix; i++)
				{
					k = aiIp[i];
					dTemp = vB[k];
					for (j = 0; j < i; j++)
					{
						dTemp = dTemp - mA[k, j] * vX[j];
					}
					vX[i] = dTemp;
				}
				// Back substitution with U, dividing by each permuted diagonal entry.
				for (i = iMatrix - 1; i >= 0; i--)
				{
					dTemp = vX[i];
					k = aiIp[i];
					for (j = i + 1; j < iMatrix; j++)
					{
						dTemp = dTemp - mA[k, j] * vX[j];
					}
					vX[i] = dTemp / mA[k, i];
				}
			}
			catch
			{

			}
		}

		//-----------------------------------------------------------------
		// 行列内部のギャウス法を行うためのスイッチ
		// ※ Gauss
		//-----------------------------------------------------------------

		/// <summary>行列内部のギャウス法を行うためのスイッチ</summary>
		/// <param name="iMatrix">正方行列の行数</param>
		/// <param name="mA">行列A</param>
		/// <param name="vB">行列B</param>
		/// <param name="vX">返還用ベクトル行列</param>
		/// <returns>結果</returns>
		public static double Gauss(int iMatrix, LorsaVioMatrix mA, LorsaVioVector vB, ref LorsaVioVector vX)
		{
			double dRetValue = 0;

			try
			{
				int[] aiIp = new int[iMatrix];
				// Lu overwrites the entries of mA through its indexer, so the caller's matrix
				// holds the LU factors afterwards, not A.
				dRetValue = Lu(iMatrix, ref mA, ref aiIp);
				// The return value is the determinant. vX is only filled when that is not within
				// 1e-10 of zero.
				if (CheckZero(dRetValue) != true)
				{
					Solve(iMatrix, mA, vB, aiIp, ref vX);
				}
			}
			catch
			{

			}
			return dRetValue;
		}

		//-----------------------------------------------------------------
		// 2次方程式
		//-----------------------------------------------------------------

		/// <summary>２次方程式の解法</summary>
		/// <param name="dA">X**2の係数</param>
		/// <param name="dB">Xの係数</param>
		/// <param name="dC">常数項</param>
		/// <param name="dX1">解1</param>
		/// <param name="dX2">解2</param>
		/// <returns>生じた解の数</returns>
		public static int Quadeq(
			double dA,
			double dB,
			double dC,
			ref double dX1,
			ref double dX2
			)
		{
			int iRetValue = 0;

			try
			{
				if (CheckZero(dA) == false)
				{
					// Normalised to x^2 + b'x + c' = 0.
					dB = dB / dA;
					dC = dC / dA;
					if (dC != 0)
					{
						// With b'' = b'/2 the discriminant becomes b''^2 - c'.
						dB = dB / 2;
						double D = dB * dB - dC;
						if (D > 0)
						{
							double dTemp;
							// The larger-magnitude root is computed first without cancellation.
							// The other comes from Vieta's rule, root1 * root2 = c'. For example,
							// x^2 - 3x + 2 gives b'' = -1.5, D = 0.25, root1 = 2 and root2 = 2/2 =
							// 1.
							if (dB > 0)
							{
								dTemp = -dB - Math.Sqrt(D);
							}
							else
							{
								dTemp = -dB + Math.Sqrt(D);
							}
							dX1 = dTemp;
							dX2 = dC / dTemp;
							iRetValue = 2;
						}
						else if (D < 0)
						{
							// For complex roots there is no real root, so 0 is returned; the two
							// outputs hold the real part minus and plus the size of the imaginary
							// part.
							dX1 = -dB - Math.Sqrt(-D);
							dX2 = -dB + Math.Sqrt(-D);
							iRetValue = 0;
						}
						else
						{
							// For a double root only dX1 is written.
							dX1 = -dB;
							iRetValue = 1;
						}
					}
					else
					{
						// With c' = 0 the roots are 0 and -b' (b' not halved on this path). For
						// example, x^2 - 4x gives 4 and 0.
						dX1 = -dB;
						dX2 = 0;
						iRetValue = 2;
					}
				}
				else if (CheckZero(dB) == false)
				{
					dX1 = -dC / dB;
					iRetValue = 1;
				}
				else if (CheckZero(dC) == false)
				{
					// A constant with no x is reported as 0 roots, the same as the all-zero
					// equation.
					iRetValue = 0;
				}
				else
				{
					iRetValue = 0;
				}
			}
			catch
			{
				iRetValue = 0;
			}
			return iRetValue;
		}

		//-----------------------------------------------------------------
		// Cardanoの方程式 3次方程式
		//-----------------------------------------------------------------

		/// <summary>Cardanoの方程式による３次方程式の解</summary>
		/// <param name="dA">X**3の係数</param>
		/// <param name="dB">X**2の係数</param>
		/// <param name="dC">Xの係数</param>
		/// <param name="dD">常数項</param>
		/// <param name="dX1">解1</param>
		/// <param name="dX2">解2</param>
		/// <param name="dX3">解3</param>
		/// <returns>生じた解の数</returns>
		public static int Cardano(
			double dA,
			double dB,
			double dC,
			double dD,
			ref double dX1,
			ref double dX2,
			ref double dX3
			)
		{
			int iRetValue = 0;
			double dP;   // (3*A**2-B**2)/3*A**2
			double dQ;   //(2*B**3-9*A*B*C+27*A**2*D)/(27*A**3)
			double dTemp;
			double dRad;

			try
			{
				// A leading coefficient within 1e-10 of zero returns 0 roots; there is no fallback
				// to the quadratic.
				if (CheckZero(dA) == false)
				{
					// Dividing b by 3a means that x = t - dB turns the cubic into a depressed
					// cubic in t, so every root below subtracts dB.
					dB = dB / (3 * dA);
					dC = dC / dA;
					dD = dD / dA;
					dP = dB * dB - dC / 3;
					dQ = (dB * (dC - 2 * dB * dB) - dD) / 2;
					// R = q^2 - p^3 decides the case: 0 gives repeated roots, positive gives one
					// real root, negative gives three real roots.
					dTemp = dQ * dQ - dP * dP * dP;        // R (= dTemp)
					if (CheckZero(dTemp) == true)       // R = 0
					{
						// When R = 0, the roots are 2*cbrt(q) and a double root of -cbrt(q), both
						// shifted by -dB, and 2 is returned.
						dQ = CubeRoot(dQ);
						dX1 = 2 * dQ - dB;
						dX2 = -dQ - dB;
						iRetValue = 2;
					}
					else
					{
						if (dTemp > 0)        // R > 0 
						{
							double dUBDP = 0;
							double dDIVDP = 0;
							// The sign of q is matched before adding sqrt(R), which avoids
							// cancellation in the cube-root argument.
							if (dQ > 0)
							{
								dUBDP = CubeRoot((dQ + Math.Sqrt(dTemp)));
							}
							else
							{
								dUBDP = CubeRoot((dQ - Math.Sqrt(dTemp)));
							}
							dDIVDP = dP / dUBDP;
							dX1 = dUBDP + dDIVDP - dB;
							// Here dX2 is the real part and dX3 the size of the imaginary part of
							// the complex pair. Only dX1 is a real root, which the return of 1
							// reflects.
							dX2 = -0.5 * (dUBDP + dDIVDP) - dB;
							dX3 = Math.Abs(dUBDP - dDIVDP) * Math.Sqrt(3d) / 2d;
							iRetValue = 1;         // 実数解は1つ、虚数解は省略
						}
						else                    // R < 0    変形してチェビシェフの方程式へ
						{
							// R < 0 implies p > 0, so sqrt(p) is real and q / p^(3/2) lies in [-1,
							// 1] for Acos.
							dTemp = Math.Sqrt(dP);
							dRad = Math.Acos(dQ / (dP * dTemp));
							dTemp = dTemp * 2;
							// Trigonometric form: the roots are 2*sqrt(p)*cos((theta + 2*pi*k) /
							// 3) - dB for k = 0, 1, 2.
							dX1 = dTemp * Math.Cos(dRad / 3) - dB;
							dX2 = dTemp * Math.Cos((dRad + 2 * D_PAI) / 3) - dB;
							dX3 = dTemp * Math.Cos((dRad + 4 * D_PAI) / 3) - dB;
							iRetValue = 3;
						}
					}
				}
			}
			catch
			{
				iRetValue = 0;
			}
			return iRetValue;
		}

		//-----------------------------------------------------------------
		// 最小二乗法
		//-----------------------------------------------------------------

		/// <summary>最小二乗法によるｎ次多項式y=ax^n+bx^(n-1)+...の係数a,b,..を求める。</summary>
		/// <param name="iN">次数(整数)</param>
		/// <param name="adX">近似必要となるXの座標</param>
		/// <param name="adY">近似必要となるYの座標</param>
		/// <param name="iDataCount">データ数(adX,adYの要素数)</param>
		/// <param name="adA">返還用近似値</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool LeastSquaresFitting(
			int iN,
			double[] adX,
			double[] adY,
			int iDataCount,
			ref double[] adA
			)
		{
			bool blRetValue = true;

			double dTemp;
			int iRes;
			int iCoefCount;
			double dSum;
			int iCount;
			int iBuf;
			int iPower;

			// 行列作成
			LorsaVioMatrix mCoef = null;
			LorsaVioMatrix mInv = null;
			LorsaVioMatrix mRs = null;
			LorsaVioMatrix mAnswer = null;

			try
			{
				// 行列数作成
				iCoefCount = iN + 1;

				// 係数行列
				mCoef = new LorsaVioMatrix(iCoefCount, iCoefCount);

				// 右辺ベクトル
				mRs = new LorsaVioMatrix(iCoefCount, 1);

				for (iBuf = 0; iBuf < iCoefCount; iBuf++)
				{
					for (iRes = 0; iRes < iCoefCount; iRes++)
					{
						// Normal-equation entry [i, j] = sum of x^(i+j). The [0, 0] entry, sum of
						// x^0, is the data count. The row 0 branch and the general branch compute
						// the same sum.
						if ((iBuf == 0) && (iRes == 0))
						{
							mCoef[0, 0] = iDataCount;
						}
						else if (iBuf == 0)
						{
							dTemp = 0;
							iPower = iRes;
							// Only the first iDataCount points are used, so adX and adY must each
							// have at least that many elements.
							for (iCount = 0; iCount < iDataCount; iCount++)
							{
								dTemp = dTemp + LorsaVio.Power(adX[iCount], iPower);
							}
							mCoef[iBuf, iRes] = dTemp;
						}
						else
						{
							iPower = iRes + iBuf;
							dTemp = 0;
							for (iCount = 0; iCount < iDataCount; iCount++)
							{
								dTemp = dTemp + LorsaVio.Power(adX[iCount], iPower);
							}
							mCoef[iBuf, iRes] = dTemp;
						}
					}
				}

				// 逆行列
				mInv = mCoef.MatrixInv(mCoef);
				// 逆行列が算出されない可能性
				if (mInv == null)
				{
					blRetValue = false;
				}
				else
				{
					for (iBuf = 0; iBuf < iCoefCount; iBuf++)
					{
						iPower = iBuf;
						dSum = 0;
						// Right-hand side entry i = sum of x^i * y.
						for (iCount = 0; iCount < iDataCount; iCount++)
						{
							dTemp = LorsaVio.Power(adX[iCount], iPower);
							dTemp = dTemp * adY[iCount];
							dSum = dSum + dTemp;
						}
						mRs[iBuf, 0] = dSum;
					}

					mAnswer = mInv.MatrixMult(mInv, mRs);
					if (mAnswer == null)
					{
						blRetValue = false;
					}
					else
					{
						// The solution runs from lowest to highest degree and is reversed here, so
						// adA[0] is the highest-degree coefficient. For example, for y = 2x + 1
						// with iN = 1, adA becomes {2, 1}. adA must hold at least iN + 1 entries.
						for (iCount = 0; iCount <= iN; iCount++)
						{
							adA[iCount] = mAnswer[iN - iCount, 0];
						}
					}
				}

			} catch {
				blRetValue = false;
			}

			return blRetValue;
		}

		//=================================================================
		// 近似により求めた係数に値をXを代入し、その戻り値がYである
		//-----------------------------------------------------------------

		/// <summary>近似により求めた係数に値をXを代入し、その戻り値がYである</summary>
		/// <param name="adCoef">係数(n次多項式の高次から順)</param>
		/// <param name="iCoefCount">係数の数</param>
		/// <param name="dX">代入するXの値</param>
		/// <returns>Yの値(戻り値)</returns>
		public static double CalcEquation( double[] adCoef, int iCoefCount, double dX )
		{
			double dRetValue = 0;
			int iBuf;
			int iCount;

			try
			{
				// 係数の数が有効か
				if( 0 < iCoefCount )
				{
					dRetValue = 0;
					iCount = iCoefCount - 1;
					// Coefficients are expected from highest degree down, the order
					// LeastSquaresFitting writes. adCoef[iCoefCount - 1] is the constant term.
					for( iBuf = 0; iBuf < iCoefCount; iBuf++ )
					{
						dRetValue = dRetValue + adCoef[ iCount ] * LorsaVio.Power( dX, iBuf );
						iCount--;
					}
				}
			}
			catch
			{
				dRetValue = 0;
			}
			return dRetValue;
		}

        //=================================================================
        // 関   数 ：情報量算出
        // 算   例 ：I = A * MS / 1000
        // 引   数 ：dA			真の情報量(bps)
        //            dMS			パケット期間(ms)
        // 戻 り 値 ：情報量				（単位：bits）
        //=================================================================
		/// <summary>情報量算出</summary>
		/// <param name="dA">真の情報量(bps)</param>
		/// <param name="dMS">パケット期間(ms)</param>
		/// <returns>情報量(単位：bits)</returns>
		public static double CalcCoulomb( double dA, double dMS )
		{
			// 返値
			double dRetValue = 0;
			// 補正
			double dBuff;

			try
			{
				// The result is rate (bps) times duration (ms) divided by 1000 to convert ms to s.
				// For example, 8000 bps over 250 ms gives 2000 bits.
				dBuff = ( dA * dMS );
				dRetValue = dBuff / 1000;
			}
			catch
			{
				dRetValue = 0;
			}
			return dRetValue;
		}

		//------------------------------------------------
		// WORD型を上位・下位バイトに分割
		//------------------------------------------------

		/// <summary>WORD型を上位・下位バイトに分割する</summary>
		/// <param name="usData">WORD型</param>
		/// <param name="byHigh">[out] WORD型の上位8bit</param>
		/// <param name="byLow">[out] WORD型の下位8bit</param>
		/// <returns>結果(成功/失敗)</returns>
		public static bool ToByte(
			ushort usData,
			ref byte byHigh,
			ref byte byLow
			)
		{
			bool blRetValue = true;

			try
			{
				// The high byte is taken by masking and shifting. For example, 0x1234 gives 0x12
				// and 0x34.
				byHigh = (byte)( ( usData & 0xFF00 ) >> 8 );
				byLow = (byte)( ( usData & 0xFF ) );
			}
			catch
			{
				blRetValue = false;
			}

			return blRetValue;
		}

        //=================================================================
        // 名前	：HighByte
        // 説明      ：指定したWORDの上位バイトを取得
        // 引数      ：ushort	usData	[I ]	元データ
        // 戻値	：上位バイト
        //=================================================================
		/// <summary>上位バイトを取得</summary>
		/// <param name="usData">WORD型</param>
		/// <returns>Byte型</returns>
		public static byte HighByte(
			ushort usData
			)
		{
			byte byRetValue = 0;

			try
			{
				byRetValue = (byte)( ( usData & 0xFF00 ) >> 8 );
			}
			catch
			{
				byRetValue = 0;
			}
			return byRetValue;
		}

        //=================================================================
        // 名前	：LowByte
        // 説明          ：指定したWORDの下位バイトを取得
        // 引数          ：ushort	usData	[I ]	元データ
        // 戻値	：下位バイト
        //=================================================================
		/// <summary>下位バイトを取得</summary>
		/// <param name="usData">WORD型</param>
		/// <returns>Byte型</returns>
		public static byte LowByte(
			ushort usData
			)
		{
			byte byRetValue = 0;

			try
			{
				byRetValue = (byte)( ( usData & 0xFF ) );
			}
			catch
			{
				byRetValue = 0;
			}
			return byRetValue;
		}

		//=================================================================
		// ローカル座標　　　⇒　objectを保持する座標クラス	:SELTALIAAxis
		// objectを保持する座標クラス　⇒　ローカル座標 
		// ※ ConvertXYZ
		//-----------------------------------------------------------------

		/// <summary>ローカル座標 ⇒ objectを保持する座標クラス</summary>
		/// <param name="SrcAxis">in:	座標A	</param>
		/// <param name="DestAxis">in:	座標B	</param>
		/// <param name="SrcPoint">in:	点A	</param>
		/// <param name="DestPoint">[out]	返還用点B</param>
		/// <returns>結果(常に成功)</returns>
		public static bool ConvertXYZ(
			SELTALIAAxis SrcAxis,
			SELTALIAAxis DestAxis,
			SELTALIAPoint SrcPoint,
			ref SELTALIAPoint DestPoint
			)
		{
			bool blRetValue = true;
			double dValue;

			// 両方の座標で有効な軸のみ範囲変換する(変換できない軸は元の値のまま)
			if( ( SrcAxis.ValidX == true ) && ( DestAxis.ValidX == true ) )
			{
				dValue = DestPoint.X;
				ConvertValue( SrcPoint.X, ref dValue, SrcAxis.XMin, SrcAxis.XMax, DestAxis.XMin, DestAxis.XMax );
				DestPoint.X = dValue;
			}
			if( ( SrcAxis.ValidY == true ) && ( DestAxis.ValidY == true ) )
			{
				dValue = DestPoint.Y;
				ConvertValue( SrcPoint.Y, ref dValue, SrcAxis.YMin, SrcAxis.YMax, DestAxis.YMin, DestAxis.YMax );
				DestPoint.Y = dValue;
			}
			if( ( SrcAxis.ValidZ == true ) && ( DestAxis.ValidZ == true ) )
			{
				dValue = DestPoint.Z;
				ConvertValue( SrcPoint.Z, ref dValue, SrcAxis.ZMin, SrcAxis.ZMax, DestAxis.ZMin, DestAxis.ZMax );
				DestPoint.Z = dValue;
			}

			return blRetValue;
		}

		private void Readme()
		{
			string szMessage01 = "誰かさんへのメッセージ";
			string szMessage02 = "逆コンパイルなどをしてこのメッセージが見える人へ。";
			string szMessage03 = "SDJプログラムは、難読化等をしていないため、中身が丸わかりです。";
			string szMessage04 = "大したことをしていないので、参考にはならないとは思うのですが、変な改造をしないでください。";
			string szMessage05 = "バグを見つけられた方は「対処方法を明示して」当方に連絡していただけると幸いです。";

			if( szMessage01 == szMessage02 )
			{
				szMessage01 = "警告対策";
			}

			if( szMessage03 == szMessage04 )
			{
				szMessage01 = "警告対策";
			}

			if( szMessage01 == szMessage05 )
			{
				szMessage01 = "警告対策";
			}
		}
	}
}//end of namespace nsLorsaVio
