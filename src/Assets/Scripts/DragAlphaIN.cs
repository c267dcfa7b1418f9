/*
 * Drags this object with the mouse; while it is inside the minX..maxX, minY..maxY box, the alpha
 * of spr rises by 0.005 per drag frame so the sprite fades in. Past full alpha it stops the sound,
 * plays stars and sends actionName to targetObject once. It leaves the sorting order alone and
 * does not return the object on release.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragAlphaIN : MonoBehaviour {

	//人拖拽的范围
	public float minX;
	public float minY;
	public float maxX;
	public float maxY;

	//拖拽结束时回调脚本中事件名称
	public string actionName;
	//人的物体带有tk2dsprite的子物体
	public tk2dSprite spr;

	public AudioSource sound;
	//粒子特效
	public ParticleSystem stars;
	//拖拽结束时回调脚本中的方法事件
	public GameObject targetObject;

	private bool chk = false;
	
	private float alphaVar = 0;

	private Vector3 screenPoint;
	private Vector3 offset; //拖动的偏移量

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	void OnMouseDown() {
		
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); 
		
		Screen.showCursor = false;
		
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
		
	}
	
	void OnMouseDrag() {
		Vector3 currentScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
		transform.position = currentPosition;
		
		//如果工具在正确的范围内就移动人物的子物体的颜色的alpha值
		if (gameObject.transform.position.x > minX) {
			if (gameObject.transform.position.y > minY) {
				if (gameObject.transform.position.x < maxX) {
					if (gameObject.transform.position.y < maxY) {
						if (chk == false) {
							// Completion is latched by chk and alphaVar is never reset, so
							// progress carries over between drags; starting from 0, it takes about
							// 200 in-range frames.
							if (alphaVar > 1) {
								chk = true;
								sound.Stop();
								stars.Play();
								alphaVar = 1;
								if (targetObject && !actionName.Equals(string.Empty)) ///激活脚本中的回调方法 						
								{
									targetObject.SendMessage(actionName);
								}
							} else {
								
								alphaVar += 0.005f;
								
								if (!sound.isPlaying) 
								{
									sound.Play();
								}
								
								// Alpha equals progress here, so 0.3 progress draws at 0.3 alpha.
								spr.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0 + alphaVar);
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

		// The object stays where it was dropped; only the cursor and sound are restored before
		// ActionUpEvent fires.
		Screen.showCursor = true;

		sound.Stop();

		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
		
	}
}
