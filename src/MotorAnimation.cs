/*
 * Controls the rider on a bike that has a MotorControl component. It picks a riding animation from
 * the bike's speed, gear, ground contact and steering input. On a hard collision it plays crash
 * effects, detaches the rider, activates playerRoot and pushes it backward, and sets
 * MotorControl.crash. Two seconds later, ResetAfterTime builds a fresh rider from playerPrefab at
 * the pose saved in Start. While playerRoot is active or crash is set, Control changes no
 * animations.
 */
using UnityEngine;

public class MotorAnimation : MonoBehaviour {
    public AudioSource sound;
    public Transform player;
    public Transform playerRoot;
    public AudioClip hardCrash;
    public AudioClip lowCrash;
    public AudioClip die;
    public Animations animations;
    private MotorControl bikeScript;

    public AudioClip shiftCanAudio;

    [System.Serializable]
    public class Animations {
        public AnimationClip stand;
        public AnimationClip ride;
        public AnimationClip right;
        public AnimationClip left;
        public AnimationClip back;
        public AnimationClip jump;
    }
    public GameObject playerPrefab;

    /// <summary>
    /// Local pose of the rider, captured in Start and reused to place each rider created by
    /// ResetAfterTime.
    /// </summary>
    private Vector3 myPosition;
    private Vector3 myScale;
    private Quaternion myRotation;

    void Start() {
        myPosition = player.localPosition;
        myRotation = player.localRotation;
        myScale = player.localScale;

        bikeScript = transform.GetComponent<MotorControl>();

        // playerRoot stays inactive while riding and is switched on only when a crash happens.
        playerRoot.active = false;

        // AI bikes load hardCrash as the source clip, so the plain sound.Play() in
        // OnCollisionEnter plays it.
        if (tag == "AI") {
            sound.clip = hardCrash;
        }
    }

    void Update() {

		sound.volume = GameMenuValue.effectVolume;
		Control();
	}

    void Control() {
        
        if (playerRoot.active || bikeScript.crash)
            return;

        float acceleration = bikeScript.input.Horizontal;

        // Example: at speed 25, in a non-zero gear, on the ground, with input 0.5, the rider leans
        // right. At speed 10 in a gear it plays ride, at speed 5 in gear 0 it plays back, and at
        // speed 2 or less it plays stand. Above speed 20 while airborne, no new clip is started.
        if (bikeScript.speed > 2) {
            if (bikeScript.currentGear != 0) {
                if (bikeScript.speed > 20) {
                    if (bikeScript.groundHit) {
                        if (acceleration > 0.2f) {
                            player.animation.CrossFade(animations.right.name, 0.5f);
                        }
                        else if ((acceleration < -0.2f)) {
                            player.animation.CrossFade(animations.left.name, 0.5f);
                        }
                        else {
                            player.animation.CrossFade(animations.ride.name, 0.5f);
                        }
                    }
                }
                else {
                    player.animation.CrossFade(animations.ride.name, 0.5f);
                }
            }
            else if (bikeScript.speed > 0) {
                 player.animation.CrossFade(animations.back.name, 0.5f);
            }
        }
        else {
            player.animation.CrossFade(animations.stand.name, 0.5f);
        }
    }

    void OnTriggerEnter(Collider other) {
        // A trigger tagged Danqi plays shiftCanAudio once, but only if an AudioSource is attached.
        if (other.tag== "Danqi" && audio) {
            audio.PlayOneShot(shiftCanAudio);
        }
    }

	void OnCollisionEnter(Collision other)
	{
		if (!bikeScript) {
			return;
		}

		// Only impacts at bike speeds above 80 can cause a crash.
		if (bikeScript.speed <= 80) {
			return;
		}

		if (other.gameObject.tag != "Wall" && other.gameObject.tag != "AI" && other.gameObject.tag != "Player") {
			return;
		}

		// If the bike has already crashed, only the lighter crash sound plays and nothing else
		// changes.
		if (bikeScript.crash) {
			sound.PlayOneShot(lowCrash);
			return;
		}

		// Against another bike, this one crashes only when the other moves at least as fast and
		// the relative impact speed is 5 or more.
		if (other.gameObject.tag == "AI" || other.gameObject.tag == "Player") {
			if (other.rigidbody.velocity.magnitude < rigidbody.velocity.magnitude
                || other.relativeVelocity.magnitude<5)
            {
				return;
			}
		}

		// The player's bike gets crash and death sounds, device vibration and a camera shake; AI
		// bikes only play the clip set in Start.
		if (tag != "AI") {
			sound.PlayOneShot(hardCrash);
			sound.PlayOneShot(die);
			Handheld.Vibrate();
			FindObjectOfType<MotorCamera>().ShakeCamera();
		}
		else {
			sound.Play();
		}

		playerRoot.active = true;
		// Pushes the detached rider backward along its own local z axis.
		playerRoot.rigidbody.AddRelativeForce(new Vector3(0, 0, -10000));
		player.parent = null;
		transform.root.GetComponent<MotorControl>().crash = true;
		player.animation.enabled = false;

		Invoke("ResetAfterTime", 2);
	}

    void ResetAfterTime() {

		// Input is reset and the new rider is built before crash is cleared, so Control resumes
		// only once the replacement exists.
		GetComponent<MotorInput>().Reset();

		Destroy(player.gameObject);

        Transform prefab = ((GameObject)Instantiate(playerPrefab)).transform;
        prefab.parent = transform;
        prefab.localPosition = myPosition;
        prefab.localRotation = myRotation;
        prefab.localScale = myScale;

        player = prefab;
        // The new rider's child named Root becomes playerRoot and is hidden again, matching the
        // state Start sets.
        playerRoot = prefab.FindChild("Root");
        playerRoot.active = false;

        bikeScript.crash = false;
        // The renderer list is gathered again because the old rider's renderers were destroyed
        // with it.
        bikeScript.input.renderers = GetComponentsInChildren<Renderer>();
    }
}
