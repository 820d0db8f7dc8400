/*
 * Holds minimum and maximum bounds for X, Y and Z, with a validity flag for each axis, and copies
 * them to or from another instance. SetError stores the error text and raises ErrorEvent only for
 * non-empty messages, so ClearError notifies no one.
 */
namespace nsLorsaVio
{
	#region SELTALIAAxis
	public class SELTALIAAxis
	{
		#region デリゲートの定義
		/// <summary>
		/// エラーが発生した際の通知を受けるデリゲート
		/// </summary>

		public delegate void ErrorEventHandler(string szErrorMessage);
		#endregion

		#region メンバー変数
		private double m_dMinX;
		private double m_dMinY;
		private double m_dMinZ;
		private double m_dMaxX;
		private double m_dMaxY;
		private double m_dMaxZ;
		private string m_szErrorMessage = "";

		/// <summary>
		/// Every axis starts valid. Only the four-value constructor turns Z off; the six-value one
		/// leaves all three axes valid.
		/// </summary>
		private bool m_blValidX = true;
		private bool m_blValidY = true;
		private bool m_blValidZ = true;
		#region Event Controller
		private ErrorEventHandler	ErrorEventControl;
		#endregion

		#endregion

		#region コンストラクタ デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SELTALIAAxis()
		{
		}
		public SELTALIAAxis(double dMinX,double dMaxX,double dMinY,double dMaxY)
		{
			m_dMinX = dMinX;
			m_dMaxX = dMaxX;
			m_dMinY = dMinY;
			m_dMaxY = dMaxY;
			m_blValidZ = false;
		}
		public SELTALIAAxis(double dMinX,double dMaxX,double dMinY,double dMaxY,double dMinZ,double dMaxZ)
		{
			m_dMinX = dMinX;
			m_dMaxX = dMaxX;
			m_dMinY = dMinY;
			m_dMaxY = dMaxY;
			m_dMinZ = dMinZ;
			m_dMaxZ = dMaxZ;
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
		public bool ValidX
		{
			get
			{
				return m_blValidX;
			}
			set
			{
				m_blValidX = value;
			}
		}
		public bool ValidY
		{
			get
			{
				return m_blValidY;
			}
			set
			{
				m_blValidY = value;
			}
		}
		public bool ValidZ
		{
			get
			{
				return m_blValidZ;
			}
			set
			{
				m_blValidZ = value;
			}
		}
		public double XMin
		{
			get
			{
				return m_dMinX;
			}
			set
			{
				m_dMinX = value;
			}
		}
		public double YMin
		{
			get
			{
				return m_dMinY;
			}
			set
			{
				m_dMinY = value;
			}
		}
		public double ZMin
		{
			get
			{
				return m_dMinZ;
			}
			set
			{
				m_dMinZ = value;
			}
		}
		public double XMax
		{
			get
			{
				return m_dMaxX;
			}
			set
			{
				m_dMaxX = value;
			}
		}
		public double YMax
		{
			get
			{
				return m_dMaxY;
			}
			set
			{
				m_dMaxY = value;
			}
		}
		public double ZMax
		{
			get
			{
				return m_dMaxZ;
			}
			set
			{
				m_dMaxZ = value;
			}
		}

		#endregion
		#region メソッド
		/// <summary>
		/// エラーメッセージをクリアする処理
		/// </summary>
		public void ClearError()
		{
			SetError("");
		}
		/// <summary>
		/// エラーメッセージを設定するメソッド
		/// </summary>
		private void SetError(string szMessage)
		{
			m_szErrorMessage = szMessage;
			if(szMessage.Length > 0)
			{
				//エラーメッセージがあるのでエラー発生通知
				OnErrorEvent(szMessage);
			}
		}
		/// <summary>
		/// Fills the fields of an existing instance rather than replacing it, so a null axisData
		/// throws. The error text and event subscribers are not copied.
		/// </summary>
		public void CopyTo(ref SELTALIAAxis axisData)
		{
			axisData.m_blValidX = m_blValidX;
			axisData.m_blValidY = m_blValidY;
			axisData.m_blValidZ = m_blValidZ;
			axisData.m_dMinX = m_dMinX;
			axisData.m_dMinY = m_dMinY;
			axisData.m_dMinZ = m_dMinZ;
			axisData.m_dMaxX = m_dMaxX;
			axisData.m_dMaxY = m_dMaxY;
			axisData.m_dMaxZ = m_dMaxZ;
		}
		/// <summary>
		/// Copies the same fields as CopyTo, in the opposite direction.
		/// </summary>
		public void CopyFrom(SELTALIAAxis axisData)
		{
			m_blValidX = axisData.m_blValidX;
			m_blValidY = axisData.m_blValidY;
			m_blValidZ = axisData.m_blValidZ;
			m_dMinX = axisData.m_dMinX;
			m_dMinY = axisData.m_dMinY;
			m_dMinZ = axisData.m_dMinZ;
			m_dMaxX = axisData.m_dMaxX;
			m_dMaxY = axisData.m_dMaxY;
			m_dMaxZ = axisData.m_dMaxZ;
		}
		#endregion
		#region イベント
		#region エラー発生イベント
		/// <summary>
		///  エラーが発生した時に発生するイベントです。
		/// </summary>
		public event  ErrorEventHandler ErrorEvent
		{
			// The event is stored in the private ErrorEventControl delegate so that OnErrorEvent
			// can invoke it. Handlers run synchronously inside SetError.
			add
			{
				ErrorEventControl += value;
			}
			remove
			{
				ErrorEventControl -= value;
			}
		}
		/// <summary>
		/// エラーが発生した時に呼び出されイベントを発生します。
		/// </summary>
		private void OnErrorEvent(string szErrorMessage)
		{
			// With no subscribers the delegate is null and nothing is raised.
			if(ErrorEventControl != null)
			{
				ErrorEventControl(szErrorMessage);
			}

		}
		#endregion
		#endregion

	}
	#endregion
}
