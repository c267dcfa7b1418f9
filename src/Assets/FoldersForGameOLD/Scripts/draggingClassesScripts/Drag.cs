/*
 * Makes a sprite a draggable tool in two scenes, chosen by build index 3 or 4, and picks each
 * tool's reactions by comparing the GameObject's name. A press records the grab offset and start
 * position, plays a click and a short scale bounce, and starts hint animations or effects through
 * the scene controller (checkingScene or treatmentScene). Each drag frame moves the tool with the
 * pointer and tests its position against a named target sprite's bounds. A hit snaps the tool,
 * removes this Drag component and calls the scene's action method. A release puts the tool back at
 * its start position and undoes the press effects; every object is found by exact name with
 * GameObject.Find.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this
/// attribute adds a BoxCollider along with the script.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
		public float opacity = 0.004f;
		bool isTissueSoundRunning = false;
		//Detecting Change
		bool isChange = false;
		//Scissor count for detecting the scissor count
		int scissorCount = 0;
		//Original position of the dragged object
		public static Vector3 setPosOnUP;
		//Screen Point
		private Vector3 screenPoint;
		//Offset
		private Vector3 offset;
		/// <summary>
		/// Listeners on these three events run after this class's own per-level logic in the
		/// matching handler. Each event is raised only when it has at least one subscriber.
		/// </summary>
		public event System.Action ActionDownEvent;
		public event System.Action ActionMoveEvent;
		public event System.Action ActionUpEvent;
	
		/// <summary>
		/// The grab offset is the object's position minus the pointer's world point, and
		/// OnMouseDrag adds it back so the pivot doesn't jump to the pointer. For example, an
		/// object at (1,2) and a pointer at (0.5,2) give an offset of (0.5,0). The start position
		/// goes into the static setPosOnUP, which every Drag instance shares and which holds the
		/// position of whichever object was pressed last; OnMouseUp relies on this press coming
		/// first.
		/// </summary>
		void OnMouseDown ()
		{
				//Storing the distance between the object and the pointer in offset
				offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
				//Setting original position of current object
				setPosOnUP = gameObject.transform.position;
				// At build index 3 the tools talk to the checkingScene object. Each block below
				// runs only for the tool whose GameObject name matches exactly.
				if (Application.loadedLevel == 3) {
				
						//CHECK YOU UP SCENE
						if (transform.gameObject.transform.name == "thermameter") {
								// xPos and yPos are written before playHandAnim is called, so that
								// call sees this tool's coordinates. The spoon block below uses
								// the same pair.
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().xPos = -0.9312845f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().yPos = -0.2541902f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().playHandAnim ();
								// A single shared object named itemclick plays the click sound for
								// every tool.
								GameObject.Find ("itemclick").audio.Play ();
								// scaleAim and any running iTween are removed before the press
								// tween so they stop driving the scale; OnMouseUp adds scaleAim
								// back. Unity's Destroy takes effect at the end of the frame.
								Destroy (GameObject.Find ("thermameter").GetComponent<scaleAim> ());
								iTween.Stop (GameObject.Find ("thermameter"));
								// The scale is reset to the base of 0.6 and two tweens follow. The
								// first shrinks linearly to 0.4 over 0.1 s; the second starts
								// after 0.12 s and springs back to 0.6 over 0.3 s. The delay lets
								// the shrink finish before the spring begins.
								GameObject.Find ("thermameter").transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
								iTween.ScaleTo (GameObject.Find ("thermameter"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("thermameter"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));
						}
						//Check YOUr PAIN
						if (transform.gameObject.transform.name == "painRemover") {
								// Same press pattern as the thermometer, with this tool's hand
								// coordinates and a 0.6 base that dips to 0.4.
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().xPos = -0.7994594f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().yPos = 1.571634f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().playHandAnim ();
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("painRemover").transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
								Destroy (GameObject.Find ("painRemover").GetComponent<scaleAim> ());
								iTween.Stop (GameObject.Find ("painRemover"));
								iTween.ScaleTo (GameObject.Find ("painRemover"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("painRemover"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));
								
						}
						//Check Your BP
						if (transform.gameObject.transform.name == "bpMachine") {
				
								// Same pattern again, with a 0.8 base that dips to 0.6.
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().xPos = -0.3325848f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().yPos = -1.396537f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().playHandAnim ();
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("bpMachine").transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
								Destroy (GameObject.Find ("bpMachine").GetComponent<scaleAim> ());								
								iTween.Stop (GameObject.Find ("bpMachine"));
								// The stethoScopIndicator becomes visible at 1.5 and then
								// ping-pongs to 1.7 and back every 0.7 s in local space. It keeps
								// pulsing until OnMouseUp stops the tween and scales it to zero.
								GameObject.Find ("stethoScopIndicator").transform.localScale = new Vector3 (1.5f, 1.5f, 1f);									
								iTween.ScaleTo (GameObject.Find ("bpMachine"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("bpMachine"), iTween.Hash ("x", 0.8f, "y", 0.8f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));	
								iTween.ScaleTo (GameObject.Find ("stethoScopIndicator"), iTween.Hash ("x", 1.7f, "y", 1.7f, "time", 0.7f, "EaseType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true, "delay", 0.0f));								
						}
						//Check Your TONGUE
						if (transform.gameObject.transform.name == "spoon") {
				
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().xPos = -0.9312845f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().yPos = -0.2541902f;
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().playHandAnim ();
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("spoon").transform.localScale = new Vector3 (1f, 1f, 1f);
								Destroy (GameObject.Find ("spoon").GetComponent<scaleAim> ());								
								iTween.Stop (GameObject.Find ("spoon"));									
								// The selected character's open-mouth sprite, named "charcat" plus
								// i_selectedChar, is shown by giving it a non-zero scale.
								// OnMouseUp hides it again with scale 0.
								GameObject.Find ("charcat" + GameManager.Instance.i_selectedChar + "OpenMouth").transform.localScale = new Vector3 (1.05f, 1f, 1f);									
								iTween.ScaleTo (GameObject.Find ("spoon"), iTween.Hash ("x", 0.8f, "y", 0.8f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("spoon"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));
						}
						// The wound cleaner has no hand hint and no scaleAim step. It squashes to
						// 0.7 in y over 0.3 s and springs back to 1; the second tween is delayed
						// 0.3 s so it starts when the first ends.
						if (transform.gameObject.transform.name == "woundCleaner") {
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("woundCleaner").transform.localScale = new Vector3 (1f, 1f, 1f);
								iTween.ScaleTo (GameObject.Find ("woundCleaner"), iTween.Hash ("y", 0.7f, "time", 0.3f, "easetype", iTween.EaseType.easeInElastic, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("woundCleaner"), iTween.Hash ("y", 1.0f, "time", 0.3f, "easetype", iTween.EaseType.easeInElastic, "looptype", iTween.LoopType.none, "delay", 0.3f));
								// Sprites are shown and hidden through scale here: the normal
								// mouth goes to 0 and the open-mouth lock sprite to 1. OnMouseUp
								// swaps them back.
								GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "Mouth").transform.localScale = new Vector3 (0f, 0f, 1f);
								GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "openMouthForLock").transform.localScale = new Vector3 (1f, 1f, 1f);											
						}							
				}
		
				//--------------Level 4 Logic------------------------//
				if (Application.loadedLevel == 4) {
						//Tissue Papper
						if (transform.gameObject.transform.name == "tissuePapper") {						
								// At build index 4 the treatmentScene object is used the same way:
								// hand coordinates are set first, then playHandAnim.
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().xPos = -0.3961972f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().yPos = -0.02654123f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().playHandAnim ();
								GameObject.Find ("itemclick").audio.Play ();
								Destroy (GameObject.Find ("tissuePapper").GetComponent<scaleAim> ());										
								iTween.Stop (GameObject.Find ("tissuePapper"));
								iTween.ScaleTo (GameObject.Find ("tissuePapper"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("tissuePapper"), iTween.Hash ("x", 1.7f, "y", 1.7f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));			
						
						}
						//Injection
						if (transform.gameObject.transform.name == "injection") {
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().xPos = -1.953575f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().yPos = -1.899318f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().playHandAnim ();
								// The injection indicator is shown at scale 1 and pulses only its
								// x between 1 and 1.1 every 0.2 s. OnMouseUp stops the tween,
								// removes the indicator's iTween component and hides it.
								GameObject.Find ("injectionIndicator").transform.localScale = new Vector3 (1f, 1f, 1f);
						
								iTween.ScaleTo (GameObject.Find ("injectionIndicator"), iTween.Hash ("x", 1.1f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("injection").transform.localScale = new Vector3 (0.7f, 0.7f, 1f);
								iTween.ScaleTo (GameObject.Find ("injection"), iTween.Hash ("x", 0.5f, "y", 0.5f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("injection"), iTween.Hash ("x", 0.7f, "y", 0.7f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));			
						}
						//Remove Your peices					
						if (transform.gameObject.transform.name == "eyeDroper") {
								// The hand hint is flipped vertically while the eye dropper is
								// held. Both the release and a drop on the target set FlipY back
								// to false.
								GameObject.Find ("handInstruction").GetComponent<tk2dSprite> ().FlipY = true;
								GameObject.Find ("eyeDroper").transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().xPos = 1.47801f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().yPos = 0.5248085f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().playHandAnim ();
								GameObject.Find ("itemclick").audio.Play ();
								Destroy (GameObject.Find ("eyeDroper").GetComponent<scaleAim> ());										
								iTween.Stop (GameObject.Find ("eyeDroper"));
								iTween.ScaleTo (GameObject.Find ("eyeDroper"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("eyeDroper"), iTween.Hash ("x", 0.8f, "y", 0.8f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));
						}
						//Check for your teeth
						if (transform.gameObject.transform.name == "teethBrush") {
								GameObject.Find ("itemclick").audio.Play ();
								Destroy (GameObject.Find ("teethBrush").GetComponent<scaleAim> ());				
								iTween.Stop (GameObject.Find ("teethBrush"));
								// A sortingOrder of 201 draws the brush above the other sprites
								// while it is held, and release sets it back to 30. The press
								// tween scales x and y separately (0.2/0.8, then 0.4/1.0) so the
								// brush keeps its narrow shape.
								GameObject.Find ("teethBrush").transform.renderer.sortingOrder = 201;
								iTween.ScaleTo (GameObject.Find ("teethBrush"), iTween.Hash ("x", 0.2f, "y", 0.8f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
								iTween.ScaleTo (GameObject.Find ("teethBrush"), iTween.Hash ("x", 0.4f, "y", 1.0f, "time", 0.3f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.none, "delay", 0.12f));
					
						}
					
						//Nozel
						if (transform.gameObject.transform.name == "nozel") {
								// The nozzle only starts the hand hint and shows its laser sprite,
								// stretched to 1.74 in y. It has no press tween and no scaleAim
								// step.
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().xPos = -0.57f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().yPos = 0.183f;
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().playHandAnim ();
								GameObject.Find ("nozelLazer").transform.localScale = new Vector3 (1f, 1.74f, 1f);
						}
						
						
						//Dirt Remover
						if (transform.gameObject.transform.name == "dirtRemover") {
								// The dirt remover, pimple remover, scissor and germ killer only
								// start sounds, particles, an animation or a sprite on press.
								// OnMouseUp stops or hides each of these, and the pimple remover
								// plays just the click.
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("ringParticles").particleSystem.Play ();
								GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("dustRemoverInstruction").transform.localScale = new Vector3 (1f, 1f, 1f);
						}
						//Pimple Remover
						if (transform.gameObject.transform.name == "pimpleRemover") {
								GameObject.Find ("itemclick").audio.Play ();
						}
						//Scissor
						if (transform.gameObject.transform.name == "sciesor") {
								GameObject.Find ("itemclick").audio.Play ();
								// The scissor's sprite animation and its sound start together;
								// release stops both.
								GameObject.Find ("sciesor").GetComponent<tk2dSpriteAnimator> ().Play ();
								GameObject.Find ("scissorSound").GetComponent<AudioSource> ().Play ();				
						}
						//Germ Killer
						if (transform.gameObject.transform.name == "germKiller") {
								GameObject.Find ("itemclick").audio.Play ();
								GameObject.Find ("lazerSound").GetComponent<AudioSource> ().Play ();
								// The laser sprite appears at 0.2 scale, and release sets it back
								// to 0.
								GameObject.Find ("germKillerLaser").transform.localScale = new Vector3 (0.2f, 0.2f, 1f);
						}
				}		
		
				// Raised last, after the tool-specific setup.
				if (ActionDownEvent != null)
						ActionDownEvent ();
		}
		//On Drag event
		void OnMouseDrag ()
		{
				// The depth is screenPoint.z, the same depth used when the offset was computed, so
				// the pointer's world point plus the offset moves the object exactly with the
				// pointer. Unity calls OnMouseDrag every frame the button stays down, even when
				// the pointer doesn't move.
				Vector3 scanpos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				Vector3 moveToObject = Camera.main.ScreenToWorldPoint (scanpos) + offset;
				transform.position = moveToObject;
		
				//----------------------LOGIC STARTS ---------------------//
				if (Application.loadedLevel == 3) {
						// The drop test compares the object's new position (its pivot, not its
						// collider) with the renderer bounds of a named target. Strict
						// inequalities mean a point exactly on an edge doesn't count. The drop
						// fires as soon as the pivot enters the box, without waiting for release.
						if (transform.gameObject.transform.name == "thermameter") {
								if (moveToObject.x > GameObject.Find ("rectSprite").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("rectSprite").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("rectSprite").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("rectSprite").renderer.bounds.max.y) {
															
																Debug.Log ("in the rect");
																// On a hit the tool snaps to a fixed world position
																// and its Drag is destroyed. Destroy is deferred to
																// the end of the frame, so the rest of this method,
																// including ActionMoveEvent, still runs. Later mouse
																// events no longer reach the component, so OnMouseUp
																// doesn't move the tool back to setPosOnUP or re-add
																// scaleAim.
																GameObject.Find ("thermameter").transform.position = new Vector3 (0.4850109f, -0.8262966f, 0f);
																Destroy (GameObject.Find ("thermameter").GetComponent<Drag> ());
																Destroy (GameObject.Find ("thermameter").GetComponent<scaleAim> ());
																iTween.Stop (GameObject.Find ("thermameter"));
																GameObject.Find ("thermameter").transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
																// The sprite is swapped to the "thermametercutted"
																// frame by looking up its id in the sprite's own
																// collection. This happens before thermameterAction1
																// is called.
																GameObject.Find ("thermameter").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("thermameter").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("thermametercutted"));				
																GameObject.Find ("checkingScene").GetComponent<checkingScene> ().thermameterAction1 ();						
														}
												}
										}
								}		
						}
				
						//Check YOUr PAIN
						if (transform.gameObject.transform.name == "painRemover") {
								// The level 3 pain remover uses the injectionRect target, the same
								// name the injection tool tests against in level 4.
								if (moveToObject.x > GameObject.Find ("injectionRect").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("injectionRect").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("injectionRect").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("injectionRect").renderer.bounds.max.y) {
															
																Debug.Log ("in the rect");
																GameObject.Find ("painRemover").transform.position = new Vector3 (0.1472743f, 1.71394f, 0f);
																GameObject.Find ("painRemover").transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
																Destroy (GameObject.Find ("painRemover").GetComponent<Drag> ());
																Destroy (GameObject.Find ("painRemover").GetComponent<scaleAim> ());
																iTween.Stop (GameObject.Find ("painRemover"));
																GameObject.Find ("checkingScene").GetComponent<checkingScene> ().painRemoverAction1 ();
														}
												}
										}
								}
						}
						//Check Your BP
						if (transform.gameObject.transform.name == "bpMachine") {
								// The BP machine's target is rectSprite2, a box it shares with the
								// wound cleaner below.
								if (moveToObject.x > GameObject.Find ("rectSprite2").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("rectSprite2").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("rectSprite2").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("rectSprite2").renderer.bounds.max.y) {
															
																Debug.Log ("in the rect");
																GameObject.Find ("bpMachine").transform.position = new Vector3 (0.1830283f, -1.775599f, 0f);
																Destroy (GameObject.Find ("bpMachine").GetComponent<Drag> ());
																Destroy (GameObject.Find ("bpMachine").GetComponent<scaleAim> ());
																iTween.Stop (GameObject.Find ("bpMachine"));
																GameObject.Find ("checkingScene").GetComponent<checkingScene> ().bpMAchineAction ();
																GameObject.Find ("bpMachine").transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
														}
												}
										}
								}
						}
						//Check Your TONGUE
						if (transform.gameObject.transform.name == "spoon") {
								// The spoon tests against rectSprite, the same box as the
								// thermometer.
								if (moveToObject.x > GameObject.Find ("rectSprite").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("rectSprite").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("rectSprite").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("rectSprite").renderer.bounds.max.y) {
															
																Debug.Log ("level 4");
																GameObject.Find ("spoon").transform.position = new Vector3 (0.09585853f, -0.3130841f, 0f);
																Destroy (GameObject.Find ("spoon").GetComponent<Drag> ());
																Destroy (GameObject.Find ("spoon").GetComponent<scaleAim> ());
																iTween.Stop (GameObject.Find ("spoon"));
																GameObject.Find ("checkingScene").GetComponent<checkingScene> ().spoonAction ();
																GameObject.Find ("spoon").transform.localScale = new Vector3 (1f, 1f, 1f);
														}
												}
										}
								}
						}
						if (transform.gameObject.transform.name == "woundCleaner") {
								if (moveToObject.x > GameObject.Find ("rectSprite2").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("rectSprite2").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("rectSprite2").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("rectSprite2").renderer.bounds.max.y) {
															
																Debug.Log ("level 4");
																GameObject.Find ("woundCleaner").transform.localScale = new Vector3 (1f, 1f, 1f);
																Destroy (GameObject.Find ("woundCleaner").GetComponent<Drag> ());
																Destroy (GameObject.Find ("woundCleaner").GetComponent<scaleAim> ());
																iTween.Stop (GameObject.Find ("woundCleaner"));
																// The wound cleaner snaps to one of two positions:
																// one when i_selectedChar is 1, the other for any
																// other value.
																if (GameManager.Instance.i_selectedChar == 1) {
																		GameObject.Find ("woundCleaner").transform.position = new Vector3 (-0.06279897f, 0.4628081f, 0f);										
																} else {
																		GameObject.Find ("woundCleaner").transform.position = new Vector3 (-0.07530907f, 0.4315329f, 0f);										
																}
																GameObject.Find ("checkingScene").GetComponent<checkingScene> ().removeWoundRemover ();
														}
												}
										}
								}
						}
				}
		
				if (Application.loadedLevel == 4) {
						//Tissue Papper
						if (transform.gameObject.transform.name == "tissuePapper") {
								// In level 4 the tissue and injection hits only destroy Drag and
								// call the scene method. This method sets no snap position or
								// scale for them.
								if (moveToObject.x > GameObject.Find ("magnifierRect").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("magnifierRect").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("magnifierRect").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("magnifierRect").renderer.bounds.max.y) {
																Destroy (GameObject.Find ("tissuePapper").GetComponent<Drag> ());								
																GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().woundCreamAction ();
														}
												}
										}
								}
						}
				
						//Injection
						if (transform.gameObject.transform.name == "injection") {
								// The injection's target is injectionRect; a hit calls
								// lazerAction1.
								if (moveToObject.x > GameObject.Find ("injectionRect").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("injectionRect").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("injectionRect").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("injectionRect").renderer.bounds.max.y) {
																Destroy (GameObject.Find ("injection").GetComponent<Drag> ());
																GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().lazerAction1 ();
														}
												}
										}
								}
						}
			
						//Remove your peices
				
						if (transform.gameObject.transform.name == "eyeDroper") {
								// On a hit, the hand hint flip is cleared and the scale and
								// scaleAim are reset. Only then is Drag removed and
								// woodenNailRemoveAction called.
								if (moveToObject.x > GameObject.Find ("eyeDroperRect").renderer.bounds.min.x) {
										if (moveToObject.x < GameObject.Find ("eyeDroperRect").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("eyeDroperRect").renderer.bounds.min.y) {
														if (moveToObject.y < GameObject.Find ("eyeDroperRect").renderer.bounds.max.y) {
																GameObject.Find ("handInstruction").GetComponent<tk2dSprite> ().FlipY = false;
																GameObject.Find ("eyeDroper").transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
																Destroy (GameObject.Find ("eyeDroper").GetComponent<scaleAim> ());
																iTween.Stop (GameObject.Find ("eyeDroper"));
																Destroy (GameObject.Find ("eyeDroper").GetComponent<Drag> ());
																GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().woodenNailRemoveAction ();
														}
												}
										}
								}
						}
				
						//check for teeth
				
						if (transform.gameObject.transform.name == "teethBrush") {
								// isOnTeeth records whether this frame's position fell inside
								// dirtyTeeth. The check after the bounds test uses it to stop the
								// brushing sound once the brush leaves the teeth.
								bool isOnTeeth = false;
								if (moveToObject.x > GameObject.Find ("dirtyTeeth").renderer.bounds.min.x) {
					
										if (moveToObject.x < GameObject.Find ("dirtyTeeth").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("dirtyTeeth").renderer.bounds.min.y) {
													
							
														if (moveToObject.y < GameObject.Find ("dirtyTeeth").renderer.bounds.max.y) {
								
																// Each drag frame over the teeth lowers dirt1's
																// alpha by 0.003 and forces its RGB to white.
																// Starting from alpha 1, about 300 frames over the
																// teeth pass before alpha is no longer above 0.1.
																// The particles and the sound start only if not
																// already playing, so repeated frames don't restart
																// them.
																if (GameObject.Find ("dirt1").GetComponent<tk2dSprite> ().color.a > 0.1f) {
																		GameObject.Find ("dirt1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("dirt1").GetComponent<tk2dSprite> ().color.a - 0.003f);
																		if (!GameObject.Find ("teethBubbleParticle1").particleSystem.isPlaying) {
											
																				GameObject.Find ("teethBubbleParticle1").particleSystem.Play ();
										
																		}
																		if (!GameObject.Find ("teethBubbleParticle2").particleSystem.isPlaying) {
											
																				GameObject.Find ("teethBubbleParticle2").particleSystem.Play ();
										
																		}
																		if (!GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().isPlaying) {
																				GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().Play ();
																		}
																} else {
																		// Once alpha is 0.1 or less, the next frame over the
																		// teeth stops the sound and makes the dirt fully
																		// transparent. It then removes Drag and calls
																		// sprayAction1.
																		if (GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().isPlaying) {
																				GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().Stop ();
																		}
																		GameObject.Find ("dirt1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
																		Destroy (GameObject.Find ("teethBrush").GetComponent<Drag> ());
																		GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().sprayAction1 ();
										
										
										
																}
																isOnTeeth = true;
										
										
										
														}
								
										
												}
										}
								}
							
							
								// Leaving the teeth box stops the sound but doesn't stop the
								// particles or reset the alpha. Brushing picks up from the current
								// alpha when the brush returns.
								if (!isOnTeeth && GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().isPlaying) {
										GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().Stop ();
								}
						}
				
						//check for Nozel
				
						if (transform.gameObject.transform.name == "nozel") {
								// On a hit the nozzle's Drag is removed and the nozzle is placed
								// by localPosition, relative to its parent, before nozelAction
								// runs.
								if (moveToObject.x > GameObject.Find ("nozelRect").renderer.bounds.min.x) {
					
										if (moveToObject.x < GameObject.Find ("nozelRect").renderer.bounds.max.x) {
												if (moveToObject.y > GameObject.Find ("nozelRect").renderer.bounds.min.y) {
													
							
														if (moveToObject.y < GameObject.Find ("nozelRect").renderer.bounds.max.y) {
								
																Destroy (GameObject.Find ("nozel").GetComponent<Drag> ());								
																GameObject.Find ("nozel").transform.localPosition = new Vector3 (0.1781493f, -4.952747f, 1f);		
																GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().nozelAction ();
													
														}
								
										
												}
										}
								}
						}
				}
		
				// Raised on every drag frame, including the frame in which a drop removed this
				// component.
				if (ActionMoveEvent != null)
						ActionMoveEvent ();
		}
		//On Release event
		void OnMouseUp ()
		{
				// Every released object goes back to setPosOnUP except the one named "hair"
				// followed by GameManager's hairNumber, which is not moved. Because setPosOnUP is
				// static, this is the position recorded by the latest OnMouseDown of any Drag.
				if (transform.gameObject.transform.name != "hair" + GameManager.Instance.hairNumber) {
						gameObject.transform.position = setPosOnUP;
				}
				// Release mostly reverses the press. It fixes the scale, stops the press tween,
				// adds scaleAim back and stops the hand hint.
				if (Application.loadedLevel == 3) {
						if (transform.gameObject.transform.name == "thermameter") {
								GameObject.Find ("thermameter").transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
								iTween.Stop (GameObject.Find ("thermameter"));
								GameObject.Find ("thermameter").AddComponent<scaleAim> ();
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().stopHandAnim ();
						}
			
						if (transform.gameObject.transform.name == "painRemover") {
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().stopHandAnim ();
								GameObject.Find ("painRemover").transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
								iTween.Stop (GameObject.Find ("painRemover"));						
								GameObject.Find ("painRemover").AddComponent<scaleAim> ();
						}
			
						if (transform.gameObject.transform.name == "bpMachine") {
								GameObject.Find ("bpMachine").transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
								iTween.Stop (GameObject.Find ("bpMachine"));
								GameObject.Find ("bpMachine").AddComponent<scaleAim> ();
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().stopHandAnim ();
								// The indicator's ping-pong tween is stopped before the indicator
								// is scaled to zero. Otherwise the tween would keep rewriting its
								// scale.
								iTween.Stop (GameObject.Find ("stethoScopIndicator"));
								GameObject.Find ("stethoScopIndicator").transform.localScale = new Vector3 (0f, 0f, 0f);
						}
			
						if (transform.gameObject.transform.name == "spoon") {
								// Hides the selected character's open-mouth sprite that the press
								// showed.
								GameObject.Find ("charcat" + GameManager.Instance.i_selectedChar + "OpenMouth").transform.localScale = new Vector3 (0f, 0f, 1f);
								GameObject.Find ("spoon").transform.localScale = new Vector3 (1f, 1f, 1f);
								iTween.Stop (GameObject.Find ("spoon"));					
								GameObject.Find ("spoon").AddComponent<scaleAim> ();
								GameObject.Find ("checkingScene").GetComponent<checkingScene> ().stopHandAnim ();						
						}
						if (transform.gameObject.transform.name == "woundCleaner") {
								GameObject.Find ("woundCleaner").transform.localScale = new Vector3 (1f, 1f, 1f);							
								// Swaps the mouth sprites back: the normal mouth goes to 1 and the
								// lock sprite to 0.
								GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "Mouth").transform.localScale = new Vector3 (1f, 1f, 1f);
								GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "openMouthForLock").transform.localScale = new Vector3 (0f, 0f, 1f);										
						}
				}
				// In level 4, tools scaled on press get their base scale back, and tools that only
				// toggled effects just stop them.
				if (Application.loadedLevel == 4) {
						if (transform.gameObject.transform.name == "tissuePapper") {
								GameObject.Find ("tissuePapper").transform.localScale = new Vector3 (1.7f, 1.7f, 1f);
								iTween.Stop (GameObject.Find ("tissuePapper"));
								GameObject.Find ("tissuePapper").AddComponent<scaleAim> ();
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().stopHandAnim ();
						}
				
						if (transform.gameObject.transform.name == "injection") {
								GameObject.Find ("injectionIndicator").transform.localScale = new Vector3 (0f, 0f, 1f);
								GameObject.Find ("injection").transform.localScale = new Vector3 (0.7f, 0.7f, 1f);
								iTween.Stop (GameObject.Find ("injectionIndicator"));
								// After Stop, the indicator's iTween component is destroyed as
								// well.
								Destroy (GameObject.Find ("injectionIndicator").GetComponent<iTween> ());
								iTween.Stop (GameObject.Find ("injection"));
								GameObject.Find ("injection").AddComponent<scaleAim> ();
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().stopHandAnim ();
						}
				
						if (transform.gameObject.transform.name == "eyeDroper") {
								GameObject.Find ("handInstruction").GetComponent<tk2dSprite> ().FlipY = false;
								GameObject.Find ("eyeDroper").transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
								iTween.Stop (GameObject.Find ("eyeDroper"));
								GameObject.Find ("eyeDroper").AddComponent<scaleAim> ();
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().stopHandAnim ();
						}
				
						if (transform.gameObject.transform.name == "teethBrush") {
								GameObject.Find ("teethBrush").transform.localScale = new Vector3 (0.4f, 1f, 1f);
								iTween.Stop (GameObject.Find ("teethBrush"));
								GameObject.Find ("teethBrush").AddComponent<scaleAim> ();
								// Puts the brush back at sortingOrder 30 and stops the brushing
								// sound if the drag left it playing.
								GameObject.Find ("teethBrush").transform.renderer.sortingOrder = 30;
								if (GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().isPlaying) {
										GameObject.Find ("toothBrushSound").GetComponent<AudioSource> ().Stop ();
								}
						}
				
						// The nozzle release stops the hand hint and hides the laser. It adds no
						// scaleAim because the press never removed one.
						if (transform.gameObject.transform.name == "nozel") {
								GameObject.Find ("treatmentScene").GetComponent<treatmentScene> ().stopHandAnim ();						
								GameObject.Find ("nozelLazer").transform.localScale = new Vector3 (0f, 0f, 0f);
						}
				
						// Stops the spray sound and ring particles and hides the instruction shown
						// on press.
						if (transform.gameObject.transform.name == "dirtRemover") {			
								GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("ringParticles").particleSystem.Stop ();
								GameObject.Find ("dustRemoverInstruction").transform.localScale = new Vector3 (0f, 0f, 0f);
						}
				
						if (transform.gameObject.transform.name == "sciesor") {
								GameObject.Find ("scissorSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("sciesor").GetComponent<tk2dSpriteAnimator> ().Stop ();
						}
				
						// Stops the laser sound and hides the laser sprite with a zero scale.
						if (transform.gameObject.transform.name == "germKiller") {
								GameObject.Find ("lazerSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("germKillerLaser").transform.localScale = new Vector3 (0f, 0f, 1f);
						}
				}
				// Raised last on release, after the position restore and the per-tool cleanup.
				if (ActionUpEvent != null)
						ActionUpEvent ();
		}
}
