using UnityEngine;
using System.Collections;

/// <summary>
/// Same as attacking2 but strikes with "attack5" and, with the alarm on, waits only 1 second
/// between strikes.
/// </summary>
public class attacking4 : MonoBehaviour {

	float speed = 2f;//enemy movement
	public GameObject hero;//access to herogameobject
	public GameObject mainCamera;//maincameragameobject
	Animation anim;//heroanimation
	/// <summary>
	/// Static, so every instance shares this value, overwritten in each Update.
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
		print ("bbbbbb" +b_enemychecker);
		if(!heroattack.enemykilled4)//check that enemynotshot
		{
			Vector3 dir = raycube.transform.TransformDirection(Vector3.forward * 0.5f);//ray directionsetting
			Debug.DrawRay(raycube.transform.position + frontoffSets, dir, Color.red);//drawray

			// 0.5 unit ray; an "Enemy" collider in that span pauses the chase for 2 seconds.
			if (Physics.Raycast(raycube.transform.position + frontoffSets, dir, out hit, 0.5f))
			{

				if(hit.collider.tag == "Enemy"){
					print ("ok");
					b_enemychecker = true;
					// Started again each frame the ray hits; the first to finish clears the flag.
					StartCoroutine("enemcheck");
				}
				else
				{
					b_enemychecker = false;
				}
			}
			distance = Vector3.Distance(transform.position,hero.transform.position);//distance measure
			if(distance <= 6 && !b_enemychecker)//if enemyindangerzone and when enemynotgetting hit
			{

				float step = (speed) * Time.deltaTime;//speedsetting for enemy
				// Turned off so only this script moves the enemy while chasing.
				transform.gameObject.GetComponent<CharterScript>().enabled = false;
				transform.LookAt(hero.transform);//lookathero


				// Example: at 0.6 units the strike loop starts once; at 1.5 units the enemy keeps
				// walking.
				if(distance < 1)//ifmoreathanlimitgoto attack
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
			// Disables this component, so the branch runs only once.
			transform.gameObject.GetComponent<attacking4>().enabled = false;//scriptstop
		}

	}
	/// <summary>
	/// 9 strikes at most: 1 second apart with the alarm (9 seconds) or 4 seconds apart without (36
	/// seconds).
	/// </summary>
	IEnumerator AttackOnHero()
	{
		for(int i=0;i<9;i++)//numberofcoutatattackiteration
		{
			print ("i" +i);
			if(animationsControl.alarmOn)
				yield return new WaitForSeconds(1);//timegapformattack
			else
				yield return new WaitForSeconds(4);
			transform.GetComponent<Animation>().CrossFade("attack5");//attackanimation
			StartCoroutine("herohit");//enemy hit hero
		}


	}
	IEnumerator herohit()
	{
		yield return new WaitForSeconds(0.2f);//timedelayetweenenemyanimation&herohit
		anim = hero.gameObject.GetComponent<Animation>();//heroanimation
		herohealth.lifecount++;//hurthealth
		if(herohealth.lifecount <= 4)
		{
			hero.transform.GetComponent<Animation>().CrossFade("hit");//heroanimation
			// Hit clip played at a fifth of normal speed.
			anim["hit"].speed = 0.2f;
			transform.GetComponent<AudioSource>().clip = hitsound;//hitsound
			transform.GetComponent<AudioSource>().PlayOneShot(hitsound);
			if(animationsControl.alarmOn)
				yield return new WaitForSeconds(0.25f);
			else
				yield return new WaitForSeconds(0.5f);

			hero.transform.GetComponent<Animation>().CrossFade("idle2");//heroidleposition
		}
		// Exactly 5 is required, so the dialog opens once.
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
