/*
 * Holds six textures that share one rect and draws the one picked by an integer level from 0 to 5.
 * The rect is scaled once, at construction, from 1280x720 reference coordinates to the current
 * screen.
 */
using UnityEngine;

public class gui_bar
{
    public Texture2D mTexture0 = null;
    public Texture2D mTexture1 = null;
    public Texture2D mTexture2 = null;
    public Texture2D mTexture3 = null;
    public Texture2D mTexture4 = null;
    public Texture2D mTexture5 = null;
  
    public Rect mRect;
    protected string mName = string.Empty;
    public gui_bar()
    {
    }
    public gui_bar(Texture2D text0,Texture2D text1,Texture2D text2,Texture2D text3,Texture2D text4,Texture2D text5, Rect rec,string name)
    {
        mName = name;
        mTexture0 = text0;
        mTexture1 = text1;
        mTexture2 = text2;
        mTexture3 = text3;
        mTexture4 = text4;
        mTexture5 = text5;
        mRect = rec;        
        // Callers pass coordinates in the reference resolution. mRect is public, and a value
        // assigned to it later is drawn unscaled.
        CommonMethods.scaleRect(ref mRect);
    }
    public void DrawTexture(int val)
    {
        // Values outside 0 to 5 draw nothing. GUI.DrawTexture is only valid inside OnGUI, so this
        // method has the same limit.
        switch (val)
        {
            case 0:
                    GUI.DrawTexture (mRect, mTexture0);        
                break;
            case 1:
                GUI.DrawTexture (mRect, mTexture1);        
                break;
            case 2:
                GUI.DrawTexture (mRect, mTexture2);        
                break;
            case 3:
                GUI.DrawTexture (mRect, mTexture3);        
                break;
            case 4:
                GUI.DrawTexture (mRect, mTexture4);        
                break;
            case 5:
                GUI.DrawTexture (mRect, mTexture5);        
                break;
        }      
    }
}
