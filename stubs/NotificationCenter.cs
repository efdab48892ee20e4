// Replacement for NotificationCenter, a script from outside the game that no registry serves:
// observers register for a notification name, and a post sends that message to each of them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter
{
	private static NotificationCenter defaultCenter = new NotificationCenter();

	private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		return defaultCenter;
	}

	public virtual void AddObserver(Component observer, string name)
	{
		if (!observers.ContainsKey(name))
		{
			observers[name] = new List<Component>();
		}
		observers[name].Add(observer);
	}

	public virtual void PostNotification(Component sender, string name)
	{
		if (observers.ContainsKey(name))
		{
			foreach (Component observer in observers[name])
			{
				observer.gameObject.SendMessage(name);
			}
		}
	}
}
