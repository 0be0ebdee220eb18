using UnityEngine;

public class ShowMyPos : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Logs whenever Awake runs, proving the object was loaded.
	/// </summary>
	void Awake()
	{
		Debug.Log("awake me!!");
	}
}
