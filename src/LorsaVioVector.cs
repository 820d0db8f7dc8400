/*
 * A one-dimensional counterpart of the matrix type: a double array with a count and an enabled
 * flag. Its indexer returns 0.0 and ignores writes outside 0..Count-1. Add, subtract and copy
 * helpers work on argument vectors, clear the caller's error text first and keep any caught
 * exception's message. The allocating forms return null when the counts differ. The matrix LU
 * routine uses one as its table of per-row scale factors.
 */
using System;

namespace nsLorsaVio
{
	#region LorsaVioVector
	public class LorsaVioVector
	{
		//メンバー定義
		#region メンバー変数
		#region ベクトル情報
		/// <summary>
		/// ベクトルの値を保持する配列
		/// </summary>
		private double[] m_adVector;
		/// <summary>
		/// ベクトルの行数
		/// </summary>
		private int m_iCount;
		/// <summary>
		/// ベクトルの有効性
		/// </summary>
		private bool m_blEnabled;
		#endregion
		private string m_szErrorMessage = "";
		#endregion
		public LorsaVioVector()
		{
			m_blEnabled = false;
		}
		/// <summary>
		/// A negative count leaves the vector disabled with no array. A count of zero gives an
		/// enabled, empty vector.
		/// </summary>
		public LorsaVioVector(int iCount)
		{
			if(iCount < 0)
			{
				m_blEnabled = false;
				return;
			}
			m_adVector = new double[iCount];
			m_iCount = iCount;
			m_blEnabled = true;

		}

		#region プロパティ
		public string ErrorMessage
		{
			get
			{
				return m_szErrorMessage;
			}
		}
		/// <summary>
		/// ベクトルの行数を取得する
		/// </summary>
		public int Count
		{
			get
			{
				return m_iCount;
			}
			// A positive value reallocates a zero-filled array and discards the old values. A
			// value of zero or below changes only the count.
			set
			{//値を設定する際のメモリ確保などの処理が必要
				m_iCount = value;
				if(m_iCount > 0)
				{//正常な配列のサイズの指定があったとき
					m_adVector = new double[m_iCount];
					m_blEnabled = true;
				}
			}
		}
		/// <summary>
		/// インデクサの定義
		/// </summary>
		public double this[int iCount]
		{
			// Out-of-range or disabled reads return 0.0 rather than throwing, and such writes are
			// dropped without error.
			get
			{
				double dTemp = 0.0;
				if(m_blEnabled)
				{//ベクトルが設定してある
					if(iCount>=0 && iCount < m_iCount)
					{//添え字の範囲にあるので値を返す
						dTemp = m_adVector[iCount];
					}
					else
					{//添え字の範囲外
						dTemp = 0.0;
					}
				}
				else
				{//ベクトルが未設定
					dTemp = 0.0;
				}
				return dTemp;
			}
			set
			{
				if(m_blEnabled)
				{//ベクトルが設定してある
					if(iCount>=0 && iCount < m_iCount)
					{//添え字の範囲にあるので値を設定する
						m_adVector[iCount] = value;
					}

				}
			}
		}
		/// <summary>
		/// ベクトルが設定されているかどうかを知らせる処理
		/// </summary>
		public bool EnabledVector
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
		/// ベクトルのAddを行う処理
		/// </summary>
		/// <param name="vA">Vector A</param>
		/// <param name="vB">Vector B</param>
		/// <returns>A+Bの結果</returns>
		public LorsaVioVector VectorAdd(LorsaVioVector vA,LorsaVioVector vB)
		{
			LorsaVioVector vDest = null;
			ClearError();
			try
			{
				if(vA.Count != vB.Count)
				{//ベクトルの大きさが違えばNull
					return vDest;
				}
				// The result has length vA.Count. A null operand throws into the catch, which
				// returns null with the exception text kept.
				vDest = new LorsaVioVector(vA.Count);
				for(int i=0;i<vA.Count;i++)
				{
					vDest[i] = vA[i] + vB[i];
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				vDest = null;
			}
			return vDest;
		}
		/// <summary>
		/// ベクトルのAddを行う処理
		/// </summary>
		/// <param name="vDest">結果格納用のベクトル</param>
		/// <param name="vA">Vector A</param>
		/// <param name="vB">Vector B</param>
		/// <returns>実行結果</returns>
		public bool VectorAdd(ref LorsaVioVector vDest,LorsaVioVector vA,LorsaVioVector vB)
		{
			bool blRet = true;
			ClearError();
			try
			{
				if(vA.Count != vB.Count)
				{//ベクトルの大きさが違えば何もしない
					return blRet;
				}
				// vDest is written in place and not resized; indices beyond its count are dropped
				// by the indexer.
				for(int i=0;i<vA.Count;i++)
				{
					vDest[i] = vA[i] + vB[i];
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
		/// ベクトルのSubを行う処理
		/// </summary>
		/// <param name="vA">Vector A</param>
		/// <param name="vB">Vector B</param>
		/// <returns>A-Bの結果</returns>
		public LorsaVioVector VectorSub(LorsaVioVector vA,LorsaVioVector vB)
		{
			LorsaVioVector vDest = null;
			ClearError();
			try
			{
				if(vA.Count != vB.Count)
				{//ベクトルの大きさが違えばNull
					return vDest;
				}
				vDest = new LorsaVioVector(vA.Count);
				for(int i=0;i<vA.Count;i++)
				{
					vDest[i] = vA[i] - vB[i];
				}
			}
			catch(Exception e)
			{
				SetError(e.Message);
				vDest = null;
			}
			return vDest;
		}
		/// <summary>
		/// ベクトルのSubを行う処理
		/// </summary>
		/// <param name="vDest">結果格納用のベクトル</param>
		/// <param name="vA">Vector A</param>
		/// <param name="vB">Vector B</param>
		/// <returns>実行結果</returns>
		public bool VectorSub(ref LorsaVioVector vDest,LorsaVioVector vA,LorsaVioVector vB)
		{
			bool blRet = true;
			ClearError();
			try
			{
				if(vA.Count != vB.Count)
				{//ベクトルの大きさが違えば何もしない
					return blRet;
				}
				for(int i=0;i<vA.Count;i++)
				{
					vDest[i] = vA[i] - vB[i];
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
		/// ベクトルのコピーを行う処理
		/// </summary>
		/// <param name="vDest">コピー先のベクトル</param>
		/// <param name="vSrc">コピー元のベクトル</param>
		/// <returns>実行結果</returns>
		public bool VectorCopy(ref LorsaVioVector vDest,LorsaVioVector vSrc)
		{
			bool blRet = true;
			ClearError();
			try
			{
				// Copies min(vDest.Count, vSrc.Count) elements. A longer destination keeps its
				// trailing values unchanged.
				if(vDest.Count>=vSrc.Count)
				{
					for(int i=0;i<vSrc.Count;i++)
					{
						vDest[i] = vSrc[i] ;
					}
				}
				else
				{
					for(int i=0;i<vDest.Count;i++)
					{
						vDest[i] = vSrc[i] ;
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
