using UnityEngine;
using System.Collections;

/// <summary>
/// Chases the hero within 6 units, faces him, and inside 1 unit starts a repeating strike; stands
/// down while another enemy blocks the ray in front of it.
/// </summary>
public class attacking : MonoBehaviour {

	float speed = 2f;//enemy movement
	public GameObject hero;//access to herogameobject
	public GameObject mainCamera;//maincameragameobject
	Animation anim;//heroanimation
	/// <summary>
	/// Static, so every enemy carrying this script shares one value; each Update overwrites it with
	/// its own distance.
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
		if(!heroattack.enemykilled1)//check that enemynotshot
		{
			Vector3 dir = raycube.transform.TransformDirection(Vector3.forward * 0.5f);//ray directionsetting
			Debug.DrawRay(raycube.transform.position + frontoffSets, dir, Color.red);//drawray

			// The ray is 0.5 units long and starts at raycube; an "Enemy" collider in that span
			// pauses the chase for 2 seconds through enemcheck.
			if (Physics.Raycast(raycube.transform.position + frontoffSets, dir, out hit, 0.5f))
			{

				if(hit.collider.tag == "Enemy"){
					print ("ok");
					b_enemychecker = true;
					// A new enemcheck starts on every frame the ray keeps hitting, and the
					// earliest one to finish clears the flag.
					StartCoroutine("enemcheck");
				}
				else
				{
					b_enemychecker = false;
				}
			}
			distance = Vector3.Distance(transform.position,hero.transform.position);//distance measure
				// The ray test runs first so a blocked enemy skips the chase this frame and falls
				// to the else branch instead.
				if(distance <= 6 && !b_enemychecker)//if enemyindangerzone and when enemynotgetting hit
				{

					float step = (speed) * Time.deltaTime;//speedsetting for enemy
					// CharterScript is turned off while chasing so it does not also drive the
					// enemy; the else branch turns it back on.
					transform.gameObject.GetComponent<CharterScript>().enabled = false;
					transform.LookAt(hero.transform);//lookathero


					// Example: at 0.8 units an attack starts once; at 1.2 units the enemy keeps
					// walking at 2 units per second.
					if(distance < 1)//ifmoreathanlimitgoto attack
					{

						// Guards against starting a second AttackOnHero on every frame spent in
						// range.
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
						// MoveTowards never passes the target, so a long frame cannot carry the
						// enemy past the hero.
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
		else//first enemy killed
		{
			StopCoroutine ("AttackOnHero");//no attack
			StopCoroutine("herohit");//hitstop
			// Disables this component only; later Updates stop running, so this branch runs once.
			transform.gameObject.GetComponent<attacking>().enabled = false;//scriptstop
		}

	}
	/// <summary>
	/// Up to 9 strikes; with the alarm on one comes every 2 seconds (18 seconds in all), otherwise
	/// every 4 (36 seconds).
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
			transform.GetComponent<Animation>().CrossFade("attack3");//attackanimation
			StartCoroutine("herohit");//enemy hit hero
		}


	}
	/// <summary>
	/// The 0.2 second wait lets the strike animation start before the hero reacts.
	/// </summary>
	IEnumerator herohit()
	{
		yield return new WaitForSeconds(0.2f);//timedelayetweenenemyanimation&herohit
		anim = hero.gameObject.GetComponent<Animation>();//heroanimation
		herohealth.lifecount++;//hurthealth
		if(herohealth.lifecount <= 4)
		{
			hero.transform.GetComponent<Animation>().CrossFade("hit");//heroanimation
			transform.GetComponent<AudioSource>().clip = hitsound;//hitsound
			transform.GetComponent<AudioSource>().PlayOneShot(hitsound);
			if(animationsControl.alarmOn)
			yield return new WaitForSeconds(0.25f);
			else
				yield return new WaitForSeconds(0.5f);
			hero.transform.GetComponent<Animation>().CrossFade("idle");//heroidleposition
		}
		// Equal to 5 only, so the failure dialog opens once and not for counts above 5.
		if(herohealth.lifecount == 5)//death of hero
		{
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
