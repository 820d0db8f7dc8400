using System;
using nsLorsaVio;

// A short tour of the library: a linear system, a straight-line fit and a matrix inverse.

// 2x + y - z = 8, -3x - y + 2z = -11, -2x + y + 2z = -3
double[,] adA = { { 2, 1, -1 }, { -3, -1, 2 }, { -2, 1, 2 } };
LorsaVioMatrix mA = new LorsaVioMatrix( 3, 3 );
for( int i = 0; i < 3; i++ )
{
	for( int j = 0; j < 3; j++ )
	{
		mA[ i, j ] = adA[ i, j ];
	}
}
LorsaVioVector vB = new LorsaVioVector( 3 );
vB[ 0 ] = 8; vB[ 1 ] = -11; vB[ 2 ] = -3;
LorsaVioVector vX = new LorsaVioVector( 3 );
double dDet = LorsaVio.Gauss( 3, mA, vB, ref vX );
Console.WriteLine( $"Gauss: det = {dDet:0.###}, x = {vX[ 0 ]:0.###}, y = {vX[ 1 ]:0.###}, z = {vX[ 2 ]:0.###}" );

// y = a x + b through four points
double[] adXs = { 0, 1, 2, 3 };
double[] adYs = { 1.1, 2.9, 5.2, 6.8 };
double[] adCoef = new double[ 2 ];
if( LorsaVio.LeastSquaresFitting( 1, adXs, adYs, adXs.Length, ref adCoef ) )
{
	Console.WriteLine( $"Fit: y = {adCoef[ 0 ]:0.###} x + {adCoef[ 1 ]:0.###}, y(4) = {LorsaVio.CalcEquation( adCoef, 2, 4 ):0.###}" );
}

// The inverse of [[4, 7], [2, 6]]
LorsaVioMatrix mM = new LorsaVioMatrix( 2, 2 );
mM[ 0, 0 ] = 4; mM[ 0, 1 ] = 7; mM[ 1, 0 ] = 2; mM[ 1, 1 ] = 6;
LorsaVioMatrix mInv = mM.MatrixInv( mM );
Console.WriteLine( $"Inverse: [[{mInv[ 0, 0 ]:0.###}, {mInv[ 0, 1 ]:0.###}], [{mInv[ 1, 0 ]:0.###}, {mInv[ 1, 1 ]:0.###}]]" );
