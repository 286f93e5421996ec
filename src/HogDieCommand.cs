/*
 * Final hog command. It sets the death animation when created and does nothing per frame. On a
 * SpawnDwarf message it turns a rider that is still alive into a standalone Dwarf enemy, placed
 * just ahead of the hog.
 */
using UnityEngine;

public class HogDieCommand : HogCommandBase 
{
    private Transform m_pTransform;
    private EnemyBase m_pDwarf;
    private AllEnemyData.EnemyStatistics m_pDwarfStatistics;
    /// <summary>
    /// Added to the hog's position, so a hog at (10, 2) spawns the dwarf at (11.635, 1.508).
    /// </summary>
    private Vector2 DWARF_SPAWN_OFFSET = new Vector2(1.635f, -0.492f);
    private const string SPAWN_DWARF = "SpawnDwarf";

    public HogDieCommand(Transform pTransform, Animator pAnimator, EnemyBase pDwarf, AllEnemyData.EnemyStatistics pDwarfStatistics)
    {
        m_pTransform = pTransform;
        m_pDwarf = pDwarf;
        m_pDwarfStatistics = pDwarfStatistics;

        pAnimator.SetBool("bDead", true);
    }

    public override void Update(float fDeltaTime)
    {
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case(SPAWN_DWARF):
            {
                // A rider already knocked off has no health left, so no walking dwarf appears.
                if(m_pDwarf.GetHealth() > 0)
                    SpawnDwarf();
                break;
            }
        }
    }

    private void SpawnDwarf()
    {
        LevelController pLevelController = Camera.main.GetComponent<LevelController>();
        Vector2 pPosition = m_pTransform.position;
        Vector2 pSpawnPosition = pPosition + DWARF_SPAWN_OFFSET;
        EnemyBase pDwarf = pLevelController.GetCurrentLevelCreator().CreateAndSortEnemy(EnemyTypes.Dwarf, pSpawnPosition.x, pSpawnPosition.y, string.Empty);

        //Set health to where the hog dwarf was
        if(m_pDwarf.GetHealth() < m_pDwarfStatistics.iHealth)
            pDwarf.SetHealth(m_pDwarf.GetHealth());

        
        //Play walk anim
        pDwarf.GetAnimator().Play("DwarfWalking");
    }
}
