/*
 * Reads only the first touch and judges it when it ends: it counts as a swipe if it took under 1.5
 * s and moved over 14 pixels, and its direction is only printed.
 */
using UnityEngine;

public class SwipeDetector4ways : MonoBehaviour {

	private float startTime;
	private Vector2 startPos;

	private float minSwipeDist = 14.0f;
	private float maxSwipeTime = 1.5f;
	private float comfortZoneVerticalSwipe = 100.0f;
	private float comfortZoneHorizontalSwipe = 100.0f;

	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount>0){
			Touch touch=Input.touches[0];
			switch(touch.phase){
			case TouchPhase.Began:
				startPos = touch.position;
				startTime = Time.time;
				break;
			case TouchPhase.Ended:
				float swipeTime = Time.time - startTime;
				float swipeDist = (touch.position - startPos).magnitude;
				
				// Each direction is tested on its own, so one touch can print two names. A move of
				// (60, 80) is under 100 pixels sideways and upward, so UP prints; it is also under
				// 100 pixels vertically and rightward, so RIGHT prints too. Mathf.Sign gives 1 for
				// zero, so a flat move of (50, 0) prints UP and RIGHT.
				if((Mathf.Abs(touch.position.x-startPos.x)<comfortZoneVerticalSwipe)
				   && (swipeTime < maxSwipeTime)
				   && (swipeDist > minSwipeDist)){
				    if(Mathf.Sign(touch.position.y - startPos.y) > 0) {
						print("UP");
					}
				}
				
				if((Mathf.Abs(touch.position.x-startPos.x)<comfortZoneVerticalSwipe)
				   && (swipeTime < maxSwipeTime)
				   && (swipeDist > minSwipeDist)){
				    if(Mathf.Sign(touch.position.y - startPos.y) < 0) {
						print("DOWN");
					}
				}
				
				if((Mathf.Abs(touch.position.y-startPos.y)<comfortZoneHorizontalSwipe)
				   && (swipeTime < maxSwipeTime)
				   && (swipeDist > minSwipeDist)){
				    if(Mathf.Sign(touch.position.x - startPos.x) < 0) {
						print("LEFT");
					}
				}
				
				if((Mathf.Abs(touch.position.y-startPos.y)<comfortZoneHorizontalSwipe)
				   && (swipeTime < maxSwipeTime)
				   && (swipeDist > minSwipeDist)){
				    if(Mathf.Sign(touch.position.x - startPos.x) > 0) {
						print("RIGHT");
					}
				}
				break;				
			}	
		}
	}
}
