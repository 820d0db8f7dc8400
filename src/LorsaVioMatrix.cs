/*
 * Dense double matrices with indexing that tolerates bad indices, plus add, subtract, multiply,
 * divide, transpose, copy, two inversions and an LU factorization. These operations work on the
 * matrices passed as arguments, not on the calling instance's own cells. Most come in pairs: one
 * allocates and returns a new matrix or null, the other writes into a caller-sized destination
 * passed by ref and returns a bool. The allocating inverse and transpose forms wrap their ref
 * forms. Each public operation clears the caller's error text first and stores any caught
 * exception message, so ErrorMessage reflects only the latest call.
 */
using System;

namespace nsLorsaVio
{
	#region LorsaVioMatrix
	/// <summary>
	/// The cells live in m_adMatrix, with the row and column counts kept separately. m_blEnabled
	/// stays false until a usable size is given, and while it is false every read returns 0.0 and
	/// every write is ignored.
	/// </summary>
	public class LorsaVioMatrix
	{
		#region メンバー変数
		#region マトリクス情報
		/// <summary>
		/// 行列の値を保持する配列
		/// </summary>
		private double[,] m_adMatrix;
		/// <summary>
		/// 行列の行数
		/// </summary>
		private int m_iRows;
		/// <summary>
		/// 行列の列数
		/// </summary>
		private int m_iColumns;
		/// <summary>
		/// 行列の有効性
		/// </summary>
		private bool m_blEnabled;
		#endregion
		/// <summary>
		/// The error text is shared by all operations called on this instance. Each operation
		/// resets it on entry, and it then holds the last caught exception message or failure text.
		/// </summary>
		private string m_szErrorMessage = "";
		#endregion

