/*
 * When the player leaves this trigger, destroys the first object found with TagToDestroy and the
 * first found with StrayEnemyTag, then reactivates SpawnTrigger.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BuildingDestroy : MonoBehaviour
{
	public GameObject SpawnTrigger;

	public string StrayEnemyTag;

	public string TagToDestroy;

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			UnityEngine.Object.Destroy(GameObject.FindWithTag(TagToDestroy));
			UnityEngine.Object.Destroy(GameObject.FindWithTag(StrayEnemyTag));
			SpawnTrigger.gameObject.SetActive(true);
		}
	}

	public virtual void Main() { }
}
