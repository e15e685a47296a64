/*
 * Moves a projectile-like object that probes ahead each frame with a short forward raycast. On any
 * forward hit it spawns the chunks prefab at its own pose and destroys itself. If the hit collider
 * is tagged Enemy and named enemy1 through enemy10, it also sets that enemy's counter on
 * heroattack to 3. Side rays and collision callbacks only log names.
 */
using UnityEngine;
using UnityEngine.UI;

public class particlesHit : MonoBehaviour {
	
		Ray ray;

		/// <summary>
		/// These offsets are not assigned in this class, so the rays start at the object's
		/// position.
		/// </summary>
		private Vector3 frontoffSets;
		private Vector3 leftoffSets;
		private Vector3 riteoffSets;
		RaycastHit hit;
		RaycastHit lefthit;
		RaycastHit ritehit;
		public GameObject chunks;
		GameObject clone; 

		// Use this for initialization
		void Start () 
		{
		}
	
		// Update is called once per frame
		void Update () 
		{
			Vector3 front = transform.TransformDirection(Vector3.forward);
			Debug.DrawRay(transform.position+frontoffSets, front, Color.red);

			// The ray reaches at most 1 unit, so only contacts that close spawn chunks and destroy
			// the object.
			if (Physics.Raycast (transform.position+frontoffSets, front, out hit,1)) {
				print (hit.collider.name);

				if(hit.collider.tag=="Enemy")
				{
					clone=(GameObject)Instantiate (chunks,this.transform.position,this.transform.rotation);
					// Destroy takes effect at the end of the frame, so the name checks and side
					// rays below still run this frame.
					Destroy(gameObject);
					if(hit.collider.name=="enemy1")
					{
						print("Enemy1particleeeeeeeeeeeeeeees");
						// Names must match exactly; any other name on an Enemy-tagged collider
						// gets chunks but sets no counter.
						heroattack.eneCounter1=3;
					}
					if(hit.collider.name=="enemy2")
					{
						print("Enemy2");
						heroattack.eneCounter2=3;
					}
					if(hit.collider.name=="enemy3")
					{
						print("Enemy3");
						heroattack.eneCounter3=3;
					}

					if(hit.collider.name=="enemy4")
					{
						print("Enemy4");
						heroattack.eneCounter4=3;
					}
					if(hit.collider.name=="enemy5")
					{
						print("Enemy5");
						heroattack.eneCounter5=3;
					}
					if(hit.collider.name=="enemy6")
					{
						print("Enemy6");
						heroattack.eneCounter6=3;
					}

					if(hit.collider.name=="enemy7")
					{
						print("Enemy7");
						heroattack.eneCounter7=3;
					}
					if(hit.collider.name=="enemy8")
					{
						print("Enemy8");
						heroattack.eneCounter8=3;
					}
					if(hit.collider.name=="enemy9")
					{
						print("Enemy9");
						heroattack.eneCounter9=3;
					}
					if(hit.collider.name=="enemy10")
					{
						print("Enemy10");
						heroattack.eneCounter10=3;
					}
				}
				else
				{
					clone=(GameObject)Instantiate (chunks,this.transform.position,this.transform.rotation);
					Destroy(gameObject);
				}
			}

		//left
			Vector3 left = transform.TransformDirection(Vector3.left * 0.5f);
			Debug.DrawRay(transform.position+leftoffSets, left, Color.red);
			// The direction is scaled to 0.5 for the debug line's length; the cast's own limit is
			// also 0.5 units.
			if (Physics.Raycast (transform.position+leftoffSets, left, out lefthit,.5f)) {
				print (lefthit.collider.name);
			}

		//right

			Vector3 right = transform.TransformDirection(Vector3.right * .5f);
			Debug.DrawRay(transform.position+riteoffSets, right, Color.red);
			if (Physics.Raycast (transform.position+riteoffSets, right, out ritehit,.5f)) {
				print (ritehit.collider.name);
			}
		}

		/// <summary>
		/// The three physics callbacks only print the collider name and do not change game state.
		/// </summary>
		void OnCollisionEnter(Collision col)
		{
			print (col.collider.name);
		}

		void OnTriggerEnter(Collider col)
		{
			print (col.GetComponent<Collider>().name);
		}

		void OnControllerColliderHit(ControllerColliderHit hit)
		{
			print (hit.collider.name);
		}
}
