/*
 * Spawns Spawn copies of Cenevar[0] at distinct teleport points, chosen at random from the first
 * maxNumbers and parented to this object, and records the chosen indices in finishedList.
 */
using UnityEngine;
using System.Collections.Generic;


public class RandomSpawn : MonoBehaviour {

	int prefeb_num;

	public int maxNumbers; //TeleportPosition
	public int Spawn;  //prefeb Number

	public Transform[] teleport;

	public GameObject[] Cenevar;

	List<int> uniqueNumbers;

	List<int> finishedList;


	void Start ()
	{
		uniqueNumbers = new List<int>();
		finishedList = new List<int>();
		GenerateRandomList ();

	}

	public void GenerateRandomList()
	{
		for (int i = 0; i< maxNumbers ; i++)
			uniqueNumbers.Add (i);


		for (int i = 0; i < Spawn; i++)
		{
			prefeb_num = 0;

			// Removing each pick keeps the indices unique; Spawn must not exceed maxNumbers, or
			// this indexes an empty list.
			int spawn = uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];

			finishedList.Add(spawn);
			uniqueNumbers.Remove(spawn);
			GameObject obj = (GameObject)Instantiate(Cenevar[0], teleport[spawn].position, teleport[spawn].rotation);
			obj.transform.parent = this.transform;



			Debug.Log(spawn);

		}

	}

}
