/*
 * On Android, initializes the AdunionUnityIns singleton on wake and shows a "gamedefault"
 * full-screen ad when the top-right "More Games" button is clicked. Unlike AdunionUnityJs, it
 * requests no banner.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class QuatanexGamesButton : MonoBehaviour
{
	public virtual void Awake()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AdunionUnityIns.Instance.InitAdunionInsCs();
		}
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width - 105, 10, 100, 100), "More Games") && Application.platform == RuntimePlatform.Android)
		{
			AdunionUnityIns.Instance.ShowFullScreenAdCs("gamedefault");
		}
	}

	public virtual void Main() { }
}
