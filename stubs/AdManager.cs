// Stand-in for the ad service's AdManager (an ad service is not rebuilt here): it prints what the
// game asks of it.
using UnityEngine;

public class AdManager : MonoBehaviour
{
	void HideBannerAD()
	{
		Debug.Log("ads: banner hidden");
	}

	void CacheVideoAD()
	{
		Debug.Log("ads: video ad cached");
	}
}
