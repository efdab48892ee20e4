/*
 * On Android, requests a full-screen ad with the "gameexit" key when the object wakes, and again
 * on every OnGUI call.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class QuatanexFullScreen : MonoBehaviour
{
	public virtual void Awake()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AdunionUnityIns.Instance.ShowFullScreenAdCs("gameexit");
		}
	}

	public virtual void OnGUI()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AdunionUnityIns.Instance.ShowFullScreenAdCs("gameexit");
		}
	}

	public virtual void Main() { }
}
