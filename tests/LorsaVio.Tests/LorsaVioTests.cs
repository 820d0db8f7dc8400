/*
 * Exercises the static LorsaVio helpers group by group: calendar and choice, text-to-value
 * parsing, decimal and double power series, angle wrapping, plane geometry, rounding, statistics,
 * equation solvers, fitting and axis mapping. Each assertion pins down a result with a worked
 * input, and the failure cases check what a method returns and whether it leaves its ref output
 * untouched. Tests that parse or format numbers first switch the current culture to invariant, so
 * the dot is the decimal separator. The linear-system tests reuse LorsaVioMatrixTests.Make to
 * build matrices.
 */
using System;
using System.Globalization;
using Xunit;

namespace nsLorsaVio.Tests
{
	public class LorsaVioTests
	{
		private const double dTol = 1e-9;

		#region Calendar, choice, text, tolerance
		[Fact]
		public void Calendar_ReadsTheClockAndMonths()
		{
			int iCount = 5;
			DateTime dtNow = LorsaVio.GetNow( ref iCount );
			Assert.Equal( 0, iCount );
			Assert.True( Math.Abs( ( DateTime.Now - dtNow ).TotalSeconds ) < 5 );
			Assert.True( Math.Abs( ( DateTime.Now - LorsaVio.GetNow() ).TotalSeconds ) < 5 );

			Assert.Equal( 30, LorsaVio.GetLastDay( new DateTime( 2023, 4, 10 ) ) );
			Assert.Equal( 31, LorsaVio.GetLastDay( new DateTime( 2023, 12, 1 ) ) );
			Assert.Equal( DayOfWeek.Sunday, LorsaVio.GetFirstWeek( new DateTime( 2024, 9, 15 ) ) );
		}

		[Theory]
		[InlineData( 2024, 29 )]
		[InlineData( 2023, 28 )]
		[InlineData( 1900, 28 )]
		[InlineData( 2000, 29 )]
		public void GetLastDay_FebruaryFollowsTheLeapRule( int iYear, int iExpected )
		{
			// Checks the leap-year rule: a year divisible by 4 is a leap year, except that century
			// years are leap only when divisible by 400.
			Assert.Equal( iExpected, LorsaVio.GetLastDay( new DateTime( iYear, 2, 1 ) ) );
		}

		[Fact]
		public void CSIIF_ChoosesByTheCondition()
		{
			bool blResult = false;
			Assert.Equal( "a", LorsaVio.CSIIF( true, "a", "b" ) );
			Assert.Equal( "b", LorsaVio.CSIIF( false, "a", "b" ) );
			// The ref overload also reports which branch was taken, through blResult.
			Assert.Equal( 1, LorsaVio.CSIIF( true, 1, 2, ref blResult ) );
			Assert.True( blResult );
			Assert.Equal( 2, LorsaVio.CSIIF( false, 1, 2, ref blResult ) );
			Assert.False( blResult );
		}

		[Fact]
		public void TextToValue_ConvertsNumbersAndBooleans()
		{
			// CurrentCulture is switched to invariant so that "1.5e2" and "2.5" parse with a dot
			// separator whatever the test machine's culture.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			double dValue = 0;
			int iValue = 0;
			uint uiValue = 0;
			bool blValue = false;

			Assert.True( LorsaVio.CheckNumber( "1.5e2", ref dValue ) );
			Assert.Equal( 150.0, dValue );
			Assert.True( LorsaVio.CheckNumber( "-42", ref iValue ) );
			Assert.Equal( -42, iValue );
			Assert.True( LorsaVio.CheckNumber( "42", ref uiValue ) );
			Assert.Equal( 42u, uiValue );
			Assert.True( LorsaVio.CheckNumberHex( "FF", ref uiValue ) );
			Assert.Equal( 255u, uiValue );
			Assert.True( LorsaVio.CheckBoolean( "TRUE", ref blValue ) );
			Assert.True( blValue );
			// With a two-decimal format, 0.01 passes and 0.009 fails.
			Assert.True( LorsaVio.CheckValueValid( 0.01, "0.00" ) );
		}

		[Fact]
		public void TextToValue_RefusesTextThatIsNotAValue()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			double dValue = 7;
			int iValue = 7;
			uint uiValue = 7;
			bool blValue = true;

			// 変換不能な文字列は値を変えない
			Assert.False( LorsaVio.CheckNumber( "abc", ref dValue ) );
			Assert.Equal( 7.0, dValue );
			// 1e10 overflows int and fails. For uint, −1 and 2^32 fail because both lie just
			// outside the range, and the earlier value 7 survives.
			Assert.False( LorsaVio.CheckNumber( "1e10", ref iValue ) );
			Assert.False( LorsaVio.CheckNumber( "-1", ref uiValue ) );
			Assert.False( LorsaVio.CheckNumber( "4294967296", ref uiValue ) );
			Assert.Equal( 7u, uiValue );
			// Plain hex digits are accepted, but a 0x prefix is not. Boolean text must be a
			// true/false word, and "TRUE" passes, so case does not matter.
			Assert.False( LorsaVio.CheckNumberHex( "0xFF", ref uiValue ) );
			Assert.False( LorsaVio.CheckBoolean( "yes", ref blValue ) );
			Assert.True( blValue );
			Assert.False( LorsaVio.CheckBoolean( null, ref blValue ) );
			Assert.False( LorsaVio.CheckValueValid( 0.009, "0.00" ) );

