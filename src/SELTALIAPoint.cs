/*
 * A mutable X, Y, Z coordinate with the same error and ErrorEvent pattern as the axis type.
 * Non-empty text is stored and raised to subscribers, while ClearError resets the text without
 * notifying anyone.
 */
namespace nsLorsaVio
{
	#region SELTALIAPoint
	public class SELTALIAPoint
	{
		#region デリゲートの定義
		/// <summary>
		/// エラーが発生した際の通知を受けるデリゲート
		/// </summary>

		public delegate void ErrorEventHandler(string szErrorMessage);
		#endregion

		#region メンバー変数
		private double m_dX;
		private double m_dY;
		private double m_dZ;
		private string m_szErrorMessage = "";
		#region Event Controller
		private ErrorEventHandler	ErrorEventControl;
		#endregion

		#endregion

		#region コンストラクタ デストラクタ

		/// <summary>
		/// Z is not assigned here or by the two-value constructor, so it keeps the default 0.0.
		/// </summary>
		public SELTALIAPoint()
		{
			m_dX = 0.0;
			m_dY = 0.0;
		}

		public SELTALIAPoint(double dX,double dY)
		{
			m_dX = dX;
			m_dY = dY;
		}
		public SELTALIAPoint(double dX,double dY,double dZ)
		{
			m_dX = dX;
			m_dY = dY;
			m_dZ = dZ;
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
		public double X
		{
			get
			{
				return m_dX;
			}
			set
			{
				m_dX = value;
			}
		}
		public double Y
		{
			get
			{
				return m_dY;
			}
			set
			{
				m_dY = value;
			}
		}
		public double Z
		{
			get
			{
				return m_dZ;
			}
			set
			{
				m_dZ = value;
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
			// Empty text, such as the text from ClearError, raises no event.
			if(szMessage.Length > 0)
			{
				//エラーメッセージがあるのでエラー発生通知
				OnErrorEvent(szMessage);
			}
		}
		#endregion
		#region イベント
		#region エラー発生イベント
		/// <summary>
		///  エラーが発生した時に発生するイベントです。
		/// </summary>
		public event ErrorEventHandler ErrorEvent
		{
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
