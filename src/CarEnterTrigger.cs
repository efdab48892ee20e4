/*
 * Activates VehicleEnterScript's object when a collider tagged Player enters this trigger and
 * deactivates it when that collider leaves, so its scripts run only while the player is in range.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarEnterTrigger : MonoBehaviour
{
	public GameObject VehicleEnterScript;

	public GameObject PlayerToUnparent;

	public Quaternion rotation;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			VehicleEnterScript.gameObject.SetActive(true);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			VehicleEnterScript.gameObject.SetActive(false);
		}
	}

	public virtual void Main() { }
}
