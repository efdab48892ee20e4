// Stand-in for the Adunion ad SDK, an ad service that is not rebuilt: it shows nothing,
// and keeps what it was last asked.
using System;

public class AdunionUnityIns
{
	public static AdunionUnityIns Instance = new AdunionUnityIns();

	public bool initialised;

	public string fullScreenPlacement;

	public int bannerPosition;

	public virtual void InitAdunionInsCs()
	{
		initialised = true;
	}

	public virtual void ShowFullScreenAdCs(string placement)
	{
		fullScreenPlacement = placement;
	}

	public virtual void ShowBannerAdCs(int position)
	{
		bannerPosition = position;
	}
}
