/*
 * Serializable record of an item's price, purchase state and optional model or material swap.
 */
using UnityEngine;

[System.Serializable]
public class Customizable {
	
	public int price;
	public bool bought;
	public bool changeModel;
	public GameObject model;
	public bool changeMaterial;
	public Material material;
	public bool changeByInstantiating = true;

}
