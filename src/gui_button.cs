/*
 * An immediate-mode GUI button drawn from one of two textures and driven by ControlFreak2 touches.
 * DrawTexture draws it, and checkInputTouches polls every touch. A touch that begins or stays
 * inside the scaled rect sets isPressed, and a later release inside the rect passes the button's
 * name to the listener. isPressed also picks the texture that is drawn, so a pressed button shows
 * its pressed image and a locked one shows its locked image.
 */
using ControlFreak2;
using UnityEngine;

public class gui_button
{
    /// <summary>
    /// The listener receives the name given at construction, so one listener can serve several
    /// buttons by switching on that name.
    /// </summary>
    public interface ButtonClickEventListner
    {
        void onClick(string buttonName);
    }
    protected ButtonClickEventListner bs;
    public Texture2D mTexture = null;
    public Texture2D mTexturePressed = null;
    public Rect mRect;
    public bool isPressed,isDisabled;
    protected bool isClickable, mIsmouseDown;
    protected string mName = string.Empty;
    public gui_button()
    {
    }
    public gui_button(Texture2D text,Texture2D textPress, Rect rec,string name, ButtonClickEventListner listner,bool clickable)
    {
        isClickable = clickable;
        mName = name;
        bs = listner;
        mTexture = text;
        mTexturePressed = textPress;
        mRect = rec;
        isPressed = false;
        isDisabled = false;
        CommonMethods.scaleRect(ref mRect);
    }
    public gui_button(Texture2D text, Rect rec, string name)
    {
        // With no listener and clickable set to false, this overload makes an image that only
        // displays.
        isClickable = false;
        mName = name;
        mTexture = text;
        mRect = rec;
        isPressed = false;
        isDisabled = false;
        CommonMethods.scaleRect(ref mRect);
    }
    /// <summary>
    /// When isLocked is true, the button shows textLocked; otherwise it shows text. It never reacts
    /// to touches.
    /// </summary>
    public gui_button(Texture2D text, Texture2D textLocked, Rect rec, string name, bool isLocked)
    {
        isClickable = false;
        mName = name;
        mTexture = text;
        mTexturePressed = textLocked;
        mRect = rec;
        // isPressed is reused as the locked flag, so DrawTexture shows textLocked through its
        // pressed branch.
        isPressed = isLocked;
        isDisabled = false;
        CommonMethods.scaleRect(ref mRect);
    }
    public void DrawTexture()
    {
        if (!isDisabled)
        {
            GUI.DrawTexture(mRect, isPressed ? mTexturePressed : mTexture);
        }
    }
    public virtual void checkInputTouches()
    {
        if (!isClickable)
            return;
        if (isDisabled)
        { 
            return;
        }

		// Every active touch is tested, so any finger can press the button. Moved and Canceled
		// touches neither press nor release it.
		for (int i = 0; i < CF2Input.touchCount; i++) {
			if (CF2Input.GetTouch(i).phase == TouchPhase.Began || CF2Input.GetTouch(i).phase == TouchPhase.Stationary) {
				mIsmouseDown = true;
				// Touch y is flipped into GUI coordinates before it is tested against the rect.
				OnDown(CommonMethods.ConvertToMousePoints(CF2Input.GetTouch(i).position));
			} else if (CF2Input.GetTouch(i).phase == TouchPhase.Ended) {
				mIsmouseDown = false;
				OnUp(CommonMethods.ConvertToMousePoints(CF2Input.GetTouch(i).position));
			}
		}
    }
    protected virtual void OnDown(Vector3 pos)
    {
        checkItemMouseDown(this, pos);
    }

    protected void OnMove(Vector3 pos) 
    { 
    }

    protected virtual void OnUp(Vector3 pos)
    {
        if (checkItemMouseUp(this, pos))
        {
            if (!isPressed)
            {
                // A null listener makes a valid release do nothing.
                if(bs!=null)
                    bs.onClick (mName);  
            }
        }
    }
    protected void checkItemMouseDown(gui_button item, Vector3 pos)
    {
        if (item.mRect.Contains(pos))
        {
            item.isPressed = true;            
        }
    }

    /// <summary>
    /// Returns true only for a press that is released inside the rect. Any release clears isPressed,
    /// so a release outside ends the press without a click.
    /// </summary>
    protected bool checkItemMouseUp(gui_button item, Vector3 pos)
    {
        if (item.isPressed)
        {
            item.isPressed = false;
            if (item.mRect.Contains(pos))
            {
                return true;
            }
        }
        return false;
    } 
}
