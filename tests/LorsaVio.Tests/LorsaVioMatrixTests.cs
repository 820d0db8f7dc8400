/*
 * Tests the matrix and vector calculators by building matrices from plain arrays with Make,
 * running each operation in its value-returning form and its ref form, and reading the results
 * back through Values, which rounds them for exact comparison. A LorsaVioMatrix or LorsaVioVector
 * made with no arguments serves only as the object the operations are called on; the operands are
 * passed in. Value forms return null when they fail. Ref forms return false and, where asserted,
 * leave the destination unchanged. The inversion tests contrast MatrixInv, whose sweep stops on a
 * zero pivot, with MatrixInv2, which factorizes with pivot exchange.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace nsLorsaVio.Tests
{
	/// <summary>
	/// Compares doubles rounded to a number of places, for array asserts.
	/// </summary>
	public class RoundedComparer : IEqualityComparer<double>
	{
		/// <summary>
		/// Number of decimal places to which the difference of two values is rounded before it is
		/// compared with zero.
		/// </summary>
		private readonly int m_iPlaces;
		public RoundedComparer( int iPlaces )
		{
			m_iPlaces = iPlaces;
		}
		/// <summary>
		/// Rounding the difference, not each value, avoids a split at a rounding boundary. With 9
		/// places, a difference of 4e-10 rounds to 0 and the values count as equal, while 6e-10
		/// rounds to 1e-9 and they do not.
		/// </summary>
		public bool Equals( double dA, double dB )
		{
			return Math.Round( dA - dB, m_iPlaces ) == 0;
		}
		/// <summary>
		/// Values that are equal after rounding can still differ in their bits, so any hash taken
		/// from the value could put them in different buckets. A constant hash keeps the comparer
		/// consistent with Equals.
		/// </summary>
		public int GetHashCode( double dA )
		{
			return 0;
		}
	}

	public class LorsaVioMatrixTests
	{
		/// <summary>
		/// Sizes the matrix from the array's two dimensions and copies every element, so test data
		/// can be written as a C# array literal.
		/// </summary>
		internal static LorsaVioMatrix Make( double[,] adData )
		{
			LorsaVioMatrix mDest = new LorsaVioMatrix( adData.GetLength( 0 ), adData.GetLength( 1 ) );
			for( int i = 0; i < mDest.Rows; i++ )
			{
				for( int j = 0; j < mDest.Columns; j++ )
				{
					mDest[ i, j ] = adData[ i, j ];
				}
			}
			return mDest;
		}

		/// <summary>
		/// Reads a matrix back into a plain array so xUnit can compare whole matrices at once.
		/// </summary>
		private static double[,] Values( LorsaVioMatrix mMA )
		{
			double[,] adData = new double[ mMA.Rows, mMA.Columns ];
			for( int i = 0; i < mMA.Rows; i++ )
			{
				for( int j = 0; j < mMA.Columns; j++ )
				{
					// Rounding to 9 places removes floating-point residue from elimination, so
					// exact literals such as 0.6 still match. Adding 0.0 turns a negative zero
					// into a positive zero.
					adData[ i, j ] = Math.Round( mMA[ i, j ], 9 ) + 0.0;
				}
			}
			return adData;
		}

		/// <summary>
		/// The determinant is 1, so every entry of the inverse below is an integer and the expected
		/// values are exact.
		/// </summary>
		private static readonly double[,] adInvertible = { { 1, 2, 3 }, { 0, 1, 4 }, { 5, 6, 0 } };
		private static readonly double[,] adInverse = { { -24, 18, 5 }, { 20, -15, -4 }, { -5, 4, 1 } };
		/// <summary>
		/// Rank 2, because the third row is twice the second minus the first, so it has no inverse.
		/// </summary>
		private static readonly double[,] adSingular = { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 9 } };

		[Fact]
		public void MatrixArithmetic_BothForms()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			LorsaVioMatrix mA = Make( new double[,] { { 1, 2, 3 }, { 4, 5, 6 } } );
			LorsaVioMatrix mB = Make( new double[,] { { 6, 5, 4 }, { 3, 2, 1 } } );
			LorsaVioMatrix mC = Make( new double[,] { { 1, 0 }, { 0, 1 }, { 1, 1 } } );

			Assert.Equal( new double[,] { { 7, 7, 7 }, { 7, 7, 7 } }, Values( mCalc.MatrixAdd( mA, mB ) ) );
			Assert.Equal( new double[,] { { -5, -3, -1 }, { 1, 3, 5 } }, Values( mCalc.MatrixSub( mA, mB ) ) );
			// Product of a 2×3 and a 3×2 matrix is 2×2. For example, row [1,2,3] with column
			// [1,0,1] gives 1+0+3 = 4.
			Assert.Equal( new double[,] { { 4, 5 }, { 10, 11 } }, Values( mCalc.MatrixMult( mA, mC ) ) );
			Assert.Equal( new double[,] { { 1, 4 }, { 2, 5 }, { 3, 6 } }, Values( mCalc.MatrixTrans( mA ) ) );

			LorsaVioMatrix mDest = new LorsaVioMatrix( 2, 3 );
			Assert.True( mCalc.MatrixAdd( ref mDest, mA, mB ) );
			Assert.Equal( new double[,] { { 7, 7, 7 }, { 7, 7, 7 } }, Values( mDest ) );
			Assert.True( mCalc.MatrixSub( ref mDest, mA, mB ) );
			Assert.Equal( new double[,] { { -5, -3, -1 }, { 1, 3, 5 } }, Values( mDest ) );
			LorsaVioMatrix mProduct = new LorsaVioMatrix( 2, 2 );
			Assert.True( mCalc.MatrixMult( ref mProduct, mA, mC ) );
			Assert.Equal( new double[,] { { 4, 5 }, { 10, 11 } }, Values( mProduct ) );
			LorsaVioMatrix mTrans = new LorsaVioMatrix( 3, 2 );
			Assert.True( mCalc.MatrixTrans( ref mTrans, mA ) );
			Assert.Equal( new double[,] { { 1, 4 }, { 2, 5 }, { 3, 6 } }, Values( mTrans ) );
		}

		[Fact]
		public void MatrixCopy_CopiesTheOverlap()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			LorsaVioMatrix mA = Make( new double[,] { { 1, 2, 3 }, { 4, 5, 6 } } );
			LorsaVioMatrix mLarge = Make( new double[,] { { 9, 9, 9, 9 }, { 9, 9, 9, 9 }, { 9, 9, 9, 9 } } );
			LorsaVioMatrix mSmall = new LorsaVioMatrix( 1, 2 );

			// Only the overlapping 2×3 block is copied. The rest of the larger destination keeps
			// its 9s, and the smaller destination gets just the top-left 1×2 block.
			Assert.True( mCalc.MatrixCopy( ref mLarge, mA ) );
			Assert.Equal( new double[,] { { 1, 2, 3, 9 }, { 4, 5, 6, 9 }, { 9, 9, 9, 9 } }, Values( mLarge ) );
			Assert.True( mCalc.MatrixCopy( ref mSmall, mA ) );
			Assert.Equal( new double[,] { { 1, 2 } }, Values( mSmall ) );
		}

		[Fact]
		public void MatrixArithmetic_SizesThatDoNotMatch()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			LorsaVioMatrix mA = Make( new double[,] { { 1, 2, 3 }, { 4, 5, 6 } } );
			LorsaVioMatrix mB = Make( new double[,] { { 1, 2 }, { 3, 4 } } );
			LorsaVioMatrix mDest = Make( new double[,] { { 8, 8, 8 }, { 8, 8, 8 } } );

			// A 2×3 matrix and a 2×2 matrix cannot be added, subtracted or multiplied, so every
			// value form returns null.
			Assert.Null( mCalc.MatrixAdd( mA, mB ) );
			Assert.Null( mCalc.MatrixSub( mA, mB ) );
			Assert.Null( mCalc.MatrixMult( mA, mB ) );
			// 参照形は何もせずに失敗
			Assert.False( mCalc.MatrixAdd( ref mDest, mA, mB ) );
			Assert.False( mCalc.MatrixSub( ref mDest, mA, mB ) );
			Assert.False( mCalc.MatrixMult( ref mDest, mA, mB ) );
			// None of the failed ref calls wrote into mDest.
			Assert.Equal( new double[,] { { 8, 8, 8 }, { 8, 8, 8 } }, Values( mDest ) );
			// 結果格納先がnullなら失敗
			LorsaVioMatrix mNull = null;
			Assert.False( mCalc.MatrixAdd( ref mNull, mA, mA ) );
		}

		[Fact]
		public void MatrixInv_SweepsBothForms()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			// adInverse is checked against both forms of the sweep.
			Assert.Equal( adInverse, Values( mCalc.MatrixInv( Make( adInvertible ) ) ) );
			LorsaVioMatrix mDest = new LorsaVioMatrix( 3, 3 );
			Assert.True( mCalc.MatrixInv( ref mDest, Make( adInvertible ) ) );
			Assert.Equal( adInverse, Values( mDest ) );
		}

		[Fact]
		public void MatrixInv_FailsWhenTheSweepStops()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			LorsaVioMatrix mDest = new LorsaVioMatrix( 3, 3 );
			Assert.Null( mCalc.MatrixInv( Make( adSingular ) ) );
			Assert.False( mCalc.MatrixInv( ref mDest, Make( adSingular ) ) );
			// The failure leaves this message on the calculator object, where it can be read after
			// the call.
			Assert.Equal( "逆行列は計算できません", mCalc.ErrorMessage );
			// This matrix has determinant 1. Its second pivot still becomes 4 − 2·2 = 0 during the
			// sweep, which stops the sweep, so it returns null.
			Assert.Null( mCalc.MatrixInv( Make( new double[,] { { 1, 2, 3 }, { 2, 4, 7 }, { 1, 1, 1 } } ) ) );
			// 最初の行で止まる場合
			Assert.Null( mCalc.MatrixInv( Make( new double[,] { { 0, 1, 0 }, { 1, 0, 0 }, { 0, 0, 1 } } ) ) );
		}

		[Fact]
		public void MatrixInv_RefusesNonSquareAndSingular2x2()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			Assert.Null( mCalc.MatrixInv( Make( new double[,] { { 1, 2, 3 }, { 4, 5, 6 } } ) ) );
			// Shape and 2×2 singularity failures set a different message from the sweep failure
			// above.
			Assert.Equal( "逆行列はできません", mCalc.ErrorMessage );
			Assert.Null( mCalc.MatrixInv( Make( new double[,] { { 1, 2 }, { 2, 4 } } ) ) );
			Assert.Equal( "逆行列はできません", mCalc.ErrorMessage );
		}

		[Fact]
		public void MatrixInv2_FactorizesOnceBothForms()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			int[] aiIP;
			// LU returns the determinant, which is 1 here, and gives a row-exchange record with
			// one entry per row.
			Assert.Equal( 1.0, mCalc.LU( 3, Make( adInvertible ), out aiIP ), 9 );
			Assert.Equal( 3, aiIP.Length );

			Assert.Equal( adInverse, Values( mCalc.MatrixInv2( Make( adInvertible ) ) ) );
			LorsaVioMatrix mDest = new LorsaVioMatrix( 3, 3 );
			LorsaVioMatrix mA = Make( adInvertible );
			Assert.True( mCalc.MatrixInv2( ref mDest, mA ) );
			Assert.Equal( adInverse, Values( mDest ) );
			// 元の行列はそのまま
			Assert.Equal( adInvertible, Values( mA ) );
			// Determinant 4·6 − 7·2 = 10, so the inverse is [[6, −7], [−2, 4]] / 10.
			Assert.Equal( new double[,] { { 0.6, -0.7 }, { -0.2, 0.4 } }, Values( mCalc.MatrixInv2( Make( new double[,] { { 4, 7 }, { 2, 6 } } ) ) ) );
			// ピボット交換
			Assert.Equal( new double[,] { { 0, 1 }, { 1, 0 } }, Values( mCalc.MatrixInv2( Make( new double[,] { { 0, 1 }, { 1, 0 } } ) ) ) );
		}

		[Fact]
		public void MatrixInv2_SingularGivesNull()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			int[] aiIP;
			Assert.Null( mCalc.MatrixInv2( Make( adSingular ) ) );
			// With rows swapped, the second pivot of [[1,2],[0,0]] is 0, so LU returns 0 and sets
			// its own message.
			Assert.Equal( 0.0, mCalc.LU( 2, Make( new double[,] { { 0, 0 }, { 1, 2 } } ), out aiIP ) );
			Assert.Equal( "LU分解できません", mCalc.ErrorMessage );
		}

		[Fact]
		public void MatrixDiv_SolvesAXEqualsB()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			LorsaVioMatrix mA = Make( new double[,] { { 2, 1 }, { 1, 3 } } );
			LorsaVioMatrix mB = Make( new double[,] { { 3, 5 }, { 5, 10 } } );
			// Solves A X = B column by column. From 2x + y = 3 and x + 3y = 5, the first column is
			// (0.8, 1.4).
			Assert.Equal( new double[,] { { 0.8, 1 }, { 1.4, 3 } }, Values( mCalc.MatrixDiv( mA, mB ) ) );
			LorsaVioMatrix mDest = new LorsaVioMatrix( 2, 2 );
			Assert.True( mCalc.MatrixDiv( ref mDest, mA, mB ) );
			Assert.Equal( new double[,] { { 0.8, 1 }, { 1.4, 3 } }, Values( mDest ) );
		}

		[Fact]
		public void MatrixDiv_RefusesShapesAndSingularA()
		{
			LorsaVioMatrix mCalc = new LorsaVioMatrix();
			LorsaVioMatrix mB = Make( new double[,] { { 1 }, { 1 } } );
			LorsaVioMatrix mDest = new LorsaVioMatrix( 2, 1 );
			// A non-square A is refused, then a square A whose size does not match B's two rows,
			// then a singular A.
			Assert.Null( mCalc.MatrixDiv( Make( new double[,] { { 1, 2, 3 }, { 4, 5, 6 } } ), mB ) );
			Assert.False( mCalc.MatrixDiv( ref mDest, Make( new double[,] { { 1, 2, 3 }, { 4, 5, 6 } } ), mB ) );
			Assert.Null( mCalc.MatrixDiv( Make( new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } } ), mB ) );
			Assert.False( mCalc.MatrixDiv( ref mDest, Make( new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } } ), mB ) );
			Assert.Null( mCalc.MatrixDiv( Make( new double[,] { { 1, 2 }, { 2, 4 } } ), mB ) );
			Assert.False( mCalc.MatrixDiv( ref mDest, Make( new double[,] { { 1, 2 }, { 2, 4 } } ), mB ) );
		}

		[Fact]
		public void VectorArithmetic_BothFormsAndCopy()
		{
			LorsaVioVector vCalc = new LorsaVioVector();
			LorsaVioVector vA = new LorsaVioVector( 2 );
			LorsaVioVector vB = new LorsaVioVector( 2 );
			vA[ 0 ] = 1; vA[ 1 ] = 2;
			vB[ 0 ] = 10; vB[ 1 ] = 20;

			LorsaVioVector vSum = vCalc.VectorAdd( vA, vB );
			Assert.Equal( new[] { 11.0, 22.0 }, new[] { vSum[ 0 ], vSum[ 1 ] } );
			LorsaVioVector vDiff = vCalc.VectorSub( vA, vB );
			Assert.Equal( new[] { -9.0, -18.0 }, new[] { vDiff[ 0 ], vDiff[ 1 ] } );

			LorsaVioVector vDest = new LorsaVioVector( 2 );
			Assert.True( vCalc.VectorAdd( ref vDest, vA, vB ) );
			Assert.Equal( new[] { 11.0, 22.0 }, new[] { vDest[ 0 ], vDest[ 1 ] } );
			Assert.True( vCalc.VectorSub( ref vDest, vB, vA ) );
			Assert.Equal( new[] { 9.0, 18.0 }, new[] { vDest[ 0 ], vDest[ 1 ] } );

			LorsaVioVector vLong = new LorsaVioVector( 3 );
			vLong[ 2 ] = 7;
			// As with matrices, only the overlap is copied. The longer vector keeps its third
			// element 7, and the shorter one takes just B's first element.
			Assert.True( vCalc.VectorCopy( ref vLong, vA ) );
			Assert.Equal( new[] { 1.0, 2.0, 7.0 }, new[] { vLong[ 0 ], vLong[ 1 ], vLong[ 2 ] } );
			LorsaVioVector vShort = new LorsaVioVector( 1 );
			Assert.True( vCalc.VectorCopy( ref vShort, vB ) );
			Assert.Equal( 10.0, vShort[ 0 ] );
		}

		[Fact]
		public void VectorArithmetic_CountsThatDoNotMatch()
		{
			LorsaVioVector vCalc = new LorsaVioVector();
			LorsaVioVector vA = new LorsaVioVector( 2 );
			LorsaVioVector vB = new LorsaVioVector( 3 );
			LorsaVioVector vDest = new LorsaVioVector( 2 );
			vDest[ 0 ] = 5;

			Assert.Null( vCalc.VectorAdd( vA, vB ) );
			Assert.Null( vCalc.VectorSub( vA, vB ) );
			// With mismatched counts the ref forms still return true, yet the destination keeps
			// the 5 written before.
			Assert.True( vCalc.VectorAdd( ref vDest, vA, vB ) );
			Assert.True( vCalc.VectorSub( ref vDest, vA, vB ) );
			Assert.Equal( 5.0, vDest[ 0 ] );
			LorsaVioVector vNull = null;
			Assert.False( vCalc.VectorSub( ref vNull, vA, vA ) );
		}
	}
}
