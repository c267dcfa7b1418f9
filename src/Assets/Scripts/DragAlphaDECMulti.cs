/*
 * Drags a tool with the mouse and, for each of up to ten assigned sprites spr1..spr10, checks
 * whether the rectSpr sprite's position lies in a box around that sprite; while it does, that
 * sprite fades out by decreasingValue per drag frame. Each sprite keeps its own chkN latch and
 * alphaVarN progress, so sprites finish independently, and each finish plays stars and sends
 * actionName to targetObject, passing the sprite when sendObj is set. A press lifts the draw order
 * and records the start position; a release restores the order and moves the object back. A tool
 * named "soap" also starts and stops a "bubbles" particle system.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragAlphaDECMulti : MonoBehaviour {
	//要渐变的精灵
	public tk2dSprite rectSpr;
	//渐变完成的回调方法
	public string actionName;
	//设置抬起时人的物体的位置
	Vector3 setPosOnUP;
	//渐变范围
	public float decreasingValue;
	//人的物体带有tk2dsprite的子物体
	public tk2dSprite spr1;
	public tk2dSprite spr2;
	public tk2dSprite spr3;
	public tk2dSprite spr4;
	public tk2dSprite spr5;
	public tk2dSprite spr6;
	public tk2dSprite spr7;
	public tk2dSprite spr8;
	public tk2dSprite spr9;
	public tk2dSprite spr10;
	public bool toolAnimation; //是否开启动画
	
	public AudioSource sound;
	//粒子特效
	public ParticleSystem stars;
	//拖拽结束时回调脚本中的方法事件
	public GameObject targetObject;
	//向回调方法中传tk2dsprite精灵对象
	public bool sendObj;

	/// <summary>
	/// Set once the matching sprite has finished and never cleared, so each sprite completes at
	/// most once for the life of this component.
	/// </summary>
	bool chk1 = false;
	bool chk2 = false;
	bool chk3 = false;
	bool chk4 = false;
	bool chk5 = false;
	bool chk6 = false;
	bool chk7 = false;
	bool chk8 = false;
	bool chk9 = false;
	bool chk10 = false;

	/// <summary>
	/// Fade progress per sprite, counting up from 0; the drawn alpha is 1 minus this value, and it
	/// carries over between drags.
	/// </summary>
	float alphaVar1 = 0;
	float alphaVar2 = 0;
	float alphaVar3 = 0;
	float alphaVar4 = 0;
	float alphaVar5 = 0;
	float alphaVar6 = 0;
	float alphaVar7 = 0;
	float alphaVar8 = 0;
	float alphaVar9 = 0;
	float alphaVar10 = 0;

	private Vector3 screenPoint;
	private Vector3 offset; //拖动的偏移量

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	
	void OnMouseDown() {
		//改变人物体的渲染层级
		transform.gameObject.renderer.sortingOrder = 20;
		
		// stars and sound are optional in this script, and every use of them is null-checked.
		if (stars != null) {
			stars.transform.renderer.sortingOrder = 200;
		}
		
		// Offset from the cursor's world point to the object, so dragging keeps the grab point
		// instead of snapping the object's centre to the cursor.
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); 
		
		Screen.showCursor = false;
		
		// Captured on every press, so OnMouseUp returns the object to where this drag began.
		setPosOnUP = gameObject.transform.position;

		// Name-based hook: only an object named "soap" drives the "bubbles" particle system, which
		// starts here and stops in OnMouseUp.
		if (transform.name == "soap") {
			GameObject.Find("bubbles").particleSystem.Play();
		}
		
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag() {
		Vector3 currentScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// The cursor's world point plus the press-time offset gives the new position.
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
		transform.position = currentPosition;
		
		//如果工具在正确的范围内就移动人物的子物体的颜色的alpha值
		if (spr1 != null) {
			// The box is the sprite's position plus half its bounds. For example, a sprite at (3,
			// 2) with bounds min (-1, -0.5) and max (1, 0.5) accepts rectSpr x between 2.5 and 3.5
			// and y between 1.75 and 2.25, and every comparison is strict.
			if (rectSpr.transform.position.x > spr1.transform.position.x + spr1.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr1.transform.position.x + spr1.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y / 2) {
							// A finished sprite is skipped entirely, so it neither fades further
							// nor sends its callback again.
							if (chk1 == false) {
								// Completion is checked before the increment, so the frame that
								// pushes progress past 1 only fades. The next in-range frame
								// finishes the sprite, clamps progress to 1 and leaves the colour
								// as it was last set.
								if (alphaVar1 > 1) {
									chk1 = true;
									// This stop lasts only until the next fade step of any
									// unfinished sprite in range restarts the sound, which can
									// happen later in this same call.
									if (sound != null) {
										sound.Stop();
									}

									if (stars != null) {
										stars.Play();
									}
									alphaVar1 = 1;
									// Both branches need a non-empty actionName; with an empty
									// name nothing is sent, though stars and the latch still take
									// effect.
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr1);
										}
									}
								} else {
									
									// A sprite progresses only on frames where rectSpr is inside
									// its box, so where boxes overlap, several sprites fade in the
									// same frame.
									alphaVar1 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									// Keeps RGB white and sets alpha to 1 minus progress, so 0.3
									// progress draws at 0.7 alpha; GetComponent reads the
									// tk2dSprite from spr1's own object.
									spr1.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar1);
								}
							}
						}
					}
				}
			}
		}
		
		// Same test and fade for spr2, using chk2 and alphaVar2. Blocks run in order from spr1 to
		// spr10, so when several sprites finish in one frame their callbacks arrive in that order.
		if (spr2 != null) {
			if (rectSpr.transform.position.x > spr2.transform.position.x + spr2.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr2.transform.position.y + spr2.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr2.transform.position.x + spr2.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr2.transform.position.y + spr2.GetBounds().max.y / 2) {
							if (chk2 == false) {
								if (alphaVar2 > 1) {
									chk2 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}

									alphaVar2 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											// With sendObj set, the receiver gets spr2 itself and
											// can tell which sprite finished.
											targetObject.SendMessage(actionName, spr2);
										}
									}
								} else {
									
									alphaVar2 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr2.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar2);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr3 block follows the same rules with chk3 and alphaVar3; an empty slot is skipped,
		// so unused sprite fields can stay unassigned.
		if (spr3 != null) {
			if (rectSpr.transform.position.x > spr3.transform.position.x + spr3.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr3.transform.position.y + spr3.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr3.transform.position.x + spr3.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr3.transform.position.y + spr3.GetBounds().max.y / 2) {
							if (chk3 == false) {
								if (alphaVar3 > 1) {
									chk3 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar3 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr3);
										}
									}
								} else {
									
									alphaVar3 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr3.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar3);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr4 block, with chk4 and alphaVar4.
		if (spr4 != null) {
			if (rectSpr.transform.position.x > spr4.transform.position.x + spr4.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr4.transform.position.y + spr4.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr4.transform.position.x + spr4.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr4.transform.position.y + spr4.GetBounds().max.y / 2) {
							if (chk4 == false) {
								if (alphaVar4 > 1) {
									chk4 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar4 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr4);
										}
									}
								} else {
									
									alphaVar4 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr4.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar4);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr5 block, with chk5 and alphaVar5; all blocks share one sound and one stars, so
		// any sprite's finish replays the same effect.
		if (spr5 != null) {
			if (rectSpr.transform.position.x > spr5.transform.position.x + spr5.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr5.transform.position.y + spr5.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr5.transform.position.x + spr5.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr5.transform.position.y + spr5.GetBounds().max.y / 2) {
							if (chk5 == false) {
								if (alphaVar5 > 1) {
									chk5 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar5 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr5);
										}
									}
								} else {
									
									alphaVar5 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr5.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar5);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr6 block, with chk6 and alphaVar6.
		if (spr6 != null) {
			if (rectSpr.transform.position.x > spr6.transform.position.x + spr6.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr6.transform.position.y + spr6.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr6.transform.position.x + spr6.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr6.transform.position.y + spr6.GetBounds().max.y / 2) {
							if (chk6 == false) {
								if (alphaVar6 > 1) {
									chk6 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar6 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr6);
										}
									}
								} else {
									
									alphaVar6 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr6.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar6);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr7 block, with chk7 and alphaVar7.
		if (spr7 != null) {
			if (rectSpr.transform.position.x > spr7.transform.position.x + spr7.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr7.transform.position.y + spr7.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr7.transform.position.x + spr7.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr7.transform.position.y + spr7.GetBounds().max.y / 2) {
							if (chk7 == false) {
								if (alphaVar7 > 1) {
									chk7 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar7 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr7);
										}
									}
								} else {
									
									alphaVar7 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr7.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar7);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr8 block, with chk8 and alphaVar8.
		if (spr8 != null) {
			if (rectSpr.transform.position.x > spr8.transform.position.x + spr8.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr8.transform.position.y + spr8.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr8.transform.position.x + spr8.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr8.transform.position.y + spr8.GetBounds().max.y / 2) {
							if (chk8 == false) {
								if (alphaVar8 > 1) {
									chk8 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar8 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr8);
										}
									}
								} else {
									
									alphaVar8 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr8.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar8);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr9 block, with chk9 and alphaVar9.
		if (spr9 != null) {
			if (rectSpr.transform.position.x > spr9.transform.position.x + spr9.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr9.transform.position.y + spr9.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr9.transform.position.x + spr9.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr9.transform.position.y + spr9.GetBounds().max.y / 2) {
							if (chk9 == false) {
								if (alphaVar9 > 1) {
									chk9 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar9 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr9);
										}
									}
								} else {
									
									alphaVar9 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr9.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar9);
								}
							}
						}
					}
				}
			}
		}
		
		// The spr10 block is the last; after it ActionMoveEvent fires whether or not any sprite
		// changed.
		if (spr10 != null) {
			if (rectSpr.transform.position.x > spr10.transform.position.x + spr10.GetBounds().min.x / 2) { 
				if (rectSpr.transform.position.y > spr10.transform.position.y + spr10.GetBounds().min.y / 2) {
					if (rectSpr.transform.position.x < spr10.transform.position.x + spr10.GetBounds().max.x / 2) {
						if (rectSpr.transform.position.y < spr10.transform.position.y + spr10.GetBounds().max.y / 2) {
							if (chk10 == false) {
								if (alphaVar10 > 1) {
									chk10 = true;
									if (sound != null) {
										sound.Stop();
									}
									
									if (stars != null) {
										stars.Play();
									}
									alphaVar10 = 1;
									if (targetObject) {
										if (!actionName.Equals(string.Empty) && !sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName);
										} else if (!actionName.Equals(string.Empty) && sendObj)///激活脚本中的回调方法 						
										{
											targetObject.SendMessage(actionName, spr10);
										}
									}
								} else {
									
									alphaVar10 += decreasingValue;
									
									if (sound != null && !sound.isPlaying) 
									{
										sound.Play();
									}
									
									spr10.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1 - alphaVar10);
								}
							}
						}
					}
				}
			}
		}
		
		
		
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}
	
	
	void OnMouseUp(){
		//还原人物体的渲染层级，设置抬起的位置，显示鼠标
		transform.gameObject.renderer.sortingOrder = 10;
		
		// Snaps the tool back to the press position before the event fires, so ActionUpEvent
		// handlers see it already returned.
		gameObject.transform.position = setPosOnUP;

		if (transform.name == "soap") {
			GameObject.Find("bubbles").particleSystem.Stop();
		}

		// Stops any fade sound still running when the drag ends mid-fade.
		if (sound != null) {
			sound.Stop();
		}
		
		Screen.showCursor = true;
		
		
		// Progress and latches are not reset, so a later drag continues fading from where this one
		// stopped.
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}
	
}
