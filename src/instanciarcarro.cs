/*
 * Spawns a copy of the carro prefab at this object's position and rotation.
 */
using UnityEngine;

public class instanciarcarro : MonoBehaviour {

    public GameObject carro;
	// Use this for initialization
    void Awake()
    {
        Instantiate(carro, transform.position, transform.rotation);
    }
}
