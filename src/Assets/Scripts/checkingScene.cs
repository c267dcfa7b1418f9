/*
 * Runs a scripted examination scene: the selected character walks in, a tray of tools drops down,
 * and the player uses the tools one at a time. Each step is chained to the next through iTween
 * oncomplete callbacks, which name methods on this object as strings, so the end of one animation
 * starts the next step. The shared toolNumber decides which tool enableFirsttool makes usable
 * next, and each tool's finishing method raises it before enableFirsttool runs again. Blinking,
 * coughing and the nose drop loop keep restarting themselves, and the back and next buttons load
 * other scenes by build index.
 */
using UnityEngine;
using System.Collections;

public class checkingScene : MonoBehaviour 
{
		/// <summary>
		/// Spoonfuls of syrup given so far; spoonAction2 ends the syrup step on the second one.
		/// </summary>
		int syrupCount;
		bool isThermameterPlaying;	
	/// <summary>
	/// World position where playHandAnim places the hand hint; these fields are public, so values
	/// set on the scene object take the place of these defaults.
	/// </summary>
	public float xPos=1.647816f;
	public float yPos=0.8964903f;
	/// <summary>
	/// Selects the tool enableFirsttool arms: 1 thermameter, 2 bpMachine, 3 syrupBottle, 4 spoon, 5
	/// painRemover, 6 woundCleaner. It starts at 1 and is raised by each tool's finishing method.
	/// </summary>
	int toolNumber=1;
		void Start () 
		{
				// Resets the local counters and the shared GameManager flags so the scene starts
				// without values left over from earlier play.
				syrupCount=0;
				GameManager.Instance.isShowerDone=false;
				isThermameterPlaying=false;
				GameManager.Instance.isThermameterPerforming=false;

				// Sorting orders layer the particle effects against the sprites; the stars, smoke
				// and syrup effects start stopped and are played when a step needs them.
				GameObject.Find("starParticles").particleSystem.renderer.sortingOrder=36;
				GameObject.Find("starParticles").particleSystem.Stop();


				GameObject.Find("smoke").particleSystem.renderer.sortingOrder=215;
				GameObject.Find("smoke").particleSystem.Stop();

				GameObject.Find("tearParticle1").particleSystem.renderer.sortingOrder=15;
				GameObject.Find("tearParticle2").particleSystem.renderer.sortingOrder=15;
				GameObject.Find("tearParticle12").particleSystem.renderer.sortingOrder=15;
				GameObject.Find("tearParticle22").particleSystem.renderer.sortingOrder=15;


				GameObject.Find("syrupParticle").particleSystem.renderer.sortingOrder=200;
				GameObject.Find("syrupParticle").particleSystem.Stop();

				GameObject.Find("stethoScopIndicator").transform.localPosition=new Vector3(0.1521788f,-1.440132f,1f);

				// Fully transparent white, so these rect sprites stay in the scene but cannot be
				// seen.
				GameObject.Find("rectSprite").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				GameObject.Find("rectSprite2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				GameObject.Find ("injectionRect").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);

				// Only the chosen character walks in, and when its tween ends (0.1 s delay plus 3
				// s) dropToolsAction starts the tool sequence. Each branch stops one pair of tear
				// particles and leaves the other pair running.
				if(GameManager.Instance.i_selectedChar==1)
				{
						iTween.MoveTo(GameObject.Find("char1"),iTween.Hash("x",0.09769154f,"time",3f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.1f,"oncomplete","dropToolsAction","oncompletetarget",this.gameObject));
				GameObject.Find("tearParticle12").particleSystem.Stop();
				GameObject.Find("tearParticle22").particleSystem.Stop();

				}else{
						// Any value other than 1 takes this branch, which also sets char2's scale
						// to 1 and moves the circle indicator.
						iTween.MoveTo(GameObject.Find("char2"),iTween.Hash("x",0.3229518f,"y",-1.208079f,"time",3f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.1f,"oncomplete","dropToolsAction","oncompletetarget",this.gameObject));
						GameObject.Find("char2").transform.localScale=new Vector3(1,1,1);
						GameObject.Find("circleIndecator").transform.localPosition=new Vector3(-0.8612181f,-0.5316003f,1);
					GameObject.Find("tearParticle1").particleSystem.Stop();
					GameObject.Find("tearParticle2").particleSystem.Stop();

				}


				// The blink and cough coroutines restart themselves, and noseDropAction1 starts a
				// grow and shrink cycle that keeps calling itself through noseDropAction2. The
				// hand hint stays hidden until playHandAnim is called.
				StartCoroutine(eyeAnimation());
				StartCoroutine(dissableBtns());
				stopHandAnim();
				noseDropAction1();

				StartCoroutine(babycoughSoundAction());


				// Asks ShowAds to show its AdMob interstitial as the scene opens.
				ShowAds.Instance.ShowAdmobInterstitial();
		}
	/// <summary>
	/// Used as the oncomplete target of the gauge dot tweens, so each dot plays a tick of the
	/// thermometer sound as it finishes.
	/// </summary>
	void playThermameterSound(){
		GameObject.Find("thermameterSound").audio.Play();
	}
		/// <summary>
		/// Plays the cough every 9 s: each run waits, plays the sound and then starts a fresh copy
		/// of itself.
		/// </summary>
		IEnumerator babycoughSoundAction()
		{
				yield return new WaitForSeconds(9f);
				GameObject.Find("babyCoughSound").audio.Play();
				StartCoroutine(babycoughSoundAction());
		}
		/// <summary>
		/// Grows the nose drop to 0.8 over 4.5 s after a 2 s pause, then noseDropAction2 shrinks it
		/// to 0 in 0.3 s after another 2 s and calls back here, so one cycle takes about 8.8 s. The
		/// object name is built from the selected character, for example char1NoseDrop when
		/// i_selectedChar is 1, and iTween.Stop first cancels any tween still running on it so two
		/// loops do not fight.
		/// </summary>
		void noseDropAction1()
		{
				iTween.Stop(GameObject.Find("char"+GameManager.Instance.i_selectedChar+"NoseDrop"));
				iTween.ScaleTo(GameObject.Find("char"+GameManager.Instance.i_selectedChar+"NoseDrop"),iTween.Hash("x",0.8,"y",0.8,"time",4.5,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"delay",2,"oncomplete","noseDropAction2","oncompletetarget",this.gameObject));
		}
				void noseDropAction2()
				{
						iTween.Stop(GameObject.Find("char"+GameManager.Instance.i_selectedChar+"NoseDrop"));
						iTween.ScaleTo(GameObject.Find("char"+GameManager.Instance.i_selectedChar+"NoseDrop"),iTween.Hash("x",0,"y",0,"time",0.3,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"delay",2,"oncomplete","noseDropAction1","oncompletetarget",this.gameObject));

				}

		void Update () 
		{
			
		}


		#region handAnimation

		/// <summary>
		/// Places the hint hand at (xPos, yPos), makes it visible and slides it 0.2 units left and
		/// back at speed 0.7 until stopHandAnim cancels the tween.
		/// </summary>
		public void playHandAnim()
		{
				Debug.Log("in hand animation");
				GameObject.Find("handInstruction").transform.position=new Vector3(xPos,yPos,0f);
			
				GameObject.Find("handInstruction").transform.localScale=new Vector3(1,1,1f);
				iTween.MoveTo(GameObject.Find("handInstruction"),iTween.Hash("x",GameObject.Find("handInstruction").transform.position.x-0.2,"speed",0.7,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		/// <summary>
		/// Hides the hint by cancelling its tween and scaling it to zero rather than deactivating
		/// it, so GameObject.Find can still locate it later.
		/// </summary>
		public void stopHandAnim()
		{
				iTween.Stop(GameObject.Find("handInstruction"));
				GameObject.Find("handInstruction").transform.localScale=new Vector3(0,0,0);
		}
		#endregion

		IEnumerator dissableBtns()
		{
				yield return new WaitForSeconds(1f);
		}

		/// <summary>
		/// Blink loop: after 1.5 s both closed-eye sprites are shown for 0.5 s and then hidden, and
		/// a new copy starts, so a blink comes every 2 s.
		/// </summary>
		IEnumerator eyeAnimation()
		{
				yield return new WaitForSeconds(1.5f);
				GameObject.Find("charcat1CloseEye").transform.localScale=new Vector3(1,1,1);
				GameObject.Find("char2CloseEye").transform.localScale=new Vector3(1,1,1);
				yield return new WaitForSeconds(0.5f);
				GameObject.Find("charcat1CloseEye").transform.localScale=new Vector3(0,0,0);
				GameObject.Find("char2CloseEye").transform.localScale=new Vector3(0,0,0);
				StartCoroutine(eyeAnimation());
		}

		/// <summary>
		/// Disables the syrup bottle button so it cannot be used before its turn, then bounces the
		/// four trays in 0.3 s apart; the last tray finishes at 2.4 s and starts dropToolsAction2.
		/// </summary>
		void dropToolsAction()
		{

				GameObject.Find("syrupBottle").GetComponent<tk2dButton>().enabled=false;
				iTween.ScaleTo(GameObject.Find("btnTray1"),iTween.Hash("x",1.1,"y",1.1,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"delay",0.7f));
				iTween.ScaleTo(GameObject.Find("btnTray2"),iTween.Hash("x",1.1,"y",1.1,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"delay",1f));
				iTween.ScaleTo(GameObject.Find("btnTray3"),iTween.Hash("x",1.1,"y",1.1,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"delay",1.3f));
				iTween.ScaleTo(GameObject.Find("btnTray4"),iTween.Hash("x",1.1,"y",1.1,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"delay",1.6f,"oncomplete","dropToolsAction2","oncompletetarget",this.gameObject));

		}

		/// <summary>
		/// Drops the four tools to y -3.922 at 0.4 s steps; only the last, painRemover, triggers
		/// enableFirsttool, and with toolNumber at its initial 1 that arms the thermameter.
		/// </summary>
		void dropToolsAction2()
		{
				iTween.MoveTo(GameObject.Find("thermameter"),iTween.Hash("y",-3.922,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",0.5f ));
				iTween.MoveTo(GameObject.Find("bpMachine"),iTween.Hash("y",-3.922,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",0.9f));
				iTween.MoveTo(GameObject.Find("syrupBottle"),iTween.Hash("y",-3.922,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",1.3f));
				iTween.MoveTo(GameObject.Find("painRemover"),iTween.Hash("y",-3.922,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",1.7f,"oncomplete","enableFirsttool","oncompletetarget",this.gameObject));		

		}

		/// <summary>
		/// Arms the tool for the current toolNumber by adding Drag and scaleAim components, or for
		/// 3 by re-enabling the syrup bottle's button; values outside 1 to 6 do nothing.
		/// </summary>
		void enableFirsttool()
		{

				if(toolNumber==1)
				{
						GameObject.Find("thermameter").AddComponent<Drag>();
						GameObject.Find("thermameter").AddComponent<scaleAim>();
				}
				else if(toolNumber==2)
				{
						GameObject.Find("bpMachine").AddComponent<Drag>();
						GameObject.Find("bpMachine").AddComponent<scaleAim>();
				}
				else if(toolNumber==3)
				{
						
						GameObject.Find("syrupBottle").GetComponent<tk2dButton>().enabled=true;
						GameObject.Find("syrupBottle").AddComponent<scaleAim>();
				}
				else if(toolNumber==4)
				{
						// Before the spoon is armed, the nose drop is shrunk to zero at once;
						// spoonAction2 restarts its loop afterwards.
						iTween.Stop(GameObject.Find("char"+GameManager.Instance.i_selectedChar+"NoseDrop"));
						iTween.ScaleTo(GameObject.Find("char"+GameManager.Instance.i_selectedChar+"NoseDrop"),iTween.Hash("x",0,"y",0,"time",0.3,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"delay",0));
						GameObject.Find("spoon").AddComponent<Drag>();
						GameObject.Find("spoon").AddComponent<scaleAim>();
				}
				else if(toolNumber==5)
				{
						GameObject.Find("painRemover").AddComponent<Drag>();
						GameObject.Find("painRemover").AddComponent<scaleAim>();
				}
				else if(toolNumber==6)
				{
						GameObject.Find("woundCleaner").AddComponent<Drag>();
						GameObject.Find("woundCleaner").AddComponent<scaleAim>();
				}
		}

		#region thermameter

		/// <summary>
		/// Starts the thermometer step; stopHandAnim is reached through the object named
		/// checkingScene, then the gauge slides in and thermameterAction4 fills it.
		/// </summary>
		public void thermameterAction1()
		{
				GameObject.Find("checkingScene").GetComponent<checkingScene>().stopHandAnim();
				iTween.MoveTo(GameObject.Find("thermameterGage"),iTween.Hash("x",2.76,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",0.1f ,"oncomplete","thermameterAction4","oncompletetarget",this.gameObject));
		}

				/// <summary>
				/// Fills gauge dots 1 to 5 one per second (starting at 0.3, 1.3, 2.3, 3.3 and 4.3
				/// s, each taking 0.4 s); the first four tick the sound, and the fifth finishes at
				/// 4.7 s and moves on to thermameterAction2.
				/// </summary>
				void thermameterAction4()
				{
						iTween.ScaleTo(GameObject.Find("gageDot1"),iTween.Hash("x",1,"y",1,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.3f,"oncomplete","playThermameterSound","oncompletetarget",this.gameObject ));
						iTween.ScaleTo(GameObject.Find("gageDot2"),iTween.Hash("x",1,"y",1,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",1.3f,"oncomplete","playThermameterSound","oncompletetarget",this.gameObject ));	
						iTween.ScaleTo(GameObject.Find("gageDot3"),iTween.Hash("x",1,"y",1,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",2.3f,"oncomplete","playThermameterSound","oncompletetarget",this.gameObject ));	
						iTween.ScaleTo(GameObject.Find("gageDot4"),iTween.Hash("x",1,"y",1,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",3.3f,"oncomplete","playThermameterSound","oncompletetarget",this.gameObject ));	

						iTween.ScaleTo(GameObject.Find("gageDot5"),iTween.Hash("x",1,"y",1,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",4.3f,"oncomplete","thermameterAction2","oncompletetarget",this.gameObject ));	

				}
				/// <summary>
				/// Plays a final tick, swaps the thermameter sprite by its name in the sprite
				/// collection, and after 2.5 s moves the thermameter back down to y -3.922.
				/// </summary>
				void thermameterAction2()
				{
						GameObject.Find("thermameterSound").audio.Play();

						GameObject.Find("thermameter").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("thermameter").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("scene-4-screen-1_33"));

						// The oncomplete string must match the method name exactly, spelling
						// included, because iTween finds the method by name.
						iTween.MoveTo(GameObject.Find("thermameter"),iTween.Hash("x",-2.06,"y",-3.922,"EaseType",iTween.EaseType.easeInBack,"islocal",true,"delay",2.5,"oncomplete","thermamaterAction3","oncompletetarget",this.gameObject ));

				}
						/// <summary>
						/// Ends the thermometer step: toolNumber goes from 1 to 2, stars and the
						/// end sound play, and once the gauge slides out to x 4.33 enableFirsttool
						/// arms the bpMachine.
						/// </summary>
						void thermamaterAction3()
						{
								toolNumber++;
								GameObject.Find("starParticles").particleSystem.Play();
								GameObject.Find("endSound").audio.Play();
								iTween.MoveTo(GameObject.Find("thermameterGage"),iTween.Hash("x",4.33,"EaseType",iTween.EaseType.easeInBack,"islocal",true,"delay",0.1f,"oncomplete","enableFirsttool","oncompletetarget",this.gameObject ));
						}

		#endregion


		#region painRemover

		/// <summary>
		/// Starts the painRemover step: the frying sound and smoke run while the gauge slides in
		/// and thermameterGageAction empties it.
		/// </summary>
		public void painRemoverAction1()
		{	
				stopHandAnim();


				GameObject.Find("fryingSound").audio.Play();
				GameObject.Find("smoke").particleSystem.Play();
				iTween.MoveTo(GameObject.Find("thermameterGage"),iTween.Hash("x",2.76,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",0.1f ,"oncomplete","thermameterGageAction","oncompletetarget",this.gameObject));

		}
		/// <summary>
		/// Empties dots 5, 4, 3 and 2 in turn, starting at 0.3, 1.6, 2.9 and 4.5 s; dot 1 is not
		/// touched. Dot 2 finishes at 4.9 s and continues to painRemoverAction2.
		/// </summary>
		void thermameterGageAction ()
		{
				iTween.ScaleTo(GameObject.Find("gageDot5"),iTween.Hash("x",0,"y",0,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.3f,"oncomplete","playThermameterSound","oncompletetarget",this.gameObject ));
				iTween.ScaleTo(GameObject.Find("gageDot4"),iTween.Hash("x",0,"y",0,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",1.6f,"oncomplete","playThermameterSound","oncompletetarget",this.gameObject ));	
				iTween.ScaleTo(GameObject.Find("gageDot3"),iTween.Hash("x",0,"y",0,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",2.9f,"oncomplete","playThermameterSound","oncompletetarget",this.gameObject ));	
				iTween.ScaleTo(GameObject.Find("gageDot2"),iTween.Hash("x",0,"y",0,"time",0.4,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",4.5f,"oncomplete","painRemoverAction2","oncompletetarget",this.gameObject ));	
				
		}
		/// <summary>
		/// Stops the smoke and moves the painRemover and the gauge out together after 0.5 s; only
		/// the painRemover's tween continues the chain.
		/// </summary>
		void painRemoverAction2()
		{
				GameObject.Find("thermameterSound").audio.Play();
				GameObject.Find("smoke").particleSystem.Stop();
				iTween.MoveTo(GameObject.Find("painRemover"),iTween.Hash("x",2.01,"y",-3.922,"EaseType",iTween.EaseType.easeInBack,"islocal",true,"delay",0.5f,"oncomplete","painRemoverAction3","oncompletetarget",this.gameObject ));
				iTween.MoveTo(GameObject.Find("thermameterGage"),iTween.Hash("x",4.33,"EaseType",iTween.EaseType.easeInBack,"islocal",true,"delay",0.5f ));
				
		}

		/// <summary>
		/// Shrinks the painRemover to 0.6 and raises toolNumber, then shows the next button;
		/// enableFirsttool is not called from here.
		/// </summary>
		void painRemoverAction3()
		{
						GameObject.Find("painRemover").transform.localScale=new Vector3(0.6f,0.6f,1f);
						toolNumber++;
						GameObject.Find("starParticles").particleSystem.Play();
						GameObject.Find("endSound").audio.Play();

				        showNextBtn();
		
		}

		/// <summary>
		/// Raises toolNumber, drops the thermameter to y -1.34 and then arms whichever tool
		/// toolNumber now selects.
		/// </summary>
		void enablenexttool()
		{
				toolNumber++;
				GameObject.Find("starParticles").particleSystem.Play();
				GameObject.Find("dropSound").audio.Play();
				iTween.MoveTo(GameObject.Find("thermameter"),iTween.Hash("y",-1.34,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.1f,"oncomplete","enableFirsttool","oncompletetarget",this.gameObject ));
		}

		#endregion


		#region bpMachine

		/// <summary>
		/// bpMachine step: plays the heart sound, hides the stethoscope indicator and starts the
		/// ecgMachineHeart pulsing; bpPumpAction ends it 7 s later.
		/// </summary>
		public void bpMAchineAction()
		{
				GameObject.Find("heartSound").audio.Play();

				iTween.Stop(GameObject.Find("stethoScopIndicator"));
				GameObject.Find("stethoScopIndicator").transform.localScale=new Vector3(0,0,0);

				GameObject.Find("checkingScene").GetComponent<checkingScene>().stopHandAnim();
				// The scale is set to 1 first so the ping-pong tween swings between 1 and 0.84.
				GameObject.Find("ecgMachineHeart").transform.localScale=new Vector3(1f,1f,1f);
				iTween.ScaleTo(GameObject.Find("ecgMachineHeart"),iTween.Hash("x",0.84,"y",0.84,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",true,"delay",0.1f));
				StartCoroutine(bpPumpAction());

		}

		/// <summary>
		/// After 7 s, stops the heart sound and the endless pulse tween (removing the iTween
		/// component as well as calling Stop), hides the heart and moves the bpMachine to x -0.71,
		/// y -3.922.
		/// </summary>
		IEnumerator bpPumpAction()
		{
				yield return new WaitForSeconds (7f);
				GameObject.Find("heartSound").audio.Stop();
				Object.Destroy(GameObject.Find("ecgMachineHeart").GetComponent<iTween>());
				iTween.Stop(GameObject.Find("ecgMachineHeart"));
				GameObject.Find("ecgMachineHeart").transform.localScale=new Vector3(0f,0f,0f);
				iTween.MoveTo(GameObject.Find("bpMachine"),iTween.Hash("x",-0.71,"y",-3.922,"EaseType",iTween.EaseType.easeInBack,"islocal",true,"delay",0.5f,"oncomplete","bpMachineCompletionAction","oncompletetarget",this.gameObject));
		}

		/// <summary>
		/// Ends the bpMachine step: scales it to 0.6, moves toolNumber from 2 to 3, and
		/// enableFirsttool re-enables the syrup bottle button.
		/// </summary>
		void bpMachineCompletionAction()
		{
				GameObject.Find("bpMachine").transform.localScale=new Vector3(0.6f,0.6f,1f);

				GameObject.Find("starParticles").particleSystem.Play();
				GameObject.Find("endSound").audio.Play();
				toolNumber++;
				enableFirsttool();

		}
		#endregion


		#region syrupBottle


		/// <summary>
		/// Pour sequence: the button is disabled first so a second press cannot restart the chain
		/// mid-pour; the bottle squashes to 0.6, springs to 0.8 and moves to its pouring spot
		/// before showSpoonForSyrup continues.
		/// </summary>
		void syrupBottleAction()
		{
				GameObject.Find("syrupBottle").GetComponent<tk2dButton>().enabled=false;
				iTween.ScaleTo(GameObject.Find("syrupBottle"),iTween.Hash("x",0.6,"y",0.6,"time",0.1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("syrupBottle"),iTween.Hash("x",0.8,"y",0.8,"time",0.3,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.none,"delay",0.12f));

				iTween.MoveTo(GameObject.Find("syrupBottle"),iTween.Hash("x",-0.8176873,"y",-1.929928,"EaseType",iTween.EaseType.linear ,"islocal",true,"delay",0.5f,"oncomplete","showSpoonForSyrup","oncompletetarget",this.gameObject));
		}

		/// <summary>
		/// Removes the cap by scaling it to zero, then brings the spoon in; the chain goes on
		/// through showSpoonForSyrup2 to showSpoonForSyrup5.
		/// </summary>
		void showSpoonForSyrup()
		{
				
				GameObject.Find("syrupBottleCap").transform.localScale=new Vector3(0,0,1);
				iTween.MoveTo(GameObject.Find("spoon"),iTween.Hash("x",0.5905108,"y",-2.314291,"EaseType",iTween.EaseType.easeOutBack ,"islocal",true,"delay",0.3f,"oncomplete","showSpoonForSyrup2","oncompletetarget",this.gameObject));
		}
				/// <summary>
				/// The turn to -90 degrees waits 1 s so the bottle reaches the spoon first, and its
				/// completion starts the pour.
				/// </summary>
				void showSpoonForSyrup2()
				{

						iTween.MoveTo(GameObject.Find("syrupBottle"),iTween.Hash("x",0.1175579,"y",-1.359428,"EaseType",iTween.EaseType.easeOutBack ,"islocal",true,"delay",0.3f));
						iTween.RotateTo(GameObject.Find("syrupBottle"),iTween.Hash("z",-90,"EaseType",iTween.EaseType.linear ,"islocal",true,"delay",1,"oncomplete","showSpoonForSyrup3","oncompletetarget",this.gameObject));
				}
						/// <summary>
						/// The syrup particles and drop sound run while the syrup in the spoon
						/// grows to full size over 1.4 s.
						/// </summary>
						void showSpoonForSyrup3()
						{
				
								GameObject.Find("syrupParticle").particleSystem.Play();
								GameObject.Find("dropSound").audio.Play();								
								iTween.ScaleTo(GameObject.Find("syrupInSpoon"),iTween.Hash("x",1,"y",1,"time",1.4,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"delay",0.2f,"oncomplete","showSpoonForSyrup4","oncompletetarget",this.gameObject));

						}

								/// <summary>
								/// Stops the pour, turns the bottle upright after 0.3 s and moves
								/// it down after 1.1 s; that move leads to showSpoonForSyrup5.
								/// </summary>
								void showSpoonForSyrup4()
								{
										
										GameObject.Find("syrupParticle").particleSystem.Stop();
										GameObject.Find("dropSound").audio.Stop();	
										iTween.MoveTo(GameObject.Find("syrupBottle"),iTween.Hash("x",0.66,"y",-3.922,"EaseType",iTween.EaseType.easeInBack ,"islocal",true,"delay",1.1f,"oncomplete","showSpoonForSyrup5","oncompletetarget",this.gameObject));
										iTween.RotateTo(GameObject.Find("syrupBottle"),iTween.Hash("z",0,"EaseType",iTween.EaseType.linear ,"islocal",true,"delay",0.3f));
								}
										/// <summary>
										/// Puts the cap back at scale 1.5 and raises toolNumber,
										/// from 3 to 4 in the usual order, so enableFirsttool arms
										/// the spoon.
										/// </summary>
										void showSpoonForSyrup5()
										{


												GameObject.Find("syrupBottleCap").transform.localScale=new Vector3(1.5f,1.5f,1);
												toolNumber++;
												enableFirsttool();
										}


		/// <summary>
		/// Feeding: the spoon tilts to 29 degrees while the syrup in it shrinks away over 1.4 s,
		/// and spoonAction2 follows.
		/// </summary>
		public void spoonAction()
		{	
			
				stopHandAnim();


				iTween.RotateTo(GameObject.Find("spoon"),iTween.Hash("z",29,"time",0.7f,"EaseType",iTween.EaseType.linear ,"islocal",true,"delay",0.3f));

				iTween.ScaleTo(GameObject.Find("syrupInSpoon"),iTween.Hash("x",0,"y",0,"time",1.4,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"delay",0.7f,"oncomplete","spoonAction2","oncompletetarget",this.gameObject));
		}

		/// <summary>
		/// Hides the open-mouth sprite, counts the spoonful and restarts the nose drop loop.
		/// Example: after the first spoonful syrupCount is 1, so toolNumber is reset to 3 and the
		/// syrup bottle is armed again; showSpoonForSyrup5 then raises it to 4 for a second
		/// spoonful, and at syrupCount 2 spoonAction3 raises it to 5, arming the painRemover.
		/// </summary>
		void spoonAction2()
		{

						GameObject.Find("charcat"+GameManager.Instance.i_selectedChar+"OpenMouth").transform.localScale=new Vector3(0,0,1);
						syrupCount++;
						if(syrupCount==2)
						{
								noseDropAction1();
								GameObject.Find("starParticles").particleSystem.Play();
								GameObject.Find("endSound").audio.Play();
								iTween.RotateTo(GameObject.Find("spoon"),iTween.Hash("z",0,"EaseType",iTween.EaseType.linear ,"islocal",true,"delay",0.7f));
								iTween.MoveTo(GameObject.Find("spoon"),iTween.Hash("x",3.857194,"y",-2.338945,"EaseType",iTween.EaseType.easeOutBack ,"islocal",true,"delay",0.7f,"oncomplete","spoonAction3","oncompletetarget",this.gameObject));
						}else{
								noseDropAction1();
								toolNumber=3;
								iTween.RotateTo(GameObject.Find("spoon"),iTween.Hash("z",0,"EaseType",iTween.EaseType.linear ,"islocal",true,"delay",0.7f));
								// Returns the spoon to the spot where showSpoonForSyrup places it,
								// ready for the next pour.
								iTween.MoveTo(GameObject.Find("spoon"),iTween.Hash("x",0.5905108,"y",-2.314291,"EaseType",iTween.EaseType.easeOutBack ,"islocal",true,"delay",0.7f,"oncomplete","enableFirsttool","oncompletetarget",this.gameObject));
						}
		}
								void spoonAction3()
								{
										toolNumber++;
										enableFirsttool();
								}

		/// <summary>
		/// Raises toolNumber and drops the injection in, then arms the tool toolNumber now selects.
		/// </summary>
		void showInjectionTool()
		{
				toolNumber++;
				iTween.MoveTo(GameObject.Find("injection"),iTween.Hash("y",-0.75,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.1f,"oncomplete","enableFirsttool","oncompletetarget",this.gameObject ));

		}

		/// <summary>
		/// Injection step: after 0.6 s the injection's sprite animation and sound play, and
		/// removeInjection finishes 2.6 s after that.
		/// </summary>
		public void injectionAction()
		{
				StartCoroutine(playinjectionAnim());


		}

		IEnumerator playinjectionAnim()
		{
				Debug.Log("play Rotation Animation");
				yield return new WaitForSeconds(0.6f);
				GameObject.Find("injection").GetComponent<tk2dSpriteAnimator>().Play();
				GameObject.Find("catInjectionSound").audio.Play();
				StartCoroutine(removeInjection());
		}

		/// <summary>
		/// Clears the GameManager isThermameterPerforming flag, stops the animation and sends the
		/// injection off to x 6.57 before showPlucker moves to the next tool.
		/// </summary>
		IEnumerator removeInjection()
		{
				yield return new WaitForSeconds(2.6f);
				GameManager.Instance.isThermameterPerforming=false;
				GameObject.Find("injection").GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("starParticles").particleSystem.Play();
				GameObject.Find("dropSound").audio.Play();
				iTween.MoveTo(GameObject.Find("injection"),iTween.Hash("x",6.570101,"y",-1.292615,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","showPlucker","oncompletetarget",this.gameObject ));

		}
		/// <summary>
		/// showPlucker and showWoundRemover each raise toolNumber and drop their tool in before
		/// enableFirsttool arms the tool toolNumber selects.
		/// </summary>
		void showPlucker()
		{
				toolNumber++;
				iTween.MoveTo(GameObject.Find("plucker"),iTween.Hash("y",-0.9078742,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.1f,"oncomplete","enableFirsttool","oncompletetarget",this.gameObject ));

		}

		/// <summary>
		/// Plucker finished: stars and sound play, the plucker moves off to the same spot as the
		/// injection, and showWoundRemover follows.
		/// </summary>
		public void removePlucker()
		{
				GameObject.Find("starParticles").particleSystem.Play();
				GameObject.Find("dropSound").audio.Play();
				iTween.MoveTo(GameObject.Find("plucker"),iTween.Hash("x",6.570101,"y",-1.292615,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","showWoundRemover","oncompletetarget",this.gameObject ));

		}

		void showWoundRemover()
		{
				toolNumber++;
				iTween.MoveTo(GameObject.Find("woundCleaner"),iTween.Hash("y",-0.9078742,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.1f,"oncomplete","enableFirsttool","oncompletetarget",this.gameObject ));
				
		}

		/// <summary>
		/// Wound cleaner finished: plays the effects and brings in the next button.
		/// </summary>
		public void removeWoundRemover()
		{
				GameObject.Find("starParticles").particleSystem.Play();
				GameObject.Find("dropSound").audio.Play();
				showNextBtn();
		}


				/// <summary>
				/// Slides the next button in to world x 2.46; no islocal is given, unlike most
				/// tweens here.
				/// </summary>
				void showNextBtn()
				{
						iTween.MoveTo(GameObject.Find("nextBtn"),iTween.Hash("x",2.46,"time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
				}







		/// <summary>
		/// Back and next both call InitializeAdmobInterstitial and then load scenes by build index,
		/// 2 and 4, so changing the build order changes where they lead.
		/// </summary>
		void backBTn()
		{
				ShowAds.Instance.InitializeAdmobInterstitial();
				Application.LoadLevel(2);
		}
		void nextBtn()
		{
				ShowAds.Instance.InitializeAdmobInterstitial();
				Application.LoadLevel(4);

		}
		#endregion
}
