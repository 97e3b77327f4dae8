// Stand-in for the ad service's banner: it shows no ad, only records whether it shows.
public class AdBanner : UnityEngine.MonoBehaviour {
	public bool shows = true;
	public void HideBanner() => shows = false;
}
