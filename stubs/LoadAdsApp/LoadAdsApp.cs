// Stand-in for the publisher's ad-and-promotion service: components of the "LoadAdsApp" object, whose public fields the host sets; nothing is fetched.
using UnityEngine;

public class LoadRemotePolicy : MonoBehaviour {
	public int loadTime = 5;
	public int showTime = 2;
	public int caseToUse = 2;
}

public class TestConnect : MonoBehaviour {
	public bool Connected;

	public bool InternetConnect() {
		return Connected;
	}
}

public class LoadXmlImage : MonoBehaviour {
	public Sprite mySprite;
	public string GooglePlayId;
	public Sprite mySpriteEnd;
	public string GooglePlayIdEnd;
}
