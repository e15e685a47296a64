/*
 * Each frame, when this object's own tag field matches DetectEnemyNum.enemyTag, it turns to face
 * the player and, within 1.5 units, makes the player face it; otherwise it stops facing, resumes
 * CharterScript and cross-fades to walking.
 */
using UnityEngine;

public class PlayerDetector : MonoBehaviour {

	/// <summary>
	/// Static, so every detector writes the same value and the last Update to run wins.
	/// </summary>
	public static float distance;
	public GameObject player;
	public int tag;
	// Use this for initialization
	void Start (){
	
				distance = 5;
		}
		
		// Update is called once per frame
		void Update (){
			if(tag == DetectEnemyNum.enemyTag){

				distance= Vector3.Distance (player.transform.position, transform.position);
				transform.GetComponent<LookAtTarget>().enabled=true;
				if(distance<=1.5){
					player.GetComponent<LookAtTarget2>().target = transform;
					player.GetComponent<LookAtTarget2>().enabled=true;
				}
			
		
			}else{
				transform.GetComponent<LookAtTarget>().enabled=false;
				transform.GetComponent<CharterScript>().enabled=true;
				transform.GetComponent<Animation>().CrossFade("walk");
			}
	
	
		}
}
