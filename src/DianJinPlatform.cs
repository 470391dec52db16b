/*
 * Exposes ad and virtual-currency features as static methods that forward to the Android side.
 * Each public method fetches UnityPlayer.currentActivity and calls a Java method on it by name.
 * All of them return void, so balances and consume results never come back through these calls.
 * The DllImport declarations bind "__Internal" entry points, which are symbols linked into the app
 * itself rather than loaded from a separate library.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class DianJinPlatform : MonoBehaviour {

    /// <summary>
    /// Private externs, resolved against the app's own native code and separate from the Android
    /// path used by the public methods.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_setAppIdAndKey")]
    private static extern void _setAppIdAndKey(int _appId, string _appKey);

    [DllImport("__Internal", EntryPoint = "_setOfferViewColor")]
    private static extern void _setOfferViewColor(int colorType);

    [DllImport("__Internal", EntryPoint = "_setBanner")]
    private static extern void _setBanner(float _position);

    [DllImport("__Internal", EntryPoint = "_showBanner")]
    private static extern void _showBanner();

    [DllImport("__Internal", EntryPoint = "_hideBanner")]
    private static extern void _hideBanner();

    [DllImport("__Internal", EntryPoint = "_consume")]
    private static extern void _consume(float _amount);
    // Set the unique ID and KEY lsited in your console
    public static void SetAppIdAndKey(int appId, string appKey) {
            // Passes the ID and key to the activity's "initialize". DianJinDemo calls this first
            // in Start, ahead of setOfferWallEvent and setAppActivate. The using blocks dispose
            // the AndroidJavaClass and AndroidJavaObject pair, so neither Java reference outlives
            // the call.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
					using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
						activiy.Call("initialize", appId, appKey);
					}
			}
    }

    public static void setOfferViewColor(int colorType) {
		// colorType is forwarded unchanged as an int to "setBannerBackgroundColor"; any limits on
		// its range are set on the Java side.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("setBannerBackgroundColor", colorType);
			}
        }
    }

    public static void setOfferWallEvent() {
		// Calls "showOfferWallState" on the activity; DianJinDemo makes this call once at startup.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("showOfferWallState");
			}
        }
    }

    // Open offer wall
    public static void ShowOfferWall() {
			// DianJinDemo calls this whenever a tap can't be paid for, and on every tap on j4.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					activiy.Call("openOfferWall");
				}
			}
    }
	
	public static void showcha() {
		// This method and the five after it each forward, with no arguments, to the activity
		// method of the same name.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("showcha");
			}
		}
	}
	
	public static void startgame() {
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("startgame");
			}
		}
	}
	
	public static void moregame() {
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("moregame");
			}
		}
	}
	
	public static void goc1() {
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("goc1");
			}
		}
	}
	
	public static void goc2() {
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("goc2");
			}
		}
	}
	
	public static void exitgame() {
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("exitgame");
			}
		}
	}
    
    public static void SetBannerPostion(float position) {
		// Forwards the float position to "setbannerPosition", whose spelling on the Java side
		// differs in case from this method's name.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("setbannerPosition", position);
			}
		}
    }

    public static void ShowBanner() {
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("showBanner");
			}
		}
    }

    public static void HideBanner() {
		// DianJinDemo hides the banner after each purchase of j1.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("hideBanner");
			}
		}	
    }
    //Get what does the user have currently,you need to set the 'getBalanceResponse' method in DianJinPlatformListener.cs
    public static void GetBalance() {
		// Only sends the request. DianJinDemo calls this about every four seconds, and its
		// on-screen figure comes from its own static balance.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("getBalance");
			}
		}	
	}

   //Consume what the user have, you need to set the 'consumeResponse' method in DianJinPlatformListener.cs
    public static void Consume(float amount) {
		// The amount is passed as-is; DianJinDemo subtracts the same amount from its local balance
		// just before calling.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("consume", amount);
			}
		}	
	}
	
	public static void setAppActivate() {
		// Calls "sendActiveMessage"; DianJinDemo sends it once in Start.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("sendActiveMessage");
			}
		}
	}
	
	public static void DianJinDestroy() {
		// Calls the activity's "destroy" through the same JNI pattern as the other methods.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activiy = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				activiy.Call("destroy");
			}
		}
	}
}
