/*
 * Moves this object from the Horizontal, Vertical and Jump inputs. Each frame it decides grounding
 * with short downward raycasts, feeds the Animator, climbs while other scripts set scala, faces by
 * flipping scale, and pushes the Rigidbody2D toward max_speed. Jump and jetpack input only set
 * Animator flags. jump, jet and if_jetpack, invoked by name, apply the force or the sprite.
 */
using UnityEngine;

public class player_controller : MonoBehaviour {
	
	private bool grounded;
	private bool froze;
	
	private GameObject[] ground_list;
	
	
	public float input;
	public bool running;
	public Animator anim;
	
	public float max_speed;
	public float force;
	public float jump_force;
	
	public float input_vertical;
	
	private float base_scale;
	
	public bool scala;
	public float climb_speed;
	private bool climbing;
	
	public bool jetpack;
	public Sprite jetpack_sprite;
	
	// Use this for initialization
	void Start () 
	{
		
		base_scale = transform.localScale.x;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// grounded stays true when no ground-tagged objects exist. Otherwise it becomes true only
		// if some probe hits.
		grounded = true;
		ground_list = GameObject.FindGameObjectsWithTag("ground");
		
		foreach (GameObject ground_points in ground_list)
		{
			
			// Each probe casts 0.01 units straight down. Only colliders tagged box count as
			// ground, and the first hit ends the loop.
			RaycastHit2D hit = Physics2D.Raycast(ground_points.transform.position, -Vector2.up, 0.01f);
		
			if(hit.collider != null && hit.collider.tag == "box" ) 
			{
		
				grounded = true;
				break;
		
			}
		
			else
			{
		
				grounded = false;
			
			}
		
		}
		
		input_vertical = Input.GetAxisRaw("Vertical");
		input = Input.GetAxisRaw("Horizontal");
		
		// animator
		
		anim.SetFloat("input",Mathf.Abs(input));
		anim.SetBool("jump",false);
		anim.SetBool("grounded",grounded);
		anim.SetBool("running",running);
		
		// This uses climbing from the previous frame, since it is updated below. Kinematic mode
		// removes gravity on the ladder.
		if(climbing)
		{
			
			anim.SetBool("grounded",true);
			anim.SetBool("climb",true);
			rigidbody2D.isKinematic = true;
		
		}
		
		else
		{
		
			anim.SetBool("climb",false);
			rigidbody2D.isKinematic = false;
			
		}
		
		// end animator
		
		climbing = climbing && scala;
		// Only upward input starts climbing. Up or down moves climb_speed units per second; for
		// example, 3 at deltaTime 0.02 gives 0.06 per frame.
		if(scala && input_vertical > 0.1)
		{
			print("UP");
			climbing = true;
			anim.SetBool("climb_paused", false);
			transform.position = new Vector3(transform.position.x, transform.position.y + climb_speed * Time.deltaTime, transform.position.z);
			
		}
		
		else if(scala && input_vertical < 0)
		{
			print("DOWN");
			
			anim.SetBool("climb_paused", false);
			transform.position = new Vector3(transform.position.x, transform.position.y - climb_speed * Time.deltaTime, transform.position.z);
			
		}
		
		
		else
		{
			anim.SetBool("climb_paused", true);
		}	
		
		// Only the animator flag is set here. It is reset to false at the top of each frame.
		if(Input.GetButtonDown("Jump") && grounded && !jetpack)
		{
			
			anim.SetBool("jump",true);
			
		}
		
		anim.SetBool("Jetpack",false);
		// Holding Jump with the jetpack sets the Jetpack bool, which is reset each frame just
		// above.
		if(Input.GetButton("Jump") && jetpack)
		{
			print("jump fggt");
			
			anim.SetBool("Jetpack",true);
			
		}
					
		// Sideways input flips the x scale to face that way and cancels climbing.
		if(input < -0.1 && !froze)
		{
			climbing = false;
			transform.localScale = new Vector3(-base_scale , base_scale , base_scale);
			
			
		}
		
		else if(input > 0.1 && !froze)
		{
			climbing = false;
			transform.localScale = new Vector3(base_scale ,base_scale , base_scale);
			
		}
		
		else if(grounded)
		{
			
			// With no sideways input on the ground, horizontal velocity is zeroed to stop sliding.
			// In the air, momentum is kept.
			rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
		
		}
		
		// Force is added while speed is below max_speed, so the cap is soft. With max_speed 5 and
		// velocity 4.9, a full push is still added and may overshoot.
		if(input > 0)
		{
		
			Vector2 speed = rigidbody2D.velocity;
			if (speed.x < max_speed && !froze)
			{
				
				rigidbody2D.AddForce(new Vector2(force,0));
			
			}
		
		}
		
		if(input < 0)
		{
		
			if (rigidbody2D.velocity.x > -max_speed && !froze)
			{
				
				rigidbody2D.AddForce(new Vector2(-force,0));
			
			}
		
		}
		
	}
	
	
	void jet()
	{
	
		// This gives a ninth of jump_force per call; for example, 900 gives 100.
		rigidbody2D.AddForce(new Vector2(0 , jump_force/9));
	
	}
	
	
	void jump() // chiamato da animazione
	{
	
		rigidbody2D.AddForce(new Vector2(0 , jump_force));
		
	}
	
	void if_jetpack()
	{
	
		if(jetpack)
		{
		
			// The sprite changes only when jetpack is set, and is otherwise left as it is.
			gameObject.GetComponent<SpriteRenderer>().sprite = jetpack_sprite;
		
		}
		
	}
}
