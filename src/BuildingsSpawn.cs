/*
 * When the player enters this trigger, spawns BuildingsPrefab at the prefab's stored position and
 * rotation and deactivates SpawnTrigger.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BuildingsSpawn : MonoBehaviour
{
	public GameObject BuildingsPrefab;

	public GameObject SpawnTrigger;

	public string TagToSpawn;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			GameObject[] buildings = GameObject.FindGameObjectsWithTag(TagToSpawn);
			// Spawns only if no object already carries TagToSpawn, so a second copy is never added
			// on top of an existing set.
			if (buildings.Length == 0)
			{
				UnityEngine.Object.Instantiate(BuildingsPrefab, BuildingsPrefab.transform.position, BuildingsPrefab.transform.rotation);
				SpawnTrigger.gameObject.SetActive(false);
			}
		}
	}

	public virtual void Main() { }
}
