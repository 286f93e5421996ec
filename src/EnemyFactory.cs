/*
 * Creates an instance of the preloaded enemy prefab for a type at the given x and y with no
 * rotation, and returns it.
 */
using UnityEngine;

public class EnemyFactory
{
    public EnemyFactory()
    {
    }
    
    public GameObject CreateEnemy(EnemyTypes eEnemyType, float fXPos, float fYPos)
    {
        Vector2 pXY = new Vector2(fXPos, fYPos);
        GameObject pEnemyInstance = (GameObject)Object.Instantiate(Singleton<PrefabPreloader>.Instance.GetEnemy(eEnemyType), pXY, Quaternion.identity);
        return pEnemyInstance;
    }
}
