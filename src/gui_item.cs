/*
 * Holds a normal texture, a pressed texture and a rect scaled from reference coordinates to the
 * current screen. It has no drawing or input code of its own.
 */
using UnityEngine;

public class gui_item
{
    public Texture2D mTexture = null;
    public Texture2D mTexturePressed = null;
    public Rect mRect;
    public bool isPressed;
    public gui_item(Texture2D text, Texture2D textPress, Rect rec)
    {
        mTexture = text;
        mTexturePressed = textPress;
        mRect = rec;
        isPressed = false;
        CommonMethods.scaleRect(ref mRect);
    }

    /// <summary>
    /// largeScreenDimens picks the 1280x800 reference scaling instead of 1280x720.
    /// </summary>
    public gui_item(Texture2D text, Texture2D textPress, Rect rec,bool largeScreenDimens)
    {
        mTexture = text;
        mTexturePressed = textPress;
        mRect = rec;
        isPressed = false;
        CommonMethods.scaleRect(ref mRect, largeScreenDimens);
    }

    /// <summary>
    /// The rect is rebuilt from r and then always scaled with the 1280x800 reference, even for
    /// items built with the 720 constructor. On 1920x1200, r.y 100 becomes 150.
    /// </summary>
    public void setRect(Rect r)
    {
        this.mRect.width = r.width;
        this.mRect.height = r.height;
        this.mRect.x = r.x;
        this.mRect.y = r.y;
        CommonMethods.scaleRect(ref mRect, true);
    }
}
