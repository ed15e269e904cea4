/*
 * Creates a copy of the assigned prefab at the world origin with no rotation.
 */
using UnityEngine;

public class ControlMapperSpawnerScript : MonoBehaviour {

	public GameObject myControlMapper;

	public void SpawnControlMapper()
	{
		Instantiate(myControlMapper, Vector3.zero, Quaternion.identity);
	}

}
