/*
 * Shows which lap marker, if any, appears on this object as the player approaches it. Each frame
 * it first waits for the player and the race manager. It hides every marker when the player is
 * more than 200 units away or within 500 of the total race distance. Otherwise it picks a marker
 * from the ratio of total to covered distance.
 */
using UnityEngine;

public class LapDisplay : MonoBehaviour
{
	public GameObject player;
	public MyRaceManager myRM;
	public GameObject lap, num2, num3, Go;
	public GameObject end;
	public float totalDistance;

	void Start ()
	{
	
	}

	void Update ()
	{
		// Each lookup returns early, so the display only updates from the frame after both objects
		// are found.
		if (!player) {
			player = (FindObjectOfType (typeof(MotorInputPlayer)) as MotorInputPlayer).gameObject;
			return;
		}
		if (!myRM) {
			myRM = FindObjectOfType (typeof(MyRaceManager)) as MyRaceManager;
			return;
		}

		totalDistance = myRM.manager.RaceLength * myRM.lapTotal;

		if (Vector3.Distance (player.transform.position, transform.position) > 200 || Mathf.Abs (totalDistance - myRM.playerDetail.RacerDistance) < 500) {
			lap.SetActive (false);
			num2.SetActive (false);
			num3.SetActive (false);
			end.SetActive (false);
		} else {
			lap.SetActive (true);
			// Integer ratio of total to covered distance: a total of 3000 with 1500 covered gives
			// 2 and shows num3, while 2500 covered gives 1 and shows num2.
			int cir = (int)(totalDistance / myRM.playerDetail.RacerDistance);
			// Covering less than a third of the total forces -1 and shows end, so 900 of 3000
			// qualifies. Zero distance also lands here, replacing its infinite ratio.
			if (myRM.playerDetail.RacerDistance < totalDistance / 3) {
				cir = -1;
			}
			switch (cir) {
			case 1:
				lap.SetActive (true);
				num2.SetActive (true);
				num3.SetActive (false);
				end.SetActive (false);
				break;
			case 2:
				lap.SetActive (true);
				num2.SetActive (false);
				num3.SetActive (true);
				end.SetActive (false);
				break;
			case -1:
				lap.SetActive (false);
				num2.SetActive (false);
				num3.SetActive (false);
				end.SetActive (true);
				break;
			default:
				lap.SetActive (false);
				end.SetActive (false);
				num2.SetActive (false);
				num3.SetActive (false);
				break;
			
			}
		}
	}
}
