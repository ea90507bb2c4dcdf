/*
 * Builds an Android Java popup event manager bound to the running Unity activity and a wrapped
 * listener, and keeps the Java object in a field.
 */
namespace IgaworksUnityAOS
{
	namespace IgawLiveOpsPopupEventManager
	{
		internal class LiveOpsPopupEventManagerPlugin
		{
			private UnityEngine.AndroidJavaObject popupEventMgrAndroidObject;
			
			public LiveOpsPopupEventManagerPlugin(IgawLiveOpsPopupUnityEventListener listener)
			{
				// Unity exposes the running activity as the static currentActivity field of
				// UnityPlayer.
				UnityEngine.AndroidJavaClass _javaClass = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer");
				UnityEngine.AndroidJavaObject _currentActivity = _javaClass.GetStatic<UnityEngine.AndroidJavaObject>("currentActivity");
				// The Java constructor takes two arguments, the activity and the listener wrapper,
				// in that order.
				popupEventMgrAndroidObject = new UnityEngine.AndroidJavaObject("com.igaworks.unity.plugin.IgawLiveOpsPopupEventManager", new object[]{_currentActivity, new AJPLiveOpsPopupUnityEventListener(listener)});
			}
		}
	}
}
