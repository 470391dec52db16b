/*
 * Runs a small in-game shop on top of the DianJinPlatform calls. It shows the coin balance and
 * asks for a fresh one about every four seconds. A tap on j1, j2 or j3 buys that item, while a tap
 * on j4, or on an item the player can't afford, opens the offer wall. Purchases are stored in
 * PlayerPrefs, so the next Start shows the repeat price of 5.
 */
using UnityEngine;

public class DianJinDemo : MonoBehaviour {
    /// <summary>
    /// Kept locally: a purchase subtracts from it right away, before the Consume call is made.
    /// </summary>
    public static float balance = 0f;
    public static string offerCloseMsg = string.Empty;//offerwallClose's message
    public static string consumeResult = string.Empty;//Consume's result message
    public static float awardAmount = 0;//appActive's message
    public static int colorType = 0;
	/// <summary>
	/// Set to 1 when j2 is bought; Start does not reset it or bird2, unlike the other static
	/// fields.
	/// </summary>
	public static int smm2;
	public static int bird2;
	
	public exSpriteFont f_total;
	public exSpriteFont f_1;
	public exSpriteFont f_2;
	public exSpriteFont f_3;
	
	public GameObject j1;
	public GameObject j2;
	public GameObject j3;
	public GameObject j4;
	
	private int t;
	private int t_temp;
	
	/// <summary>
	/// Prices in coins; each drops to 5 once its item is bought, either in this run or in an
	/// earlier one.
	/// </summary>
	private float fj1 = 30;
	private float fj2 = 50;
	private float fj3 = 50;
	
	private float cooldown = 0.5f;
	
    void Start() {
        balance = 0f;
        offerCloseMsg = string.Empty;
        consumeResult = string.Empty;
        awardAmount = 0;
		
		DianJinPlatform.SetAppIdAndKey(0, "YOUR_APP_KEY");
		DianJinPlatform.setOfferWallEvent();
		DianJinPlatform.setAppActivate();
		
		// Only the presence of the key is checked, so any stored value marks the item as bought.
		if (PlayerPrefs.HasKey("j1")) {
			f_1.text = "(5M币)";
			fj1 = 5;
		}
		if (PlayerPrefs.HasKey("j2")) {
			f_2.text = "(5M币)";
			fj2 = 5;
		}
		if (PlayerPrefs.HasKey("j3")) {
			f_3.text = "(5M币)";
			fj3 = 5;
		}
   }
    void Update() {
		if (cooldown > 0) 
			cooldown -= Time.deltaTime;
				
		f_total.text = "现有 " + balance + " M币";
		
		// Example: Time.time 3.2 gives t = 3, so GetBalance runs and t_temp becomes 3; at 3.9 t is
		// still 3 and nothing is sent; the next request comes at t = 7.
		t = (int)Time.time;
		
		if (t % 4 == 3 && t != t_temp) {
			t_temp = t;
			DianJinPlatform.GetBalance();
		}
		
		if (Input.GetMouseButtonDown(0) && cooldown <= 0) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// The cooldown restarts on every accepted click, even one that hits none of the four
			// objects.
			cooldown = 0.5f;
			
			// Rays reach 15 units, and the else-if chain handles at most one object per click,
			// tested in the order j1 to j4.
			if (j1.collider.Raycast(ray, out hit, 15)) {
				
				// Example: with balance 40 and fj1 30, the balance becomes 10 and later taps on j1
				// cost 5.
				if (balance >= fj1) {
					balance -= fj1;
					DianJinPlatform.Consume(fj1);
					
					DianJinPlatform.HideBanner();
					
					PlayerPrefs.SetInt("j1", 1);
					
					// "status" holds the last item bought, 1 to 3, replacing any earlier value.
					PlayerPrefs.SetInt("status", 1);
					
					f_1.text = "(5M币)";
					fj1 = 5;
				} else {
					DianJinPlatform.ShowOfferWall();
				}
			} else if (j2.collider.Raycast(ray, out hit, 15)) {
				
				if (balance >= fj2) {
					balance -= fj2;
					DianJinPlatform.Consume(fj2);
					smm2 = 1;
					
					PlayerPrefs.SetInt("j2", 1);
					
					f_2.text = "(5M币)";
					
					PlayerPrefs.SetInt("status", 2);
					fj2 = 5;
				} else {
					DianJinPlatform.ShowOfferWall();
				}
			} else if (j3.collider.Raycast(ray, out hit, 15)) {
				
				if (balance >= fj3) {
					balance -= fj3;
					DianJinPlatform.Consume(fj3);
					bird2 = 1;
					
					PlayerPrefs.SetInt("j3", 1);
					
					f_3.text = "(5M币)";
					
					PlayerPrefs.SetInt("status", 3);
					fj3 = 5;
				} else {
					DianJinPlatform.ShowOfferWall();
				}
			} else if (j4.collider.Raycast(ray, out hit, 15)) {
				DianJinPlatform.ShowOfferWall();
			}
		}
    }
    /// <summary>
    /// Immediate-mode panel with buttons that request the balance, consume a fixed 0.01 and open
    /// the offer wall, and labels that show the static result fields.
    /// </summary>
    void OnGUI2() {
        int x = 50;
        int buttonWidth = 160;
        int buttonHeight = 80;
        int intervalHeight = 40;
        int buttonTop = 80;
        
        GUI.Label(new Rect(x - 20, 50, 120, 30), "Balance:" + balance);
        GUI.Label(new Rect(x + 250, 50, 140, 30), "Consume Amount: 0.01");
        
        if (GUI.Button(new Rect(x, buttonTop, buttonWidth, buttonHeight), "getBalance")) {
            DianJinPlatform.GetBalance();
        }
        
        if (GUI.Button(new Rect(x + 250, buttonTop, buttonWidth, buttonHeight), "Consume")) {
            float amount = 0.01f;
            DianJinPlatform.Consume(amount);
        }
        
        GUI.Label(new Rect(x + buttonWidth + intervalHeight, buttonTop + buttonHeight + intervalHeight / 2, buttonWidth * 2, buttonHeight), "ConsumeResult:" + consumeResult);
        GUI.Label(new Rect(x + buttonWidth + intervalHeight, buttonTop + buttonHeight + intervalHeight / 2 + intervalHeight * 2, buttonWidth * 2, buttonHeight), "awardAmount:" + awardAmount);
        
        buttonTop = 200;
        if (GUI.Button(new Rect(x, buttonTop, buttonWidth, buttonHeight), "Free M Coin")) {
            DianJinPlatform.ShowOfferWall();
        }
        GUI.Label(new Rect(x + 175, buttonTop + intervalHeight / 4, buttonWidth * 2, buttonHeight / 2), "OfferWallStateListener:" + offerCloseMsg);
        GUI.Label(new Rect(x + 175, buttonTop + intervalHeight / 4, buttonWidth * 2, buttonHeight / 2), "OfferWallStateListener:" + offerCloseMsg);
        buttonTop += buttonHeight + intervalHeight;
        
    }
    
}
