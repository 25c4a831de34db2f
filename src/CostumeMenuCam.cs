using UnityEngine;

public class CostumeMenuCam : MonoBehaviour
{
    private Vector2 fp;
    private Vector2 lp;
    private float angle;
    private float swipeDistanceX;
    public GameObject Parent;
    
    public Animator animParent;
    public GameObject Arrow1;
    public GameObject Arrow2;
    /// <summary>
    /// Current page, kept between 1 and 3 by the swipe guards and sent to the animator's "Page"
    /// integer every frame.
    /// </summary>
    public int Page;
    /// <summary>
    /// Goes false after one page change, so a touch turns at most one page until a touch ends.
    /// </summary>
    public bool TouchEnabled;

	void Start()
	{
	TouchEnabled = true;	
	}
	
    void Update ()
    {
        animParent.SetInteger("Page", Page);
        // Alpha 0 hides the back arrow on the first page and the forward arrow on the last.
        if(Page == 1) {
        	Arrow1.renderer.material.color = new Color32(255,255,255,0);
        }
        else {
		      Arrow1.renderer.material.color = new Color32(255,255,255,255);
        }
        if(Page == 3) {
        	Arrow2.renderer.material.color = new Color32(255,255,255,0);
        }
        else {
		      Arrow2.renderer.material.color = new Color32(255,255,255,255);
        }
	    foreach (Touch touch in Input.touches) 
        {
		    if (touch.phase == TouchPhase.Began) 
            {
	    	    fp = touch.position;
			    lp = touch.position;
			}
		    if(touch.phase == TouchPhase.Ended)
            {
		        TouchEnabled = true;
		    }
		    if (touch.phase == TouchPhase.Moved) 
            {
	            lp = touch.position;
				swipeDistanceX = Mathf.Abs(lp.x - fp.x);
				// Angle is measured from straight up: a drag from (100,100) to (60,102) gives
				// about -87 degrees over 40 px, a leftward swipe that advances the page.
				angle = Mathf.Atan2(lp.x - fp.x, lp.y - fp.y) * 180/Mathf.PI;
				
		        if(TouchEnabled) 
                {
		            if(angle > -100 && angle < -80 && swipeDistanceX > 25) {
		                TouchEnabled = false;
		                if(Page < 3) {
		                	Invoke("PageINT1",0);
		                }
		            }
		            // A rightward swipe near +90 degrees goes back a page.
		            if(angle < 100 && angle > 80 && swipeDistanceX > 25) {
		                TouchEnabled = false;
		                if(Page > 1) {
		                	Invoke("PageINT2",0);
					    }
		            }
		        }
			}
	    }
	    
    }    
    void PageINT1() {
    	Page++;
    }
    
     void PageINT2() {
    	Page--;
    }  
}
