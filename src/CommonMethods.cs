/*
 * Maps layout values written for a 1280x720 reference screen onto the current screen. It also
 * flips touch positions so that y counts from the top, as GUI rects do.
 */
using UnityEngine;

public static class CommonMethods {
    public static Vector3 ConvertToMousePoints(Vector3 pos)
    {
        // Touch positions measure y from the bottom and GUI rects measure it from the top. On a
        // 720-high screen, a touch at y 100 becomes 620.
        pos.y = Screen.height - pos.y;
        return pos;
    }

    public static void scaleRect(ref Rect outRect) 
    {
        outRect.x = scalePixelUnit(outRect.x,true);
        outRect.width = scalePixelUnit(outRect.width,true);
        outRect.height = scalePixelUnit(outRect.height,false);
        outRect.y = scalePixelUnit(outRect.y,false);
    }

    private static float scalePixelUnit(float pixelUnit,bool isX)
    {
        // On 1920x1080, x 100 becomes 150 and y 100 becomes 150. On a 1280x720 screen every value
        // is unchanged.
        return isX ? pixelUnit* Screen.width / 1280 : pixelUnit* Screen.height / 720;
    }

    /// <summary>
    /// Same mapping, but with largeScreenDimens heights use an 800 reference. On 1920x1200, y 100
    /// becomes 150.
    /// </summary>
    public static void scaleRect(ref Rect outRect, bool largeScreenDimens)
    {
        outRect.x = scalePixelUnit(outRect.x,true,largeScreenDimens);
        outRect.width = scalePixelUnit(outRect.width,true, largeScreenDimens);
        outRect.height = scalePixelUnit(outRect.height,false, largeScreenDimens);
        outRect.y = scalePixelUnit(outRect.y,false, largeScreenDimens);
    }

    private static float scalePixelUnit(float pixelUnit, bool isX, bool largeScreenDimens)
    {
        // Only the height reference switches, and widths always divide by 1280.
        return isX ? pixelUnit* Screen.width / 1280 : pixelUnit* Screen.height / (largeScreenDimens ? 800 : 720);
    }
}
