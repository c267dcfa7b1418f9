/*
 * Lets the player drag this object with the mouse and, while a probe point sits over any of up to
 * nine assigned sprites, steps that sprite's alpha a little on each drag frame until it completes.
 * OnMouseDown records the grab offset and the local position to snap back to, OnMouseDrag moves
 * the object and runs the nine overlap checks, and OnMouseUp restores position, sorting order and
 * cursor. Completing a sprite stops the loop sound, plays the stars particles, locks that sprite
 * through its chk flag and, when targetObject and actionName are set, sends actionName to it. Each
 * mouse handler ends by raising its matching event for outside listeners.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]

public class DragAlphaINCMulti : MonoBehaviour
{	
	#region Public Variables
	/// <summary>
	/// Probe point for the spr1 and spr2 checks only; spr3 to spr9 test this object's own position
	/// instead.
	/// </summary>
	public tk2dSprite rectSpr;
	public string actionName;
	/// <summary>
	/// Overwritten on every mouse down, so any value set in the inspector is replaced before it is
	/// used on mouse up.
	/// </summary>
	public Vector3 setPosOnUP;
	/// <summary>
	/// Any of spr1 to spr9 may be left null; a null slot is skipped entirely during the drag.
	/// </summary>
	public tk2dSprite spr1;
	public tk2dSprite spr2;
	public tk2dSprite spr3;
	public tk2dSprite spr4;
	public tk2dSprite spr5;
	public tk2dSprite spr6;
	public tk2dSprite spr7;
	public tk2dSprite spr8;
	public tk2dSprite spr9;
	    public bool toolAnimation;
	public AudioSource sound;
	public ParticleSystem stars;
	public GameObject targetObject;
	/// <summary>
	/// Only the spr1 completion reads this; when true, spr1 is passed as the message argument, and
	/// every other sprite sends actionName with no argument.
	/// </summary>
	public bool sendObj;
    /// <summary>
    /// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively, after this class
    /// has done its own work.
    /// </summary>
    public event Action ActionDownEvent;		 
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;	
	#endregion
	
	#region Private Variables
	/// <summary>
	/// Once set, the matching sprite's check fails for good, so it fades and fires its message
	/// once; nothing in this class clears these flags.
	/// </summary>
	private bool chk1=false;
	private bool chk2=false;
	private bool chk3=false;
	private bool chk4=false;
	private bool chk5=false;
	private bool chk6=false;
	private bool chk7=false;
	private bool chk8=false;
	private bool chk9=false;
	/// <summary>
	/// Per-sprite progress, rising by a fixed step on each drag frame the probe is inside the
	/// sprite, and clamped to 1 on completion.
	/// </summary>
	private float alphaVar1=0f;
	private float alphaVar2=0f;
	private float alphaVar3=0f;
	private float alphaVar4=0f;
	private float alphaVar5=0f;
	private float alphaVar6=0f;
	private float alphaVar7=0f;
	private float alphaVar8=0f;
	private float alphaVar9=0f;
	/// <summary>
	/// Not assigned in this class, so the depth passed to ScreenToWorldPoint is its default z of
	/// zero.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	#endregion
	
	void Start () {

	}
	
	/// <summary>
	/// Raises the sorting order so the dragged object draws above others, and hides the cursor for
	/// the length of the drag.
	/// </summary>
	void OnMouseDown () {
		transform.renderer.sortingOrder=20;
		// Keeps the point where the object was grabbed under the mouse, so the object does not
		// jump its pivot to the cursor on the first drag frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint( new Vector3( Input.mousePosition.x, Input.mousePosition.y, screenPoint.z ) );
		Screen.showCursor=false;
		setPosOnUP=gameObject.transform.localPosition;

		if (ActionDownEvent != null)
				ActionDownEvent ();
	
	}
	
	/// <summary>
	/// Runs once per frame while the mouse button is held after a press on this collider, so the
	/// fade speed depends on frame rate.
	/// </summary>
	void OnMouseDrag () {
		Vector3 currentScreenSpace = new Vector3( Input.mousePosition.x, Input.mousePosition.y, screenPoint.z );
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint( currentScreenSpace ) + offset;
		transform.position = currentPosition ;

		// The overlap test accepts the probe when it lies between the sprite's position plus half
		// of GetBounds().min and plus half of GetBounds().max on both axes; for a sprite at x=2
		// with bounds min.x -1 and max.x 1, x must be strictly between 1.5 and 2.5.
		if(spr1!=null)
		{
		    if(rectSpr.transform.position.x>spr1.transform.position.x+(spr1.GetBounds().min.x/2) && rectSpr.transform.position.y>spr1.transform.position.y+(spr1.GetBounds().min.y/2) && 
		        rectSpr.transform.position.x<spr1.transform.position.x+(spr1.GetBounds().max.x/2) &&  rectSpr.transform.position.y<spr1.transform.position.y+(spr1.GetBounds().max.y/2)
		         && !chk1)//RectangleCollider Canned
				{
			        // From zero at a step of 0.005, the alpha passes 1 after roughly 200 frames
			        // inside the sprite; the frame that crosses it does the completion work
			        // instead of another color update.
			        if (alphaVar1>1f) 
				{
				    chk1=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar1=1f;
					if(targetObject)
					{
						// An empty actionName sends nothing; sendObj chooses between a bare
						// message and one carrying spr1.
						if(!actionName.Equals(string.Empty) && sendObj==false)targetObject.SendMessage(actionName);
						if(!actionName.Equals(string.Empty) && sendObj==true)targetObject.SendMessage(actionName,spr1);
					}
				}
				else
				{	
					// The loop sound is started only when not already playing, so it keeps running
					// across frames while the sprite fills.
					alphaVar1+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr1.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alphaVar1);
				}
			}
		  	
		}
		
		
		if(spr2!=null)
		{
			// Same test as spr1, also probed with rectSpr, but the completion message never
			// carries an argument.
			if(rectSpr.transform.position.x>spr2.transform.position.x+(spr2.GetBounds().min.x/2) && rectSpr.transform.position.y>spr2.transform.position.y+(spr2.GetBounds().min.y/2) && 
		        rectSpr.transform.position.x<spr2.transform.position.x+(spr2.GetBounds().max.x/2) &&  rectSpr.transform.position.y<spr2.transform.position.y+(spr2.GetBounds().max.y/2) && !chk2)//RectangleCollider Canned
				{
			        if (alphaVar2>1f) 
				{
					chk2=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar2=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					alphaVar2+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr2.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alphaVar2);
				}
			}
		  	
		}
		
		//third one
		if(spr3!=null)
		{
			// From here on the probe is this dragged object's own position rather than rectSpr.
			if(transform.position.x>spr3.transform.position.x+(spr3.GetBounds().min.x/2) && transform.position.y>spr3.transform.position.y+(spr3.GetBounds().min.y/2) && 
		        transform.position.x<spr3.transform.position.x+(spr3.GetBounds().max.x/2) &&  transform.position.y<spr3.transform.position.y+(spr3.GetBounds().max.y/2) && !chk3)//RectangleCollider Canned
				{
			        if (alphaVar3>1f) 
				{
				    chk3=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar3=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					// Larger step than the others, so spr3 completes in about 112 frames instead
					// of about 200.
					alphaVar3+=.009f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr3.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alphaVar3);
				}
			}
		  	
		}
		
		//Foutht one
		if(spr4!=null)
		{
			if(transform.position.x>spr4.transform.position.x+(spr4.GetBounds().min.x/2) && transform.position.y>spr4.transform.position.y+(spr4.GetBounds().min.y/2) && 
		        transform.position.x<spr4.transform.position.x+(spr4.GetBounds().max.x/2) &&  transform.position.y<spr4.transform.position.y+(spr4.GetBounds().max.y/2) && !chk4)//RectangleCollider Canned
				{
			        if (alphaVar4>1f) 
				{
				    chk4=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar4=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					alphaVar4+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	// Sprites four to nine use 1 minus the progress, so they fade out from opaque
		          	// while the first three fade in.
		          	spr4.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1-alphaVar4);
				}
			}	
		}
		
		//fifth one
		if(spr5!=null)
		{
			if(transform.position.x>spr5.transform.position.x+(spr5.GetBounds().min.x/2) && transform.position.y>spr5.transform.position.y+(spr5.GetBounds().min.y/2) && 
		        transform.position.x<spr5.transform.position.x+(spr5.GetBounds().max.x/2) &&  transform.position.y<spr5.transform.position.y+(spr5.GetBounds().max.y/2) && !chk5)//RectangleCollider Canned
				{
			        if (alphaVar5>1f) 
				{
					chk5=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar5=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					alphaVar5+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr5.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1-alphaVar5);
				}
			}
		  	
		}
	
		//sixth one
		if(spr6!=null)
		{
			if(transform.position.x>spr6.transform.position.x+(spr6.GetBounds().min.x/2) && transform.position.y>spr6.transform.position.y+(spr6.GetBounds().min.y/2) && 
		        transform.position.x<spr6.transform.position.x+(spr6.GetBounds().max.x/2) &&  transform.position.y<spr6.transform.position.y+(spr6.GetBounds().max.y/2) && !chk6)//RectangleCollider Canned
				{
			        if (alphaVar6>1f) 
				{
					chk6=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar6=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					alphaVar6+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr6.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1-alphaVar6);
				}
			}
		  	
		}
		
		//seventh one
		if(spr7!=null)
		{
			if(transform.position.x>spr7.transform.position.x+(spr7.GetBounds().min.x/2) && transform.position.y>spr7.transform.position.y+(spr7.GetBounds().min.y/2) && 
		        transform.position.x<spr7.transform.position.x+(spr7.GetBounds().max.x/2) &&  transform.position.y<spr7.transform.position.y+(spr7.GetBounds().max.y/2) && !chk7)//RectangleCollider Canned
				{
			        if (alphaVar7>1f) 
				{
				    chk7=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar7=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					alphaVar7+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr7.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1-alphaVar7);
				}
			}
		  	
		}
		
		//eight one
		if(spr8!=null)
		{
			if(transform.position.x>spr8.transform.position.x+(spr8.GetBounds().min.x/2) && transform.position.y>spr8.transform.position.y+(spr8.GetBounds().min.y/2) && 
		        transform.position.x<spr8.transform.position.x+(spr8.GetBounds().max.x/2) &&  transform.position.y<spr8.transform.position.y+(spr8.GetBounds().max.y/2) && !chk8)//RectangleCollider Canned
				{
			        if (alphaVar8>1f) 
				{
					chk8=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar8=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					alphaVar8+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr8.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1-alphaVar8);
				}
			}
		}
		
		//nine one
		if(spr9!=null)
		{
			if(transform.position.x>spr9.transform.position.x+(spr9.GetBounds().min.x/2) && transform.position.y>spr9.transform.position.y+(spr9.GetBounds().min.y/2) && 
		        transform.position.x<spr9.transform.position.x+(spr9.GetBounds().max.x/2) &&  transform.position.y<spr9.transform.position.y+(spr9.GetBounds().max.y/2) && !chk9)//RectangleCollider Canned
				{
			        if (alphaVar9>1f) 
				{
					chk9=true;
					if(sound!=null)sound.Stop();
					if(stars!=null)stars.Play();
					alphaVar9=1f;
					if(targetObject && !actionName.Equals(string.Empty))targetObject.SendMessage(actionName);
				}
				else
				{	
					alphaVar9+=.005f;
					if(sound!=null && sound.isPlaying==false)sound.Play();
		          	spr9.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1-alphaVar9);
				}
			}
		}

        // Raised on every drag frame, whether or not any sprite changed.
        if (ActionMoveEvent != null)
            ActionMoveEvent();
	
	}
	
	/// <summary>
	/// Snaps the object back to the local position recorded on mouse down, restores the sorting
	/// order to 10, shows the cursor and cuts any fill sound still playing.
	/// </summary>
	void OnMouseUp () {
	
		transform.renderer.sortingOrder=10;
		gameObject.transform.localPosition=setPosOnUP;
		Screen.showCursor=true;
		if(sound!=null)sound.Stop();
	
		if (ActionUpEvent != null)
				ActionUpEvent ();
	
	}
	
}
