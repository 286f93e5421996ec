/*
 * Charges the hog toward the castle. Its speed starts at zero and builds up to the stat top speed.
 * The command completes when the hog passes a point 2.25 units beyond the castle curve at its
 * height, or once enough damage has piled up.
 */
using UnityEngine;

public class HogRunCommand : HogCommandBase 
{
    private Transform m_pTransform;
    private AllEnemyData.EnemyStatistics m_pStatistics;
    private float m_fMoveToPos;
    /// <summary>
    /// Starts at 0 and grows each frame, so the first frames barely move the hog.
    /// </summary>
    private float m_fSpeed;
    private int m_iDamageTaken;
    private const int DAMAGE_BEFORE_RETREAT = 10;

    public HogRunCommand(Transform pTransform, AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pTransform = pTransform;
        m_pStatistics = pStatistics;
        m_fMoveToPos = 2.25f + CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y);
    }

    public override void Update(float fDeltaTime)
    {
        //Increase speed, up to top speed
        m_fSpeed += m_pStatistics.fWalkAcceleration * fDeltaTime;
        // Example: acceleration 4, top speed 6 and 0.5 s frames give speeds of 2, 4 and 6, which
        // then stays at 6.
        m_fSpeed = Mathf.Min(m_fSpeed, m_pStatistics.fSpeed);

        //Move
        m_pTransform.position = new Vector2(m_pTransform.position.x - fDeltaTime * m_fSpeed, m_pTransform.position.y);

        //When complete, switch command
        if(m_pTransform.position.x < m_fMoveToPos)
            CommandComplete();
    }

    public override void HandleMessage(string strMessage)
    {
        switch(strMessage)
        {
            case(HogController.HOG_DIE_MESSAGE):
            {
                break;
            }
        }
    }

    public override void HogDamaged(int iDamage)
    {
        // Damage adds up across hits. Hits of 4, 4 and 3 total 11, so the third hit completes the
        // command and plays the hog sound.
        m_iDamageTaken += iDamage;

        //When we get hit, switch command
        if(m_iDamageTaken >= DAMAGE_BEFORE_RETREAT)
        {
            CommandComplete();

            //Play hog sound
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.HOG);
        }
    }

}