			// 空文字列は0を書いて失敗
			Assert.False( LorsaVio.CheckNumber( "", ref dValue ) );
			// Empty and null text differ from other bad text: they write 0 before failing.
			Assert.Equal( 0.0, dValue );
			Assert.False( LorsaVio.CheckNumber( null, ref iValue ) );
			Assert.Equal( 0, iValue );
		}

		[Fact]
		public void CheckNumber_IntRoundsHalfAwayFromZero()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			int iValue = 0;
			// Midpoints round away from zero when text is read into int, so 2.5 becomes 3.
			Assert.True( LorsaVio.CheckNumber( "2.5", ref iValue ) );
			Assert.Equal( 3, iValue );
		}

		[Fact]
		public void Tolerance_IsAbsoluteOneE10()
		{
			// The tolerance is absolute, not relative. Offsets of 1e-11 count as zero or equal,
			// and 1e-9 does not.
			Assert.True( LorsaVio.CheckZero( 1e-11 ) );
			Assert.False( LorsaVio.CheckZero( -1e-9 ) );
			Assert.True( LorsaVio.CheckSame( 1.0, 1.0 + 1e-11 ) );
			Assert.False( LorsaVio.CheckSame( 1.0, 1.0 + 1e-9 ) );
		}
		#endregion

		#region Exponential, powers, factorial, atan, sqrt
		[Fact]
		public void DecimalExponential_MatchesE()
		{
			// The two-argument form scales by a power of two: 3·2^5 = 96 and 3·2^−2 = 0.75.
			Assert.Equal( 96M, LorsaVio.dcexp( 3M, 5 ) );
			Assert.Equal( 0.75M, LorsaVio.dcexp( 3M, -2 ) );
			Assert.True( Math.Abs( LorsaVio.dcexp1( 1M ) - LorsaVio.DC_E ) < 1e-20M );
			Assert.True( Math.Abs( LorsaVio.dcexp( 1M ) - LorsaVio.DC_E ) < 1e-18M );
			Assert.True( Math.Abs( LorsaVio.dcexp1( -2M ) * LorsaVio.dcexp1( 2M ) - 1M ) < 1e-20M );
			Assert.True( Math.Abs( LorsaVio.dcexp( -2M ) * LorsaVio.dcexp( 2M ) - 1M ) < 1e-20M );
			// 2^64以上の倍率でも結果が範囲内なら求まる
			Assert.True( Math.Abs( LorsaVio.dcexp1( 45M ) / (decimal)Math.Exp( 45 ) - 1M ) < 1e-12M );
		}

		[Fact]
		public void Power_AllForms()
		{
			double dValue = 0;
			Assert.True( LorsaVio.Power( 2.0, 0.5, ref dValue ) );
			Assert.Equal( Math.Sqrt( 2 ), dValue, 12 );
			Assert.True( LorsaVio.Power( 2.0, -2, ref dValue ) );
			Assert.Equal( 0.25, dValue );
			// Negative integer exponents invert: 0.001^−4 = 10^12. The check only needs agreement
			// to one decimal place because of the magnitude.
			Assert.Equal( 1e12, LorsaVio.Power( 0.001, -4 ), 1 );
			// A negative base is allowed with an integral exponent, so −2 cubed gives −8.
			Assert.Equal( -8.0, LorsaVio.Power( -2.0, 3.0 ) );
			Assert.Equal( 64.0, LorsaVio.Power( 2.0, 6 ) );
			Assert.Equal( 0.25M, LorsaVio.Power( 2M, -2M ) );
			Assert.Equal( 1M, LorsaVio.Power( 5M, 0M ) );
			Assert.Equal( 2M, LorsaVio.Power( 4M, 0.5M ) );
		}

		[Fact]
		public void Power_FailsWhereNoRealValueExists()
		{
			double dValue = 3;
			// 負の底と負の非整数の指数、オーバーフロー
			Assert.False( LorsaVio.Power( -8.0, -0.5, ref dValue ) );
			// 10^400.5 is beyond the double range. Like the other failures here, it leaves dValue
			// at 3.
			Assert.False( LorsaVio.Power( 10.0, 400.5, ref dValue ) );
			Assert.False( LorsaVio.Power( 0.0, -1, ref dValue ) );
			Assert.Equal( 3.0, dValue );
			// Without a ref output, a failure shows as 0.
			Assert.Equal( 0.0, LorsaVio.Power( -8.0, -0.5 ) );
			// A zero base with a positive exponent succeeds and gives 0.
			Assert.True( LorsaVio.Power( 0.0, 0.5, ref dValue ) );
			Assert.Equal( 0.0, dValue );
			Assert.Equal( 0M, LorsaVio.Power( 0M, -1M ) );
		}

		[Fact]
		public void Fact_DoubleAndDecimal()
		{
			double dValue = 0;
			decimal dcValue = 0;
			Assert.True( LorsaVio.Fact( 5, ref dValue ) );
			Assert.Equal( 120.0, dValue );
			Assert.True( LorsaVio.Fact( 0, ref dValue ) );
			Assert.Equal( 1.0, dValue );
			// A negative argument gives the negated factorial of its magnitude: −(3!) = −6.
			Assert.True( LorsaVio.Fact( -3, ref dcValue ) );
			Assert.Equal( -6M, dcValue );
			Assert.True( LorsaVio.Fact( 20, ref dcValue ) );
			// 20! is the largest factorial tried that fits in decimal; 30! overflows it, which the
			// next assert checks.
			Assert.Equal( 2432902008176640000M, dcValue );
			// Decimalの桁あふれは失敗
			Assert.False( LorsaVio.Fact( 30, ref dcValue ) );
		}

		[Fact]
		public void Atan_DoubleAndDecimalOnEachSideOfOne()
		{
			double dValue = 0;
			decimal dcValue = 0;
			// Each type is checked below 1, at 1, above 1 and for negative arguments, against
			// Math.Atan.
			Assert.Equal( Math.Atan( 0.5 ), LorsaVio.Atan( 0.5 ), 12 );
			Assert.True( LorsaVio.Atan( -2.0, ref dValue ) );
			Assert.Equal( Math.Atan( -2.0 ), dValue, 12 );
			Assert.Equal( Math.PI / 4, LorsaVio.Atan( 1.0 ), 12 );
			Assert.Equal( Math.Atan( 3.0 ), LorsaVio.Atan( 3.0 ), 12 );

			Assert.Equal( Math.Atan( 0.5 ), (double)LorsaVio.Atan( 0.5M ), 12 );
			Assert.True( LorsaVio.Atan( 2M, ref dcValue ) );
			Assert.Equal( Math.Atan( 2.0 ), (double)dcValue, 12 );
			Assert.Equal( Math.Atan( -3.0 ), (double)LorsaVio.Atan( -3M ), 12 );
			// At ±1 the decimal result equals ∓DC_PAI/4 to 20 places.
			Assert.Equal( -LorsaVio.DC_PAI / 4, LorsaVio.Atan( -1M ), 20 );

			// ±1のごく近くでも速く収束する
			Assert.Equal( Math.Atan( 0.9999999 ), LorsaVio.Atan( 0.9999999 ), 12 );
			Assert.Equal( Math.Atan( -1.0001 ), (double)LorsaVio.Atan( -1.0001M ), 12 );
		}

		[Fact]
		public void SQRT_NewtonOnDecimalAndMinusOneBelowZero()
		{
			decimal dcRoot = LorsaVio.SQRT( 2M );
			Assert.True( Math.Abs( dcRoot * dcRoot - 2M ) < 1e-25M );
			Assert.Equal( 12M, LorsaVio.SQRT( 144M ), 20 );
			Assert.Equal( 0M, LorsaVio.SQRT( 0M ) );
			// A negative argument returns −1 instead of a root.
			Assert.Equal( -1M, LorsaVio.SQRT( -4M ) );
		}
		#endregion

		#region Angles and plane geometry
		[Fact]
		public void Angles_WrapAndConvert()
		{
			// Degrees wrap into [0, 360): −90 becomes 270, 720 becomes 0 and 370 becomes 10.
			Assert.Equal( 270.0, LorsaVio.AdjustDegree( -90.0 ) );
			Assert.Equal( 0.0, LorsaVio.AdjustDegree( 720.0 ) );
			Assert.Equal( 10M, LorsaVio.AdjustDegree( 370M ) );
			Assert.Equal( 0.0, LorsaVio.AdjustRadian( 2 * LorsaVio.D_PAI ) );
			Assert.Equal( Math.PI, LorsaVio.DegreeToRaidan( 180.0 ), 12 );
			// Conversions wrap their result too, so a full turn converts to 0, not 2π.
			Assert.Equal( 0.0, LorsaVio.DegreeToRaidan( 360.0 ) );
			Assert.Equal( 270.0, LorsaVio.RaidanToDegree( -Math.PI / 2 ), 9 );
			Assert.Equal( LorsaVio.DC_PAI, LorsaVio.DegreeToRaidan( 180M ) );
			Assert.Equal( 90M, LorsaVio.RaidanToDegree( LorsaVio.DC_PAI / 2 ), 20 );
		}

		[Fact]
		public void AdjustRadian_DecimalFullTurnGivesZero()
		{
			Assert.Equal( 0M, LorsaVio.DegreeToRaidan( 360M ) );
			Assert.Equal( 0M, LorsaVio.AdjustRadian( 2 * LorsaVio.DC_PAI ) );
			decimal dcWrapped = LorsaVio.AdjustRadian( -1M );
			Assert.Equal( 2 * LorsaVio.DC_PAI - 1M, dcWrapped );
			Assert.True( 0M <= dcWrapped && dcWrapped < 2 * LorsaVio.DC_PAI );
		}

		[Fact]
		public void Directions_AngleFromOriginAndBetweenEdges()
		{
			Assert.Equal( 0.0, LorsaVio.CalcAngle( 1, 0 ) );
			// The direction from the origin is measured in [0, 2π), so straight down is 3π/2, not
			// −π/2.
			Assert.Equal( 3 * Math.PI / 2, LorsaVio.CalcAngle( 0, -1 ), 12 );
			Assert.Equal( Math.PI, LorsaVio.CalcAngle( -1, 0 ), 12 );
			// (1,0)-(0,0)-(0,1) は直角
			Assert.Equal( Math.PI / 2, LorsaVio.CalcKyokaku( 1, 0, 0, 0, 0, 1 ), 12 );
			// The angle depends on the order of the end points: swapping them turns π/2 into 3π/2.
			Assert.Equal( 3 * Math.PI / 2, LorsaVio.CalcKyokaku( 0, 1, 0, 0, 1, 0 ), 12 );
		}

		[Fact]
		public void Rectangles_InsideSidesAndOverlap()
		{
			// 対角の2点は逆順でもよい
			Assert.True( LorsaVio.CheckAreaPos( 5, 5, 10, 10, 0, 0 ) );
			// A point on the edge counts as inside, and the corners may be given in any order.
			Assert.True( LorsaVio.CheckAreaPos( 10, 0, 0, 10, 10, 0 ) );
			Assert.False( LorsaVio.CheckAreaPos( 10.5, 5, 0, 0, 10, 10 ) );

			Assert.Equal( 0, LorsaVio.CheckRectangleArea( 5, 5, 0, 0, 10, 10 ) );
			// Results are side flags that can be combined. A point at (−1, −1) outside corners
			// (10,10) and (0,0) is LEFT and TOP, so smaller y counts as top.
			Assert.Equal( (int)( LorsaVio.eRectangleSide.LEFT | LorsaVio.eRectangleSide.TOP ),
				LorsaVio.CheckRectangleArea( -1, -1, 10, 10, 0, 0 ) );
			Assert.Equal( (int)( LorsaVio.eRectangleSide.RIGHT | LorsaVio.eRectangleSide.BOTTOM ),
				LorsaVio.CheckRectangleArea( 11, 11, 0, 0, 10, 10 ) );

			Assert.True( LorsaVio.CheckRectangleOverlap( 0, 0, 10, 10, 15, 15, 5, 5 ) );
			// Rectangles that only share the edge x = 10 count as overlapping, while a gap of 1
			// does not.
			Assert.True( LorsaVio.CheckRectangleOverlap( 0, 0, 10, 10, 10, 0, 20, 10 ) );
			Assert.False( LorsaVio.CheckRectangleOverlap( 0, 0, 10, 10, 11, 0, 20, 10 ) );
			Assert.False( LorsaVio.CheckRectangleOverlap( 0, 0, 10, 10, 0, 11, 10, 20 ) );
		}

		[Fact]
		public void Segments_PointOnSegmentAndIntersection()
		{
			double dX = 0, dY = 0;
			Assert.True( LorsaVio.CheckLineOverlap( 0, 0, 4, 2, 2, 1 ) );
			Assert.False( LorsaVio.CheckLineOverlap( 0, 0, 4, 2, 2, 1.5 ) );
			// (6, 3) lies on the line through the segment but beyond its end point, so it is not
			// on the segment.
			Assert.False( LorsaVio.CheckLineOverlap( 0, 0, 4, 2, 6, 3 ) );
			// 垂直な線分
			Assert.True( LorsaVio.CheckLineOverlap( 1, 0, 1, 5, 1, 3 ) );
			Assert.False( LorsaVio.CheckLineOverlap( 1, 0, 1, 5, 2, 3 ) );

			// The diagonals of the square from (0,0) to (2,2) cross at its centre.
			Assert.True( LorsaVio.CalcIntersectionPoint( 0, 0, 2, 2, 0, 2, 2, 0, ref dX, ref dY ) );
			Assert.Equal( 1.0, dX, 12 );
			Assert.Equal( 1.0, dY, 12 );
		}

		[Fact]
		public void CalcIntersectionPoint_ParallelOrApartIsFalse()
		{
			double dX = 0, dY = 0;
			// The segments are parallel, one unit apart.
			Assert.False( LorsaVio.CalcIntersectionPoint( 0, 0, 2, 2, 0, 1, 2, 3, ref dX, ref dY ) );
			// 直線は交わるが線分の外
			Assert.False( LorsaVio.CalcIntersectionPoint( 0, 0, 1, 1, 0, 4, 4, 0, ref dX, ref dY ) );
		}

		[Fact]
		public void CalcClippingPointLine_ClipsToTheRectangle()
		{
			double dPX1 = 0, dPY1 = 0, dPX2 = 0, dPY2 = 0;
			// 両端が矩形外
			Assert.True( LorsaVio.CalcClippingPointLine( -5, 5, 15, 5, 0, 0, 10, 10, ref dPX1, ref dPY1, ref dPX2, ref dPY2 ) );
			// The horizontal segment at y = 5 is cut where it enters and leaves the square.
			Assert.Equal( new[] { 0.0, 5.0, 10.0, 5.0 }, new[] { dPX1, dPY1, dPX2, dPY2 } );
			// 始点だけが矩形内
			Assert.True( LorsaVio.CalcClippingPointLine( 5, 5, 5, 15, 0, 0, 10, 10, ref dPX1, ref dPY1, ref dPX2, ref dPY2 ) );
			Assert.Equal( new[] { 5.0, 5.0, 5.0, 10.0 }, new[] { dPX1, dPY1, dPX2, dPY2 } );
			// 終点だけが矩形内
			Assert.True( LorsaVio.CalcClippingPointLine( 5, -5, 5, 5, 0, 0, 10, 10, ref dPX1, ref dPY1, ref dPX2, ref dPY2 ) );
			Assert.Equal( new[] { 5.0, 0.0, 5.0, 5.0 }, new[] { dPX1, dPY1, dPX2, dPY2 } );
			// 両端が矩形内
			Assert.True( LorsaVio.CalcClippingPointLine( 1, 2, 3, 4, 0, 0, 10, 10, ref dPX1, ref dPY1, ref dPX2, ref dPY2 ) );
			Assert.Equal( new[] { 1.0, 2.0, 3.0, 4.0 }, new[] { dPX1, dPY1, dPX2, dPY2 } );
		}

		[Fact]
		public void CalcClippingPointLine_SegmentThatMissesIsFalse()
		{
			double dPX1 = 0, dPY1 = 0, dPX2 = 0, dPY2 = 0;
			Assert.False( LorsaVio.CalcClippingPointLine( -5, -5, -1, 20, 0, 0, 10, 10, ref dPX1, ref dPY1, ref dPX2, ref dPY2 ) );
			// When the segment misses the rectangle, the first output is set to double.MaxValue.
			Assert.Equal( double.MaxValue, dPX1 );
		}
		#endregion

		#region Rounding, ranges, time
		[Fact]
		public void Rounding_HasuSyoriModfAndCasts()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			double dInteger = 0;
			// SHISHAGONYU takes 2.345 to 2.35 and KIRISUTE takes 2.349 to 2.34. Places can be
			// given as a count or as a format string.
			Assert.Equal( 2.35, LorsaVio.HasuSyori( 2.345, 2, LorsaVio.EHASUSYORI.SHISHAGONYU ), 12 );
			Assert.Equal( 2.34, LorsaVio.HasuSyori( 2.349, "0.00", LorsaVio.EHASUSYORI.KIRISUTE ), 12 );
			// The S forms return text, keeping trailing zeros: 1.2 at three places gives "1.200".
			Assert.Equal( "3", LorsaVio.HasuSyoriS( 2.5, "0", LorsaVio.EHASUSYORI.SHISHAGONYU ) );
			Assert.Equal( "1.200", LorsaVio.HasuSyoriS( 1.2, 3, LorsaVio.EHASUSYORI.KIRISUTE ) );

			// The sign stays on both parts: −2.7 splits into −2 and −0.7.
			Assert.Equal( -0.7, LorsaVio.Modf( -2.7, ref dInteger ), 12 );
			Assert.Equal( -2.0, dInteger );
			// A value within tolerance of a whole number is taken as that whole number, so
			// 2.9999999999 gives 3.
			LorsaVio.Modff( 2.9999999999, ref dInteger );
			Assert.Equal( 3.0, dInteger );

			// Both casts round the midpoint 2.5 up to 3. Converting −3 to uint throws
			// OverflowException, as checked later.
			Assert.Equal( 3, LorsaVio.ToInt32( 2.5 ) );
			Assert.Equal( 3u, LorsaVio.ToUInt32( 2.5 ) );
		}

		[Fact]
		public void HasuSyori_EachKindAndNoKind()
		{
			// SHISHAGONYU rounds the midpoint −2.5 away from zero to −3.
			Assert.Equal( -3.0, LorsaVio.HasuSyori( -2.5, 0, LorsaVio.EHASUSYORI.SHISHAGONYU ) );
			// KIRIAGE moves any remainder away from zero: 1.05 and even 1.005 become 1.1, −1.05
			// becomes −1.1, and 1.2 stays 1.2.
			Assert.Equal( 1.1, LorsaVio.HasuSyori( 1.05, 1, LorsaVio.EHASUSYORI.KIRIAGE ), 12 );
			Assert.Equal( -1.1, LorsaVio.HasuSyori( -1.05, 1, LorsaVio.EHASUSYORI.KIRIAGE ), 12 );
			Assert.Equal( 1.1, LorsaVio.HasuSyori( 1.005, 1, LorsaVio.EHASUSYORI.KIRIAGE ), 12 );
			Assert.Equal( 1.2, LorsaVio.HasuSyori( 1.2, 1, LorsaVio.EHASUSYORI.KIRIAGE ), 12 );
			// The enum's default value drops the fraction of 2.9.
			Assert.Equal( 2.0, LorsaVio.HasuSyori( 2.9, 0, default( LorsaVio.EHASUSYORI ) ) );
			Assert.Equal( 2.5, LorsaVio.HasuSyori( 2.5, "", LorsaVio.EHASUSYORI.KIRISUTE ) );
			Assert.Throws<OverflowException>( () => LorsaVio.ToUInt32( -3.0 ) );
		}

		[Fact]
		public void ConvertValue_MapsBetweenRanges()
		{
			double dDest = 0;
			// Maps linearly: (15 − 10) / (20 − 10) · 100 = 50. Reversing both ranges gives the
			// same result.
			Assert.True( LorsaVio.ConvertValue( 15, ref dDest, 10, 20, 0, 100 ) );
			Assert.Equal( 50.0, dDest, 12 );
			dDest = 0;
			Assert.True( LorsaVio.ConvertValue( 15, ref dDest, 20, 10, 100, 0 ) );
			Assert.Equal( 50.0, dDest, 12 );
			Assert.True( LorsaVio.ConvertValue( 5, ref dDest, 0, 10, 0, 100 ) );
			Assert.Equal( 50.0, dDest, 12 );
			dDest = 7;
			// A zero-width source range fails and leaves the destination at 7.
			Assert.False( LorsaVio.ConvertValue( 15, ref dDest, 10, 10, 0, 100 ) );
			Assert.Equal( 7.0, dDest );
		}

		[Fact]
		public void CalcSecond_SecondsOfTicks()
		{
			// Seconds are counted from the time of day: 1 min 30 s gives 90, and 1 s 900 ms gives
			// 1.9.
			Assert.Equal( 90.0, LorsaVio.CalcSecond( new DateTime( 1, 1, 1, 0, 1, 30 ) ) );
			Assert.Equal( 1.9, LorsaVio.CalcSecond( new DateTime( 1, 1, 1, 0, 0, 1, 900 ) ) );
		}
		#endregion

		#region Statistics
		[Fact]
		public void Statistics_SumAverageSpreadAndDeviation()
		{
			double[] adData = { 2, 4, 4, 4, 5, 5, 7, 9 };
			uint[] auiData = { 2, 4, 4, 4, 5, 5, 7, 9 };
			double dMin = 0, dMax = 0, dAverage = 0;
			int iStart = 5, iEnd = 2;

			// Reversed indexes are swapped in place, so 5 and 2 become 2 and 5.
			Assert.True( LorsaVio.CheckArrayParameter( ref adData, ref iStart, ref iEnd ) );
			Assert.Equal( 2, iStart );
			Assert.Equal( 5, iEnd );
			Assert.True( LorsaVio.CheckArrayParameter( ref auiData, ref iStart, ref iEnd ) );

			Assert.Equal( 40.0, LorsaVio.CalcSum( ref adData ) );
			// Both indexes are inclusive: elements 3 to 5 are 4 + 5 + 5 = 14.
			Assert.Equal( 14.0, LorsaVio.CalcSum( ref adData, 3, 5 ) );
			Assert.Equal( 5.0, LorsaVio.CalcAverage( ref adData ) );
			Assert.True( LorsaVio.CalcMinMaxAverage( ref adData, ref dMin, ref dMax, ref dAverage ) );
			Assert.Equal( new[] { 2.0, 9.0, 5.0 }, new[] { dMin, dMax, dAverage } );
			// Squared deviations from 5 sum to 32, and 32 / 8 = 4, so the dispersion divides by
			// the count and the deviation is √4 = 2.
			Assert.Equal( 4.0, LorsaVio.CalcDispersion( ref adData ), 12 );
			Assert.Equal( 2.0, LorsaVio.CalcStandardDeviation( ref adData ), 12 );
			Assert.Equal( 2.0, LorsaVio.CalcStandardDeviation( ref auiData ), 12 );
			// データ数が配列より大きければ配列の長さ
			Assert.Equal( 2.0, LorsaVio.CalcStandardDeviation( ref auiData, 100 ), 12 );
		}

		[Fact]
		public void Statistics_BadIndexesAndEmptyArrays()
		{
			double[] adData = { 1, 2, 3 };
			uint[] auiData = { 1, 2, 3 };
			double[] adEmpty = new double[ 0 ];
			uint[] auiEmpty = new uint[ 0 ];
			int iStart = 0, iEnd = 3;
			double dMin = -1, dMax = -1, dAverage = -1;

			// An end index equal to the length, or a negative start, fails, and CalcSum over such
			// a range gives 0.
			Assert.False( LorsaVio.CheckArrayParameter( ref adData, ref iStart, ref iEnd ) );
			iStart = -1; iEnd = 2;
			Assert.False( LorsaVio.CheckArrayParameter( ref auiData, ref iStart, ref iEnd ) );
			Assert.Equal( 0.0, LorsaVio.CalcSum( ref adData, 0, 3 ) );

			Assert.Equal( 0.0, LorsaVio.CalcSum( ref adEmpty ) );
			Assert.Equal( 0.0, LorsaVio.CalcAverage( ref adEmpty ) );
			Assert.Equal( 0.0, LorsaVio.CalcDispersion( ref adEmpty ) );
			// On an empty array the min/max/average call fails and leaves all three outputs at −1.
			Assert.False( LorsaVio.CalcMinMaxAverage( ref adEmpty, ref dMin, ref dMax, ref dAverage ) );
			Assert.Equal( new[] { -1.0, -1.0, -1.0 }, new[] { dMin, dMax, dAverage } );
			Assert.Equal( 0.0, LorsaVio.CalcStandardDeviation( ref adEmpty ) );
			Assert.Equal( 0.0, LorsaVio.CalcStandardDeviation( ref auiEmpty ) );
			// 1要素の標準偏差は0
			Assert.Equal( 0.0, LorsaVio.CalcStandardDeviation( ref adData, 1 ) );
		}

		[Fact]
		public void CalcMyuV0_RecoversTheAttenuation()
		{
			double dMyu = 0, dV0 = 0;
			double dV1 = 100 * Math.Exp( -0.5 * 1 );
			double dV2 = 100 * Math.Exp( -0.5 * 3 );
			// The samples follow 100·e^(−0.5·t) at t = 1 and t = 3, and the test expects exactly
			// those two constants back.
			Assert.True( LorsaVio.CalcMyuV0( 1, 3, dV1, dV2, ref dMyu, ref dV0 ) );
			Assert.Equal( 0.5, dMyu, 12 );
			Assert.Equal( 100.0, dV0, 9 );
		}
		#endregion

		#region Roots, systems, fitting
		[Fact]
		public void CubeRoot_BothSignsAndBelowOne()
		{
			// Negative inputs give a negative root and inputs below 1 give a larger root: ∛0.125 =
			// 0.5.
			Assert.Equal( 3.0, LorsaVio.CubeRoot( 27 ), 9 );
			Assert.Equal( -2.0, LorsaVio.CubeRoot( -8 ), 9 );
			Assert.Equal( 0.5, LorsaVio.CubeRoot( 0.125 ), 9 );
			Assert.Equal( 0.0, LorsaVio.CubeRoot( 0 ) );
		}

		private static readonly double[,] adSystem = { { 2, 1, -1 }, { -3, -1, 2 }, { -2, 1, 2 } };

		[Fact]
		public void LinearSystems_LuSolveAndGauss()
		{
			// 2x+y-z=8, -3x-y+2z=-11, -2x+y+2z=-3 → (2, 3, -1), 行列式 -1
			LorsaVioVector vB = new LorsaVioVector( 3 );
			vB[ 0 ] = 8; vB[ 1 ] = -11; vB[ 2 ] = -3;

			LorsaVioMatrix mA = LorsaVioMatrixTests.Make( adSystem );
			int[] aiIp = new int[ 3 ];
			LorsaVioVector vX = new LorsaVioVector( 3 );
			// Lu factorizes mA in place, records row exchanges in aiIp and returns the
			// determinant, which is −1 for this system.
			Assert.Equal( -1.0, LorsaVio.Lu( 3, ref mA, ref aiIp ), 12 );
			// Solve uses the factored mA and aiIp, so it must follow Lu. It gives (2, 3, −1).
			LorsaVio.Solve( 3, mA, vB, aiIp, ref vX );
			Assert.Equal( new[] { 2.0, 3.0, -1.0 }, new[] { vX[ 0 ], vX[ 1 ], vX[ 2 ] }, new RoundedComparer( 9 ) );

			LorsaVioVector vY = new LorsaVioVector( 3 );
			Assert.Equal( -1.0, LorsaVio.Gauss( 3, LorsaVioMatrixTests.Make( adSystem ), vB, ref vY ), 12 );
			Assert.Equal( new[] { 2.0, 3.0, -1.0 }, new[] { vY[ 0 ], vY[ 1 ], vY[ 2 ] }, new RoundedComparer( 9 ) );
		}

		[Fact]
		public void LinearSystems_SingularGivesZeroAndNoSolution()
		{
			LorsaVioMatrix mA = LorsaVioMatrixTests.Make( new double[,] { { 1, 2 }, { 2, 4 } } );
			LorsaVioVector vB = new LorsaVioVector( 2 );
			vB[ 0 ] = 1; vB[ 1 ] = 1;
			LorsaVioVector vX = new LorsaVioVector( 2 );
			vX[ 0 ] = 9;
			// For a singular matrix, Gauss returns a determinant of 0 and leaves vX unchanged.
			Assert.Equal( 0.0, LorsaVio.Gauss( 2, mA, vB, ref vX ), 12 );
			Assert.Equal( 9.0, vX[ 0 ] );

			// 0の行
			LorsaVioMatrix mZero = LorsaVioMatrixTests.Make( new double[,] { { 1, 0 }, { 0, 0 } } );
			int[] aiIp = new int[ 2 ];
			// A zero row makes the factorization fail with a determinant of 0.
			Assert.Equal( 0.0, LorsaVio.Lu( 2, ref mZero, ref aiIp ) );
		}

		[Theory]
		[InlineData( 1, -3, 2, 2, 2, 1 )]       // 2実根
		[InlineData( 1, 3, 2, 2, -2, -1 )]      // 2実根(b > 0)
		[InlineData( 1, 2, 5, 0, -3, 1 )]       // 虚根: 実部∓虚部
		[InlineData( 1, -4, 0, 2, 4, 0 )]       // c = 0
		[InlineData( 2, -4, 2, 1, 1, 99 )]      // 重根
		[InlineData( 0, 2, -4, 1, 2, 99 )]      // 1次
		[InlineData( 0, 0, 3, 0, 99, 99 )]      // 定数
		public void Quadeq_EachRootCount( double dA, double dB, double dC, int iCount, double dX1, double dX2 )
		{
			double dRes1 = 99, dRes2 = 99;
			// The return value is the number of distinct real roots. For a complex pair (1, 2, 5),
			// the roots are −1 ± 2i, so it returns 0 and gives real minus imaginary, −3, then real
			// plus imaginary, 1. Outputs with no root keep their 99.
			Assert.Equal( iCount, LorsaVio.Quadeq( dA, dB, dC, ref dRes1, ref dRes2 ) );
			Assert.Equal( dX1, dRes1, 9 );
			Assert.Equal( dX2, dRes2, 9 );
		}

		[Theory]
		[InlineData( 1, -6, 11, -6, 3, 3, 1, 2 )]   // 3実根
		[InlineData( 1, 0, -3, 2, 2, -2, 1, 99 )]   // R = 0
		[InlineData( 2, 0, 0, -16, 1, 2, -1, 1.7320508075688772 )]   // 実根1つ: dX2実部, dX3虚部
		[InlineData( 0, 1, 2, 3, 0, 99, 99, 99 )]   // 3次でない
		public void Cardano_EachRootCount( double dA, double dB, double dC, double dD, int iCount, double dX1, double dX2, double dX3 )
		{
			double dRes1 = 99, dRes2 = 99, dRes3 = 99;
			// x³ − 6x² + 11x − 6 has roots 3, 1 and 2. For 2x³ = 16, the real root 2 is followed
			// by the real part −1 and the imaginary part √3 of the complex pair.
			Assert.Equal( iCount, LorsaVio.Cardano( dA, dB, dC, dD, ref dRes1, ref dRes2, ref dRes3 ) );
			Assert.Equal( dX1, dRes1, 9 );
			Assert.Equal( dX2, dRes2, 9 );
			Assert.Equal( dX3, dRes3, 9 );
		}

		[Fact]
		public void PolynomialFit_FitsAndEvaluates()
		{
			double[] adX = { 0, 1, 2, 3 };
			double[] adLine = { 1, 3, 5, 7 };
			double[] adQuad = { 1, 2, 5, 10 };
			double[] adA = new double[ 3 ];

			// Coefficients come back highest power first: y = 2x + 1 gives 2, then 1. Only the
			// first two slots of the three-element array are used.
			Assert.True( LorsaVio.LeastSquaresFitting( 1, adX, adLine, 4, ref adA ) );
			Assert.Equal( 2.0, adA[ 0 ], 9 );
			Assert.Equal( 1.0, adA[ 1 ], 9 );
			// CalcEquation takes the coefficient count, then x: 2·4 + 1 = 9. With count 0 it
			// returns 0.
			Assert.Equal( 9.0, LorsaVio.CalcEquation( adA, 2, 4 ), 9 );

			// y = x^2 + 1
			Assert.True( LorsaVio.LeastSquaresFitting( 2, adX, adQuad, 4, ref adA ) );
			Assert.Equal( new[] { 1.0, 0.0, 1.0 }, adA, new RoundedComparer( 9 ) );
			Assert.Equal( 17.0, LorsaVio.CalcEquation( adA, 3, 4 ), 9 );
			Assert.Equal( 0.0, LorsaVio.CalcEquation( adA, 0, 4 ) );
		}

		[Fact]
		public void LeastSquaresFitting_SameXEverywhereFails()
		{
			double[] adA = { 5, 5 };
			// With every x equal, no line can be fitted, so the call fails and the coefficients
			// stay 5 and 5.
			Assert.False( LorsaVio.LeastSquaresFitting( 1, new double[] { 2, 2, 2 }, new double[] { 1, 2, 3 }, 3, ref adA ) );
			Assert.Equal( new[] { 5.0, 5.0 }, adA );
		}
		#endregion

		#region Information, bytes, coordinates
		[Fact]
		public void CalcCoulomb_RateTimesMilliseconds()
		{
			// 8000 · 250 / 1000 = 2000.
			Assert.Equal( 2000.0, LorsaVio.CalcCoulomb( 8000, 250 ) );
		}

		[Fact]
		public void WordToBytes_SplitsHighAndLow()
		{
			byte byHigh = 0, byLow = 0;
			// The high byte is the upper 8 bits: 0x1234 splits into 0x12 and 0x34.
			Assert.True( LorsaVio.ToByte( 0x1234, ref byHigh, ref byLow ) );
			Assert.Equal( 0x12, byHigh );
			Assert.Equal( 0x34, byLow );
			Assert.Equal( 0xAB, LorsaVio.HighByte( 0xABCD ) );
			Assert.Equal( 0xCD, LorsaVio.LowByte( 0xABCD ) );
		}

		[Fact]
		public void ConvertXYZ_MapsValidAxesBothWays()
		{
			SELTALIAAxis axSrc = new SELTALIAAxis( 0, 10, 0, 10 );
			SELTALIAAxis axDest = new SELTALIAAxis( 100, 200, 0, 50, 0, 1 );
			SELTALIAPoint ptDest = new SELTALIAPoint( 0, 0, 9 );

			// X maps 5 in [0, 10] to 150 in [100, 200], and Y maps 2 in [0, 10] to 10 in [0, 50].
			// The four-argument source axis leaves Z at its earlier 9.
			Assert.True( LorsaVio.ConvertXYZ( axSrc, axDest, new SELTALIAPoint( 5, 2, 7 ), ref ptDest ) );
			Assert.Equal( new[] { 150.0, 10.0, 9.0 }, new[] { ptDest.X, ptDest.Y, ptDest.Z }, new RoundedComparer( 12 ) );

			SELTALIAPoint ptBack = new SELTALIAPoint();
			Assert.True( LorsaVio.ConvertXYZ( axDest, axSrc, ptDest, ref ptBack ) );
			Assert.Equal( new[] { 5.0, 2.0 }, new[] { ptBack.X, ptBack.Y }, new RoundedComparer( 12 ) );
		}

		[Fact]
		public void ConvertXYZ_InvalidOrZeroWidthAxesKeepTheValue()
		{
			SELTALIAAxis axSrc = new SELTALIAAxis( 0, 10, 5, 5, 0, 1 );
			SELTALIAAxis axDest = new SELTALIAAxis();
			// CopyTo and CopyFrom carry the ranges and the ValidX flag, which is turned off here.
			new SELTALIAAxis( 100, 200, 0, 50, 0, 10 ).CopyTo( ref axDest );
			axDest.ValidX = false;
			SELTALIAAxis axCopy = new SELTALIAAxis();
			axCopy.CopyFrom( axDest );
			SELTALIAPoint ptDest = new SELTALIAPoint( 1, 2, 3 );

			// X: 無効, Y: 範囲幅0, Z: 変換
			Assert.True( LorsaVio.ConvertXYZ( axSrc, axCopy, new SELTALIAPoint( 5, 5, 0.5 ), ref ptDest ) );
			// X keeps 1 because that axis is invalid, and Y keeps 2 because its source range is 5
			// to 5. Z maps 0.5 in [0, 1] to 5 in [0, 10].
			Assert.Equal( new[] { 1.0, 2.0, 5.0 }, new[] { ptDest.X, ptDest.Y, ptDest.Z }, new RoundedComparer( 12 ) );
		}
		#endregion
	}
}
