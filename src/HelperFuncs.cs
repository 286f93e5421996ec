/*
 * Static helpers for looking up sprites in Resources sprite sheets, reloading the theme scene of
 * the level to load, testing a point against an axis-aligned ellipse and scaling a width by the
 * screen's aspect ratio.
 */
using UnityEngine;

public class HelperFuncs
{
    //------------------------------------------------
    // 
    //------------------------------------------------
    public static Sprite GetSpriteInSpriteSheet( string spriteSheet, string spriteName )
    {
        // Loads every sprite under the path on each call and returns the first whose name matches
        // exactly, or null if none does.
        Sprite[] allSprites = Resources.LoadAll<Sprite>( spriteSheet );
        
        foreach ( Sprite currentSprite in allSprites )
        {
            if ( currentSprite.name == spriteName )
            {
                return currentSprite;
            }
        }
        
        return null;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public static Sprite GetSpriteInMultipackSpriteSheet( string[] pSpriteSheets, string strSpriteName )
    {
        // Sheets are searched in array order, and the first sheet holding the name wins.
        foreach ( string strSpriteSheet in pSpriteSheets )
        {
            Sprite pSprite = GetSpriteInSpriteSheet( strSpriteSheet, strSpriteName );

            if ( pSprite != null )
            {
                return pSprite;
            }
        }

        return null;
    }


    //------------------------------------------------
    // 
    //------------------------------------------------
    public static void ReloadLevel()
    {
        // The level-to-load ID indexes the full level list, and that level's theme selects the
        // scene handed to LoadingScreen.
        int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        AllLevelData.Level pCurrentLevel = AllLevelData.GetInstance().GetData()[iLevelID];

        LoadingScreen.StaticSceneLoad( Theme.ThemeSceneNames[ (int)pCurrentLevel.Theme ] );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public static bool PointInElipse( Vector2 pElipsePos, float fWidth, float fHeight, Vector2 pPoint )
    {
        float fA = fWidth / 2;
        float fB = fHeight / 2;

        Vector2 pPointToCentre = new Vector2( pPoint.x - pElipsePos.x, pPoint.y - pElipsePos.y );

        // Ellipse equation: width 4, height 2 and a point offset (1, 0.5) from the centre give 1/4
        // + 0.25/1 = 0.5, so the point is inside; points exactly on the edge also count as inside.
        float fSum = ( pPointToCentre.x * pPointToCentre.x ) / ( fA * fA ) + ( pPointToCentre.y * pPointToCentre.y ) / ( fB * fB );

        return ( fSum <= 1 );
    }


    //------------------------------------------------
    // 
    //------------------------------------------------
    public static float CalcHalfScreenWidth()
    {
        // Original ratio is 1.333
        float fCurrentRatio = (float)Screen.width / (float)Screen.height;
        float fRatio = 1.333f;

        // Scales 1024 by the current aspect ratio relative to 1.333: a 16:9 screen gives about
        // 1.778 / 1.333 × 1024 ≈ 1366.
        float fHalfWidthInPixels = fCurrentRatio / fRatio * 1024;

        return fHalfWidthInPixels;
    }
}
