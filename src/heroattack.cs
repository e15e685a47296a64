/*
 * Drives the player's fight against up to ten placed enemies: a button press starts a punch or
 * kick coroutine that plays a combo animation, hits each enemy found in the three target slots and
 * raises that enemy's hit counter. Update reads those counters every frame, tints one child
 * renderer per hit, and on the third hit runs a one-time death step that disables the enemy,
 * schedules its removal and raises EnemyCount. Update also refills the slots Enemy, Enemy_2 and
 * Enemy_3 from forward, right and left rays cast from raycube. It starts the level-complete
 * sequence once EnemyCount reaches the goal for the loaded scene index. The counters, death flags
 * and completion flag are static, so Start resets them for each scene, while the attack buttons
 * are hidden on a press and re-shown by the coroutine after a cooldown, one button per combo step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
 
public class heroattack : MonoBehaviour
{
/// <summary>
/// Receives the SetTar message via SendMessageUpwards before each hit, SetTar2 after each attack's
/// cooldown, and SetTar4 when the level completes.
/// </summary>
public GameObject MainCamera;
/// <summary>
/// Only used at the end of lvlcomplete, where its GameDialogs component is asked for the success
/// dialog.
/// </summary>
public GameObject MainCamer1;
/// <summary>
/// The ten fixed enemies. Each is paired by number with an eneCounter, a b_death guard and an
/// enemyDeath coroutine, and has its own attacking component enabled in Start. Each needs at least
/// three children with a Renderer, plus BoxCollider, CharterScript, CharacterController, Animation
/// and bl_MiniMapItem components, because Update and enemyDeath fetch them.
/// </summary>
public GameObject Enemy1;
public GameObject Enemy2;
public GameObject Enemy3;
public GameObject Enemy4;
public GameObject Enemy5;
public GameObject Enemy6;
public GameObject Enemy7;
public GameObject Enemy8;
public GameObject Enemy9;
public GameObject Enemy10;
/// <summary>
/// Turned on when the level completes.
/// </summary>
public GameObject cam4;
 /// <summary>
 /// Hits landed on each enemy: 1 and 2 tint a child, and 3 triggers death, after which the value
 /// jumps to 5 so the tint and death checks in Update no longer match. Static, so values outlive
 /// the scene and Start sets them back to 0.
 /// </summary>
 public static int eneCounter1=0;
public static int eneCounter2 = 0;
    public static int eneCounter3 = 0;
    public static int eneCounter4 = 0;
    public static int eneCounter5 = 0;
    public static int eneCounter6 = 0;
    public static int eneCounter7 = 0;
    public static int eneCounter8 = 0;
    public static int eneCounter9 = 0;
    public static int eneCounter10 = 0;

	 /// <summary>
	 /// Joystick is the standing control and joystick2 the one shown while sitting; sitpos and
	 /// standpos swap them.
	 /// </summary>
	 public GameObject Joystick;
    public GameObject joystick2;
	/// <summary>
	/// One button per punch combo step, indexed by punchcounter 0..5. Only the button for the
	/// current step is shown, and it is hidden while an attack runs.
	/// </summary>
	public GameObject punchBtn;
     public GameObject punchbtn2;
    public GameObject punchbtn3;
    public GameObject punchbtn4;
    public GameObject punchbtn5;
    public GameObject punchbtn6;

	/// <summary>
	/// One button per kick combo step, indexed by kickcounter 0..4, shown and hidden the same way
	/// as the punch buttons.
	/// </summary>
	public GameObject kickbtn;
     public GameObject kickbtn2;
    public GameObject kickbtn3;
    public GameObject kickbtn4;
    public GameObject kickbtn5;
  /// <summary>
  /// Target slots refilled every frame by Update's rays: Enemy from the forward ray, Enemy_2 from
  /// the right and Enemy_3 from the left. An attack hits any numbered enemy that sits in one of
  /// them.
  /// </summary>
  public GameObject Enemy;
   public GameObject Enemy_2;
    public GameObject Enemy_3;
	
	
	
	 /// <summary>
	 /// Outputs of the forward, left and right casts; each is read only within the same Update call
	 /// that filled it.
	 /// </summary>
	 private RaycastHit hit;
    private RaycastHit lefthit;
    private RaycastHit ritehit;
    private RaycastHit backhit;
    
    /// <summary>
    /// Added to raycube's position to give each ray its start point.
    /// </summary>
    private Vector3 frontoffSets;
	private Vector3 leftoffSets;
	private Vector3 riteoffSets;
    private Vector3 backoffSets;
    
	
	 private Ray ray;
    /// <summary>
    /// Origin and orientation for the target rays; its local forward, right and left give the ray
    /// directions.
    /// </summary>
    public GameObject raycube;
	
	/// <summary>
	/// Written into a target slot when a ray finds no enemy. It is never set to one of the numbered
	/// enemies here, so a slot holding it matches none of them.
	/// </summary>
	private GameObject empty;
	
	/// <summary>
	/// Swapped onto an enemy's child renderers as hits land, one child per hit and all three on
	/// death.
	/// </summary>
	public Material theNewMaterial;
	
	
	// death bool
	
	public static bool enemykilled1;
	public static bool enemykilled2;
	public static bool enemykilled3;
	public static bool enemykilled4;
	public static bool enemykilled5;
	public static bool enemykilled6;
	public static bool enemykilled7;
	public static  bool enemykilled8;
	public static  bool enemykilled9;
	public static bool enemykilled10;
	
	/// <summary>
	/// Per-enemy guards that keep the death step in Update to a single run, although the counter
	/// stays at 5 (or, for enemy 1, at or above 3) on every later frame.
	/// enemykilled1..enemykilled10 are raised at the same moment; within this class they are only
	/// written, at death and in Start.
	/// </summary>
	static bool b_death1 ;
	static bool b_death2 ;
	static bool b_death3 ;
	static bool b_death4 ;
	static bool b_death5 ;
	static bool b_death6 ;
	static bool b_death7 ;
	static bool b_death8 ;
	static bool b_death9 ;
	static bool b_death10 ;
	
	

/// <summary>
/// Enemies killed in this scene; shown in target and compared with the level's goal in Update.
/// </summary>
public static int EnemyCount ;
	 /// <summary>
	 /// Set before lvlcomplete starts, so that coroutine starts once. puncing and kicking check it
	 /// so they do not bring the buttons back after the level ends.
	 /// </summary>
	 static bool b_lvlComplete;

	/// <summary>
	/// Displays EnemyCount, rewritten every frame.
	/// </summary>
	public TextMesh target;
	
	
	// sound
	
public AudioClip hitsound;
   /// <summary>
   /// hitsound plays on a punch press, hitsound2 on a kick press, and hitsound3 once for each enemy
   /// actually hit.
   /// </summary>
   public AudioClip hitsound2;
     public AudioClip hitsound3;
	// particle	
public GameObject particlesPos;
    /// <summary>
    /// chunks2 is the effect spawned at particlesPos by punchparticles. clone2 holds the live copy
    /// so prticlesMove can move it to particlesPos and later destroy it.
    /// </summary>
    public GameObject chunks2;

    private GameObject clone2;
/// <summary>
/// True while an effect clone exists; it blocks a second spawn and makes Update keep starting
/// prticlesMove.
/// </summary>
static bool particles;

	
	/// <summary>
	/// Resets the static state, because static fields keep their values when a scene is reloaded,
	/// then enables each enemy's attacking script. All ten enemy references and their attacking
	/// components must be present, or the calls here throw.
	/// </summary>
	void Start ()
	{
  sitcounter=0;
		b_lvlComplete  =	false;
		punchcounter=0;
		kickcounter=0;
		
  	EnemyCount =0;
	
    eneCounter1 = 0;
    eneCounter2 = 0;
    eneCounter3 = 0;
    eneCounter4 = 0;
    eneCounter5 = 0;
    eneCounter6 = 0;
    eneCounter7 = 0;
    eneCounter8 = 0;
    eneCounter9 = 0;
    eneCounter10 = 0;




    	 b_death1 = false;
	 b_death2 = false;
	 b_death3 = false;
	 b_death4 = false;
	 b_death5 = false;
	 b_death6 = false;
	 b_death7 = false;
	 b_death8 = false;
	 b_death9 = false;
	 b_death10 = false;

	enemykilled1 = false;
	enemykilled2 = false;
	enemykilled3 = false;
	enemykilled4 = false;
	enemykilled5 = false;
	enemykilled6 = false;
	enemykilled7 = false;
	enemykilled8 = false;
	enemykilled9 = false;
	enemykilled10 = false;

  Enemy1.transform.GetComponent<attacking>().enabled = true;
        Enemy2.transform.GetComponent<attacking2>().enabled = true;
        Enemy3.transform.GetComponent<attacking3>().enabled = true;
         Enemy4.transform.GetComponent<attacking4>().enabled = true;
        Enemy5.transform.GetComponent<attacking5>().enabled = true;
        Enemy6.transform.GetComponent<attacking6>().enabled = true;
        Enemy7.transform.GetComponent<attacking7>().enabled = true;
        Enemy8.transform.GetComponent<attacking8>().enabled = true;
         Enemy9.transform.GetComponent<attacking9>().enabled = true;
        Enemy10.transform.GetComponent<attacking10>().enabled = true;
	}
	
	/// <summary>
	/// Runs the per-frame work in a fixed order: particle follow, score text, level goal, the hit
	/// state of each enemy, then the rays that fill the target slots for the next attack.
	/// </summary>
	void Update ()
	{
// Starts another prticlesMove on each frame while the flag is set, so several copies overlap until
// one of them clears it.
if (particles == true)
		{
		StartCoroutine("prticlesMove");
		}
			
		print("Enemy1Life " + eneCounter1);
		
		// Kill count as text; after two deaths the text reads 2.
		target.text = EnemyCount.ToString();
		
	
	// lvlComplete
		if(Application.loadedLevel ==3 )
		{
		// Goal by build index: index 3 needs 3 kills, 4 needs 4, 5-7 need 5, 8-10 need 7, 13-15
		// need 8, and 11, 12, 16 and 17 need 10. No other index completes here. The flag is set
		// before the coroutine starts, so the check cannot fire again on the next frame.
		if(EnemyCount >= 3 && !b_lvlComplete)
		{
		b_lvlComplete = true;
		StartCoroutine("lvlcomplete");
		}
		}
		
			if(Application.loadedLevel ==4 )
		{
		if(EnemyCount >= 4 && !b_lvlComplete)
		{
		b_lvlComplete = true;
		StartCoroutine("lvlcomplete");
		}
		}
		
		if (Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)
		{
		if(EnemyCount >= 5 && !b_lvlComplete)
		{
		b_lvlComplete = true;
		StartCoroutine("lvlcomplete");
		}
		}
		
		
		if (Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10)
		{
		if(EnemyCount >= 7 && !b_lvlComplete)
		{
		b_lvlComplete = true;
		StartCoroutine("lvlcomplete");
		}
		}
		
		
		if (Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 16 || 
		Application.loadedLevel == 17)
		{
		if(EnemyCount >= 10 && !b_lvlComplete)
		{
		b_lvlComplete = true;
		StartCoroutine("lvlcomplete");
		}
		}
		
			if (Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15)
		{
		if(EnemyCount >= 8 && !b_lvlComplete)
		{
		b_lvlComplete = true;
		StartCoroutine("lvlcomplete");
		}
		}
		
		
				   
// Enemy 1's hit state. Hit 1 tints child 0 and hit 2 tints child 1. At 3 or more, the counter is
// pinned to 5 and the death step below runs once. For example, a third hit makes eneCounter1 3, so
// children 0 to 2 get the material, the enemy is shut down, EnemyCount rises by one and b_death1
// blocks a repeat on the next frame.
if(eneCounter1 == 1)
		{
		Enemy1.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter1 == 2)
		{
		Enemy1.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter1 >= 3)
		{
		// Pinning to 5 keeps the value out of the 1 and 2 branches on later frames and after any
		// further hits.
		eneCounter1 =5;
		
		if(!b_death1)
		{
        enemykilled1=true;
		Enemy1.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy1.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy1.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		// Physics raycasts skip disabled colliders, so with the BoxCollider off the rays stop
		// putting this enemy into a slot through it. CharterScript and the CharacterController are
		// disabled while dieforward plays.
		Enemy1.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy1.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy1.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy1.transform.GetComponent<Animation>().CrossFade("dieforward");
		// enemyDeath1 removes the object after five seconds, but the kill is counted now.
		StartCoroutine("enemyDeath1");
		EnemyCount ++;
		b_death1 = true;
		}
		
		}	  
		
		// Enemies 2 to 10 repeat the same steps, except that their death branch tests for exactly
		// 3.
		if(eneCounter2 == 1)
		{
		Enemy2.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter2 == 2)
		{
		Enemy2.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter2 == 3)
		{
		eneCounter2 =5;
		
		if(!b_death2)
		{
        enemykilled2=true;
		Enemy2.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy2.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy2.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy2.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy2.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy2.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy2.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath2");
		EnemyCount ++;
		b_death2 = true;
		}
		
		}	 
		
		if(eneCounter3 == 1)
		{
		Enemy3.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter3 == 2)
		{
		Enemy3.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter3 == 3)
		{
		eneCounter3 =5;
		
		if(!b_death3)
		{
        enemykilled3=true;
		Enemy3.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy3.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy3.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy3.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy3.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy3.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy3.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath3");
		EnemyCount ++;
		
		 b_death3 = true;
		}
		
		}
		
		if(eneCounter4 == 1)
		{
		Enemy4.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter4 == 2)
		{
		Enemy4.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter4 == 3)
		{
		eneCounter4 =5;
		
		if(!b_death4)
		{
        enemykilled4=true;
		Enemy4.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy4.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy4.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy4.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy4.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy4.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy4.transform.GetComponent<Animation>().CrossFade("dieforward");
		// Coroutines are started by name here, so the string must match the method name exactly.
		StartCoroutine("enemyDeath4");
		EnemyCount ++;
		 b_death4 = true;
		}
		
		} 
		
		if(eneCounter5 == 1)
		{
		Enemy5.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter5 == 2)
		{
		Enemy5.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter5 == 3)
		{
		eneCounter5 =5;
		
		if(!b_death5)
		{
        enemykilled5=true;
		Enemy5.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy5.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy5.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy5.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy5.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy5.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy5.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath5");
		EnemyCount ++;
		 b_death5 = true;
		}
		
		}  
		
		if(eneCounter6 == 1)
		{
		Enemy6.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter6 == 2)
		{
		Enemy6.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter6 == 3)
		{
		eneCounter6 =5;
		
		if(!b_death6)
		{
        enemykilled6=true;
		Enemy6.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy6.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy6.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy6.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy6.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy6.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy6.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath6");
		EnemyCount ++;
		 b_death6 = true;
		}
		
		}	  
		
		if(eneCounter7 == 1)
		{
		Enemy7.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter7 == 2)
		{
		Enemy7.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter7 == 3)
		{
		eneCounter7 =5;
		
		if(!b_death7)
		{
        enemykilled7=true;
		Enemy7.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy7.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy7.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy7.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy7.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy7.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy7.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath7");
		EnemyCount ++;
 b_death7 = true;
		}
		
		}	   
		
		if(eneCounter8 == 1)
		{
		Enemy8.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter8 == 2)
		{
		Enemy8.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter8 == 3)
		{
		eneCounter8 =5;
		
		if(!b_death8)
		{
        enemykilled8=true;
		Enemy8.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy8.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy8.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy8.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy8.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy8.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy8.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath8");
		EnemyCount ++;
		 b_death8 = true;
		}
		
		}	  
		
		if(eneCounter9 == 1)
		{
		Enemy9.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter9 == 2)
		{
		Enemy9.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter9 == 3)
		{
		eneCounter9 =5;
		
		if(!b_death9)
		{
        enemykilled9=true;
		Enemy9.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy9.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy9.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy9.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy9.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy9.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy9.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath9");
		EnemyCount ++;
		 b_death9 = true;
		}
		
		}	  
		
		if(eneCounter10 == 1)
		{
		Enemy10.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}	
		if(eneCounter10 == 2)
		{
		Enemy10.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if(eneCounter10 == 3)
		{
		eneCounter10 =5;
		
		if(!b_death10)
		{
        enemykilled10=true;
		Enemy10.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy10.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy10.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
		Enemy10.gameObject.GetComponent<BoxCollider>().enabled= false;
		Enemy10.gameObject.GetComponent<CharterScript>().enabled = false;
		Enemy10.gameObject.GetComponent<CharacterController>().enabled = false;
		Enemy10.transform.GetComponent<Animation>().CrossFade("dieforward");
		StartCoroutine("enemyDeath10");
		EnemyCount ++;
		 b_death10 = true;
		}
		
		}	
		
		


	// TransformDirection rotates the unit vector but ignores scale, so the direction stays one
	// unit long and the debug line matches the 1-unit cast distance.
	Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
      Debug.DrawRay(raycube.transform.position +frontoffSets,forward, Color.red);
      
      
      // Only a hit whose collider carries the Enemy tag fills the slot. A miss or any other tag
      // clears it, so the slot never keeps a target from an earlier frame.
      if (Physics.Raycast(raycube.transform.position + frontoffSets, forward, out hit, 1f)) 
      {
      if (hit.collider.tag =="Enemy")
      {
      Enemy = hit.collider.gameObject;
     
      }
      else
      {
      Enemy = empty;
      }
      }
      else
      {
      Enemy = empty;
      }
      
      
      // This ray goes along raycube's local right and fills Enemy_2.
      Vector3 right = raycube.transform.TransformDirection(Vector3.right);
      // Drawn from the same start point the cast uses, so the scene view shows how far the
      // right-side check reaches.
      Debug.DrawRay(raycube.transform.position +riteoffSets,right, Color.red);
      
      if (Physics.Raycast(raycube.transform.position + riteoffSets, right, out ritehit, 1f)) 
      {
      if (ritehit.collider.tag =="Enemy")
      {
      Enemy_2 = ritehit.collider.gameObject;
      }
      else
      {
      Enemy_2 = empty;
      }
      }
      else
      {
      Enemy_2 = empty;
      }
      
      // The left ray fills Enemy_3. Only forward, right and left are cast, so an enemy reached by
      // none of these three is not hit.
      Vector3 left = raycube.transform.TransformDirection(Vector3.left);
      Debug.DrawRay(raycube.transform.position +leftoffSets,left, Color.red);
      
      if (Physics.Raycast(raycube.transform.position + leftoffSets, left, out lefthit, 1f)) 
      {
      if (lefthit.collider.tag =="Enemy")
      {
      Enemy_3= lefthit.collider.gameObject;
      }
      else
      {
      Enemy_3 = empty;
      }
      }
      else
      {
      Enemy_3 = empty;
	  }
		
	}
	 
	  /// <summary>
	  /// Handler for the punch button. puncing waits 0.01 s before advancing punchcounter, so the
	  /// punch and kick buttons hidden here are the ones that were showing. Both stay hidden until
	  /// puncing's cooldown ends.
	  /// </summary>
	  public void punchButton()
	{
      StartCoroutine("punchparticles");
     
		print("PunchPress");
	
		StartCoroutine("puncing");
		
		
			// Index by punchcounter: 0 hides punchBtn, 1 hides punchbtn2, and so on up to 5 for
			// punchbtn6.
			if(punchcounter == 0)
	{
	punchBtn.SetActive(false);
	}
	if(punchcounter == 1)
	{
	 punchbtn2.SetActive(false);
	}
	if(punchcounter == 2)
	{
     punchbtn3.SetActive(false);
	}
	if(punchcounter == 3)
	{
      punchbtn4.SetActive(false);
	}
    if(punchcounter == 4)
	{
     punchbtn5.SetActive(false);
	}
     if(punchcounter == 5)
	{
      punchbtn6.SetActive(false);
	}
	
	 // The kick buttons go too, so a kick cannot start while the punch coroutine is running.
	 if(kickcounter == 0)
	{
	kickbtn.SetActive(false);
	}
	if(kickcounter == 1)
	{
	kickbtn2.SetActive(false);
	}
	if(kickcounter == 2)
	{
   kickbtn3.SetActive(false);
	}
	if(kickcounter == 3)
	{
    kickbtn4.SetActive(false);
	}
    if(kickcounter == 4)
	{
     kickbtn5.SetActive(false);
	}
	
	  // PlayOneShot plays the clip it is given; setting clip only changes what a plain Play would
	  // use.
	  GetComponent<AudioSource>().clip = hitsound;
		GetComponent<AudioSource>().PlayOneShot(hitsound);
	}
	
	/// <summary>
	/// Kick counterpart of punchButton. kicking is started before the buttons are hidden, but its
	/// first statement is a wait, so kickcounter still holds the current step when the buttons are
	/// picked below.
	/// </summary>
	public void kickButton()
	{
       StartCoroutine("punchparticles");
       GetComponent<AudioSource>().clip = hitsound2;
		GetComponent<AudioSource>().PlayOneShot(hitsound2);
		print("PunchPress");
     StartCoroutine("kicking");
	
	if(punchcounter == 0)
	{
	punchBtn.SetActive(false);
	}
	if(punchcounter == 1)
	{
	 punchbtn2.SetActive(false);
	}
	if(punchcounter == 2)
	{
     punchbtn3.SetActive(false);
	}
	if(punchcounter == 3)
	{
      punchbtn4.SetActive(false);
	}
    if(punchcounter == 4)
	{
     punchbtn5.SetActive(false);
	}
     if(punchcounter == 5)
	{
      punchbtn6.SetActive(false);
	}
	
	 if(kickcounter == 0)
	{
	kickbtn.SetActive(false);
	}
	if(kickcounter == 1)
	{
	kickbtn2.SetActive(false);
	}
	if(kickcounter == 2)
	{
   kickbtn3.SetActive(false);
	}
	if(kickcounter == 3)
	{
    kickbtn4.SetActive(false);
	}
    if(kickcounter == 4)
	{
     kickbtn5.SetActive(false);
	}
	
	}
	
	/// <summary>
	/// Current combo step for punches (0..5) and kicks (0..4). Each is advanced by its own
	/// coroutine and read by both button handlers to pick which button to hide or show.
	/// </summary>
	static int punchcounter= 0;
	static int kickcounter= 0;
	  /// <summary>
	  /// Punch sequence: pick the animation, advance the combo, hit every enemy in a slot, wait the
	  /// level's cooldown, then show the next buttons and send SetTar2.
	  /// </summary>
	  IEnumerator puncing()
	 {
       yield return new WaitForSeconds(0.01f);
      // punchcounter 0..5 selects attack2..attack7.
      if(punchcounter == 0)
      {
		 transform.GetComponent<Animation>().CrossFade("attack2");
		 }
		 if(punchcounter == 1)
      {
		 transform.GetComponent<Animation>().CrossFade("attack3");
		 }
		  if(punchcounter == 2)
      {
		 transform.GetComponent<Animation>().CrossFade("attack4");
		 }
		 if(punchcounter == 3)
      {
		 transform.GetComponent<Animation>().CrossFade("attack5");
		 }
		  if(punchcounter == 4)
      {
		 transform.GetComponent<Animation>().CrossFade("attack6");
		 }
		 if(punchcounter == 5)
      {
		 transform.GetComponent<Animation>().CrossFade("attack7");
		 }
		 // Wraps after six steps: from 5 it becomes 6 and resets to 0, so the next press starts
		 // again at attack2 with punchBtn.
		 punchcounter++;
		 if(punchcounter>=6)
		 {
		 punchcounter = 0;
		 }
		 print("punchCounter" + punchcounter);
		 
		 // Enemy1
		 if(Enemy1)
		 {
		 // The slots are read again for each enemy, after any earlier enemy's 0.3 s wait, so they
		 // reflect Update's rays at that moment. Hitting two enemies in one attack takes 0.6 s
		 // before the cooldown starts.
		 if(Enemy==Enemy1 || Enemy_2 == Enemy1 || Enemy_3 == Enemy1)
		 {
		 // SetTar goes up through MainCamera and its parents before the hero turns to face the
		 // target.
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy1.transform.position);
		 Enemy1.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy1.transform.GetComponent<Animation>().CrossFade("idle2");
		
          // The counter rises only after the 0.3 s hit reaction; Update then applies the tint or
          // death on its next frame.
          eneCounter1 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   
		   
		    
         if(Enemy2)
		 {
		 if(Enemy==Enemy2 || Enemy_2 == Enemy2 || Enemy_3 == Enemy2)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy2.transform.position);
		 Enemy2.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy2.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter2 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy3)
		 {
		 if(Enemy==Enemy3 || Enemy_2 == Enemy3 || Enemy_3 == Enemy3)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy3.transform.position);
		 Enemy3.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy3.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter3 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy4)
		 {
		 if(Enemy==Enemy4 || Enemy_2 == Enemy4 || Enemy_3 == Enemy4)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy4.transform.position);
		 Enemy4.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy4.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter4 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy5)
		 {
		 if(Enemy==Enemy5 || Enemy_2 == Enemy5 || Enemy_3 == Enemy5)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy5.transform.position);
		 Enemy5.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy5.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter5 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   		
         if(Enemy6)
		 {
		 if(Enemy==Enemy6 || Enemy_2 == Enemy6 || Enemy_3 == Enemy6)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy6.transform.position);
		 Enemy6.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy6.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter6 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy7)
		 {
		 if(Enemy==Enemy7 || Enemy_2 == Enemy7 || Enemy_3 == Enemy7)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy7.transform.position);
		 Enemy7.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy7.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter7 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy8)
		 {
		 if(Enemy==Enemy8 || Enemy_2 == Enemy8 || Enemy_3 == Enemy8)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy8.transform.position);
		 Enemy8.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy8.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter8 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   		
         if(Enemy9)
		 {
		 if(Enemy==Enemy9 || Enemy_2 == Enemy9 || Enemy_3 == Enemy9)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy9.transform.position);
		 Enemy9.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy9.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter9 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   		
         if(Enemy10)
		 {
		 if(Enemy==Enemy10 || Enemy_2 == Enemy10 || Enemy_3 == Enemy10)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy10.transform.position);
		 Enemy10.transform.GetComponent<Animation>().CrossFade("hit");
		 
		 yield return new WaitForSeconds (0.3f);
        Enemy10.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter10 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   
		   
		   
		   
		   // Cooldown by build index: up to 6 waits 1 s, 7-10 wait 2 s, 11-14 wait 1.5 s, and 15
		   // and up wait 1 s. The ranges do not overlap, so exactly one wait runs.
		   if(Application.loadedLevel <= 6)
		   {
		   yield return new WaitForSeconds(1);
		   }
		   
		   	if(Application.loadedLevel >= 15)
		   {
		   yield return new WaitForSeconds(1);
		   }
		   
		     	if(Application.loadedLevel >= 7 && Application.loadedLevel <= 10)
		   {
		   yield return new WaitForSeconds(2);
		   }
		   
		     	if(Application.loadedLevel >= 11 && Application.loadedLevel <= 14)
		   {
		   yield return new WaitForSeconds(1.5f);
		   }
		   
		   // A level completed meanwhile keeps its controls hidden.
		   if(b_lvlComplete) yield break;
		   
		    // Shows the buttons for the new step. After a punch at step 0, punchcounter is 1, so
		    // punchbtn2 appears. The kick button shown is the one that was hidden, because
		    // kickcounter did not change.
		    if(punchcounter == 0)
	{
	punchBtn.SetActive(true);
	}
	if(punchcounter == 1)
	{
	 punchbtn2.SetActive(true);
	}
	if(punchcounter == 2)
	{
     punchbtn3.SetActive(true);
	}
	if(punchcounter == 3)
	{
      punchbtn4.SetActive(true);
	}
    if(punchcounter == 4)
	{
     punchbtn5.SetActive(true);
	}
     if(punchcounter == 5)
	{
      punchbtn6.SetActive(true);
	}
	
	 if(kickcounter == 0)
	{
	kickbtn.SetActive(true);
	}
	if(kickcounter == 1)
	{
	kickbtn2.SetActive(true);
	}
	if(kickcounter == 2)
	{
   kickbtn3.SetActive(true);
	}
	if(kickcounter == 3)
	{
    kickbtn4.SetActive(true);
	}
    if(kickcounter == 4)
	{
     kickbtn5.SetActive(true);
	}
	
	// SetTar2 follows half a second later and is skipped if the level finished during that wait.
	yield return new WaitForSeconds (0.5f);
	if(!b_lvlComplete)
	{
	MainCamera.SendMessageUpwards("SetTar2");
	}
	     }
	     
	  /// <summary>
	  /// Kick sequence, matching puncing step for step.
	  /// </summary>
	  IEnumerator kicking()
	 {
       yield return new WaitForSeconds(0.01f);
      // kickcounter 0..4 selects attack9..attack13.
      if(kickcounter == 0)
      {
		 transform.GetComponent<Animation>().CrossFade("attack9");
		 }
		 if(kickcounter == 1)
      {
		 transform.GetComponent<Animation>().CrossFade("attack10");
		 }
		  if(kickcounter == 2)
      {
		 transform.GetComponent<Animation>().CrossFade("attack11");
		 }
		 if(kickcounter == 3)
      {
		 transform.GetComponent<Animation>().CrossFade("attack12");
		 }
		  if(kickcounter == 4)
      {
		 transform.GetComponent<Animation>().CrossFade("attack13");
		 }
		
		 // Wraps after five steps: from 4 it becomes 5 and resets to 0.
		 kickcounter++;
		 if(kickcounter >= 5)
		 {
		 kickcounter = 0;
		 }
		 
		 // Enemy1
		 if(Enemy1)
		 {
		 // Same hit rule as the punch: the enemy must sit in one of the three slots.
		 if(Enemy==Enemy1 || Enemy_2 == Enemy1 || Enemy_3 == Enemy1)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy1.transform.position);
		 Enemy1.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
		 
		
        Enemy1.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter1 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   
		   
		    
         if(Enemy2)
		 {
		 if(Enemy==Enemy2 || Enemy_2 == Enemy2 || Enemy_3 == Enemy2)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy2.transform.position);
		 Enemy2.transform.GetComponent<Animation>().CrossFade("hit");
		   yield return new WaitForSeconds (0.3f);
        Enemy2.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter2 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy3)
		 {
		 if(Enemy==Enemy3 || Enemy_2 == Enemy3 || Enemy_3 == Enemy3)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy3.transform.position);
		 Enemy3.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy3.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter3 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy4)
		 {
		 if(Enemy==Enemy4 || Enemy_2 == Enemy4 || Enemy_3 == Enemy4)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy4.transform.position);
		 Enemy4.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy4.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter4 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy5)
		 {
		 if(Enemy==Enemy5 || Enemy_2 == Enemy5 || Enemy_3 == Enemy5)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy5.transform.position);
		 Enemy5.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy5.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter5 ++;
		  GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   		
         if(Enemy6)
		 {
		 if(Enemy==Enemy6 || Enemy_2 == Enemy6 || Enemy_3 == Enemy6)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy6.transform.position);
		 Enemy6.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy6.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter6 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy7)
		 {
		 if(Enemy==Enemy7 || Enemy_2 == Enemy7 || Enemy_3 == Enemy7)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy7.transform.position);
		 Enemy7.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy7.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter7 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   		
         if(Enemy8)
		 {
		 if(Enemy==Enemy8 || Enemy_2 == Enemy8 || Enemy_3 == Enemy8)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy8.transform.position);
		 Enemy8.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy8.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter8 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   		
         if(Enemy9)
		 {
		 if(Enemy==Enemy9 || Enemy_2 == Enemy9 || Enemy_3 == Enemy9)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy9.transform.position);
		 Enemy9.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy9.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter9 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   		
         if(Enemy10)
		 {
		 if(Enemy==Enemy10 || Enemy_2 == Enemy10 || Enemy_3 == Enemy10)
		 {
		 MainCamera.SendMessageUpwards("SetTar");
		 transform.LookAt(Enemy10.transform.position);
		 Enemy10.transform.GetComponent<Animation>().CrossFade("hit");
		  yield return new WaitForSeconds (0.3f);
        Enemy10.transform.GetComponent<Animation>().CrossFade("idle2");
		
		  eneCounter10 ++;
		   GetComponent<AudioSource>().clip = hitsound3;
		   GetComponent<AudioSource>().PlayOneShot(hitsound3);
		   }
		   }
		   
		   
		   
		   
		   
		   // Same per-level cooldown as the punch.
		   if(Application.loadedLevel <= 6)
		   {
		   yield return new WaitForSeconds(1);
		   }
		   
		   	if(Application.loadedLevel >= 15)
		   {
		   yield return new WaitForSeconds(1);
		   }
		   
		     	if(Application.loadedLevel >= 7 && Application.loadedLevel <= 10)
		   {
		   yield return new WaitForSeconds(2);
		   }
		   
		     	if(Application.loadedLevel >= 11 && Application.loadedLevel <= 14)
		   {
		   yield return new WaitForSeconds(1.5f);
		   }
		   
		   // Leaves the buttons hidden once the level is complete.
		   if(b_lvlComplete) yield break;
		   
		     // Here the punch button shown is the one that was hidden, and the kick button is the
		     // one for the next step.
		     if(punchcounter == 0)
	{
	punchBtn.SetActive(true);
	}
	if(punchcounter == 1)
	{
	 punchbtn2.SetActive(true);
	}
	if(punchcounter == 2)
	{
     punchbtn3.SetActive(true);
	}
	if(punchcounter == 3)
	{
      punchbtn4.SetActive(true);
	}
    if(punchcounter == 4)
	{
     punchbtn5.SetActive(true);
	}
     if(punchcounter == 5)
	{
      punchbtn6.SetActive(true);
	}
	
	 if(kickcounter == 0)
	{
	kickbtn.SetActive(true);
	}
	if(kickcounter == 1)
	{
	kickbtn2.SetActive(true);
	}
	if(kickcounter == 2)
	{
   kickbtn3.SetActive(true);
	}
	if(kickcounter == 3)
	{
    kickbtn4.SetActive(true);
	}
    if(kickcounter == 4)
	{
     kickbtn5.SetActive(true);
	}
	
	yield return new WaitForSeconds (0.5f);
	if(!b_lvlComplete)
	{
	MainCamera.SendMessageUpwards("SetTar2");
	}
	}
	
	/// <summary>
	/// Removes enemy 1 five seconds after its death step, which gives dieforward time to play, and
	/// hides its minimap item.
	/// </summary>
	IEnumerator enemyDeath1()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy1);
		Enemy1.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
	
	IEnumerator enemyDeath2()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy2);
		Enemy2.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		IEnumerator enemyDeath3()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy3);
		Enemy3.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		IEnumerator enemyDeath4()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy4);
		Enemy4.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		IEnumerator enemyDeath5()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy5);
		Enemy5.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		IEnumerator enemyDeath6()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy6);
		Enemy6.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		IEnumerator enemyDeath7()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy7);
		Enemy7.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		IEnumerator enemyDeath8()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy8);
		Enemy8.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		IEnumerator enemyDeath9()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy9);
		Enemy9.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
		/// <summary>
		/// Last of the ten removal coroutines, each tied to one enemy by number.
		/// </summary>
		IEnumerator enemyDeath10()
	{
		yield return new WaitForSeconds(5);
		Destroy(Enemy10);
		Enemy10.GetComponent<bl_MiniMapItem>().HideItem();
	}
	
	/// <summary>
	/// Level-end sequence, started once from Update.
	/// </summary>
	IEnumerator lvlcomplete()
	{
	    transform.GetComponent<Animation>().CrossFade("idle2");
		// Turns on cam4 and hides the joystick and the first punch and kick buttons, both before
		// and after sending SetTar4.
		cam4.SetActive(true);
		Joystick.SetActive(false);
        punchBtn.SetActive(false);
		kickbtn.SetActive(false);
		
		
		MainCamera.SendMessageUpwards("SetTar4");
		Joystick.SetActive(false);
        punchBtn.SetActive(false);
		kickbtn.SetActive(false);
		// The combo may sit in a later slot, so its buttons are hidden too.
		foreach(GameObject button in new GameObject[] {punchbtn2, punchbtn3, punchbtn4, punchbtn5, punchbtn6, kickbtn2, kickbtn3, kickbtn4, kickbtn5})
		button.SetActive(false);
		// The seven-second wait comes before timeScale is set to 0; WaitForSeconds runs on scaled
		// time and would not finish afterwards.
		yield return new WaitForSeconds(7);
		
		// Shows the success dialog through GameDialogs on MainCamer1.
		MainCamer1.gameObject.GetComponent<GameDialogs>().Dia_Success();
		
		 // Freezes scaled time, so any coroutine still waiting on WaitForSeconds stops advancing,
		 // puncing and kicking included.
		 Time.timeScale = 0;
		
	}
	
	
	/// <summary>
	/// Moves the effect clone to particlesPos after 0.1 s, then destroys it and clears the flag
	/// after a further 0.7 s. Update starts a copy on each frame while the flag is set, so the
	/// copies reposition the clone in turn.
	/// </summary>
	IEnumerator prticlesMove()
    {
        yield return new WaitForSeconds(0.1f);
        // Skips the move when clone2 has already been destroyed by an earlier copy.
        if(clone2)
        {
        clone2.transform.position = particlesPos.transform.position;
		}
        yield return new WaitForSeconds(0.7f);
        StopCoroutine("prticlesMove");
        Destroy(clone2);
        // Clearing the flag stops Update from starting more copies and lets punchparticles spawn
        // again.
        particles = false;
    }
	
	 /// <summary>
	 /// Spawns one chunks2 effect after a level-dependent delay: 0.2 s up to index 6 and from 15,
	 /// 0.5 s for 7-10, and 0.4 s for 11-14.
	 /// </summary>
	 IEnumerator punchparticles()
    {
	
	
	if(Application.loadedLevel <= 6)
		   {
		   yield return new WaitForSeconds(0.2f);
		   }
		   
		   	if(Application.loadedLevel >= 15)
		   {
		   yield return new WaitForSeconds(0.2f);
		   }
		   
		     	if(Application.loadedLevel >= 7 && Application.loadedLevel <= 10)
		   {
		   yield return new WaitForSeconds(0.5f);
		   }
		   
		     	if(Application.loadedLevel >= 11 && Application.loadedLevel <= 14)
		   {
		   yield return new WaitForSeconds(0.4f);
		   }
	
	
        // Only one clone exists at a time; a press while the flag is set spawns nothing.
        if (particles == false)
        {
            particles = true;
            // Setting the flag before spawning is what makes Update begin prticlesMove on the next
            // frame.
            clone2 = Instantiate(chunks2, particlesPos.transform.position, particlesPos.transform.rotation) as GameObject;
        }
    }
	
	/// <summary>
	/// 1 while crouched and 0 when standing; static and reset by Start.
	/// </summary>
	public static int sitcounter;
	public GameObject sitbtn;
	public GameObject standbtn;
	
	/// <summary>
	/// Crouch: plays sitwalkstart, swaps Joystick for joystick2, and swaps the sit button for the
	/// stand button.
	/// </summary>
	public void sitpos ()
	{
		sitcounter = 1;
		sitbtn.SetActive(false);
		transform.GetComponent<Animation>().CrossFade("sitwalkstart");
		Joystick.SetActive(false);
		joystick2.SetActive(true);
		
		standbtn.SetActive(true);
	}
	
	/// <summary>
	/// Undoes sitpos: back to idle, the standing joystick and the sit button.
	/// </summary>
	public void standpos ()
	{
		sitcounter = 0;
		sitbtn.SetActive(true);
		transform.GetComponent<Animation>().CrossFade("idle");
		Joystick.SetActive(true);
		joystick2.SetActive(false);
		
		standbtn.SetActive(false);
	}
	
}
