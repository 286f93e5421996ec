/*
 * Spawns coins whose points are a base value times a colour multiplier, and chooses one of three
 * prefabs by the result. The multiplier comes from the score manager's combo multiplier, with a
 * random chance of a larger bonus. Prefabs are looked up once, in the constructor.
 */
using UnityEngine;

public class CoinFactory
{
    private const int GOLD_COMBO_GOAL = 30;
    private const int SILVER_COMBO_GOAL = 15;
    private const int TOWER_COIN_MIN = 15;
    private const int BAG_COIN_MIN = 50;
    private const int NO_OF_COIN_PREFABS = 3;

    private GameObject[] COINS;

    private RegularScoreManager m_pScoreManager;

    public CoinFactory(RegularScoreManager pScoreMan)
    {
        m_pScoreManager = pScoreMan;
        LoadCoinPrefabs();
    }

    private void LoadCoinPrefabs()
    {
        // The index order matters: 0 is the regular coin, 1 the tower and 2 the bag.
        COINS = new GameObject[NO_OF_COIN_PREFABS];
        COINS[0] = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.Coin);
        COINS[1] = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.CoinTower);
        COINS[2] = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.CoinBag);
    }
    
    public GameObject CreateCoin(Vector2 pPosition, int iCoinValue)
    {
        int iMultiplier = m_pScoreManager.GetMultiplier();
        int iColourMultiplier = 1;
        // The integer Random.Range excludes its maximum, so this picks from 0 to 99 and hits about
        // 1 time in 100. It takes priority over the combo tiers.
        if(Random.Range(0, 100) == 1)
        {
            iColourMultiplier = 10;
        }
        else if(iMultiplier >= GOLD_COMBO_GOAL)
        {
            iColourMultiplier = 3;
        }
        else if(iMultiplier >= SILVER_COMBO_GOAL)
        {
            iColourMultiplier = 2;
        }
        
        int iCoinPoints = iCoinValue * iColourMultiplier;
        
        GameObject pCoinInstance = null;
        // Example: base 10 at combo 20 gives 20 points, which makes a tower; the 10x roll gives
        // 100, which makes a bag; base 5 at combo 1 stays regular.
        if(iCoinPoints >= BAG_COIN_MIN)
        {//Bag
            pCoinInstance = (GameObject)Object.Instantiate(COINS[2], pPosition, Quaternion.identity);
        }
        else if(iCoinPoints >= TOWER_COIN_MIN)
        {//Tower
            pCoinInstance = (GameObject)Object.Instantiate(COINS[1], pPosition, Quaternion.identity);
        }
        else
        {//Regular
            pCoinInstance = (GameObject)Object.Instantiate(COINS[0], pPosition, Quaternion.identity);
        }
        
        // Every coin prefab must carry a CoinController, because its value is set here.
        CoinController pCoinController = pCoinInstance.GetComponent<CoinController>();
        pCoinController.SetCoinValue(iCoinPoints);

		Singleton<GameTracker>.Instance.SendEvent("SpawnedCoin", pCoinController);

        return pCoinInstance;
    }
}
