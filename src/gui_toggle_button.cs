/*
 * Toggles a pressed state when a touch ends inside the button's rectangle, then passes the
 * button's name to a listener. checkInputTouches polls ControlFreak2 touches, converts each
 * position with CommonMethods.ConvertToMousePoints and sends it to OnDown or OnUp, and OnDown does
 * nothing.
 */
using UnityEngine;

public class gui_toggle_button
    : gui_button
{
    public ButtonClickEventListner1 mOnClick;

    public gui_toggle_button(Texture2D text, Texture2D textPress, Rect rec, string name, ButtonClickEventListner1 listner, bool clickable)
    {
        isClickable = clickable;
        mName = name;
        mOnClick = listner;
        mTexture = text;
        mTexturePressed = textPress;
        mRect = rec;
        isPressed = false;
        // Scales mRect in place, so the hit test in OnUp uses the scaled rectangle.
        CommonMethods.scaleRect(ref mRect);
    }

    protected override void OnDown(Vector3 pos)
    {

      
    }
    protected override void OnUp(Vector3 pos)
    {
        if (mRect.Contains(pos))
        {
            // Flips on each release inside the rectangle, so two taps return it to unpressed.
            isPressed = !isPressed;

            if (mOnClick != null)
            {
                mOnClick.onClick(mName);
            }
        }
    }

    public interface ButtonClickEventListner1
    {
        void onClick(string buttonName);
    }
    public override void checkInputTouches()
    {
        // A button built as not clickable ignores every touch.
        if (!isClickable)
            return;
        for (int i = 0; i < ControlFreak2.CF2Input.touchCount; ++i)
        {
            // A stationary touch also counts as down, so mIsmouseDown stays true while a finger
            // rests.
            if (ControlFreak2.CF2Input.GetTouch(i).phase == TouchPhase.Began || ControlFreak2.CF2Input.GetTouch(i).phase == TouchPhase.Stationary)
            {
                mIsmouseDown = true;
                OnDown(CommonMethods.ConvertToMousePoints(ControlFreak2.CF2Input.GetTouch(i).position));
            }
            else if (ControlFreak2.CF2Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                mIsmouseDown = false;
                OnUp(CommonMethods.ConvertToMousePoints(ControlFreak2.CF2Input.GetTouch(i).position));
            }
        }
    }
}
