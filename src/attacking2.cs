using UnityEngine;
using System.Collections;

/// <summary>
/// Same as attacking, plus a per-frame log of the block flag; strikes with "attack2" and slows the
/// hero's hit clip.
/// </summary>
public class attacking2 : MonoBehaviour {

	float speed = 2f;//enemy movement
	public GameObject hero;//access to herogameobject
	public GameObject mainCamera;//maincameragameobject
	Animation anim;//heroanimation
	/// <summary>
	/// Static, so every enemy carrying this class shares and overwrites one value.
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
		if(!heroattack.enemykilled2)//check that enemynotshot
		{
			Vector3 dir = raycube.transform.TransformDirection(Vector3.forward * 0.5f);//ray directionsetting
			Debug.DrawRay(raycube.transform.position + frontoffSets, dir, Color.red);//drawray

			// A 0.5 unit ray from raycube; an "Enemy" collider in that span pauses the chase for 2
			// seconds.
			if (Physics.Raycast(raycube.transform.position + frontoffSets, dir, out hit, 0.5f))
			{

				if(hit.collider.tag == "Enemy"){
					print ("ok");
					b_enemychecker = true;
					// Started on each frame the ray hits; the first one finishing clears the flag.
					StartCoroutine("enemcheck");
				}
				else
				{
					b_enemychecker = false;
				}
			}
			distance = Vector3.Distance(transform.position,hero.transform.position);//distance measure
			// The ray result is read here so a blocked enemy goes to the idle branch this frame.
			if(distance <= 6 && !b_enemychecker)//if enemyindangerzone and when enemynotgetting hit
			{

				float step = (speed) * Time.deltaTime;//speedsetting for enemy
				// Off while chasing so CharterScript does not move the enemy at the same time.
				transform.gameObject.GetComponent<CharterScript>().enabled = false;
				transform.LookAt(hero.transform);//lookathero


				// Example: at 0.7 units the strike loop starts once; at 2 units the enemy walks at
				// 2 units per second.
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
					// MoveTowards cannot carry the enemy past the hero's position.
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
			// Disables only this component, so the branch runs once.
			transform.gameObject.GetComponent<attacking2>().enabled = false;//scriptstop

		}

	}
	/// <summary>
	/// 9 strikes at most: every 2 seconds with the alarm (18 seconds) or every 4 without (36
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
			transform.GetComponent<Animation>().CrossFade("attack2");//attackanimation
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
			// Hit clip played at 0.2 speed, five times slower than normal.
			anim["hit"].speed = 0.2f;
			transform.GetComponent<AudioSource>().clip = hitsound;//hitsound
			transform.GetComponent<AudioSource>().PlayOneShot(hitsound);
			if(animationsControl.alarmOn)
				yield return new WaitForSeconds(0.25f);
			else
				yield return new WaitForSeconds(0.5f);

			hero.transform.GetComponent<Animation>().CrossFade("idle2");//heroidleposition
		}
		// Only exactly 5 triggers death, so the dialog is not opened twice.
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
