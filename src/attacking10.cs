using UnityEngine;
using System.Collections;

/// <summary>
/// Same behaviour as attacking but with a 4 unit chase range, a 1 unit ray and a 0.9 unit strike
/// range.
/// </summary>
public class attacking10 : MonoBehaviour {

	float speed = 2f;//enemy movement
	public GameObject hero;//access to herogameobject
	public GameObject mainCamera;//maincameragameobject
	Animation anim;//heroanimation
	/// <summary>
	/// Static, so every enemy using this class shares one value, rewritten by each Update.
	/// </summary>
	static float distance =0;//enemydistancefromplayer
	static bool b_enemychecker;// to check enemy in z 
	RaycastHit hit;//rayfromenemytocheckhero
	RaycastHit lefthit;
	RaycastHit ritehit;
	RaycastHit backhit;
	Vector3 frontoffSets;//oofsets from enemyposition
	Vector3 leftoffSets;
	Vector3 riteoffSets;
	Vector3 backoffSets;	
	Ray ray;

	public GameObject raycube;
	/// <summary>
	/// One per enemy, so another enemy outside strike range cannot clear it while this one strikes.
	/// </summary>
	bool b_attackChecker;//to avoid animation inturrupt when it is in attack

	/// <summary>
	/// Only set to 0 here; herohit counts the strikes in herohealth.lifecount, which every enemy
	/// shares, and reads that count against 4 and 5.
	/// </summary>
	static int lifeCount;//life count of hero it has 5 life and in 5th hit dies
	static bool b_death;//for hero death animation
	public AudioClip hitsound;//sounds during hit
	// Use this for initialization
	void Start () {
		b_attackChecker = false;//unchoked value
		lifeCount = 0;//default value
		b_enemychecker = false;//initially not enemyinring
		b_death = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!heroattack.enemykilled10)//check that enemynotshot
		{
			Vector3 dir = raycube.transform.TransformDirection(Vector3.forward);//ray directionsetting
			Debug.DrawRay(raycube.transform.position + frontoffSets, dir, Color.red);//drawray

			// A 1 unit ray; hitting an "Enemy" collider holds this enemy back for 2 seconds.
			if (Physics.Raycast(raycube.transform.position + frontoffSets, dir, out hit, 1f))
			{

				if(hit.collider.tag == "Enemy"){
					print ("ok");
					b_enemychecker = true;
					// Each frame of contact starts another enemcheck; the first to end clears the
					// flag early.
					StartCoroutine("enemcheck");
				}
				else
				{
					b_enemychecker = false;
				}
			}
			distance = Vector3.Distance(transform.position,hero.transform.position);//distance measure
			// Example: at 3.5 units the enemy turns and walks in; at 4.5 units CharterScript takes
			// over.
			if(distance <=4 && !b_enemychecker)//if enemyindangerzone and when enemynotgetting hit
			{

				float step = (speed) * Time.deltaTime;//speedsetting for enemy
				// Turned off so only this script moves the enemy during the chase.
				transform.gameObject.GetComponent<CharterScript>().enabled = false;
				transform.LookAt(hero.transform);//lookathero


				// Below 0.9 units the enemy stops moving and starts AttackOnHero once.
				if(distance < 0.9)//ifmoreathanlimitgoto attack
				{

					if(!b_attackChecker)//check that attack pavementnotcovered
					{
						b_attackChecker = true;//pavementcovered
						GetComponent<Animation>().CrossFade("idle2");//enemyattackset
						StartCoroutine("AttackOnHero");//animationset
					}
				}
				else
				{
					b_attackChecker = false;
					GetComponent<Animation>().CrossFade("walk");
					// MoveTowards stops at the hero's position rather than overshooting on a long
					// frame.
					transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, step);//movemnet
					StopCoroutine ("AttackOnHero");//falseattackstop
					StopCoroutine("herohit");
				}
			}
			else//ifnotinprisonzone
			{
				transform.gameObject.GetComponent<CharterScript>().enabled = true;//runscript
				GetComponent<Animation>().CrossFade("walk");
				StopCoroutine ("AttackOnHero");
				StopCoroutine("herohit");
			}
		}
		else//enemy killed
		{
			StopCoroutine ("AttackOnHero");//no attack
			StopCoroutine("herohit");//hitstop
			// Disables this component after stopping the coroutines, so the branch runs once.
			transform.gameObject.GetComponent<attacking10>().enabled = false;//scriptstop
		}

	}
	/// <summary>
	/// Up to 9 strikes, 2 seconds apart with the alarm on (18 seconds) or 4 apart without (36
	/// seconds).
	/// </summary>
	IEnumerator AttackOnHero()
	{
		for(int i=0;i<9;i++)//numberofcoutatattackiteration
		{
			print ("i" +i);
			if(animationsControl.alarmOn)
				yield return new WaitForSeconds(2);//timegapformattack
			else
				yield return new WaitForSeconds(4);//timegapformattack
			transform.GetComponent<Animation>().CrossFade("attack13");//attackanimation
			StartCoroutine("herohit");//enemy hit hero
		}


	}
	IEnumerator herohit()
	{
		// Delay lets the "attack13" crossfade begin before the hero shows the hit.
		yield return new WaitForSeconds(0.2f);//timedelayetweenenemyanimation&herohit
		anim = hero.gameObject.GetComponent<Animation>();//heroanimation
		herohealth.lifecount++;//hurthealth
		if(herohealth.lifecount <= 4)
		{
			hero.transform.GetComponent<Animation>().CrossFade("hit");//heroanimation
			// Slows the hero's "hit" clip to a fifth of normal speed.
			anim["hit"].speed = 0.2f;
			transform.GetComponent<AudioSource>().clip = hitsound;//hitsound
			transform.GetComponent<AudioSource>().PlayOneShot(hitsound);
			if(animationsControl.alarmOn)
				yield return new WaitForSeconds(0.25f);
			else
				yield return new WaitForSeconds(0.5f);

			hero.transform.GetComponent<Animation>().CrossFade("idle2");//heroidleposition
		}
		// Exact match on 5, so the death animation and failure dialog fire a single time.
		if(herohealth.lifecount == 5)//death of hero
		{
			hero.transform.GetComponent<Animation>().CrossFade("dieforward");
			StartCoroutine("lvlfailed");//lvlfailedcollosceneuttilizade
		}
	}
	IEnumerator lvlfailed()
	{
		yield return new WaitForSeconds(1);
		mainCamera.GetComponent<GameDialogs>().Dia_Failed();//accessdialog
	}
	IEnumerator enemcheck()
	{
		yield return new WaitForSeconds(2f);//keepenemystillinringposition
		b_enemychecker = false;//get out of enemycheckter

	}
}
