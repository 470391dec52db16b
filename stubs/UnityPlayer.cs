// Stand-in for the game's Android side: UnityPlayer, and its current activity that runs the offer-wall service.
// The account stands for a paid service: it starts at 0 points, and only a test's own call puts points in it.
using UnityEngine;

namespace com.unity3d.player {
	public class UnityPlayer {
		public static DianJinActivity currentActivity = new DianJinActivity();

		public static void UnitySendMessage(string gameObjectName, string methodName, string message) {
			GameObject.Find(gameObjectName).SendMessage(methodName, message);
		}
	}

	// Methods that DianJinPlatform calls and that have no answer are only logged by AndroidJavaObject.Call.
	public class DianJinActivity {
		public float points;
		private bool offerWallEvents;

		private void Answer(string methodName, string message) {
			UnityPlayer.UnitySendMessage("DianJinPlatformListener", methodName, message);
		}

		public void getBalance() {
			Answer("getBalanceResponse", points.ToString());
		}

		public void consume(float amount) {
			if (points < amount) {
				Answer("consumeResponse", "1");
				return;
			}
			points -= amount;
			Answer("consumeResponse", "0");
		}

		public void showOfferWallState() {
			offerWallEvents = true;
		}

		// The wall has no offers here, so it closes at once.
		public void openOfferWall() {
			if (offerWallEvents)
				Answer("OfferWallStateListener", "offer wall closed");
		}

		// No offer was completed here, so there is no award.
		public void sendActiveMessage() {
			Answer("onAppActivatedResponse", string.Empty);
		}
	}
}
