/*
 * Parses string callbacks for balance, awards and consume results into static fields on
 * DianJinDemo; Start requests the balance once.
 */
using UnityEngine;
using System;

public class DianJinPlatformListener:MonoBehaviour {
	
	void Start () {
		DianJinPlatform.GetBalance();
	}
	
	void Update()
	{
		
	}

	public void OfferWallStateListener(string msg) {
        DianJinDemo.offerCloseMsg = msg;
        Debug.Log(DianJinDemo.offerCloseMsg);
    }
	
	public void onAppActivatedResponse(string awardAmount) {
		try{
			 // Empty input is skipped; unparseable input throws and is silently swallowed, leaving
			 // balance unchanged.
			 if(!awardAmount.Equals(string.Empty)){
				float floatAwardAmout = float.Parse(awardAmount);
                DianJinDemo.awardAmount = floatAwardAmout;
				// The award adds to the stored balance, so balance 10 plus "2.5" gives 12.5.
				DianJinDemo.balance =DianJinDemo.balance+ floatAwardAmout;
		        Debug.Log(DianJinDemo.awardAmount);
			}
		}catch{}
	}
	
	public void getBalanceResponse(string balance) {
        float currentBalance = float.Parse(balance);
        // Negative values clamp to zero, so "-3" stores 0.
        if (currentBalance < 0) {
            DianJinDemo.balance = 0;
        } else {
            DianJinDemo.balance = currentBalance;
        }
        Debug.Log(DianJinDemo.balance);
    }

    public void consumeResponse(string result) {
        // Result code 0 stores "1"; any other integer stores "0".
        if (int.Parse(result) == 0) {
            DianJinDemo.consumeResult = "1";
        } else {
            DianJinDemo.consumeResult = "0";
        }
        Debug.Log(DianJinDemo.consumeResult);
    }
}
