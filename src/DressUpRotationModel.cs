/*
 * Rotates a model about its y axis while the left mouse button is dragged, unless the press hit a
 * HUD object whose name contains "Dugme" or "Duggme"; one pixel of horizontal drag is one degree.
 */
using UnityEngine;

public class DressUpRotationModel : MonoBehaviour 
{
	public Camera HudCamera;
	public Transform rotationModel;
	private float pocetnaRot;
	private bool rotirajModel;
	private Vector3 pocetnaPozicija;

	private string rez2dKamera = string.Empty;


	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			if(!rez2dKamera.Contains("Dugme") && !rez2dKamera.Contains("Duggme"))
			{
				pocetnaPozicija = Input.mousePosition;

				pocetnaRot = rotationModel.localEulerAngles.y;
				rotirajModel = true;
			}
			else
			{
				//nisi kliknuo na model da rotiras
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			rotirajModel = false;
		}

		if(rotirajModel)
		{
			float d = Vector3.Distance(pocetnaPozicija , Input.mousePosition);
			// Within 10 pixels of the press point the model stays put, so a plain click does not
			// nudge it.
			if(d < 10)
			{
				return;
			}
			// Pressed at x=200 with angle 30, pointer at x=250 gives 30-250+200 = -20.
			float rot = pocetnaRot - Input.mousePosition.x + pocetnaPozicija.x;
			rotationModel.localEulerAngles = new Vector3(0 , rot ,0);
		}
	}

	private string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hitInfo;
		
		Ray ray =  HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		// A miss within 30 units returns empty, which counts as no button, so rotation starts.
		if (Physics.Raycast(ray, out hitInfo, 30f))
		{
			return hitInfo.transform.name;
		}
		else
		{
			return string.Empty;
		}
	}
}
