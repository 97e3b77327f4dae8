/*
 * Moves this object left and right from the keyboard axis or, with no key input, from device tilt,
 * keeping it within a clamped range. While its x position stays inside a fixed zone, Update starts
 * a countdown from TotalTime and passes the remaining seconds to SetTime. SetTime shows them in
 * the text and, at zero, saves the scene number and loads a scene. Leaving the zone resets the
 * countdown. Escape returns to Scene00.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class cursor : MonoBehaviour {
	
	private GameObject mCursor;
	public  int MoveSpeed = 40;							// カーソル移動速度
	
	public int TotalTime = 5;  							// ゲーム時間(秒)
	
	private bool GameStart     = false;					// ゲームスタート
	private bool GameStartTime = true;
	public 	 int StartTime;      	    					// ゲーム開始時間
	
	private int ControlType  = 0;   					// 操作方法選択
	private int SceneNum     = 1;   					// 画面イメージ選択
	private GUIText mText;                        // ポインタカーソルを当てた時の時間テキスト表示先
	
	private int SavedSceneNum;
	
	
	void Start () {
		
		SavedSceneNum = PlayerPrefs.GetInt("Scene",0);
		
		// スリープ無し
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		//ヒエラルキーに存在するカーソルを最初にmCursorに入れる
		mCursor = GameObject.Find("cursor");
		mText   = GameObject.Find("StartTxt").GetComponent<GUIText>();
		
		// フォントサイズを調整
		mText.fontSize = (int)(Screen.height / 10 * 0.3f);
		
	}

	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel ("Scene00");
		}
		
		//キーボードの左右のボタンを取得する
		float kx  = Input.GetAxis("Horizontal");
		kx  *= Time.deltaTime;
		
		//端末が傾いている度合いを取得する
		float tx  = Input.acceleration.x;
		
		//傾きにTime.deltaTimeを乗算
		tx  *= Time.deltaTime;
		
		float x = 0.0f;
		//もし左右のボタン入力があった場合
		if(kx != 0.0f){
			// MoveSpeed/4 is integer division, so 40 gives 10.
			x = kx * (MoveSpeed/4);
			//もし左右のボタン入力がなかった場合
		} else {
			x = tx * MoveSpeed;
		}
		
		//オブジェクトの座標を左右にxだけ進める
		Vector3 scurPos = new Vector3(transform.position.x + x,transform.position.y,transform.position.z);
		
		//カメラの端から端の座標をとる計算
		var maxScreenPos = ((Camera.main.orthographicSize*Camera.main.aspect)/2)-(mCursor.GetComponent<Renderer>().bounds.size.x/2);
		
		//maxScreenPos代入
		scurPos.x = Mathf.Max(scurPos.x,-maxScreenPos);
		// The bound is half of orthographicSize*aspect, less half the cursor's width.
		scurPos.x = Mathf.Min(scurPos.x,maxScreenPos);
		
		transform.position = scurPos;
		
		
		// Both ends are exclusive, so a bound of 3.4 or less keeps the cursor out of this zone.
		if (scurPos.x > 3.4f && scurPos.x < 5.1f) {
			if ( GameStartTime ) {
				// Clearing the flag takes StartTime only once per entry into the zone.
				GameStartTime = false;
				StartTime = (int)Time.time;   // ゲーム開始時間
				ControlType = 0;              // 操作方法
				SceneNum   = 1;
				SetTime(TotalTime, SceneNum); // ゲーム開始時間設定
			}
			GameStart = true;
		} else {
			GameStart = false;
			GameStartTime = true;
			// Overwrites any inspector value of TotalTime with 5.
			TotalTime = 5;
			mText.text = string.Empty;
		}
		
		
		//ゲームスタート中なら残り時間を更新
		if ( GameStart ) {
			
			int elapsedTime;
			// Truncates to whole seconds: StartTime 12 and Time.time 14.7 give 2, so t is 3.
			elapsedTime = (int)(Time.time - StartTime);
			SetTime( TotalTime-elapsedTime, SceneNum);
		}
	}
	
	
	/// <summary>
	/// 毎フレーム呼ばれる。画面表示更新を行なっている
	/// </summary>
	/// <param name="t">T.</param>
	private void SetTime( int t, int iScene ) {
		
		if (t == 5) {
			mText.text = "Ready";
		} else {
			mText.text = t % 60 + string.Empty;
		}
		
		if (t == 0) {
			
			// バナー広告を非表示にする。
			try {
				// The empty catch ignores a missing Admob object or component.
				GameObject.Find("Admob").GetComponent<AdBanner>().HideBanner();
			}catch {
			}
			
			// Sceneの切り替え
			PlayerPrefs.SetInt( "Scene", iScene );
			// Update only ever passes SceneNum 1, so Scene1 is loaded.
			if ( iScene == 1 ) {
				Application.LoadLevel ("Scene1");
				} else {
				Application.LoadLevel ("Scene2");
			}
		}
	}
}
