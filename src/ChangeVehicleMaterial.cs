/*
 * Paints the car body with one of eight materials loaded from Resources, chosen by the saved
 * CarDesign value. Values outside 1 to 8, including the 0 returned for an unset key, fall back to
 * car_body 1. Start applies the material once. In scene 0, Update reloads and reapplies it every
 * frame, so a design saved elsewhere shows at once.
 */
using UnityEngine;

public class ChangeVehicleMaterial : MonoBehaviour 
{

	Material CarMaterial;
	// Use this for initialization
	void Start ()
	{
		// For example, CarDesign 3 loads car_body 3, while 0 or 9 reaches the default case.
		switch (PlayerPrefs.GetInt ("CarDesign"))
		{
		case (1):
			CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;
			break;
		case(2): 
			CarMaterial = Resources.Load("CarMaterials/car_body 2") as Material;
			break;	
		case(3): 
			CarMaterial = Resources.Load("CarMaterials/car_body 3") as Material;
			break;
		case(4): 
			CarMaterial = Resources.Load("CarMaterials/car_body 4") as Material;
			break;
		case(5): 
			CarMaterial = Resources.Load("CarMaterials/car_body 5") as Material;
			break;
		case(6): 
			CarMaterial = Resources.Load("CarMaterials/car_body 6") as Material;
			break;
		case(7): 
			CarMaterial = Resources.Load("CarMaterials/car_body 7") as Material;
			break;
		case(8): 
			CarMaterial = Resources.Load("CarMaterials/car_body 8") as Material;
			break;
		default:
			CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;
			break;
		}
		// Change car material according to the PlayerPrefs
		GetComponent<Renderer>().material = CarMaterial;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only scene 0 keeps reapplying the selection; in any other scene the material set in
		// Start stays.
		if ( Application.loadedLevel==0)
		{
			switch (PlayerPrefs.GetInt ("CarDesign"))
			{
			case (1):
				CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;
				break;
			case(2): 
				CarMaterial = Resources.Load("CarMaterials/car_body 2") as Material;
				break;	
			case(3): 
				CarMaterial = Resources.Load("CarMaterials/car_body 3") as Material;
				break;
			case(4): 
				CarMaterial = Resources.Load("CarMaterials/car_body 4") as Material;
				break;
			case(5): 
				CarMaterial = Resources.Load("CarMaterials/car_body 5") as Material;
				break;
			case(6): 
				CarMaterial = Resources.Load("CarMaterials/car_body 6") as Material;
				break;
			case(7): 
				CarMaterial = Resources.Load("CarMaterials/car_body 7") as Material;
				break;
			case(8): 
				CarMaterial = Resources.Load("CarMaterials/car_body 8") as Material;
				break;
			default:
				CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;
				break;
			}
			// Update time car material
			GetComponent<Renderer>().material = CarMaterial;
		}
}
}