		#region コンストラクタ デストラクタ
		public LorsaVioMatrix()
		{
			m_blEnabled = false;
		}
		/// <summary>
		/// Negative sizes leave the matrix disabled with no array. Zero sizes give an enabled
		/// matrix with an empty array, so every index is out of range.
		/// </summary>
		public LorsaVioMatrix(int iRows,int iCols)
		{
			if(iRows < 0 || iCols < 0)
			{
				m_blEnabled = false;
				return;
			}
			m_adMatrix = new double[iRows,iCols];
			m_iRows = iRows;
			m_iColumns = iCols;
			m_blEnabled = true;

		}
		#endregion
		#region プロパティ
		public string ErrorMessage
		{
			get
			{
				return m_szErrorMessage;
			}
		}
		/// <summary>
		/// 行列の行数を取得する
		/// </summary>
		public int Rows
		{
			get
			{
				return m_iRows;
			}
			// Whenever both dimensions end up positive, this allocates a fresh zero-filled array
			// and discards existing values. On a default instance, setting Rows = 3 and then
			// Columns = 2 allocates once, on the second assignment. A value of zero or below only
			// updates the count.
			set
			{//値を設定する際のメモリ確保などの処理が必要
				m_iRows = value;
				if(m_iRows > 0 && m_iColumns > 0)
				{//正常な配列のサイズの指定があったとき
					m_adMatrix = new double[m_iRows,m_iColumns];
					m_blEnabled = true;
				}
			}
		}
		/// <summary>
		/// 行列の列数を取得する
		/// </summary>
		public int Columns
		{
			get
			{
				return m_iColumns;
			}
			// Follows the same reallocation rule as Rows.
			set
			{//値を設定する際のメモリ確保などの処理が必要
				m_iColumns = value;
				if(m_iRows > 0 && m_iColumns > 0)
				{//正常な配列のサイズの指定があったとき
					m_adMatrix = new double[m_iRows,m_iColumns];
					m_blEnabled = true;
				}
			}
		}
		/// <summary>
		/// インデクサの定義
		/// </summary>
		public double this[int iRows,int iColumns]
		{
			// Reads outside 0..Rows-1 and 0..Columns-1, or on a disabled matrix, yield 0.0 instead
			// of throwing, and writes there are dropped. In the ref operations below, a
			// destination that is too small therefore loses cells without any error.
			get
			{
				double dTemp = 0.0;
				if(m_blEnabled)
				{//行列が設定してある
					if(iRows>=0 && iRows < m_iRows
						&& iColumns>=0 && iColumns < m_iColumns)
					{//添え字の範囲にあるので値を返す
						dTemp = m_adMatrix[iRows,iColumns];
					}
					else
					{//添え字の範囲外
						dTemp = 0.0;
					}
				}
				else
				{//行列が未設定
					dTemp = 0.0;
				}
				return dTemp;
			}
			set
			{
				if(m_blEnabled)
				{//行列が設定してある
					if(iRows>=0 && iRows < m_iRows
						&& iColumns>=0 && iColumns < m_iColumns)
					{//添え字の範囲にあるので値を設定する
						m_adMatrix[iRows,iColumns] = value;
					}

				}
			}
		}
		/// <summary>
		/// 行列が設定されているかどうかを知らせる処理
		/// </summary>
		public bool EnabledMatrix
		{
			get
			{
				return m_blEnabled;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// エラーメッセージをクセットする
		/// </summary>
		/// <param name="szErrorMessage">セットするエラーメッセージ</param>
		private void SetError(string szErrorMessage)
		{
			m_szErrorMessage = szErrorMessage;
		}
		/// <summary>
		/// エラーメッセージをクリアする処理
		/// </summary>
		public void ClearError()
		{
			SetError("");
		}
		/// <summary>
		/// 行列のAddを行う処理
		/// </summary>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>A+Bの結果</returns>
		public LorsaVioMatrix MatrixAdd(LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			LorsaVioMatrix mDest = null;
			int i,j;
			ClearError();
			try
			{
				// The shape comes from mMA. A null operand throws inside the try, so the call
				// returns null with the exception text kept. A null result with an empty
				// ErrorMessage therefore means the shapes did not match.
				int iRows = mMA.Rows;
				int iColumns = mMA.Columns;
				if(iRows != mMB.Rows || iColumns != mMB.Columns)
				{//行列の大きさが違えばNull
					return mDest;
				}
				mDest = new LorsaVioMatrix(iRows,iColumns);
				for(i=0;i<iRows;i++)
				{
					for(j=0;j<iColumns;j++)
					{
						mDest[i,j] = mMA[i,j] + mMB[i,j];
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				mDest = null;
			}
			return mDest;
		}
		/// <summary>
		/// 行列のAddを行う処理
		/// </summary>
		/// <param name="mDest">結果格納用の行列</param>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>実行結果</returns>
		public bool MatrixAdd(ref LorsaVioMatrix mDest,LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			bool blRet = true;
			int i,j;
			ClearError();
			try
			{
				int iRows = mMA.Rows;
				int iColumns = mMA.Columns;
				// If the sizes differ, this returns false and leaves mDest untouched.
				if(iRows != mMB.Rows || iColumns != mMB.Columns)
				{//行列の大きさが違えば何もしない
					blRet = false;
					return blRet;
				}
				// mDest is not resized here and must already be at least iRows by iColumns. A null
				// mDest makes the first write throw, which the catch turns into false.
				for(i=0;i<iRows;i++)
				{
					for(j=0;j<iColumns;j++)
					{
						mDest[i,j] = mMA[i,j] + mMB[i,j];
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}
		/// <summary>
		/// 行列のSubを行う処理
		/// </summary>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>A-Bの結果</returns>
		public LorsaVioMatrix MatrixSub(LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			LorsaVioMatrix mDest = null;
			int i,j;
			ClearError();
			try
			{
				int iRows = mMA.Rows;
				int iColumns = mMA.Columns;
				// Mismatched shapes return null and leave ErrorMessage empty, as in MatrixAdd.
				if(iRows != mMB.Rows || iColumns != mMB.Columns)
				{//行列の大きさが違えばNull
					return mDest;
				}
				mDest = new LorsaVioMatrix(mMA.Rows,mMA.Columns);
				for(i=0;i<iRows;i++)
				{
					for(j=0;j<iColumns;j++)
					{
						mDest[i,j] = mMA[i,j] - mMB[i,j];
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				mDest = null;
			}
			return mDest;
		}
		/// <summary>
		/// 行列のSubを行う処理
		/// </summary>
		/// <param name="mDest">結果格納用の行列</param>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>実行結果</returns>
		public bool MatrixSub(ref LorsaVioMatrix mDest,LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			bool blRet = true;
			int i,j;
			ClearError();
			try
			{
				int iRows = mMA.Rows;
				int iColumns = mMA.Columns;
				if(iRows != mMB.Rows || iColumns != mMB.Columns)
				{//行列の大きさが違えば何もしない
					blRet = false;
					return blRet;
				}
				// The destination must already have the operands' shape; cells outside it are
				// dropped by the indexer.
				for(i=0;i<iRows;i++)
				{
					for(j=0;j<iColumns;j++)
					{
						mDest[i,j] = mMA[i,j] - mMB[i,j];
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}

		/// <summary>
		/// 行列のMultを行う処理
		/// </summary>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>A*Bの結果</returns>
		public LorsaVioMatrix MatrixMult(LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			LorsaVioMatrix mDest = null;
			double dTemp;
			int i,j,k;
			ClearError();
			try
			{
				int TheRowsA = mMA.Rows;
				int TheColumnsA = mMA.Columns;
				int TheRowsB = mMB.Rows;
				int TheColumnsB = mMB.Columns;
				// Only the inner dimensions are compared: A is r×n, B must be n×c, and the result
				// is r×c. For example, a 2×3 times a 3×2 gives a 2×2 result in which each cell is
				// a sum of three products.
				if(TheColumnsA != TheRowsB)
				{
					return mDest;
				}
				mDest = new LorsaVioMatrix(TheRowsA,TheColumnsB);
				for(i=0;i<TheRowsA;i++)
				{
					for(j=0;j<TheColumnsB;j++)
					{
						dTemp = 0.0;
						// dTemp restarts at zero for each cell and accumulates row i of A against
						// column j of B.
						for(k=0;k<TheColumnsA;k++)
						{
							dTemp += mMA[i,k] * mMB[k,j];
						}
						mDest[i,j] = dTemp;
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				mDest = null;
			}
			return mDest;
		}
		/// <summary>
		/// 行列のMultを行う処理
		/// </summary>
		/// <param name="mDest">結果格納用の行列</param>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>実行結果</returns>
		public bool MatrixMult(ref LorsaVioMatrix mDest,LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			bool blRet = true;
			double dTemp;
			int i,j,k;
			ClearError();
			try
			{
				int TheRowsA = mMA.Rows;
				int TheColumnsA = mMA.Columns;
				int TheRowsB = mMB.Rows;
				int TheColumnsB = mMB.Columns;
				// If the shapes do not match, this returns false with mDest unchanged, the same as
				// the Add overload.
				if(TheColumnsA != TheRowsB)
				{
					blRet = false;
					return blRet;
				}
				// mDest must already be TheRowsA by TheColumnsB. Writes outside it are dropped,
				// and the call still returns true.
				for(i=0;i<TheRowsA;i++)
				{
					for(j=0;j<TheColumnsB;j++)
					{
						dTemp = 0;
						for(k=0;k<TheColumnsA;k++)
						{
							dTemp += mMA[i,k] * mMB[k,j];
						}
						mDest[i,j] = dTemp;
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}
		/// <summary>
		/// 行列のDivを行う処理
		/// </summary>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>A/Bの結果</returns>
		public LorsaVioMatrix MatrixDiv(LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			LorsaVioMatrix mDest = null;
			LorsaVioMatrix mInv = null;
			ClearError();
			try
			{
				// This is left division: the result is inverse(A) times B, which solves A·X = B. A
				// must be square and at least 2×2, and B needs as many rows as A has columns; a
				// 3×3 A with a 3×1 B gives a 3×1 X.
				if(mMA.Rows != mMA.Columns ||
					mMA.Columns < 2)
				{
					return mDest;
				}
				if(mMA.Columns != mMB.Rows)
				{
					return mDest;
				}
				// Uses the Gauss-Jordan MatrixInv. Because it reports through this same instance,
				// its failure text remains in ErrorMessage when null is returned here.
				mInv = MatrixInv(mMA);
				if(mInv == null)
				{
					return mDest;
				}
				mDest = MatrixMult(mInv,mMB);

			}
			catch(Exception e)
			{
				SetError(e.Message);
				mDest = null;
			}
			return mDest;
		}
		/// <summary>
		/// 行列のDivを行う処理
		/// </summary>
		/// <param name="mDest">結果格納用の行列</param>
		/// <param name="mMA">Matrix A</param>
		/// <param name="mMB">Matrix B</param>
		/// <returns>実行結果</returns>
		public bool MatrixDiv(ref LorsaVioMatrix mDest,LorsaVioMatrix mMA,LorsaVioMatrix mMB)
		{
			bool blRet = true;
			bool blMInv = true;
			LorsaVioMatrix mInv = new LorsaVioMatrix(mMA.Rows,mMA.Columns);
			ClearError();
			try
			{
				if(mMA.Rows != mMA.Columns ||
					mMA.Columns < 2)
				{
					// A non-square or 1x1 A returns false here without writing to mDest.
					blRet = false;
					return blRet;
				}
				if(mMA.Columns != mMB.Rows)
				{
					blRet = false;
					return blRet;
				}
				// The inverse is written into mInv, which was allocated at A's size. mDest must
				// already be A.Rows by B.Columns for the multiplication that follows.
				blMInv = MatrixInv(ref mInv,mMA);
				if(mInv == null || !blMInv)
				{
					blRet = false;
					return blRet;
				}
				blMInv = MatrixMult(ref mDest,mInv,mMB);
				if(!blMInv)
				{
					blRet = false;
					return blRet;
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}
		/// <summary>
		/// 転置行列を求める処理
		/// </summary>
		/// <param name="mMA">Matrix A</param>
		/// <returns>Aの転置行列</returns>
		public LorsaVioMatrix MatrixTrans(LorsaVioMatrix mMA)
		{
			LorsaVioMatrix mDest = null;
			ClearError();
			try
			{
				// The destination is Columns by Rows of mMA, so a 2×3 input yields a 3×2 result.
				mDest = new LorsaVioMatrix(mMA.Columns,mMA.Rows);
				bool blTrans = MatrixTrans(ref mDest,mMA);
				if(!blTrans)
				{
					mDest = null;
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				mDest = null;
			}
			return mDest;
		}
		/// <summary>
		/// 転置行列を求める処理
		/// </summary>
		/// <param name="mDest">結果格納用の行列</param>
		/// <param name="mMA">Matrix A</param>
		/// <returns>実行結果</returns>
		public bool MatrixTrans(ref LorsaVioMatrix mDest,LorsaVioMatrix mMA)
		{
			bool blRet = true;
			ClearError();
			try
			{
				int i,j;
				int iTheRows = mMA.Rows;
				int iTheCols = mMA.Columns;
				// No shape check is made here. mDest should be mMA.Columns by mMA.Rows; writes
				// falling outside it are dropped and true is still returned.
				for(i=0;i<iTheRows;i++)
				{
					for(j=0;j<iTheCols;j++)
					{
						mDest[j,i] = mMA[i,j];
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}

		/// <summary>
		/// 行列のコピーを行う処理
		/// </summary>
		/// <param name="mDestMatrix">コピー先の行列</param>
		/// <param name="mSrcMatrix">コピー元の行列</param>
		/// <returns>実行結果</returns>
		public bool MatrixCopy(ref LorsaVioMatrix mDestMatrix,LorsaVioMatrix mSrcMatrix)
		{
			bool blRet = true;
			ClearError();
			try
			{
				int i,j;
				// A null argument throws when its dimensions are read here, so the call returns
				// false with the exception text.
				int iDestRows = mDestMatrix.Rows;
				int iDestCols = mDestMatrix.Columns;
				int iSrcRows = mSrcMatrix.Rows;
				int iSrcCols = mSrcMatrix.Columns;
				// Only the overlap is copied. The else branch stops at the smaller size on each
				// side, so destination cells beyond the source are left alone.
				if(iDestRows>=iSrcRows && iDestCols>=iSrcCols)
				{
					for(i=0;i<iSrcRows;i++)
					{
						for(j=0;j<iSrcCols;j++)
						{
							mDestMatrix[i,j] = mSrcMatrix[i,j] ;
						}
					}
				}
				else
				{
					for(i=0;i<iDestRows && i<iSrcRows;i++)
					{
						for(j=0;j<iDestCols && j<iSrcCols;j++)
						{
							mDestMatrix[i,j] = mSrcMatrix[i,j] ;
						}
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}

		/// <summary>
		/// 逆行列を求める処理
		/// </summary>
		/// <param name="mMA">元の行列</param>
		/// <returns>実行結果</returns>
		public LorsaVioMatrix MatrixInv(LorsaVioMatrix mMA)
		{
			LorsaVioMatrix mDest = null;
			ClearError();
			try
			{
				// The destination has mMA's size. If the ref form fails, the result is null and
				// that form's error text stays in ErrorMessage.
				mDest = new LorsaVioMatrix(mMA.Rows,mMA.Columns);
				bool blInv = MatrixInv(ref mDest,mMA);
				if(!blInv)
				{
					mDest = null;
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				mDest = null;
			}
			return mDest;
		}

		/// <summary>
		/// 逆行列を求める処理
		/// </summary>
		/// <param name="mDest">結果</param>
		/// <param name="mMA">元の行列</param>
		/// <returns>実行結果</returns>
		public bool MatrixInv(ref LorsaVioMatrix mDest,LorsaVioMatrix mMA)
		{
			bool blRet = true;
			ClearError();
			try
			{
				LorsaVioMatrix mMatrix;
				bool blValidInv = false;
				// Only a 2×2 input gets the determinant pre-check. Every other shape goes straight
				// to the size test and the elimination.
				bool blInv = MatrixCheckInv2Dim(mMA);
				if(blInv)
				{//逆行列可能な行列
					if(mMA.Rows < 2 || mMA.Columns < 2 || mMA.Rows != mMA.Columns)
					{
						SetError("逆行列はできません");
						blRet = false;
						return blRet;
					}
					try
					{
						// Builds the augmented matrix [A | I]. MatrixCopy fills the left half, and
						// the loop puts a 1 where column j equals Columns + i. For a 2×2 A that
						// means row 0, column 2 and row 1, column 3.
						mMatrix = new LorsaVioMatrix(mMA.Rows+1,mMA.Columns*2);
						MatrixCopy(ref mMatrix,mMA);
						int i,j;
						for(i=0;i<mMA.Rows;i++)
						{
							for(j=mMA.Columns;j<mMA.Columns*2;j++)
							{
								if(j-i == mMA.Columns)
								{
									mMatrix[i,j] = 1.0;
								}
								else
								{
									mMatrix[i,j] = 0.0;
								}
							}
						}
						//掃き出し法で逆行列を求めます。
						for(i=0;i<mMA.Rows;i++)
						{
							//行列全体を(i,i)成分で割る
							double dMul = mMatrix[i,i];
							// No rows are exchanged. The inversion ends with false as soon as a
							// diagonal entry's magnitude is not above LorsaVio.MIN_HASU at its
							// step.
							if(!(Math.Abs(dMul) > LorsaVio.MIN_HASU))
							{
								blValidInv = false;
								break;
							}
							for(j=0;j<mMatrix.Columns;j++)
							{
								mMatrix[i,j] = mMatrix[i,j] / dMul;
							}
							// Column i is cleared in every other row, above as well as below.
							// After the last step the left half is the identity and the right half
							// holds the inverse. Example [[2,1],[1,1]]: after step 0 the rows are
							// [1,0.5|0.5,0] and [0,0.5|-0.5,1]; after step 1 they are [1,0|1,-1]
							// and [0,1|-1,2], giving the inverse [[1,-1],[-1,2]].
							for(j=0;j<mMA.Columns;j++)
							{
								if(j==i)
									continue;
								double dSub = mMatrix[j,i];
								for(int k=0;k<mMatrix.Columns;k++)
								{
									mMatrix[j,k] = mMatrix[j,k] - dSub * mMatrix[i,k];
								}
							}
							// Set after each completed step, so a break leaves it false.
							blValidInv = true;
						}

						if(blValidInv)
						{
							// The right half is copied into mDest, which must already be at least
							// A's size.
							for(i=0;i<mMA.Rows;i++)
							{
								for(j=mMA.Columns;j<mMatrix.Columns;j++)
								{
									mDest[i,j-mMA.Columns] = mMatrix[i,j];
								}
							}
						}
						else
						{
							SetError("逆行列は計算できません");
							blRet = false;
						}
					}
					catch(Exception e)
					{
						SetError(e.Message);
						blRet = false;
					}
				}
				else
				{
					SetError("逆行列はできません");
					blRet = false;
				}

			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}
		/// <summary>
		/// LU分解を行う処理
		/// </summary>
		/// <param name="iN">行列の次数</param>
		/// <param name="mA">元の行列</param>
		/// <param name="aiIP">計算用ポインタ</param>
		/// <returns>行列式の値</returns>
		public double LU(int iN, LorsaVioMatrix mA, out int[] aiIP)
		{
			// mA is overwritten with its own factors. aiIP is allocated before the try, so it is
			// usable even when an error returns early.
			double dRet = 0;
			int k;
			int iI = iN;
			ClearError();
			aiIP = new int[iN];
			try
			{
				int i,j,iP;
				double dTemp,dMax;
				// Vector holds each row's scale factor, 1 divided by the row's largest absolute
				// entry, so pivots are chosen by their size relative to their own row.
				LorsaVioVector Vector = new LorsaVioVector(iN);
				dRet = 0;
				for(i=0;i<iN;i++)
				{
					aiIP[i] = i;
					dMax = 0;
					for(iI=0;iI<iN;iI++)
					{
						dTemp = Math.Abs(mA[i,iI]);
						if(dTemp > dMax)
						{
							dMax = dTemp;
						}
					}
					// An all-zero row stops the factorization. dRet is still 0 here, so the caller
					// sees a zero determinant.
					if(dMax == 0)
					{
						SetError("LU分解できません");
						return dRet;
					}
					Vector[i] = 1.0 / dMax;
				}
				// For iN of 0 both loops are skipped and the determinant returned is 1.0.
				dRet = 1.0;
				// Rows are never moved in storage: aiIP[k] names the stored row that plays logical
				// row k. Each swap of aiIP entries flips the sign of the determinant.
				for(i=0;i<iN;i++)
				{
					dMax = -1.0;
					for(k=i;k<iN;k++)
					{
						j = aiIP[k];
						dTemp = Math.Abs(mA[j,i]) * Vector[j];
						if(dTemp > dMax)
						{
							dMax = dTemp;
							iI = k;
						}
					}
					iP = aiIP[iI];
					if(iI != i)
					{
						aiIP[iI] = aiIP[i];
						aiIP[i] = iP;
						dRet = -dRet;
					}
					dMax = mA[iP,i];
					// dRet accumulates the product of the pivots, so it ends as the determinant.
					// Example [[1,2],[3,4]]: scaled values 0.5 and 0.75 pick row 1, so the sign
					// becomes -1 and pivot 3 gives -3. Row 0 then gets multiplier 1/3 and
					// remaining entry 2/3, and that final pivot makes the determinant -2.
					dRet *= dMax;
					if(dMax == 0)
					{
						SetError("LU分解できません");
						return dRet;
					}
					for(k=i+1;k<iN;k++)
					{
						j = aiIP[k];
						// The multiplier overwrites the eliminated entry in place. Each stored row
						// ends up with L's multipliers below the diagonal position and U on and
						// above it.
						dTemp = mA[j,i] = mA[j,i] / dMax;
						for(iI=i+1;iI<iN;iI++)
						{
							mA[j,iI] = mA[j,iI] - dTemp * mA[iP,iI];
						}
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				dRet = 0;
			}
			return dRet;
		}

		/// <summary>
		/// 逆行列を求める処理
		/// </summary>
		/// <param name="mMA">元の行列</param>
		/// <returns>逆行列</returns>
		public LorsaVioMatrix MatrixInv2(LorsaVioMatrix mMA)
		{
			LorsaVioMatrix mDest = null;
			ClearError();
			try
			{
				mDest = new LorsaVioMatrix(mMA.Rows,mMA.Columns);
				bool blInv = MatrixInv2(ref mDest,mMA);
				if(!blInv)
				{
					mDest = null;
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				mDest = null;
			}
			return mDest;
		}

		/// <summary>
		/// 逆行列を求める処理
		/// </summary>
		/// <param name="mDest">結果</param>
		/// <param name="mMA">元の行列</param>
		/// <returns>実行結果</returns>
		public bool MatrixInv2(ref LorsaVioMatrix mDest,LorsaVioMatrix mMA)
		{
			bool blRet = true;
			int i,j,k,iN;
			double dTemp,dMax;
			int[] aiIP;
			// iN comes from the row count alone, and MatrixCopy then takes only the leading iN×iN
			// block of mMA.
			iN = mMA.Rows;
			LorsaVioMatrix mLU = new LorsaVioMatrix(iN,iN);
			ClearError();
			try
			{
				// LU factorizes a copy of mMA in place, so the caller's matrix is kept, and fills
				// aiIP with the row permutation.
				MatrixCopy(ref mLU,mMA);
				dMax = LU(iN,mLU,out aiIP);
				// The determinant returned by LU decides whether to continue: solving proceeds
				// only when LorsaVio.CheckZero returns false for it. LU returns 0 when
				// factorization fails.
				if(!LorsaVio.CheckZero(dMax))
				{
					// Each column i of the inverse is solved against the i-th unit vector. The 1
					// goes to the logical row j whose aiIP[j] equals i, and forward substitution
					// applies the unit lower factor. mDest serves as the working storage for that
					// column.
					for(i=0;i<iN;i++)
					{
						for(j=0;j<iN;j++)
						{
							k = aiIP[j];
							if(k==i)
							{
								dTemp = 1.0;
							}
							else
							{
								dTemp = 0.0;
							}
							// The entries mDest[k,i] for k < j were already completed earlier in
							// this same pass.
							for(k=0;k<j;k++)
							{
								dTemp -= mLU[aiIP[j],k] * mDest[k,i];
							}
							mDest[j,i] = dTemp;
						}
						// This is back substitution with the U stored in pivot rows aiIP[j],
						// dividing by the diagonal mLU[k,j].
						for(j=iN-1;j>=0;j--)
						{
							dTemp = mDest[j,i];
							k = aiIP[j];
							for(int iI=j+1;iI<iN;iI++)
							{
								dTemp -= mLU[k,iI] * mDest[iI,i];
							}
							mDest[j,i] = dTemp / mLU[k,j];
					
						}
					}
				}
				else
				{
					SetError("");
					blRet = false;
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}
		/// <summary>
		/// 2次元以下の簡単な行列の逆行列は可能か
		/// </summary>
		/// <param name="mMA">行列</param>
		/// <returns>2次元の場合の可能性</returns>
		private bool MatrixCheckInv2Dim(LorsaVioMatrix mMA)
		{
			bool blRet = true;
			ClearError();
			try
			{
				// Any shape other than 2×2 returns true. For 2×2, the determinant ad − bc must not
				// be smaller in magnitude than LorsaVio.MIN_HASU.
				if(mMA.Rows == 2 && mMA.Columns == 2)
				{
					double dInvVal = mMA[0,0] * mMA[1,1] - mMA[0,1] * mMA[1,0];
					if(Math.Abs(dInvVal) < LorsaVio.MIN_HASU)
					{
						blRet = false;
					}
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				blRet = false;
			}
			return blRet;
		}
		#endregion
	}
	#endregion
}
