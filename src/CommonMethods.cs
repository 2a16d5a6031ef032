using UnityEngine;

public static class CommonMethods {
    /// <summary>
    /// Unity touch positions start at the bottom left, while GUI rects start at the top left. On a
    /// 720-pixel-high screen, y 100 becomes 620.
    /// </summary>
    public static Vector3 ConvertToMousePoints(Vector3 pos)
    {
        pos.y = Screen.height - pos.y;
        return pos;
    }

    /// <summary>
    /// Maps a rect laid out for 1280x720 to the current screen. On 1920x1080, (100,50,200,100)
    /// becomes (150,75,300,150).
    /// </summary>
    public static void scaleRect(ref Rect outRect) 
    {
        float tempX = scalePixelUnit(outRect.x,true);
        float tempWidth = scalePixelUnit(outRect.width,true);
        float tempHeight = scalePixelUnit(outRect.height,false);
        float tempY = scalePixelUnit(outRect.y,false);  
        outRect.x = tempX;
        outRect.width = tempWidth;
        outRect.height = tempHeight;
        outRect.y = tempY;
    }

    private static float scalePixelUnit(float i,bool isX)
    {
        float temp = isX ? i* Screen.width / (1280) : i* Screen.height / (720) ;        
        return temp;
    }

    /// <summary>
    /// Same mapping, but with largeScreenDimens heights use an 800 reference. On 1920x1200, y 100
    /// becomes 150.
    /// </summary>
    public static void scaleRect(ref Rect outRect, bool largeScreenDimens)
    {
        float tempX = scalePixelUnit(outRect.x,true,largeScreenDimens);
        float tempWidth = scalePixelUnit(outRect.width,true, largeScreenDimens);
        float tempHeight = scalePixelUnit(outRect.height,false, largeScreenDimens);
        float tempY = scalePixelUnit(outRect.y,false, largeScreenDimens);
        outRect.x = tempX;
        outRect.width = tempWidth;
        outRect.height = tempHeight;
        outRect.y = tempY;
    }

    private static float scalePixelUnit(float i, bool isX, bool largeScreenDimens)
    {
        float temp = isX ? i* Screen.width / (1280) : i* Screen.height / (largeScreenDimens ? 800 : 720) ;        
        return temp;
    }
}
